namespace arDotNet.Ifc4
{
  partial class UserControlSettingExportGeneral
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
      this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
      this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.controlGroupBoxCalc = new utilUIDotNet.Controls.ControlGroupBox();
      this.userControlCheckBoxCalcDataBeforeExport = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.userControlCheckBoxExportCalcData = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.controlGroupBoxMisc = new utilUIDotNet.Controls.ControlGroupBox();
      this.userControlCheckBoxGeoRefSite = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.userControlCheckBoxExportAllStoreys = new utilUIDotNet.UserControls.UserControlCheckBox();
      this.userControlGroupBoxCodingLevel.SuspendLayout();
      this.controlGroupBoxCalc.SuspendLayout();
      this.controlGroupBoxMisc.SuspendLayout();
      this.SuspendLayout();
      // 
      // userControlGroupBoxCodingLevel
      // 
      this.userControlGroupBoxCodingLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlGroupBoxCodingLevel.Controls.Add(this.userControlCheckBoxGeometric);
      this.userControlGroupBoxCodingLevel.Location = new System.Drawing.Point(3, 3);
      this.userControlGroupBoxCodingLevel.Name = "userControlGroupBoxCodingLevel";
      this.userControlGroupBoxCodingLevel.Size = new System.Drawing.Size(496, 54);
      this.userControlGroupBoxCodingLevel.TabIndex = 1;
      this.userControlGroupBoxCodingLevel.TabStop = false;
      this.userControlGroupBoxCodingLevel.Text = "AR#880#Darstellung";
      // 
      // userControlCheckBoxGeometric
      // 
      this.userControlCheckBoxGeometric.AllowDrop = true;
      this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlCheckBoxGeometric.Caption = "AR#4327#Nur die Geometrie exportieren.";
      this.userControlCheckBoxGeometric.Checked = false;
      this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
      this.userControlCheckBoxGeometric.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
      this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
      this.userControlCheckBoxGeometric.TabIndex = 0;
      this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
      // 
      // controlGroupBoxCalc
      // 
      this.controlGroupBoxCalc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.controlGroupBoxCalc.Controls.Add(this.userControlCheckBoxCalcDataBeforeExport);
      this.controlGroupBoxCalc.Controls.Add(this.userControlCheckBoxExportCalcData);
      this.controlGroupBoxCalc.Location = new System.Drawing.Point(3, 145);
      this.controlGroupBoxCalc.Name = "controlGroupBoxCalc";
      this.controlGroupBoxCalc.Size = new System.Drawing.Size(496, 80);
      this.controlGroupBoxCalc.TabIndex = 2;
      this.controlGroupBoxCalc.TabStop = false;
      this.controlGroupBoxCalc.Text = "AR#664#Auswertung";
      // 
      // userControlCheckBoxCalcDataBeforeExport
      // 
      this.userControlCheckBoxCalcDataBeforeExport.AllowDrop = true;
      this.userControlCheckBoxCalcDataBeforeExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlCheckBoxCalcDataBeforeExport.Caption = "AR#4848#Zeichnung vor dem Export auswerten";
      this.userControlCheckBoxCalcDataBeforeExport.Checked = false;
      this.userControlCheckBoxCalcDataBeforeExport.Location = new System.Drawing.Point(12, 43);
      this.userControlCheckBoxCalcDataBeforeExport.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.userControlCheckBoxCalcDataBeforeExport.Name = "userControlCheckBoxCalcDataBeforeExport";
      this.userControlCheckBoxCalcDataBeforeExport.Size = new System.Drawing.Size(478, 24);
      this.userControlCheckBoxCalcDataBeforeExport.TabIndex = 2;
      // 
      // userControlCheckBoxExportCalcData
      // 
      this.userControlCheckBoxExportCalcData.AllowDrop = true;
      this.userControlCheckBoxExportCalcData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlCheckBoxExportCalcData.Caption = "AR#4847#Auswertungsdaten exportieren";
      this.userControlCheckBoxExportCalcData.Checked = false;
      this.userControlCheckBoxExportCalcData.Location = new System.Drawing.Point(12, 17);
      this.userControlCheckBoxExportCalcData.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.userControlCheckBoxExportCalcData.Name = "userControlCheckBoxExportCalcData";
      this.userControlCheckBoxExportCalcData.Size = new System.Drawing.Size(478, 24);
      this.userControlCheckBoxExportCalcData.TabIndex = 1;
      this.userControlCheckBoxExportCalcData.CheckedChanged += new System.EventHandler(this.userControlCheckBoxExportCalcData_CheckedChanged);
      // 
      // controlGroupBoxMisc
      // 
      this.controlGroupBoxMisc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.controlGroupBoxMisc.Controls.Add(this.userControlCheckBoxGeoRefSite);
      this.controlGroupBoxMisc.Controls.Add(this.userControlCheckBoxExportAllStoreys);
      this.controlGroupBoxMisc.Location = new System.Drawing.Point(3, 61);
      this.controlGroupBoxMisc.Name = "controlGroupBoxMisc";
      this.controlGroupBoxMisc.Size = new System.Drawing.Size(496, 80);
      this.controlGroupBoxMisc.TabIndex = 3;
      this.controlGroupBoxMisc.TabStop = false;
      this.controlGroupBoxMisc.Text = "CAD#11494#Erweiterte Einstellungen";
      // 
      // userControlCheckBoxGeoRefSite
      // 
      this.userControlCheckBoxGeoRefSite.AllowDrop = true;
      this.userControlCheckBoxGeoRefSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlCheckBoxGeoRefSite.Caption = "AR#5882#Georeferenzierung für \'IfcSite\' - Position verwenden##do not translate \'IfcSite\'";
      this.userControlCheckBoxGeoRefSite.Checked = false;
      this.userControlCheckBoxGeoRefSite.Location = new System.Drawing.Point(12, 43);
      this.userControlCheckBoxGeoRefSite.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.userControlCheckBoxGeoRefSite.Name = "userControlCheckBoxGeoRefSite";
      this.userControlCheckBoxGeoRefSite.Size = new System.Drawing.Size(478, 24);
      this.userControlCheckBoxGeoRefSite.TabIndex = 2;
      // 
      // userControlCheckBoxExportAllStoreys
      // 
      this.userControlCheckBoxExportAllStoreys.AllowDrop = true;
      this.userControlCheckBoxExportAllStoreys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.userControlCheckBoxExportAllStoreys.Caption = "AR#5881#Leere Geschosse berücksichtigen";
      this.userControlCheckBoxExportAllStoreys.Checked = false;
      this.userControlCheckBoxExportAllStoreys.Location = new System.Drawing.Point(12, 17);
      this.userControlCheckBoxExportAllStoreys.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
      this.userControlCheckBoxExportAllStoreys.Name = "userControlCheckBoxExportAllStoreys";
      this.userControlCheckBoxExportAllStoreys.Size = new System.Drawing.Size(478, 24);
      this.userControlCheckBoxExportAllStoreys.TabIndex = 1;
      // 
      // UserControlSettingExportGeneral
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.Controls.Add(this.controlGroupBoxMisc);
      this.Controls.Add(this.controlGroupBoxCalc);
      this.Controls.Add(this.userControlGroupBoxCodingLevel);
      this.Name = "UserControlSettingExportGeneral";
      this.Size = new System.Drawing.Size(509, 231);
      this.userControlGroupBoxCodingLevel.ResumeLayout(false);
      this.controlGroupBoxCalc.ResumeLayout(false);
      this.controlGroupBoxMisc.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
    private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
    private utilUIDotNet.Controls.ControlGroupBox controlGroupBoxCalc;
    private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxExportCalcData;
    private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxCalcDataBeforeExport;
    private utilUIDotNet.Controls.ControlGroupBox controlGroupBoxMisc;
    private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeoRefSite;
    private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxExportAllStoreys;


  }
}
