/*
 * Panel for IFC window export: one checkbox maps onto the inherited SettingValue, where 1 means
 * export windows only geometrically and EXPORT_WINDOW_PARAMETRIC (2) is the default. UpdateControl
 * pushes SettingValue into the checkbox, the CheckedChanged handler writes it back and calls
 * UpdateData, and isUpdating keeps the first from triggering the second.
 */
namespace arDotNet.Ifc
{
    /// <summary>
    /// IFC 窗户导出配置
    /// </summary>
    public class UserControlSettingExportWindow : UserControlSettingExportBase
    {
        /// <summary>
        /// Default value, set in the constructor and whenever the checkbox is cleared.
        /// </summary>
        private const int EXPORT_WINDOW_PARAMETRIC = 2;

        private System.ComponentModel.IContainer components = null;

        private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxWindowRep;
        private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxGeometric;

        /// <summary>
        /// True only while UpdateControl sets the checkbox, so the change handler can ignore that
        /// programmatic change.
        /// </summary>
        private bool isUpdating;

        /// <summary>
        /// Exposes the group box so that its owner can reach it.
        /// </summary>
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxWindowRep
        {
            get
            {
                return this.userControlGroupBoxWindowRep;
            }
        }

        public UserControlSettingExportWindow()
        {
            this.InitializeComponent();
            this.SettingValue = EXPORT_WINDOW_PARAMETRIC;
            this.isUpdating = false;
        }

        protected override void UpdateControl()
        {
            this.isUpdating = true;
            // 非参数化才能勾选
            this.userControlCheckBoxGeometric.Checked = (this.SettingValue == 1);
            this.isUpdating = false;
        }

        private void userControlCheckBoxGeometric_CheckedChanged(object sender, System.EventArgs e)
        {
            // Changes made by UpdateControl are skipped here, so a programmatic update does not
            // write back or call UpdateData.
            if (!this.isUpdating)
            {
                if (this.userControlCheckBoxGeometric.Checked)
                {
                    // 非参数化才能勾选
                    this.SettingValue = 1;
                }
                else
                {
                    // 默认参数化
                    this.SettingValue = EXPORT_WINDOW_PARAMETRIC;
                }

                this.UpdateData();
            }
        }

        //
        // ----- 以下是 Designer 内部生成的 -----
        //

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
            this.userControlGroupBoxWindowRep = new utilUIDotNet.Controls.ControlGroupBox();
            this.userControlCheckBoxGeometric = new utilUIDotNet.UserControls.UserControlCheckBox();
            this.userControlGroupBoxWindowRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // userControlGroupBoxWindowRep
            // 
            this.userControlGroupBoxWindowRep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.userControlGroupBoxWindowRep.Controls.Add(this.userControlCheckBoxGeometric);
            this.userControlGroupBoxWindowRep.Location = new System.Drawing.Point(3, 3);
            this.userControlGroupBoxWindowRep.Name = "userControlGroupBoxWindowRep";
            this.userControlGroupBoxWindowRep.Size = new System.Drawing.Size(496, 54);
            this.userControlGroupBoxWindowRep.TabIndex = 5;
            this.userControlGroupBoxWindowRep.TabStop = false;
            this.userControlGroupBoxWindowRep.Text = "AR#880#Darstellung";
            // 
            // userControlCheckBoxGeometric
            // 
            this.userControlCheckBoxGeometric.AllowDrop = true;
            this.userControlCheckBoxGeometric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.userControlCheckBoxGeometric.Caption = "AR#4338#Fenster nur geometrisch exportieren.";
            this.userControlCheckBoxGeometric.Checked = false;
            this.userControlCheckBoxGeometric.Location = new System.Drawing.Point(12, 17);
            this.userControlCheckBoxGeometric.Name = "userControlCheckBoxGeometric";
            this.userControlCheckBoxGeometric.Size = new System.Drawing.Size(478, 26);
            this.userControlCheckBoxGeometric.TabIndex = 14;
            this.userControlCheckBoxGeometric.CheckedChanged += new System.EventHandler(this.userControlCheckBoxGeometric_CheckedChanged);
            // 
            // UserControlSettingExportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.userControlGroupBoxWindowRep);
            this.Name = "UserControlSettingExportWindow";
            this.Size = new System.Drawing.Size(509, 181);
            this.userControlGroupBoxWindowRep.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
