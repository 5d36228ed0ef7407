/*
 * Settings panel with one checkbox, exposed as NoHole; each change of that checkbox calls the
 * inherited UpdateData.
 */
using System;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc
{
  public class UserControlSettingImportBeam : UserControlSettingImportBase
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

    public UserControlSettingImportBeam()
    {
      InitializeComponent();
    }

    void userControlCheckboxNoHole_CheckedChanged(object sender, EventArgs e)
    {
      UpdateData();
    }

    /// <summary>
    /// Runs in the constructor, and NoHole needs the checkbox it creates.
    /// </summary>
    void InitializeComponent()
    {
      this.userControlCheckboxNoHole = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.SuspendLayout();

      // userControlCheckboxNoHole
      this.userControlCheckboxNoHole.AllowDrop = true;
      this.userControlCheckboxNoHole.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.userControlCheckboxNoHole.Caption = "AR#4339#Träger vereinfacht ohne Öffnungselemente importieren";
      this.userControlCheckboxNoHole.Checked = false;
      this.userControlCheckboxNoHole.Location = new System.Drawing.Point(12, 11);
      this.userControlCheckboxNoHole.Name = "userControlCheckboxNoHole";
      this.userControlCheckboxNoHole.Size = new System.Drawing.Size(494, 26);
      this.userControlCheckboxNoHole.TabIndex = 1;
      this.userControlCheckboxNoHole.CheckedChanged += new System.EventHandler(this.userControlCheckboxNoHole_CheckedChanged);

      // this
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.Controls.Add(this.userControlCheckboxNoHole);
      this.Name = "UserControlSettingImportBeam";
      this.Size = new System.Drawing.Size(509, 181);
      this.ResumeLayout(false);
    }
    private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckboxNoHole;
  }
}
