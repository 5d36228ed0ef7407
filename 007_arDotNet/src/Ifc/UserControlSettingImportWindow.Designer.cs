namespace arDotNet.Ifc
{
    partial class UserControlSettingImportWindow
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlRadPreferGeometric = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonPreferParametric = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxCreateType = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlGroupBoxCreateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlRadPreferGeometric
            // 
            this.userControlRadPreferGeometric.AllowDrop = true;
            this.userControlRadPreferGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadPreferGeometric.Checked = false;
            this.userControlRadPreferGeometric.Label = "AR#4349#Fenster geometrisch importieren";
            this.userControlRadPreferGeometric.Location = new System.Drawing.Point(12, 32);
            this.userControlRadPreferGeometric.Name = "userControlRadPreferGeometric";
            this.userControlRadPreferGeometric.Size = new System.Drawing.Size(478, 25);
            this.userControlRadPreferGeometric.TabIndex = 1;
            this.userControlRadPreferGeometric.Value = ((short)(2));
            // 
            // userControlRadioButtonPreferParametric
            // 
            this.userControlRadioButtonPreferParametric.AllowDrop = true;
            this.userControlRadioButtonPreferParametric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonPreferParametric.Checked = false;
            this.userControlRadioButtonPreferParametric.Label = "AR#4348#Fenster bevorzugt parametrisch importieren";
            this.userControlRadioButtonPreferParametric.Location = new System.Drawing.Point(12, 11);
            this.userControlRadioButtonPreferParametric.Name = "userControlRadioButtonPreferParametric";
            this.userControlRadioButtonPreferParametric.Size = new System.Drawing.Size(478, 25);
            this.userControlRadioButtonPreferParametric.TabIndex = 0;
            this.userControlRadioButtonPreferParametric.Value = ((short)(1));
            // 
            // userControlGroupBoxCreateType
            // 
            this.userControlGroupBoxCreateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadPreferGeometric);
            this.userControlGroupBoxCreateType.Controls.Add(this.userControlRadioButtonPreferParametric);
            this.userControlGroupBoxCreateType.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxCreateType.Name = "userControlGroupBoxCreateType";
            this.userControlGroupBoxCreateType.Size = new System.Drawing.Size(496, 64);
            this.userControlGroupBoxCreateType.TabIndex = 4;
            this.userControlGroupBoxCreateType.TabStop = false;
            this.userControlGroupBoxCreateType.CheckedChanged += new System.EventHandler(this.userControlGroupBoxCreateType_CheckedChanged);
            // 
            // UserControlSettingImportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxCreateType);
            this.Name = "UserControlSettingImportWindow";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxCreateType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        // parameters
        public short CreateType
        {
            get
            {
                short type;
                this.userControlGroupBoxCreateType.GetValue(out type);
                return type;
            }
            set { this.userControlGroupBoxCreateType.SetValue(value); }
        }
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadPreferGeometric;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonPreferParametric;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxCreateType;

        private void userControlGroupBoxCreateType_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateData();
        }
    }
}
