namespace PlanradarDotNet
{
    partial class FormMgrPlanradar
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlElementTreeMgrPlanradar1 = new cadUIDotNet.Manager.UserControlElementTreeMgrPlanradar();
            this.SuspendLayout();
            // 
            // userControlElementTreeMgrPlanradar1
            // 
            this.userControlElementTreeMgrPlanradar1.AllowDrop = true;
            this.userControlElementTreeMgrPlanradar1.ContextMenuStripCount = 2;
            this.userControlElementTreeMgrPlanradar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlElementTreeMgrPlanradar1.EnabledTree = false;
            this.userControlElementTreeMgrPlanradar1.LevelShifting = 16;
            this.userControlElementTreeMgrPlanradar1.Location = new System.Drawing.Point(0, 25);
            this.userControlElementTreeMgrPlanradar1.Margin = new System.Windows.Forms.Padding(6);
            this.userControlElementTreeMgrPlanradar1.MultiSelect = false;
            this.userControlElementTreeMgrPlanradar1.Name = "userControlElementTreeMgrPlanradar1";
            this.userControlElementTreeMgrPlanradar1.Size = new System.Drawing.Size(292, 220);
            this.userControlElementTreeMgrPlanradar1.TabIndex = 0;
            this.userControlElementTreeMgrPlanradar1.Updating = false;
            this.userControlElementTreeMgrPlanradar1.Version = 0U;
            // 
            // FormMgrPlanradar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.userControlElementTreeMgrPlanradar1);
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "FormMgrPlanradar";
            this.Controls.SetChildIndex(this.userControlElementTreeMgrPlanradar1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private cadUIDotNet.Manager.UserControlElementTreeMgrPlanradar userControlElementTreeMgrPlanradar1;
    }
}
