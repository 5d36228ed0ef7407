namespace cadUIDotNet.Manager
{
    partial class UserControlElementTreeMgrPlanradar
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlElementTreeMgrPlanradar));
            this.listBoxProjects = new utilUIDotNet.Controls.Basic.ControlListBox(this.components);
            this.labelProjekte = new System.Windows.Forms.Label();
            this.labelComponents = new System.Windows.Forms.Label();
            this.treeComponents = new utilUIDotNet.Controls.Basic.ControlTreeView(this.components);
            this.buttonUpdate = new utilUIDotNet.Controls.ControlButton();
            this.buttonNewProject = new utilUIDotNet.Controls.ControlButton();
            this.buttonOpenClose = new utilUIDotNet.Controls.ControlButton();
            this.SuspendLayout();
            // 
            // lbProjects
            // 
            this.listBoxProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxProjects.CausesValidation = false;
            this.listBoxProjects.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.listBoxProjects.FullRowSelect = true;
            this.listBoxProjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listBoxProjects.HideSelection = false;
            this.listBoxProjects.LabelWrap = false;
            this.listBoxProjects.Location = new System.Drawing.Point(27, 35);
            this.listBoxProjects.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxProjects.MultiSelect = false;
            this.listBoxProjects.Name = "lbProjects";
            this.listBoxProjects.OwnerDraw = true;
            this.listBoxProjects.ScrollBarStyle = System.Windows.Forms.ScrollBars.Both;
            this.listBoxProjects.ShowItemToolTips = true;
            this.listBoxProjects.Size = new System.Drawing.Size(266, 94);
            this.listBoxProjects.TabIndex = 7;
            this.listBoxProjects.UseCompatibleStateImageBehavior = false;
            this.listBoxProjects.UseWhiteBackground = true;
            this.listBoxProjects.View = System.Windows.Forms.View.Details;
            this.listBoxProjects.Click += new System.EventHandler(SelectProjects_Click);
            // 
            // labelProjekte
            // 
            this.labelProjekte.AutoSize = true;
            this.labelProjekte.Location = new System.Drawing.Point(24, 14);
            this.labelProjekte.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelProjekte.Name = "labelProjekte";
            this.labelProjekte.Size = new System.Drawing.Size(53, 15);
            this.labelProjekte.TabIndex = 8;
            this.labelProjekte.Text = "Projekte:";
            // 
            // labelComponents
            // 
            this.labelComponents.AutoSize = true;
            this.labelComponents.Location = new System.Drawing.Point(24, 142);
            this.labelComponents.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelComponents.Name = "labelComponents";
            this.labelComponents.Size = new System.Drawing.Size(38, 15);
            this.labelComponents.TabIndex = 10;
            this.labelComponents.Text = "Layer:";
            // 
            // treeComponents
            // 
            this.treeComponents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeComponents.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeComponents.FirstSelectedNode = null;
            this.treeComponents.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.treeComponents.Indent = 19;
            this.treeComponents.Location = new System.Drawing.Point(27, 163);
            this.treeComponents.Margin = new System.Windows.Forms.Padding(2);
            this.treeComponents.MultiSelect = false;
            this.treeComponents.Name = "treeComponents";
            this.treeComponents.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("treeComponents.SelectedNodes")));
            this.treeComponents.Size = new System.Drawing.Size(266, 220);
            this.treeComponents.TabIndex = 11;
            this.treeComponents.UseWhiteBackground = true;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Standard;
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.buttonUpdate.Image = null;
            this.buttonUpdate.Label = "";
            this.buttonUpdate.Location = new System.Drawing.Point(268, 6);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(25, 23);
            this.buttonUpdate.TabIndex = 12;
            this.buttonUpdate.TooltipText = "";
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(Update_Click);
            // 
            // buttonNewProject
            // 
            this.buttonNewProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewProject.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Standard;
            this.buttonNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNewProject.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.buttonNewProject.Image = null;
            this.buttonNewProject.Label = "";
            this.buttonNewProject.Location = new System.Drawing.Point(238, 6);
            this.buttonNewProject.Margin = new System.Windows.Forms.Padding(2);
            this.buttonNewProject.Name = "buttonNewProject";
            this.buttonNewProject.Size = new System.Drawing.Size(25, 23);
            this.buttonNewProject.TabIndex = 12;
            this.buttonNewProject.TooltipText = "";
            this.buttonNewProject.UseVisualStyleBackColor = false;
            this.buttonNewProject.Click += new System.EventHandler(AddProject_Click);
            // 
            // buttonOpenClose
            // 
            this.buttonOpenClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOpenClose.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.Standard;
            this.buttonOpenClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOpenClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.buttonOpenClose.Image = null;
            this.buttonOpenClose.Label = "";
            this.buttonOpenClose.Location = new System.Drawing.Point(268, 134);
            this.buttonOpenClose.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOpenClose.Name = "buttonOpenClose";
            this.buttonOpenClose.Size = new System.Drawing.Size(25, 23);
            this.buttonOpenClose.TabIndex = 12;
            this.buttonOpenClose.TooltipText = "";
            this.buttonOpenClose.UseVisualStyleBackColor = false;
            this.buttonOpenClose.Click += new System.EventHandler(OpenClose_Click);
            // 
            // UserControlElementTreeMgrPlanradar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonNewProject);
            this.Controls.Add(this.buttonOpenClose);
            this.Controls.Add(this.treeComponents);
            this.Controls.Add(this.labelComponents);
            this.Controls.Add(this.labelProjekte);
            this.Controls.Add(this.listBoxProjects);
            this.Margin = new System.Windows.Forms.Padding(12, 23, 12, 23);
            this.Name = "UserControlElementTreeMgrPlanradar";
            this.Size = new System.Drawing.Size(336, 410);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private utilUIDotNet.Controls.Basic.ControlListBox listBoxProjects;
        private System.Windows.Forms.Label labelProjekte;
        private System.Windows.Forms.Label labelComponents;
        private utilUIDotNet.Controls.Basic.ControlTreeView treeComponents;
        private utilUIDotNet.Controls.ControlButton buttonUpdate;
        private utilUIDotNet.Controls.ControlButton buttonNewProject;
        private utilUIDotNet.Controls.ControlButton buttonOpenClose;
    }
}
