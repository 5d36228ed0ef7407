using arDotNet.Ifc;

namespace arDotNet.Ifc
{
    partial class FormIfcExportSetting
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.ImageList imageListTree;
        private utilUIDotNet.Controls.ControlButton controlButtonCancel;
        private utilUIDotNet.Controls.ControlButton controlButtonOK;
        private utilUIDotNet.Controls.Basic.ControlTreeView treeViewSetting;
        private System.Windows.Forms.SplitContainer splitContainerSetting;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIfcExportSetting));
            this.panelStatus = new System.Windows.Forms.Panel();
            this.controlButtonCancel = new utilUIDotNet.Controls.ControlButton();
            this.controlButtonOK = new utilUIDotNet.Controls.ControlButton();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.treeViewSetting = new utilUIDotNet.Controls.Basic.ControlTreeView();
            this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).BeginInit();
            this.splitContainerSetting.Panel1.SuspendLayout();
            this.splitContainerSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.controlButtonCancel);
            this.panelStatus.Controls.Add(this.controlButtonOK);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 196);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(552, 41);
            this.panelStatus.TabIndex = 0;
            // 
            // controlButtonCancel
            // 
            this.controlButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonCancel.Image = null;
            this.controlButtonCancel.Label = "AR#16#Abbrechen";
            this.controlButtonCancel.Location = new System.Drawing.Point(419, 5);
            this.controlButtonCancel.Name = "controlButtonCancel";
            this.controlButtonCancel.Size = new System.Drawing.Size(129, 30);
            this.controlButtonCancel.TabIndex = 4;
            this.controlButtonCancel.Text = "AR#16#Abbrechen";
            this.controlButtonCancel.TooltipText = "";
            this.controlButtonCancel.Click += new System.EventHandler(this.controlButtonCancel_Click);
            // 
            // controlButtonOK
            // 
            this.controlButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlButtonOK.Image = null;
            this.controlButtonOK.Label = "AR#72#OK";
            this.controlButtonOK.Location = new System.Drawing.Point(282, 5);
            this.controlButtonOK.Name = "controlButtonOK";
            this.controlButtonOK.Size = new System.Drawing.Size(129, 30);
            this.controlButtonOK.TabIndex = 3;
            this.controlButtonOK.Text = "AR#72#OK";
            this.controlButtonOK.TooltipText = "";
            this.controlButtonOK.Click += new System.EventHandler(this.controlButtonOK_Click);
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
            this.splitContainerSetting.TabIndex = 2;
            // 
            // FormIfcExportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(552, 237);
            this.Controls.Add(this.splitContainerSetting);
            this.Controls.Add(this.panelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormIfcExportSetting_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormIfcExportSetting_HelpRequested);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIfcExportSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAD#2159#Einstellungen";
            this.Load += new System.EventHandler(this.FormIfcExportSetting_Load);
            this.panelStatus.ResumeLayout(false);
            this.splitContainerSetting.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).EndInit();
            this.splitContainerSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
