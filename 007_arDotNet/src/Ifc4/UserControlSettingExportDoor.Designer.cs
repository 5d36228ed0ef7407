namespace arDotNet.Ifc4
{
    partial class UserControlSettingExportDoor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.userControlGroupBoxDoorRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxDoorRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxDoorRep
            // 
            this.userControlGroupBoxDoorRep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxDoorRep.Controls.Add(this.userControlCheckBoxGeometric);
            this.userControlGroupBoxDoorRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxDoorRep.Name = "userControlGroupBoxDoorRep";
            this.userControlGroupBoxDoorRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxDoorRep.TabIndex = 4;
            this.userControlGroupBoxDoorRep.TabStop = false;
            this.userControlGroupBoxDoorRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxGeometric
            // 
            this.userControlCheckBoxGeometric.AllowDrop = true;
            this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlCheckBoxGeometric.Caption = "AR#4328#Türen nur geometrisch exportieren.";
            this.userControlCheckBoxGeometric.Checked = false;
            this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
            this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxGeometric.TabIndex = 13;
            this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
            // 
            // UserControlSettingExportDoor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxDoorRep);
            this.Name = "UserControlSettingExportDoor";
            this.Size = new System.Drawing.Size(509, 231);
            this.userControlGroupBoxDoorRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxDoorRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;
    }
}
