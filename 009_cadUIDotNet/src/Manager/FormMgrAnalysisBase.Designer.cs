namespace cadUIDotNet.Manager
{
  public class FormMgrAnalysisBase : FormMgrBase
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public FormMgrAnalysisBase()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // FormMgrAnalysisBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(287, 366);
      this.Name = "FormMgrAnalysisBase";
      this.Text = "FormMgrAnalysis";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
