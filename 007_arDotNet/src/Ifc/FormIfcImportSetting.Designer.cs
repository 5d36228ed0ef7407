namespace arDotNet.Ifc
{
    partial class FormIfcImportSetting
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
        /// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIfcImportSetting));
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.panelStatus = new System.Windows.Forms.Panel();
            this.controlButtonAbort = new utilUIDotNet.Controls.ControlButton();
            this.controlButtonOk = new utilUIDotNet.Controls.ControlButton();
            this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
            this.treeViewSetting = new utilUIDotNet.Controls.Basic.ControlTreeView();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).BeginInit();
            this.splitContainerSetting.Panel1.SuspendLayout();
            this.splitContainerSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "");
            this.imageListTree.Images.SetKeyName(1, "");
            this.imageListTree.Images.SetKeyName(2, "");
            this.imageListTree.Images.SetKeyName(3, "");
            this.imageListTree.Images.SetKeyName(4, "");
            this.imageListTree.Images.SetKeyName(5, "");
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.controlButtonAbort);
            this.panelStatus.Controls.Add(this.controlButtonOk);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 196);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(552, 41);
            this.panelStatus.TabIndex = 2;
            // 
            // controlButtonAbort
            // 
            this.controlButtonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonAbort.Image = null;
            this.controlButtonAbort.Label = "AR#16#Abbrechen";
            this.controlButtonAbort.Location = new System.Drawing.Point(419, 5);
            this.controlButtonAbort.Name = "controlButtonAbort";
            this.controlButtonAbort.Size = new System.Drawing.Size(129, 30);
            this.controlButtonAbort.TabIndex = 1;
            this.controlButtonAbort.Text = "AR#16#Abbrechen";
            this.controlButtonAbort.TooltipText = "";
            this.controlButtonAbort.Click += new System.EventHandler(this.controlButtonCancel_Click);
            // 
            // controlButtonOk
            // 
            this.controlButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonOk.Image = null;
            this.controlButtonOk.Label = "AR#72#OK";
            this.controlButtonOk.Location = new System.Drawing.Point(282, 5);
            this.controlButtonOk.Name = "controlButtonOk";
            this.controlButtonOk.Size = new System.Drawing.Size(129, 30);
            this.controlButtonOk.TabIndex = 0;
            this.controlButtonOk.Text = "AR#72#OK";
            this.controlButtonOk.TooltipText = "";
            this.controlButtonOk.Click += new System.EventHandler(this.controlButtonOK_Click);
            // 
            // splitContainerSetting
            // 
            this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSetting.IsSplitterFixed = true;
            this.splitContainerSetting.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSetting.Name = "splitContainerSetting";
            // 
            // splitContainerSetting.Panel1
            // 
            this.splitContainerSetting.Panel1.Controls.Add(this.treeViewSetting);
            this.splitContainerSetting.Size = new System.Drawing.Size(552, 196);
            this.splitContainerSetting.SplitterDistance = 190;
            this.splitContainerSetting.SplitterWidth = 5;
            this.splitContainerSetting.TabIndex = 1;
            // 
            // treeViewSetting
            //
            this.treeViewSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSetting.HideSelection = false;
            this.treeViewSetting.ImageIndex = 0;
            this.treeViewSetting.ImageList = this.imageListTree;
            this.treeViewSetting.Location = new System.Drawing.Point(0, 0);
            this.treeViewSetting.Name = "treeViewSetting";
            this.treeViewSetting.SelectedImageIndex = 0;
            this.treeViewSetting.Size = new System.Drawing.Size(190, 196);
            this.treeViewSetting.TabIndex = 0;
            this.treeViewSetting.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSetting_AfterSelect);
            //
            // FormIfcImportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 237);
            this.Controls.Add(this.splitContainerSetting);
            this.Controls.Add(this.panelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormIfcImportSetting_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormIfcImportSetting_HelpRequested);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIfcImportSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "CAD#2159#Einstellungen";
            this.Load += new System.EventHandler(this.FormIfcImportSetting_Load);
            this.panelStatus.ResumeLayout(false);
            this.splitContainerSetting.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).EndInit();
            this.splitContainerSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelStatus;
        private utilUIDotNet.Controls.ControlButton controlButtonOk;
        private utilUIDotNet.Controls.ControlButton controlButtonAbort;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.SplitContainer splitContainerSetting;
        private utilUIDotNet.Controls.Basic.ControlTreeView treeViewSetting;
    }
}
