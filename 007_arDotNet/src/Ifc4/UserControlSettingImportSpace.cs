/*
 * Shows an IFC import settings panel with one group box holding three radio buttons, whose labels
 * offer parametric spaces, geometry only or ignoring spaces. Each bool property reads or writes
 * its button's Checked state directly, with no stored copy. When the group box raises
 * CheckedChanged, the handler calls the inherited UpdateData. The constructor must run
 * InitializeComponent before any property is used, since that creates the buttons and starts with
 * the parametric one checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
    /// <summary>
    /// Eingabeformular für die Einstellungen des IFC-Imports
    /// </summary>
    public class UserControlSettingImportSpace : UserControlSettingImportBase
    {
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonParametricSpaces;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonGeometricSpaces;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonIgnoreSpaces;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCreateType;

        /// <summary>
        /// Raum importieren
        /// </summary>
        public bool ParametricSpaces
        {
            get { return this.userControlRadioButtonParametricSpaces.Checked; }
            set
            {
                this.userControlRadioButtonParametricSpaces.Checked = value;
            }
        }
        public bool GeometricSpaces
        {
            get { return this.userControlRadioButtonGeometricSpaces.Checked; }
            set
            {
                this.userControlRadioButtonGeometricSpaces.Checked = value;
            }
        }
        public bool IgnoreSpaces
        {
            get { return this.userControlRadioButtonIgnoreSpaces.Checked; }
            set
            {
                this.userControlRadioButtonIgnoreSpaces.Checked = value;
            }
        }

        /// <summary>
        /// Raumoption deaktivieren
        /// </summary>
        public void EnableUserControlRadioButtonParamSpaces(Boolean enabled)
        {
            // Only sets whether the parametric button can be clicked and leaves its Checked state
            // as it is, so ParametricSpaces can still return true while the button is disabled.
            this.userControlRadioButtonParametricSpaces.Enabled = enabled;
        }

        public UserControlSettingImportSpace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent wires this to the group box's CheckedChanged event, and it passes
        /// the event on to UpdateData from the base class.
        /// </summary>
        private void userControlGroupBoxCreateType_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateData();
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlRadioButtonParametricSpaces = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonGeometricSpaces = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonIgnoreSpaces = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxCreateType = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlGroupBoxCreateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlRadioButtonParametricSpaces
            // 
            this.userControlRadioButtonParametricSpaces.AllowDrop = true;
            this.userControlRadioButtonParametricSpaces.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.userControlRadioButtonParametricSpaces.Checked = true;
            this.userControlRadioButtonParametricSpaces.Label = "AR#5616#Räume bevorzugt parametrisch importieren";
            this.userControlRadioButtonParametricSpaces.Location = new System.Drawing.Point(12, 21);
            this.userControlRadioButtonParametricSpaces.Name = "userControlRadioButtonParametricSpaces";
            this.userControlRadioButtonParametricSpaces.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonParametricSpaces.TabIndex = 1;
            this.userControlRadioButtonParametricSpaces.Value = ((System.Int16)(1));
            // 
            // userControlRadioButtonGeometricSpaces
            // 
            this.userControlRadioButtonGeometricSpaces.AllowDrop = true;
            this.userControlRadioButtonGeometricSpaces.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.userControlRadioButtonGeometricSpaces.Checked = false;
            this.userControlRadioButtonGeometricSpaces.Label = "AR#5617#nur Raumgeometrie darstellen";
            this.userControlRadioButtonGeometricSpaces.Location = new System.Drawing.Point(12, 42);
            this.userControlRadioButtonGeometricSpaces.Name = "userControlRadioButtonGeometricSpaces";
            this.userControlRadioButtonGeometricSpaces.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonGeometricSpaces.TabIndex = 2;
            this.userControlRadioButtonGeometricSpaces.Value = ((System.Int16)(2));
            // 
            // userControlRadioButtonIgnoreSpaces
            // 
            this.userControlRadioButtonIgnoreSpaces.AllowDrop = true;
            this.userControlRadioButtonIgnoreSpaces.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.userControlRadioButtonIgnoreSpaces.Checked = false;
            this.userControlRadioButtonIgnoreSpaces.Label = "AR#5618#Räume ignorieren";
            this.userControlRadioButtonIgnoreSpaces.Location = new System.Drawing.Point(12, 63);
            this.userControlRadioButtonIgnoreSpaces.Name = "userControlRadioButtonIgnoreSpaces";
            this.userControlRadioButtonIgnoreSpaces.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonIgnoreSpaces.TabIndex = 3;
            this.userControlRadioButtonIgnoreSpaces.Value = ((System.Int16)(2));
            // 
            // userControlGroupBoxCreateType
            //
            this.userControlGroupBoxCreateType.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonParametricSpaces);
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonGeometricSpaces);
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonIgnoreSpaces);
            this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
            this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 96);
            this.userControlGroupBoxCreateType.TabIndex = 0;
            this.userControlGroupBoxCreateType.TabStop = false;
            this.userControlGroupBoxCreateType.Text = "AR#880#Darstellung";
            this.userControlGroupBoxCreateType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCreateType_CheckedChanged);
            //
            // UserControlSettingImportSpace
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxCreateType);
            this.Name = "UserControlSettingImportSpace";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxCreateType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
