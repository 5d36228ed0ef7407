using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
  [System.ComponentModel.ToolboxItem(false)]
  public class UserControlElementTreeMgrAnalysisItemBase : UserControlElementTreeMgrDefaultItem
  {
    private System.ComponentModel.IContainer components = null;

    public UserControlElementTreeMgrAnalysisItemBase() :
      base()
    {
      InitializeComponent();
    }

    public UserControlElementTreeMgrAnalysisItemDataBase ItemData {
      get { return (UserControlElementTreeMgrAnalysisItemDataBase)base.ItemData; }
    }

    #region protected methods

    private void UpdateControl(UserControlElementTreeMgrAnalysisItemDataBase itemData, bool sizeChanged)
    {
    }

    protected override void UpdateControl(UpdateControlArgs args)
    {
      base.UpdateControl(args);
      if (args.ItemData != null) {
        if (args.ItemData is UserControlElementTreeMgrAnalysisItemDataBase) {
          UpdateControl((UserControlElementTreeMgrAnalysisItemDataBase)args.ItemData, args.SizeChanged);
        }
      }
    }

    #endregion //~protected methods

    #region ToolStripMenu

    public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
    {
      return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
    }
    #endregion //~ToolStripMenu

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
      // UserControlElementTreeMgrAnalysisItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UserControlElementTreeMgrAnalysisItem";
      this.Size = new System.Drawing.Size(312, 110);
      this.ResumeLayout(false);

    }
  }
}
