namespace cadUIDotNet.Manager
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class UserControlMgrStoreyContextMenu : System.Windows.Forms.UserControl
    {
        public UserControlMgrStoreyContextMenu()
        {
            InitializeComponent();

            // Runs after InitializeComponent so these ids replace the designer's string tags
            // ("Add", "Delete") on some items. Each tag is a boxed ushort, so readers must unbox
            // it as ushort, not int.
            toolStripMenuItemSetAllVisible.Tag = (ushort)1001;
            toolStripMenuItemSetAllInvisible.Tag = (ushort)1002;
            toolStripMenuItemInvertVisible.Tag = (ushort)1003;
            toolStripMenuItemSaveAll.Tag = (ushort)1004;
            toolStripMenuItemLoadAll.Tag = (ushort)1005;
            toolStripMenuItemReloadAll.Tag = (ushort)1006;
            toolStripMenuItemDisplayMenu.Tag = (ushort)1020;
            toolStripMenuItemTreeView.Tag = (ushort)1021;
            toolStripMenuItemShowText.Tag = (ushort)1022;
            toolStripMenuItemChangeCol.Tag = (ushort)1023;
            toolStripMenuItemHideGrid.Tag = (ushort)1024;

            // Ids 1101 to 1111 belong to the per-storey menu. Ids 1001 to 1024 belong to the
            // whole-list menu and its display submenu.
            toolStripMenuItemForItemsName.Tag = (ushort)1101;
            toolStripMenuItemForItemsVisible.Tag = (ushort)1102;
            toolStripMenuItemForItemsInvisible.Tag = (ushort)1103;
            toolStripMenuItemForItemsVisibleOnly.Tag = (ushort)1104;
            toolStripMenuItemForItemsVisibleBlding.Tag = (ushort)1105;
            toolStripMenuItemForItemsLock.Tag = (ushort)1106;
            toolStripMenuItemForItemsUnlock.Tag = (ushort)1107;
            toolStripMenuItemForItemsSave.Tag = (ushort)1108;
            toolStripMenuItemForItemsLoad.Tag = (ushort)1109;
            toolStripMenuItemForItemsReload.Tag = (ushort)1110;
            toolStripMenuItemForItemsUnload.Tag = (ushort)1111;
        }
    }
}
