namespace arDotNet.Ifc4
{
    partial class UserControlSettingImportPosition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.userControlRadioButtonIfcAbsolute = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonIfcPosition = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonIfcSite = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxIfc = new utilUIDotNet.Controls.ControlGroupBox();
            this.cbxSiteVariants = new System.Windows.Forms.ComboBox();
            this.labelZm = new System.Windows.Forms.Label();
            this.labelYm = new System.Windows.Forms.Label();
            this.labelXm = new System.Windows.Forms.Label();
            this.textBoxZ = new System.Windows.Forms.TextBox();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.userControlGroupBoxElite = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlRadioButtonNiveauZero = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlRadioButtonProjectNiveau = new utilUIDotNet.UserControls.UserControlRadioButton();
            this.userControlGroupBoxIfc.SuspendLayout();
            this.userControlGroupBoxElite.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlRadioButtonIfcAbsolute
            // 
            this.userControlRadioButtonIfcAbsolute.AllowDrop = true;
            this.userControlRadioButtonIfcAbsolute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonIfcAbsolute.Checked = false;
            this.userControlRadioButtonIfcAbsolute.Label = "CAD#2216#absolut";
            this.userControlRadioButtonIfcAbsolute.Location = new System.Drawing.Point(12, 17);
            this.userControlRadioButtonIfcAbsolute.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.userControlRadioButtonIfcAbsolute.Name = "userControlRadioButtonIfcAbsolute";
            this.userControlRadioButtonIfcAbsolute.Size = new System.Drawing.Size(259, 25);
            this.userControlRadioButtonIfcAbsolute.TabIndex = 1;
            this.userControlRadioButtonIfcAbsolute.Value = ((short)(1));
            // 
            // userControlRadioButtonIfcPosition
            // 
            this.userControlRadioButtonIfcPosition.AllowDrop = true;
            this.userControlRadioButtonIfcPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonIfcPosition.Checked = false;
            this.userControlRadioButtonIfcPosition.Label = "CAD#4099#Position";
            this.userControlRadioButtonIfcPosition.Location = new System.Drawing.Point(12, 46);
            this.userControlRadioButtonIfcPosition.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.userControlRadioButtonIfcPosition.Name = "userControlRadioButtonIfcPosition";
            this.userControlRadioButtonIfcPosition.Size = new System.Drawing.Size(259, 25);
            this.userControlRadioButtonIfcPosition.TabIndex = 3;
            this.userControlRadioButtonIfcPosition.Value = ((short)(3));
            // 
            // userControlRadioButtonIfcSite
            // 
            this.userControlRadioButtonIfcSite.AllowDrop = true;
            this.userControlRadioButtonIfcSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonIfcSite.Checked = false;
            this.userControlRadioButtonIfcSite.Label = "IfcSite";
            this.userControlRadioButtonIfcSite.Location = new System.Drawing.Point(12, 75);
            this.userControlRadioButtonIfcSite.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.userControlRadioButtonIfcSite.Name = "userControlRadioButtonIfcSite";
            this.userControlRadioButtonIfcSite.Size = new System.Drawing.Size(259, 25);
            this.userControlRadioButtonIfcSite.TabIndex = 2;
            this.userControlRadioButtonIfcSite.Value = ((short)(2));
            // 
            // userControlGroupBoxIfc
            // 
            this.userControlGroupBoxIfc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxIfc.Controls.Add(this.cbxSiteVariants);
            this.userControlGroupBoxIfc.Controls.Add(this.labelZm);
            this.userControlGroupBoxIfc.Controls.Add(this.labelYm);
            this.userControlGroupBoxIfc.Controls.Add(this.labelXm);
            this.userControlGroupBoxIfc.Controls.Add(this.textBoxZ);
            this.userControlGroupBoxIfc.Controls.Add(this.textBoxY);
            this.userControlGroupBoxIfc.Controls.Add(this.textBoxX);
            this.userControlGroupBoxIfc.Controls.Add(this.labelZ);
            this.userControlGroupBoxIfc.Controls.Add(this.labelY);
            this.userControlGroupBoxIfc.Controls.Add(this.labelX);
            this.userControlGroupBoxIfc.Controls.Add(this.userControlRadioButtonIfcAbsolute);
            this.userControlGroupBoxIfc.Controls.Add(this.userControlRadioButtonIfcPosition);
            this.userControlGroupBoxIfc.Controls.Add(this.userControlRadioButtonIfcSite);
            this.userControlGroupBoxIfc.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxIfc.Name = "userControlGroupBoxIfc";
            this.userControlGroupBoxIfc.Size = new System.Drawing.Size(497, 111);
            this.userControlGroupBoxIfc.TabIndex = 0;
            this.userControlGroupBoxIfc.TabStop = false;
            this.userControlGroupBoxIfc.Text = "CAD#12620#IFC-Bezugssystem";
            this.userControlGroupBoxIfc.CheckedChanged += new System.EventHandler(this.userControlGroupBoxIfc_CheckedChanged);
            // 
            // cbxSiteVariants
            // 
            this.cbxSiteVariants.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSiteVariants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSiteVariants.FormattingEnabled = true;
            this.cbxSiteVariants.Location = new System.Drawing.Point(279, 74);
            this.cbxSiteVariants.Name = "cbxSiteVariants";
            this.cbxSiteVariants.Size = new System.Drawing.Size(212, 23);
            this.cbxSiteVariants.TabIndex = 13;
            // 
            // labelZm
            // 
            this.labelZm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZm.AutoSize = true;
            this.labelZm.Location = new System.Drawing.Point(464, 80);
            this.labelZm.Name = "labelZm";
            this.labelZm.Size = new System.Drawing.Size(18, 15);
            this.labelZm.TabIndex = 12;
            this.labelZm.Text = "CAD#4444#m##short for meter";
            // 
            // labelYm
            // 
            this.labelYm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelYm.AutoSize = true;
            this.labelYm.Location = new System.Drawing.Point(464, 51);
            this.labelYm.Name = "labelYm";
            this.labelYm.Size = new System.Drawing.Size(18, 15);
            this.labelYm.TabIndex = 9;
            this.labelYm.Text = "CAD#4444#m##short for meter";
            // 
            // labelXm
            // 
            this.labelXm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelXm.AutoSize = true;
            this.labelXm.Location = new System.Drawing.Point(464, 22);
            this.labelXm.Name = "labelXm";
            this.labelXm.Size = new System.Drawing.Size(18, 15);
            this.labelXm.TabIndex = 6;
            this.labelXm.Text = "CAD#4444#m##short for meter";
            // 
            // textBoxZ
            // 
            this.textBoxZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxZ.Location = new System.Drawing.Point(378, 77);
            this.textBoxZ.Name = "textBoxZ";
            this.textBoxZ.Size = new System.Drawing.Size(80, 23);
            this.textBoxZ.TabIndex = 11;
            // 
            // textBoxY
            // 
            this.textBoxY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxY.Location = new System.Drawing.Point(378, 48);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(80, 23);
            this.textBoxY.TabIndex = 8;
            // 
            // textBoxX
            // 
            this.textBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxX.Location = new System.Drawing.Point(378, 19);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(80, 23);
            this.textBoxX.TabIndex = 5;
            // 
            // labelZ
            // 
            this.labelZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZ.AutoSize = true;
            this.labelZ.Location = new System.Drawing.Point(297, 80);
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(58, 15);
            this.labelZ.TabIndex = 10;
            this.labelZ.Text = "CAD#5636#Z-Versatz:";
            // 
            // labelY
            // 
            this.labelY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(297, 51);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(58, 15);
            this.labelY.TabIndex = 7;
            this.labelY.Text = "CAD#10043#Y-Versatz:";
            // 
            // labelX
            // 
            this.labelX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(297, 22);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(58, 15);
            this.labelX.TabIndex = 4;
            this.labelX.Text = "CAD#10042#X-Versatz:";
            // 
            // userControlGroupBoxElite
            // 
            this.userControlGroupBoxElite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlGroupBoxElite.Controls.Add(this.userControlRadioButtonNiveauZero);
            this.userControlGroupBoxElite.Controls.Add(this.userControlRadioButtonProjectNiveau);
            this.userControlGroupBoxElite.Location = new System.Drawing.Point(3, 120);
            this.userControlGroupBoxElite.Name = "userControlGroupBoxElite";
            this.userControlGroupBoxElite.Size = new System.Drawing.Size(497, 80);
            this.userControlGroupBoxElite.TabIndex = 13;
            this.userControlGroupBoxElite.TabStop = false;
            this.userControlGroupBoxElite.Text = "CAD#12621#PELVOLIN-Höhe";
            this.userControlGroupBoxElite.CheckedChanged += new System.EventHandler(this.userControlGroupBoxElite_CheckedChanged);
            // 
            // userControlRadioButtonNiveauZero
            // 
            this.userControlRadioButtonNiveauZero.AllowDrop = true;
            this.userControlRadioButtonNiveauZero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonNiveauZero.Checked = false;
            this.userControlRadioButtonNiveauZero.Label = "CAD#7209#Meereshöhe";
            this.userControlRadioButtonNiveauZero.Location = new System.Drawing.Point(12, 17);
            this.userControlRadioButtonNiveauZero.Name = "userControlRadioButtonNiveauZero";
            this.userControlRadioButtonNiveauZero.Size = new System.Drawing.Size(479, 25);
            this.userControlRadioButtonNiveauZero.TabIndex = 14;
            this.userControlRadioButtonNiveauZero.Value = ((short)(1));
            // 
            // userControlRadioButtonProjectNiveau
            // 
            this.userControlRadioButtonProjectNiveau.AllowDrop = true;
            this.userControlRadioButtonProjectNiveau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRadioButtonProjectNiveau.Checked = false;
            this.userControlRadioButtonProjectNiveau.Label = "CAD#7208#Projektnullpunkt";
            this.userControlRadioButtonProjectNiveau.Location = new System.Drawing.Point(12, 46);
            this.userControlRadioButtonProjectNiveau.Name = "userControlRadioButtonProjectNiveau";
            this.userControlRadioButtonProjectNiveau.Size = new System.Drawing.Size(479, 25);
            this.userControlRadioButtonProjectNiveau.TabIndex = 15;
            this.userControlRadioButtonProjectNiveau.Value = ((short)(2));
            // 
            // UserControlSettingImportPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxIfc);
            this.Controls.Add(this.userControlGroupBoxElite);
            this.Name = "UserControlSettingImportPosition";
            this.Size = new System.Drawing.Size(509, 252);
            this.userControlGroupBoxIfc.ResumeLayout(false);
            this.userControlGroupBoxIfc.PerformLayout();
            this.userControlGroupBoxElite.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonIfcAbsolute;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonIfcPosition;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonIfcSite;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxIfc;
        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxElite;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonNiveauZero;
        private utilUIDotNet.UserControls.UserControlRadioButton userControlRadioButtonProjectNiveau;
        private System.Windows.Forms.Label labelZm;
        private System.Windows.Forms.Label labelYm;
        private System.Windows.Forms.Label labelXm;
        private System.Windows.Forms.TextBox textBoxZ;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.ComboBox cbxSiteVariants;
    }
}
