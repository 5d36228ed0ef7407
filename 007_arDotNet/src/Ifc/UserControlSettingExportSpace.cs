/*
 * Lets the user choose how spaces are represented in the IFC export and stores the choice in the
 * inherited SettingValue. The group box holds three radio buttons whose short values are 1 (2D
 * room contour), 2 (room volume) and 3 (boundary surfaces). UpdateControl sends SettingValue to
 * the group with SetValue, and the group's CheckedChanged handler reads the selection back with
 * GetValue before calling UpdateData. The isUpdating flag keeps these two paths from feeding each
 * other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Einstellung für den Export in ein IFC Dokument
    /// </summary>
    public class UserControlSettingExportSpace : UserControlSettingExportBase
    {
        #region Properties

        /// <summary>
        /// True only during SetValue in UpdateControl, so a change event raised by that call is
        /// ignored.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Groupbox mit dem Mass Level
        /// </summary>
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxSpaceRep
        {
            get
            {
                return userControlGroupBoxSpaceRep;
            }
        }
        #endregion

        #region Creation

        /// <summary>
        /// Constructor
        /// </summary>
        public UserControlSettingExportSpace()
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

            // Shows the stored value; picking a button sets 1, 2 or 3, matching the Value of that
            // button.
            this.userControlGroupBoxSpaceRep.SetValue(this.SettingValue);

            this.isUpdating = false;
        }
        /// <summary>
        /// Event Handler ueberwachen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Parameter</param>
        private void userControlGroupBoxSpaceRep_CheckedChanged(object sender, EventArgs e)
        {
            // The out parameter of GetValue always overwrites this 0 before it is stored.
            Int16 val = 0;
            if (!this.isUpdating)
            {
                this.userControlGroupBoxSpaceRep.GetValue(out val);
                this.SettingValue = val;

                // Called after SettingValue has been updated; skipped for changes made while
                // isUpdating is set.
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
            // With components left null by InitializeComponent, only base.Dispose runs.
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
            this.userControlGroupBoxSpaceRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlRadioButtonBoundary = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonRoom2D = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonRoom3D = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxSpaceRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxSpaceRep
            // 
            this.userControlGroupBoxSpaceRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlRadioButtonBoundary);
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlRadioButtonRoom2D);
            this.userControlGroupBoxSpaceRep.Controls.Add(this.userControlRadioButtonRoom3D);
            this.userControlGroupBoxSpaceRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxSpaceRep.Name = "userControlGroupBoxSpaceRep";
            this.userControlGroupBoxSpaceRep.Size = new System.Drawing.Size(496, 92);
            this.userControlGroupBoxSpaceRep.TabIndex = 6;
            this.userControlGroupBoxSpaceRep.TabStop = false;
            this.userControlGroupBoxSpaceRep.Text = "AR#880#Darstellung";
            this.userControlGroupBoxSpaceRep.CheckedChanged += new System.EventHandler(this.userControlGroupBoxSpaceRep_CheckedChanged);
            // 
            // userControlRadioButtonBoundary
            // 
            this.userControlRadioButtonBoundary.AllowDrop = true;
            this.userControlRadioButtonBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonBoundary.Checked = false;
            this.userControlRadioButtonBoundary.Label = "AR#4336#Darstellung mit Raumbegrenzungsflächen";
            this.userControlRadioButtonBoundary.Location = new System.Drawing.Point(12, 60);
            this.userControlRadioButtonBoundary.Name = "userControlRadioButtonBoundary";
            this.userControlRadioButtonBoundary.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonBoundary.TabIndex = 2;
            this.userControlRadioButtonBoundary.Value = ((short)(3));
            // 
            // userControlRadioButtonRoom2D
            // 
            this.userControlRadioButtonRoom2D.AllowDrop = true;
            this.userControlRadioButtonRoom2D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonRoom2D.Checked = false;
            this.userControlRadioButtonRoom2D.Label = "AR#4334#Darstellung als 2D Kontur";
            this.userControlRadioButtonRoom2D.Location = new System.Drawing.Point(12, 17);
            this.userControlRadioButtonRoom2D.Name = "userControlRadioButtonRoom2D";
            this.userControlRadioButtonRoom2D.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonRoom2D.TabIndex = 0;
            this.userControlRadioButtonRoom2D.Value = ((short)(1));
            // 
            // userControlRadioButtonRoom3D
            // 
            this.userControlRadioButtonRoom3D.AllowDrop = true;
            this.userControlRadioButtonRoom3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonRoom3D.Checked = false;
            this.userControlRadioButtonRoom3D.Label = "AR#4335#Darstellung als Volumen";
            this.userControlRadioButtonRoom3D.Location = new System.Drawing.Point(12, 39);
            this.userControlRadioButtonRoom3D.Name = "userControlRadioButtonRoom3D";
            this.userControlRadioButtonRoom3D.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonRoom3D.TabIndex = 1;
            this.userControlRadioButtonRoom3D.Value = ((short)(2));
            // 
            // UserControlSettingExportSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxSpaceRep);
            this.Name = "UserControlSettingExportSpace";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxSpaceRep.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its CheckedChanged is the only event this control handles; the radio buttons are not
        /// wired individually.
        /// </summary>
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxSpaceRep;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonRoom3D;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonRoom2D;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonBoundary;
        #endregion
    }
}
