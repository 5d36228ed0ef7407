using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
  public class FormMgrAssembly : FormMgrBase
  {
    private UserControlElementTree tree = null;

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private global::System.ComponentModel.IContainer components = null;

    public FormMgrAssembly() :
      base()
    {
      this.InitializeComponent();
    }

    public UserControlElementTree Tree {
      get { return tree; }
      set {
        if(tree != value) {
          tree = value;
          if (tree != null) {
            tree.AutoScroll = true;
            tree.AutoHeight = false;
            this.AddElement(tree);
            tree.Dock = DockStyle.Fill;
            this.Controls.Add(tree);
            this.Controls.SetChildIndex(tree, 0);
          }
        }
      }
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
      // FormMgrAssembly
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 266);
      this.Name = "FormMgrAssembly";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
