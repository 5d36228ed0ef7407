namespace arDotNet.Ifc4
{
  partial class UserControlSettingExportProxy
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.userControlGroupBoxMappingLevel = new utilUIDotNet.Controls.ControlGroupBox();
      this.userControlRadioButtonSearchCopy = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.userControlRadioButtonNoCopy = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.userControlRadioButtonKeepCopy = new utilUIDotNet.UserControls.UserControlRadioButton();
      this.userControlGroupBoxMappingLevel.SuspendLayout();
      this.SuspendLayout();
      // 
      // userControlGroupBoxMappingLevel
      // 
      this.userControlGroupBoxMappingLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlGroupBoxMappingLevel.Controls.Add(this.userControlRadioButtonSearchCopy);
      this.userControlGroupBoxMappingLevel.Controls.Add(this.userControlRadioButtonNoCopy);
      this.userControlGroupBoxMappingLevel.Controls.Add(this.userControlRadioButtonKeepCopy);
      this.userControlGroupBoxMappingLevel.Location = new System.Drawing.Point(3, 3);
      this.userControlGroupBoxMappingLevel.Name = "userControlGroupBoxMappingLevel";
      this.userControlGroupBoxMappingLevel.Size = new System.Drawing.Size(496, 92);
      this.userControlGroupBoxMappingLevel.TabIndex = 3;
      this.userControlGroupBoxMappingLevel.TabStop = false;
      this.userControlGroupBoxMappingLevel.Text = "AR#880#Darstellung";
      this.userControlGroupBoxMappingLevel.CheckedChanged += new System.EventHandler(this.userControlGroupBoxMappingLevel_CheckedChanged);
      // 
      // userControlRadioButtonSearchCopy
      // 
      this.userControlRadioButtonSearchCopy.AllowDrop = true;
      this.userControlRadioButtonSearchCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlRadioButtonSearchCopy.Checked = false;
      this.userControlRadioButtonSearchCopy.Label = "AR#4333#Gleiche Objekte suchen und als Kopien rekonstruieren";
      this.userControlRadioButtonSearchCopy.Location = new System.Drawing.Point(12, 60);
      this.userControlRadioButtonSearchCopy.Name = "userControlRadioButtonSearchCopy";
      this.userControlRadioButtonSearchCopy.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonSearchCopy.TabIndex = 2;
      this.userControlRadioButtonSearchCopy.Value = ((short)(3));
      // 
      // userControlRadioButtonNoCopy
      // 
      this.userControlRadioButtonNoCopy.AllowDrop = true;
      this.userControlRadioButtonNoCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlRadioButtonNoCopy.Checked = false;
      this.userControlRadioButtonNoCopy.Label = "AR#4331#Keine Kopien erzeugen";
      this.userControlRadioButtonNoCopy.Location = new System.Drawing.Point(12, 17);
      this.userControlRadioButtonNoCopy.Name = "userControlRadioButtonNoCopy";
      this.userControlRadioButtonNoCopy.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonNoCopy.TabIndex = 0;
      this.userControlRadioButtonNoCopy.Value = ((short)(1));
      // 
      // userControlRadioButtonKeepCopy
      // 
      this.userControlRadioButtonKeepCopy.AllowDrop = true;
      this.userControlRadioButtonKeepCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlRadioButtonKeepCopy.Checked = false;
      this.userControlRadioButtonKeepCopy.Label = "AR#4332#Bestehende Kopien beibehalten";
      this.userControlRadioButtonKeepCopy.Location = new System.Drawing.Point(12, 39);
      this.userControlRadioButtonKeepCopy.Name = "userControlRadioButtonKeepCopy";
      this.userControlRadioButtonKeepCopy.Size = new System.Drawing.Size(478, 25);
      this.userControlRadioButtonKeepCopy.TabIndex = 1;
      this.userControlRadioButtonKeepCopy.Value = ((short)(2));

      // 
      // UserControlSettingExportProxy
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.Controls.Add(this.userControlGroupBoxMappingLevel);
      this.Name = "UserControlSettingExportProxy";
      this.Size = new System.Drawing.Size(509, 231);
      this.userControlGroupBoxMappingLevel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxMappingLevel;
    private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonSearchCopy;
    private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonNoCopy;
    private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonKeepCopy;


  }
}
