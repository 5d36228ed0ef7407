/*
 * Shows a settings panel for door import in which a group box offers two radio buttons: one
 * labelled for preferring parametric import (Value 1) and one for geometric import (Value 2). The
 * choice is exposed as the short property CreateType, which passes through the group box's
 * GetValue and SetValue rather than reading the buttons directly. The base class's UpdateData runs
 * when the geometric button raises Load and whenever the group box raises CheckedChanged. Dispose
 * releases the components container before handing over to the base class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;
using DbInterfaceDotNet;


namespace arDotNet.Ifc4 {
  public class UserControlSettingImportDoor : UserControlSettingImportBase {
    /// <summary>
    /// Container that Dispose releases, and only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private UserControlRadioButton userControlRadPreferGeometric;
    private UserControlRadioButton userControlRadioButtonPreferParametric;
    private ControlGroupBox userControlGroupBoxCreateType;

    /// <summary>
    /// The getter returns the group box's GetValue result unchanged through an out variable. The
    /// setter hands the value to SetValue. The short values assigned to the buttons here are 1 for
    /// the parametric label and 2 for the geometric one.
    /// </summary>
    public short CreateType {
      get {
        this.userControlGroupBoxCreateType.GetValue(out short value);
        return value;
      }
      set {
        this.userControlGroupBoxCreateType.SetValue(value);
      }
    } // プロパティ(アタッチ)


    public UserControlSettingImportDoor () {
      this.InitializeComponent();
    }

    /// <summary>
    /// Calls UpdateData once the geometric button raises Load, so the base class sees the initial
    /// state, not only changes made afterwards.
    /// </summary>
    private void userControlRadPreferGeometric_Load (object sender, EventArgs e) {
      this.UpdateData();
    }

    /// <summary>
    /// Any checked change within the group box reaches UpdateData, whichever button caused it.
    /// </summary>
    private void userControlGroupBoxCreateType_CheckedChanged (object sender, EventArgs e) {
      this.UpdateData();
    }
    #region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// When disposing is false (finalizer path), the managed container is left alone. base.Dispose
    /// is called in both cases.
    /// </summary>
    protected override void Dispose (bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates both buttons and the group box, configures them, nests the buttons and adds the
    /// group box to this control while layout is suspended.
    /// </summary>
    private void InitializeComponent () {
      this.userControlRadPreferGeometric = new UserControlRadioButton();
      this.userControlRadioButtonPreferParametric = new UserControlRadioButton();
      this.userControlGroupBoxCreateType = new ControlGroupBox();
      this.userControlGroupBoxCreateType.SuspendLayout();
      this.SuspendLayout();
      // 
      // userControlRadPreferGeometric
      // 
      this.userControlRadPreferGeometric.AllowDrop = true;
      this.userControlRadPreferGeometric.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlRadPreferGeometric.Checked = false;
      this.userControlRadPreferGeometric.Label = "AR#4342#Türen geometrisch importieren";
      // Although created first, the geometric button sits second, at y 32 with TabIndex 1, below
      // the parametric button at y 11 with TabIndex 0.
      this.userControlRadPreferGeometric.Location = new System.Drawing.Point(12, 32);
      this.userControlRadPreferGeometric.Name = "userControlRadPreferGeometric";
      this.userControlRadPreferGeometric.Size = new System.Drawing.Size(478, 25);
      this.userControlRadPreferGeometric.TabIndex = 1;
      this.userControlRadPreferGeometric.Value = ((short)(2));
      // Hooks the button's Load event, which UserControl raises before the button is first shown.
      this.userControlRadPreferGeometric.Load += new EventHandler(this.userControlRadPreferGeometric_Load);
      // 
      // userControlRadioButtonPreferParametric
      // 
      this.userControlRadioButtonPreferParametric.AllowDrop = true;
      this.userControlRadioButtonPreferParametric.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlRadioButtonPreferParametric.Checked = false;
      this.userControlRadioButtonPreferParametric.Label = "AR#4341#Türen bevorzugt parametrisch importieren";
      this.userControlRadioButtonPreferParametric.Location = new System.Drawing.Point(12, 11);
      this.userControlRadioButtonPreferParametric.Name = "userControlRadioButtonPreferParametric";
      this.userControlRadioButtonPreferParametric.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonPreferParametric.TabIndex = 0;
      this.userControlRadioButtonPreferParametric.Value = ((short)(1));
      // 
      // userControlGroupBoxCreateType
      // 
      this.userControlGroupBoxCreateType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadPreferGeometric);
      this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonPreferParametric);
      this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
      this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
      // A height of 64 covers the lower button, which ends at 32 + 25 = 57.
      this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 64);
      this.userControlGroupBoxCreateType.TabIndex = 4;
      this.userControlGroupBoxCreateType.TabStop = false;
      // Attached after both buttons have been set to Checked = false.
      this.userControlGroupBoxCreateType.CheckedChanged += new EventHandler(this.userControlGroupBoxCreateType_CheckedChanged);
      // 
      // UserControlSettingImportDoor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.Controls.Add(this.userControlGroupBoxCreateType);
      this.Name = "UserControlSettingImportDoor";
      this.Size = new System.Drawing.Size(509, 181);
      // The inner group box resumes first, then this control. Passing false skips an immediate
      // layout pass.
      this.userControlGroupBoxCreateType.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
