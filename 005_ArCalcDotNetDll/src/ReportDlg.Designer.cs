namespace ArCalcDotNetDll
{
    partial class ReportDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.btnClose = new utilUIDotNet.Controls.ControlButton();
            this.lbxReports = new utilUIDotNet.Controls.Basic.ControlListBoxBase();
            this.comboBoxObstat = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.comboBoxProp = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.buttonCreate = new utilUIDotNet.Controls.ControlButton();
            this.checkBoxOpenReports = new utilUIDotNet.Controls.Basic.ControlCheckBox();
            this.comboBoxBuilding = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.comboBoxStorey = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.SuspendLayout();
            // btnClose
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point( 628, 520 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 142, 32 );
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "BIM#170#Schließen";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // lbxReports
            this.lbxReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbxReports.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbxReports.FormattingEnabled = true;
            this.lbxReports.IntegralHeight = false;
            this.lbxReports.ItemHeight = 19;
            this.lbxReports.Location = new System.Drawing.Point( 12, 46 );
            this.lbxReports.Name = "lbxReports";
            this.lbxReports.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxReports.Size = new System.Drawing.Size( 758, 468 );
            this.lbxReports.TabIndex = 3;
            this.lbxReports.Click += new System.EventHandler( this.lbxReports_Click );
            this.lbxReports.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.lbxReports_DrawItem );
            this.lbxReports.DoubleClick += new System.EventHandler( this.lbxReports_DoubleClick );
            this.lbxReports.KeyUp += new System.Windows.Forms.KeyEventHandler( this.lbxReports_KeyUp );
            this.lbxReports.MouseUp += new System.Windows.Forms.MouseEventHandler( this.lbxReports_MouseUp );
            // comboBoxObstat
            this.comboBoxObstat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObstat.FormattingEnabled = true;
            this.comboBoxObstat.Location = new System.Drawing.Point( 585, 12 );
            this.comboBoxObstat.Name = "comboBoxObstat";
            this.comboBoxObstat.Size = new System.Drawing.Size( 185, 23 );
            this.comboBoxObstat.TabIndex = 5;
            // comboBoxProp
            this.comboBoxProp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProp.FormattingEnabled = true;
            this.comboBoxProp.Location = new System.Drawing.Point( 394, 12 );
            this.comboBoxProp.Name = "comboBoxProp";
            this.comboBoxProp.Size = new System.Drawing.Size( 185, 23 );
            this.comboBoxProp.TabIndex = 4;
            // buttonCreate
            this.buttonCreate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonCreate.Location = new System.Drawing.Point( 10, 520 );
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size( 142, 32 );
            this.buttonCreate.TabIndex = 6;
            this.buttonCreate.Text = "CAD#2500#Erzeugen";
            this.buttonCreate.Click += new System.EventHandler( this.buttonCreate_Click );
            // checkBoxOpenReports
            this.checkBoxOpenReports.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOpenReports.AutoSize = true;
            this.checkBoxOpenReports.Checked = true;
            this.checkBoxOpenReports.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOpenReports.Location = new System.Drawing.Point( 160, 528 );
            this.checkBoxOpenReports.Name = "checkBoxOpenReports";
            this.checkBoxOpenReports.Size = new System.Drawing.Size( 130, 19 );
            this.checkBoxOpenReports.TabIndex = 7;
            this.checkBoxOpenReports.Text = "AR#5751#Listen öffnen";
            // comboBoxBuilding
            this.comboBoxBuilding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBuilding.FormattingEnabled = true;
            this.comboBoxBuilding.Location = new System.Drawing.Point( 12, 12 );
            this.comboBoxBuilding.Name = "comboBoxBuilding";
            this.comboBoxBuilding.Size = new System.Drawing.Size( 185, 23 );
            this.comboBoxBuilding.TabIndex = 8;
            this.comboBoxBuilding.SelectedIndexChanged += new System.EventHandler( this.comboBoxBuilding_SelectedIndexChanged );
            // comboBoxStorey
            this.comboBoxStorey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStorey.FormattingEnabled = true;
            this.comboBoxStorey.Location = new System.Drawing.Point( 203, 12 );
            this.comboBoxStorey.Name = "comboBoxStorey";
            this.comboBoxStorey.Size = new System.Drawing.Size( 185, 23 );
            this.comboBoxStorey.TabIndex = 9;
            // ReportDlg
            this.AcceptButton = this.buttonCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size( 782, 561 );
            this.Controls.Add( this.comboBoxStorey );
            this.Controls.Add( this.comboBoxBuilding );
            this.Controls.Add( this.checkBoxOpenReports );
            this.Controls.Add( this.buttonCreate );
            this.Controls.Add( this.comboBoxObstat );
            this.Controls.Add( this.comboBoxProp );
            this.Controls.Add( this.lbxReports );
            this.Controls.Add( this.btnClose );
            this.HelpButton = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.ReportDlg_HelpButtonClicked );
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.ReportDlg_HelpRequested );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 798, 307 );
            this.Name = "ReportDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BIM#128#Listen erstellen";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.ReportDlg_KeyUp );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private utilUIDotNet.Controls.ControlButton btnClose;
        private utilUIDotNet.Controls.Basic.ControlListBoxBase lbxReports;
        private utilUIDotNet.Controls.ControlComboBoxBase comboBoxObstat;
        private utilUIDotNet.Controls.ControlComboBoxBase comboBoxProp;
        private utilUIDotNet.Controls.ControlButton buttonCreate;
        private utilUIDotNet.Controls.Basic.ControlCheckBox checkBoxOpenReports;
        private utilUIDotNet.Controls.ControlComboBoxBase comboBoxBuilding;
        private utilUIDotNet.Controls.ControlComboBoxBase comboBoxStorey;
    }
}
