namespace LunaDotNet
{
  partial class FormMgrLuna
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
      this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
      this.lunaMainWindow = new LunaDotNet.LunaChatControl();
      this.SuspendLayout();
      // 
      // elementHost1
      // 
      this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elementHost1.Location = new System.Drawing.Point(0, 50);
      this.elementHost1.Name = "elementHost1";
      this.elementHost1.Size = new System.Drawing.Size(633, 605);
      this.elementHost1.TabIndex = 1;
      this.elementHost1.Text = "elementHost1";
      this.elementHost1.Child = this.lunaMainWindow;
      // 
      // FormMgrLuna
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(633, 655);
      this.Controls.Add(this.elementHost1);
      this.Margin = new System.Windows.Forms.Padding(20, 17, 20, 17);
      this.Name = "FormMgrLuna";
      this.Controls.SetChildIndex(this.elementHost1, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Integration.ElementHost elementHost1;
    private LunaChatControl lunaMainWindow;
  }
}
