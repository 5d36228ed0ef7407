/*
 * Edits two kinds of IFC export setting: a coding level held in the inherited SettingValue, and
 * two calculation-data flags read straight from their check boxes. The geometry check box maps to
 * the coding level both ways: UpdateControl copies SettingValue into the box, and the box's
 * CheckedChanged handler writes the chosen level back and calls UpdateData. The isUpdating flag is
 * raised while UpdateControl runs so that the box's own change event does not echo the value back.
 * The pre-export calculation box can only be used while the export-calculation box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Einstellung für den Export in ein IFC Dokument
    /// </summary>
    public class UserControlSettingExportGeneral : UserControlSettingExportBase
    {
        #region Properties

        /// <summary>
        /// True only while UpdateControl is writing SettingValue into the geometry check box; the
        /// CheckedChanged handler ignores events raised during that time.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Short values stored in SettingValue. This control writes only 1 (box checked) or 3 (box
        /// unchecked); a stored 2 is shown as unchecked, and toggling the box then replaces it with
        /// 1 or 3.
        /// </summary>
        private enum CodingLevelEnum : short
        {
            If2_FAILSAFE = 1,
            If2_NORMAL = 2,
            If2_AGGRESSIVE = 3,
        }

        /// <summary>
        /// Group Box 
        /// </summary>
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxCodingLevel
        {
            get
            {
                return userControlGroupBoxCodingLevel;
            }
        }

        /// <summary>
        /// Auswertungsdaten exportieren
        /// </summary>
        public bool ExportCalcData
        {
            get
            {
                // Read directly from the check box, so this flag is not part of SettingValue and
                // UpdateControl never resets it.
                return userControlCheckBoxExportCalcData.Checked;
            }
            set
            {
                userControlCheckBoxExportCalcData.Checked = value;
            }
        }

        /// <summary>
        /// Auswertung vor der Exportierung durchführen
        /// </summary>
        public bool CalcDataBeforeExport
        {
            get
            {
                return userControlCheckBoxCalcDataBeforeExport.Checked;
            }
            set
            {
                userControlCheckBoxCalcDataBeforeExport.Checked = value;
            }
        }
        #endregion

        #region Creation

        /// <summary>
        /// Constructor
        /// </summary>
        public UserControlSettingExportGeneral()
            : base()
        {
            InitializeComponent();

            // DefaultValues
            this.SettingValue = (short)CodingLevelEnum.If2_AGGRESSIVE;
            // Zeichnungsdaten ausgeben ist bis auf Weiteres leider ausser Funktion
            this.userControlCheckBoxCalcDataBeforeExport.Enabled = false;

            this.isUpdating = false;
        }
        #endregion

        #region Control Event Handling

        /// <summary>
        /// Control aktualisieren.
        /// </summary>
        protected override void UpdateControl()
        {
            this.isUpdating = true;

            // Only level 1 checks the box; 2, 3 or any other value leaves it unchecked.
            this.userControlCheckBoxGeometric.Checked = (this.SettingValue == (short)CodingLevelEnum.If2_FAILSAFE);

            this.isUpdating = false;
        }

        /// <summary>
        /// Event Handler ueberwachen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Parameter</param>
        private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
        {
            // Skips events raised by UpdateControl; without this guard, showing a stored 2 could
            // rewrite it as 3 and call UpdateData.
            if (!this.isUpdating)
            {
                if (this.userControlCheckBoxGeometric.Checked)
                {
                    this.SettingValue = (short)CodingLevelEnum.If2_FAILSAFE;
                }
                else
                {
                    this.SettingValue = (short)CodingLevelEnum.If2_AGGRESSIVE;
                }
                // Called only after SettingValue holds the new level.
                UpdateData();
            }
        }


        /// <summary>
        /// Event Handler ueberwachen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Parameter</param>
        private void userControlCheckBoxExportCalcData_CheckedChanged(object sender, EventArgs e)
        {
            // Ties the pre-export box's Enabled state to this box, so the pre-export option can be
            // changed only while calculation data is exported. It does not touch SettingValue or
            // call UpdateData.
            this.userControlCheckBoxCalcDataBeforeExport.Enabled = this.userControlCheckBoxExportCalcData.Checked;
        }

        #endregion

        #region Control Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only
            // base.Dispose runs.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.userControlGroupBoxCodingLevel = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.controlGroupBoxCalc = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxCalcDataBeforeExport = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlCheckBoxExportCalcData = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxCodingLevel.SuspendLayout();
            this.controlGroupBoxCalc.SuspendLayout();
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
            this.controlGroupBoxCalc.Location = new System.Drawing.Point(3, 63);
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
            this.userControlCheckBoxExportCalcData.Name = "userControlCheckBoxExportCalcData";
            this.userControlCheckBoxExportCalcData.Size = new System.Drawing.Size(478, 24);
            this.userControlCheckBoxExportCalcData.TabIndex = 1;
            this.userControlCheckBoxExportCalcData.CheckedChanged += new System.EventHandler(this.userControlCheckBoxExportCalcData_CheckedChanged);
            // 
            // UserControlSettingExportGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.controlGroupBoxCalc);
            this.Controls.Add(this.userControlGroupBoxCodingLevel);
            this.Name = "UserControlSettingExportGeneral";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxCodingLevel.ResumeLayout(false);
            this.controlGroupBoxCalc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCodingLevel;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
        private utilUIDotNet.Controls.ControlGroupBox controlGroupBoxCalc;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxExportCalcData;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxCalcDataBeforeExport;
        #endregion
    }
}
