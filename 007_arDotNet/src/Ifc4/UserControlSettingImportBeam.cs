/*
 * Shows a settings panel for beam import with one group box holding three radio buttons, labelled
 * for three levels of geometric detail: no opening elements and no CSG, no opening elements, and
 * complete. Callers read or set the choice through the bool properties NoHolesNoCSG, NoHoles and
 * Complete, which go straight to the buttons' Checked flags. Each time the group box raises
 * CheckedChanged, the control calls the base class's UpdateData. The constructor runs
 * InitializeComponent first, because the properties dereference fields that only it creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;
using DbInterfaceDotNet;


namespace arDotNet.Ifc4 {
  public class UserControlSettingImportBeam : UserControlSettingImportBase {
    #region UserControlSettingImportBase メンバ
    /// <summary>
    /// Top option in the group, at y 21 and carrying Value 1.
    /// </summary>
    private UserControlRadioButton userControlRadioButtonNoHolesNoCSG;
    private UserControlRadioButton userControlRadioButtonNoHoles;
    #endregion
    private UserControlRadioButton userControlRadioButtonComplete;
    private ControlGroupBox userControlGroupBoxLevelOfDetail;
    #region プロパティ
    /// <summary>
    /// Reads and writes only this button's Checked flag. Whether setting it clears the other two
    /// buttons depends on the radio button and group box classes, not on this setter.
    /// </summary>
    public bool NoHolesNoCSG {
      set {
        this.userControlRadioButtonNoHolesNoCSG.Checked = value;
      }
      get {
        return this.userControlRadioButtonNoHolesNoCSG.Checked;
      }
    } // プロパティ(アタッチ)
    public bool NoHoles {
      set {
        this.userControlRadioButtonNoHoles.Checked = value;
      }
      get {
        return this.userControlRadioButtonNoHoles.Checked;
      }
    } // プロパティ(アタッチ)
    public bool Complete {
      set {
        this.userControlRadioButtonComplete.Checked = value;
      }
      get {
        return this.userControlRadioButtonComplete.Checked;
      }
    } // プロパティ(アタッチ)
    #endregion

    /// <summary>
    /// The fields are null until InitializeComponent runs, so nothing may use the properties before
    /// the constructor finishes.
    /// </summary>
    public UserControlSettingImportBeam () {
      this.InitializeComponent();
    }

    #region イベントハンドラウィンドウ制御
    /// <summary>
    /// Routes every checked change inside the group box to the base class's UpdateData, whichever
    /// of the three buttons caused it.
    /// </summary>
    private void userControlGroupBoxLevelOfDetail_CheckedChanged (object sender, EventArgs e) {
      this.UpdateData();
    }
    #endregion

    #region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// Creates the four controls, sets their layout and labels, nests the buttons in the group box
    /// and adds the group box to this control. All of this happens between SuspendLayout and
    /// ResumeLayout, so layout is not recalculated after each property assignment.
    /// </summary>
    private void InitializeComponent () {
      this.userControlRadioButtonNoHolesNoCSG = new UserControlRadioButton();
      this.userControlRadioButtonNoHoles = new UserControlRadioButton();
      this.userControlRadioButtonComplete = new UserControlRadioButton();
      this.userControlGroupBoxLevelOfDetail = new ControlGroupBox();
      // The inner group box is suspended before this control and resumed before it at the end,
      // matching the nesting.
      this.userControlGroupBoxLevelOfDetail.SuspendLayout();
      this.SuspendLayout();
      // 
      // userControlRadioButtonNoHolesNoCSG
      // 
      this.userControlRadioButtonNoHolesNoCSG.AllowDrop = true;
      // With left and right anchors, the button keeps its 12-pixel left offset and stretches or
      // shrinks with the group box's width.
      this.userControlRadioButtonNoHolesNoCSG.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlRadioButtonNoHolesNoCSG.Checked = false;
      this.userControlRadioButtonNoHolesNoCSG.Label = "AR#5514#ohne Öffnungselemente und ohne CSG";
      // The buttons are stacked 21 pixels apart, at y 21, 42 and 63 inside the group box.
      this.userControlRadioButtonNoHolesNoCSG.Location = new System.Drawing.Point(12, 21);
      this.userControlRadioButtonNoHolesNoCSG.Name = "userControlRadioButtonNoHolesNoCSG";
      this.userControlRadioButtonNoHolesNoCSG.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonNoHolesNoCSG.TabIndex = 1;
      this.userControlRadioButtonNoHolesNoCSG.Value = ((short)(1));
      // 
      // userControlRadioButtonNoHoles
      // 
      this.userControlRadioButtonNoHoles.AllowDrop = true;
      this.userControlRadioButtonNoHoles.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlRadioButtonNoHoles.Checked = false;
      this.userControlRadioButtonNoHoles.Label = "AR#5515#ohne Öffnungselemente";
      this.userControlRadioButtonNoHoles.Location = new System.Drawing.Point(12, 42);
      this.userControlRadioButtonNoHoles.Name = "userControlRadioButtonNoHoles";
      this.userControlRadioButtonNoHoles.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonNoHoles.TabIndex = 2;
      this.userControlRadioButtonNoHoles.Value = ((short)(2));
      // 
      // userControlRadioButtonComplete
      // 
      this.userControlRadioButtonComplete.AllowDrop = true;
      this.userControlRadioButtonComplete.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlRadioButtonComplete.Checked = false;
      this.userControlRadioButtonComplete.Label = "AR#5516#komplett";
      this.userControlRadioButtonComplete.Location = new System.Drawing.Point(12, 63);
      this.userControlRadioButtonComplete.Name = "userControlRadioButtonComplete";
      this.userControlRadioButtonComplete.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonComplete.TabIndex = 3;
      this.userControlRadioButtonComplete.Value = ((short)(2));
      // 
      // userControlGroupBoxLevelOfDetail
      // 
      this.userControlGroupBoxLevelOfDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.userControlGroupBoxLevelOfDetail.Controls.Add(this.userControlRadioButtonNoHolesNoCSG);
      this.userControlGroupBoxLevelOfDetail.Controls.Add(this.userControlRadioButtonNoHoles);
      this.userControlGroupBoxLevelOfDetail.Controls.Add(this.userControlRadioButtonComplete);
      // At (3, 3) and 496 wide, the group box ends at x 499 inside the 509-wide control. Its
      // height of 96 covers the lowest button, which ends at 63 + 25 = 88.
      this.userControlGroupBoxLevelOfDetail.Location = new System.Drawing.Point(3, 3);
      this.userControlGroupBoxLevelOfDetail.Name = "userControlGroupBoxLevelOfDetail";
      this.userControlGroupBoxLevelOfDetail.Size = new System.Drawing.Size(496, 96);
      this.userControlGroupBoxLevelOfDetail.TabIndex = 0;
      this.userControlGroupBoxLevelOfDetail.TabStop = false;
      this.userControlGroupBoxLevelOfDetail.Text = "AR#5517#Geometrische Darstellung";
      // The handler is attached only after every button has been given its initial Checked =
      // false.
      this.userControlGroupBoxLevelOfDetail.CheckedChanged += new EventHandler(this.userControlGroupBoxLevelOfDetail_CheckedChanged);
      // 
      // UserControlSettingImportBeam
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.Controls.Add(this.userControlGroupBoxLevelOfDetail);
      this.Name = "UserControlSettingImportBeam";
      this.Size = new System.Drawing.Size(509, 181);
      // Passing false resumes layout without forcing an immediate layout pass.
      this.userControlGroupBoxLevelOfDetail.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
