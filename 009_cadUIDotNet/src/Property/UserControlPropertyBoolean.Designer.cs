namespace cadUIDotNet.Property
{
	partial class UserControlPropertyBoolean
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox checkBox1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkBox1
			// 
			this.checkBox1.AutoCheck = false;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(5, 5);
			this.checkBox1.Margin = new System.Windows.Forms.Padding(0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(15, 14);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
			this.checkBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseClick);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBox1_KeyDown);
			// 
			// UserControlPropertyBoolean
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBox1);
			this.Name = "UserControlPropertyBoolean";
			this.Size = new System.Drawing.Size(50, 26);
			this.DoubleClick += new System.EventHandler(this.UserControlPropertyBoolean_DoubleClick);
			this.Click += new System.EventHandler(this.UserControlPropertyBoolean_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserControlPropertyBoolean_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
