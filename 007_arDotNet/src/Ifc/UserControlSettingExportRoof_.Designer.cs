using utilUIDotNet.UserControls;
using System.Windows.Forms;
using System.Drawing;
using CutilDotNet.Translation;

namespace arDotNet.Ifc
{
    partial class UserControlSettingExportRoof
    {
        #region Komponenten-Designer-generierter Code

        //Für Designer-Unterstützung erforderlich
        private System.ComponentModel.IContainer components = null;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxRoofRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGrouped;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlGroupBoxRoofRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGrouped = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxRoofRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxRoofRep
            // 
            this.userControlGroupBoxRoofRep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.userControlGroupBoxRoofRep.Controls.Add(this.userControlCheckBoxGrouped);
            this.userControlGroupBoxRoofRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxRoofRep.Name = "userControlGroupBoxRoofRep";
            this.userControlGroupBoxRoofRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxRoofRep.TabIndex = 4;
            this.userControlGroupBoxRoofRep.TabStop = false;
            this.userControlGroupBoxRoofRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxGrouped
            // 
            this.userControlCheckBoxGrouped.AllowDrop = true;
            this.userControlCheckBoxGrouped.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.userControlCheckBoxGrouped.Caption = "AR#5427#Dach bevorzugt gruppiert exportieren##IFC";
            this.userControlCheckBoxGrouped.Checked = false;
            this.userControlCheckBoxGrouped.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxGrouped.Name = "userControlCheckBoxGrouped";
            this.userControlCheckBoxGrouped.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxGrouped.TabIndex = 13;
            this.userControlCheckBoxGrouped.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGrouped_CheckedChanged);
            // 
            // UserControlSettingExportRoof
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15.0F);
            this.Controls.Add(this.userControlGroupBoxRoofRep);
            this.Name = "UserControlSettingExportRoof";
            this.Size = new System.Drawing.Size(509, 179);
            this.userControlGroupBoxRoofRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
#endregion // Komponenten-Designer-generierter Code
