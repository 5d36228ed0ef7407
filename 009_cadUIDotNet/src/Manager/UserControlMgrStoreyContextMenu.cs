/*
 * Builds two context menus and gives each menu entry a command enum value as its Tag. Entries of
 * the general menu, including those of its settings submenu, get MgrStoreyContextMenuCommand
 * values, and entries of the per-item menu get MgrStoreyContextMenuItemCommand values. Both menus
 * are exposed through the ControlContextMenuStrip and ControlContextMenuStripForItems properties.
 */
namespace cadUIDotNet.Manager
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class UserControlMgrStoreyContextMenu : System.Windows.Forms.UserControl
    {
        public UserControlMgrStoreyContextMenu()
        {
            // Must run first, because it creates the items tagged below. The following lines
            // replace the string Tags "Add" and "Delete" it set on the load-all, save and load
            // entries.
            InitializeComponent();

            // Separators get no Tag, and both strips keep their string Tag "Add".
            toolStripMenuItemSetAllVisible.Tag = MgrStoreyContextMenuCommand.Visible;
            toolStripMenuItemSetAllInvisible.Tag = MgrStoreyContextMenuCommand.Invisible;
            toolStripMenuItemInvertVisible.Tag = MgrStoreyContextMenuCommand.Invert;
            toolStripMenuItemSaveAll.Tag = MgrStoreyContextMenuCommand.SaveAll;
            toolStripMenuItemLoadAll.Tag = MgrStoreyContextMenuCommand.LoadAll;
            toolStripMenuItemReloadAll.Tag = MgrStoreyContextMenuCommand.ReloadAll;
            toolStripMenuItemDisplayMenu.Tag = MgrStoreyContextMenuCommand.DisplayMenu;
            toolStripMenuItemTreeView.Tag = MgrStoreyContextMenuCommand.TreeView;
            toolStripMenuItemShowText.Tag = MgrStoreyContextMenuCommand.ShowText;
            toolStripMenuItemChangeCol.Tag = MgrStoreyContextMenuCommand.ChangeCol;
            toolStripMenuItemHideGrid.Tag = MgrStoreyContextMenuCommand.HideGrid;

            // The per-item menu uses its own enum, so its Visible and Invisible values are of a
            // different type from those above.
            toolStripMenuItemForItemsName.Tag = MgrStoreyContextMenuItemCommand.Name;
            toolStripMenuItemForItemsVisible.Tag = MgrStoreyContextMenuItemCommand.Visible;
            toolStripMenuItemForItemsInvisible.Tag = MgrStoreyContextMenuItemCommand.Invisible;
            toolStripMenuItemForItemsVisibleOnly.Tag = MgrStoreyContextMenuItemCommand.VisibleOnly;
            toolStripMenuItemForItemsVisibleBlding.Tag = MgrStoreyContextMenuItemCommand.VisibleBlding;
            toolStripMenuItemForItemsLock.Tag = MgrStoreyContextMenuItemCommand.Lock;
            toolStripMenuItemForItemsUnlock.Tag = MgrStoreyContextMenuItemCommand.Unlock;
            toolStripMenuItemForItemsSave.Tag = MgrStoreyContextMenuItemCommand.Save;
            toolStripMenuItemForItemsLoad.Tag = MgrStoreyContextMenuItemCommand.Load;
            toolStripMenuItemForItemsReload.Tag = MgrStoreyContextMenuItemCommand.Reload;
            toolStripMenuItemForItemsUnload.Tag = MgrStoreyContextMenuItemCommand.Unload;
        }
    }
}
