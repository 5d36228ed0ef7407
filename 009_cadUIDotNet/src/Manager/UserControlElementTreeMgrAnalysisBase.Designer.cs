namespace cadUIDotNet.Manager
{
  [System.ComponentModel.ToolboxItem(false)]
  public class UserControlElementTreeMgrAnalysisBase : UserControlElementTreeMgrDefault
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private global::System.ComponentModel.IContainer components = null;

    public UserControlElementTreeMgrAnalysisBase() :
      base()
    {
      this.InitializeComponent();
      DefineLevelShifting(1, 0);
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
      // UserControlElementTreeMgrAnalysisBase
      //
      this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UserControlElementTreeMgrAnalysisBase";
      this.ResumeLayout(false);

    }
  }
}
