namespace cadUIDotNet.Property
{
	partial class UserControlPropertyValueBase
	{
		private System.ComponentModel.IContainer components = null;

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
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UserControlPropertyValueBase";
			this.Size = new System.Drawing.Size(152, 40);
			this.DoubleClick += new System.EventHandler(this.UserControlPropertyValueBase_DoubleClick);
			this.Click += new System.EventHandler(this.UserControlPropertyValueBase_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserControlPropertyValueBase_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
