/*
 * Lets the user pick one of three proxy copy modes for IFC export and keeps the choice in the
 * inherited SettingValue. Each radio button in the group box carries a short value: 1 for no
 * copies, 2 for keeping existing copies, and 3 for searching equal objects to rebuild as copies.
 * UpdateControl pushes SettingValue into the group with SetValue, and the group's CheckedChanged
 * handler pulls it back with GetValue and calls UpdateData. isUpdating blocks that handler while
 * UpdateControl runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Einstellung für den Export in ein IFC Dokument
    /// </summary>
    public class UserControlSettingExportProxy : UserControlSettingExportBase
    {
        #region Properties

        /// <summary>
        /// Set only around SetValue in UpdateControl, so any change event raised during that call
        /// is not written back into SettingValue.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Groupbox mit dem Mass Level
        /// </summary>
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxMappingLevel
        {
            get
            {
                return userControlGroupBoxMappingLevel;
            }
        }
        #endregion

        #region Creation

        /// <summary>
        /// Constructor
        /// </summary>
        public UserControlSettingExportProxy()
            : base()
        {
            InitializeComponent();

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

            this.userControlGroupBoxMappingLevel.SetValue(this.SettingValue);

            this.isUpdating = false;
        }

        /// <summary>
        /// Event Handler ueberwachen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Parameter</param>
        private void userControlGroupBoxMappingLevel_CheckedChanged(object sender, EventArgs e)
        {
            // GetValue assigns val through its out parameter, so this 0 never reaches
            // SettingValue.
            Int16 val = 0;
            if (!this.isUpdating)
            {
                this.userControlGroupBoxMappingLevel.GetValue(out val);
                this.SettingValue = val;

                // Runs only for changes made outside UpdateControl, and only after SettingValue
                // has been updated.
                UpdateData();
            }
        }

        #endregion

        #region Control Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose does any
            // work.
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
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxMappingLevel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the three radio buttons; its CheckedChanged is the only event this control
        /// handles.
        /// </summary>
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxMappingLevel;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonSearchCopy;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonNoCopy;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonKeepCopy;
        #endregion
    }
}
