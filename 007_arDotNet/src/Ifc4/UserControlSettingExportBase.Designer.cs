namespace arDotNet.Ifc4
{
    partial class UserControlSettingExportBase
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
            this.SuspendLayout();
            // 
            // UserControlSettingExportBase
            // 
            this.Name = "UserControlSettingExportBase";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
