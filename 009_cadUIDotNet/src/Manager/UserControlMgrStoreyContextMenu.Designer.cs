namespace cadUIDotNet.Manager
{
    partial class UserControlMgrStoreyContextMenu
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public utilUIDotNet.Controls.ControlContextMenuStrip ControlContextMenuStrip => controlContextMenuStrip;
        public utilUIDotNet.Controls.ControlContextMenuStrip ControlContextMenuStripForItems => controlContextMenuStripForItems;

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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controlContextMenuStrip = new utilUIDotNet.Controls.ControlContextMenuStrip(this.components);
            this.toolStripMenuItemSetAllVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetAllInvisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInvertVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNewGroup = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSaveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLoadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReloadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSort = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTreeView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeCol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHideGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.controlContextMenuStripForItems = new utilUIDotNet.Controls.ControlContextMenuStrip(this.components);
            this.toolStripMenuItemForItemsName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemForItemsVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsInvisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsVisibleOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsVisibleBlding = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsLock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNew = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemForItemsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsReload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsUnload = new System.Windows.Forms.ToolStripMenuItem();
            this.controlContextMenuStrip.SuspendLayout();
            this.controlContextMenuStripForItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlContextMenuStrip
            // 
            this.controlContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSetAllVisible,
            this.toolStripMenuItemSetAllInvisible,
            this.toolStripMenuItemInvertVisible,
            this.toolStripSeparatorNewGroup,
            this.toolStripMenuItemSaveAll,
            this.toolStripMenuItemLoadAll,
            this.toolStripMenuItemReloadAll,
            this.toolStripSeparatorSort,
            this.toolStripMenuItemDisplayMenu});
            this.controlContextMenuStrip.Name = "contextMenuStripTree";
            this.controlContextMenuStrip.Size = new System.Drawing.Size(273, 192);
            this.controlContextMenuStrip.Tag = "Add";
            // 
            // toolStripMenuItemSetAllVisible
            // 
            this.toolStripMenuItemSetAllVisible.Name = "toolStripMenuItemSetAllVisible";
            this.toolStripMenuItemSetAllVisible.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemSetAllVisible.Text = "CAD#5629#Alle Geschosse aufbauen";
            // 
            // toolStripMenuItemSetAllInvisible
            // 
            this.toolStripMenuItemSetAllInvisible.Name = "toolStripMenuItemSetAllInvisible";
            this.toolStripMenuItemSetAllInvisible.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemSetAllInvisible.Text = "CAD#4738#Alles unsichtbar";
            this.toolStripMenuItemSetAllInvisible.Visible = false;
            // 
            // toolStripMenuItemInvertVisible
            // 
            this.toolStripMenuItemInvertVisible.Name = "toolStripMenuItemInvertVisible";
            this.toolStripMenuItemInvertVisible.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemInvertVisible.Text = "CAD#4739#Sichtbarkeit invertieren";
            this.toolStripMenuItemInvertVisible.Visible = false;
            // 
            // toolStripSeparatorNewGroup
            // 
            this.toolStripSeparatorNewGroup.Name = "toolStripSeparatorNewGroup";
            this.toolStripSeparatorNewGroup.Size = new System.Drawing.Size(269, 6);
            // 
            // toolStripMenuItemSaveAll
            // 
            this.toolStripMenuItemSaveAll.Name = "toolStripMenuItemSaveAll";
            this.toolStripMenuItemSaveAll.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemSaveAll.Text = "CAD#5623#Alle Geschosse speichern";
            // 
            // toolStripMenuItemLoadAll
            // 
            this.toolStripMenuItemLoadAll.Name = "toolStripMenuItemLoadAll";
            this.toolStripMenuItemLoadAll.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemLoadAll.Tag = "Add";
            this.toolStripMenuItemLoadAll.Text = "CAD#5624#Alle Geschosse laden";
            // 
            // toolStripMenuItemReloadAll
            // 
            this.toolStripMenuItemReloadAll.Name = "toolStripMenuItemReloadAll";
            this.toolStripMenuItemReloadAll.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemReloadAll.Text = "CAD#6124#Alle Geschosse NEU laden";
            // 
            // toolStripSeparatorSort
            // 
            this.toolStripSeparatorSort.Name = "toolStripSeparatorSort";
            this.toolStripSeparatorSort.Size = new System.Drawing.Size(269, 6);
            // 
            // toolStripMenuItemDisplayMenu
            // 
            this.toolStripMenuItemDisplayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTreeView,
            this.toolStripMenuItemShowText,
            this.toolStripMenuItemChangeCol,
            this.toolStripMenuItemHideGrid});
            this.toolStripMenuItemDisplayMenu.Name = "toolStripMenuItemDisplayMenu";
            this.toolStripMenuItemDisplayMenu.Size = new System.Drawing.Size(272, 22);
            this.toolStripMenuItemDisplayMenu.Text = "CAD#2159#Einstellungen";
            // 
            // toolStripMenuItemTreeView
            // 
            this.toolStripMenuItemTreeView.Name = "toolStripMenuItemTreeView";
            this.toolStripMenuItemTreeView.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItemTreeView.Text = "CAD#6291#Zur Baumansicht wechseln";
            // 
            // toolStripMenuItemShowText
            // 
            this.toolStripMenuItemShowText.CheckOnClick = true;
            this.toolStripMenuItemShowText.Name = "toolStripMenuItemShowText";
            this.toolStripMenuItemShowText.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItemShowText.Text = "CAD#10350#Namen anzeigen";
            // 
            // toolStripMenuItemChangeCol
            // 
            this.toolStripMenuItemChangeCol.CheckOnClick = true;
            this.toolStripMenuItemChangeCol.Name = "toolStripMenuItemChangeCol";
            this.toolStripMenuItemChangeCol.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItemChangeCol.Text = "CAD#10355#Gebäude oben/unten";
            // 
            // toolStripMenuItemHideGrid
            // 
            this.toolStripMenuItemHideGrid.CheckOnClick = true;
            this.toolStripMenuItemHideGrid.Name = "toolStripMenuItemHideGrid";
            this.toolStripMenuItemHideGrid.Size = new System.Drawing.Size(278, 22);
            this.toolStripMenuItemHideGrid.Text = "CAD#10356#Linien ein/aus";
            // 
            // controlContextMenuStripForItems
            // 
            this.controlContextMenuStripForItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForItemsName,
            this.toolStripSeparator1,
            this.toolStripMenuItemForItemsVisible,
            this.toolStripMenuItemForItemsInvisible,
            this.toolStripMenuItemForItemsVisibleOnly,
            this.toolStripMenuItemForItemsVisibleBlding,
            this.toolStripMenuItemForItemsLock,
            this.toolStripMenuItemForItemsUnlock,
            this.toolStripSeparatorNew,
            this.toolStripMenuItemForItemsSave,
            this.toolStripMenuItemForItemsLoad,
            this.toolStripMenuItemForItemsReload,
            this.toolStripMenuItemForItemsUnload});
            this.controlContextMenuStripForItems.Name = "contextMenuStripTree";
            this.controlContextMenuStripForItems.Size = new System.Drawing.Size(263, 280);
            this.controlContextMenuStripForItems.Tag = "Add";
            // 
            // toolStripMenuItemForItemsName
            // 
            this.toolStripMenuItemForItemsName.Name = "toolStripMenuItemForItemsName";
            this.toolStripMenuItemForItemsName.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsName.Text = "CAD#4762#Name < %s / %s >";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItemForItemsVisible
            // 
            this.toolStripMenuItemForItemsVisible.Name = "toolStripMenuItemForItemsVisible";
            this.toolStripMenuItemForItemsVisible.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsVisible.Text = "CAD#3390#Aufbauen";
            // 
            // toolStripMenuItemForItemsInvisible
            // 
            this.toolStripMenuItemForItemsInvisible.Name = "toolStripMenuItemForItemsInvisible";
            this.toolStripMenuItemForItemsInvisible.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsInvisible.Text = "CAD#5347#Ausblenden";
            // 
            // toolStripMenuItemForItemsVisibleOnly
            // 
            this.toolStripMenuItemForItemsVisibleOnly.Name = "toolStripMenuItemForItemsVisibleOnly";
            this.toolStripMenuItemForItemsVisibleOnly.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsVisibleOnly.Text = "CAD#10329#Alleine Aufbauen";
            // 
            // toolStripMenuItemForItemsVisibleBlding
            // 
            this.toolStripMenuItemForItemsVisibleBlding.Name = "toolStripMenuItemForItemsVisibleBlding";
            this.toolStripMenuItemForItemsVisibleBlding.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsVisibleBlding.Text = "CAD#10634#Baukörper alleine aufbauen";
            // 
            // toolStripMenuItemForItemsLock
            // 
            this.toolStripMenuItemForItemsLock.Name = "toolStripMenuItemForItemsLock";
            this.toolStripMenuItemForItemsLock.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsLock.Text = "CAD#6422#Sperren";
            // 
            // toolStripMenuItemForItemsUnlock
            // 
            this.toolStripMenuItemForItemsUnlock.Name = "toolStripMenuItemForItemsUnlock";
            this.toolStripMenuItemForItemsUnlock.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsUnlock.Text = "CAD#6421#Entsperren";
            // 
            // toolStripSeparatorNew
            // 
            this.toolStripSeparatorNew.Name = "toolStripSeparatorNew";
            this.toolStripSeparatorNew.Size = new System.Drawing.Size(259, 6);
            // 
            // toolStripMenuItemForItemsSave
            // 
            this.toolStripMenuItemForItemsSave.Name = "toolStripMenuItemForItemsSave";
            this.toolStripMenuItemForItemsSave.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsSave.Tag = "Add";
            this.toolStripMenuItemForItemsSave.Text = "CAD#2012#Speichern";
            // 
            // toolStripMenuItemForItemsLoad
            // 
            this.toolStripMenuItemForItemsLoad.Name = "toolStripMenuItemForItemsLoad";
            this.toolStripMenuItemForItemsLoad.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsLoad.Tag = "Delete";
            this.toolStripMenuItemForItemsLoad.Text = "CAD#9450#Laden";
            // 
            // toolStripMenuItemForItemsReload
            // 
            this.toolStripMenuItemForItemsReload.Name = "toolStripMenuItemForItemsReload";
            this.toolStripMenuItemForItemsReload.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsReload.Text = "CAD#10024#Neu laden";
            // 
            // toolStripMenuItemForItemsUnload
            // 
            this.toolStripMenuItemForItemsUnload.Name = "toolStripMenuItemForItemsUnload";
            this.toolStripMenuItemForItemsUnload.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItemForItemsUnload.Text = "CAD#9449#Entladen";
            // 
            // UserControlMgrStoreyContextMenu
            // 
            this.Name = "UserControlMgrStoreyContextMenu";
            this.Size = new System.Drawing.Size(470, 315);
            this.controlContextMenuStrip.ResumeLayout(false);
            this.controlContextMenuStripForItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private utilUIDotNet.Controls.ControlContextMenuStrip controlContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAllVisible;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAllInvisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNewGroup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInvertVisible;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReloadAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSort;
        private utilUIDotNet.Controls.ControlContextMenuStrip controlContextMenuStripForItems;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsVisibleBlding;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsUnload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsInvisible;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsVisible;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsLock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDisplayMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTreeView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowText;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeCol;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsReload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsVisibleOnly;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHideGrid;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsUnlock;
    }
}
