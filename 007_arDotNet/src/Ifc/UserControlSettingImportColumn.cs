/*
 * Settings panel with one checkbox whose checked state is read and written through NoHole; each
 * checkbox change calls the inherited UpdateData.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc
{
  public class UserControlSettingImportColumn : UserControlSettingImportBase
  {
    public bool NoHole
    {
      get {
        return userControlCheckboxNoHole.Checked;
      }
      set {
        userControlCheckboxNoHole.Checked = value;
      }
    }

    public UserControlSettingImportColumn()
    {
      InitializeComponent();
    }

    void userControlCheckboxNoHole_CheckedChanged(object sender, EventArgs e)
    {
      UpdateData();
    }

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Releases the component container only on explicit disposal, then always passes disposal on
    /// to the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Runs in the constructor, and NoHole needs the checkbox created here.
    /// </summary>
    void InitializeComponent()
    {
      this.userControlCheckboxNoHole = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.SuspendLayout();

      // userControlCheckboxNoHole
      this.userControlCheckboxNoHole.AllowDrop = true;
      this.userControlCheckboxNoHole.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.userControlCheckboxNoHole.Caption = "AR#4340#Stützen vereinfacht ohne Öffnungselemente importieren";
      this.userControlCheckboxNoHole.Checked = false;
      this.userControlCheckboxNoHole.Location = new System.Drawing.Point(12, 11);
      this.userControlCheckboxNoHole.Name = "userControlCheckboxNoHole";
      this.userControlCheckboxNoHole.Size = new System.Drawing.Size(494, 26);
      this.userControlCheckboxNoHole.TabIndex = 1;
      this.userControlCheckboxNoHole.CheckedChanged += new System.EventHandler(this.userControlCheckboxNoHole_CheckedChanged);

      // this
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.Controls.Add(this.userControlCheckboxNoHole);
      this.Name = "UserControlSettingImportColumn";
      this.Size = new System.Drawing.Size(509, 181);
      this.ResumeLayout(false);
    }
    private UserControlCheckBox userControlCheckboxNoHole;
  }
}
