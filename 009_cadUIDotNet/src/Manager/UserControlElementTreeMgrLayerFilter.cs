/*
 * Layer-filter variant of the element tree manager: the constructor builds the designer's two
 * context menus, one for the tree and one for its items, then tags each command item with a ushort
 * command code and hands both menus to the base class. Tree items whose layer-filter data has a
 * level above 1 are drawn with extra indentation, and chosen drop-down items are passed on to the
 * base class unchanged.
 */
using System.Windows.Forms;
namespace cadUIDotNet.Manager
{
  /// <summary>
  /// Layerfilter
  /// </summary>
  [System.ComponentModel.ToolboxItem(true)]
  public partial class UserControlElementTreeMgrLayerFilter : 
    UserControlElementTreeMgrDefault
  {
    /// <summary>
    /// Tree-menu command codes stored in the menu item Tags by the constructor; item-menu codes
    /// come from UserControlElementTreeMgrLayerFilterItem instead.
    /// </summary>
    public const ushort ConstCommandLayerManager = 1000;
    public const ushort ConstCommandVisible = 1001;
    public const ushort ConstCommandInvisible = 1002;
    public const ushort ConstCommandInvert = 1003;
    public const ushort ConstCommandAddFilter = 1004;
    public const ushort ConstCommandSetting = 1006;
    public const ushort ConstCommandRestoreFilter = 1007;
    public const ushort ConstCommandShowUsed = 1008;
    public const ushort ConstCommandShowMoreLayers = 1009;
    public const ushort ConstCommandChangeVis = 1010;
    public const ushort ConstCommandApplyToSubItems = 1011;
    public const ushort ConstCommandChgLayerOnEdit = 1012;

    /// <summary>
    /// Starts from the base position and adds LevelShifting only for layer-filter item data deeper
    /// than level 1; for example, a base result of 20 with LevelShifting 16 gives 36, while level 0
    /// or 1, null data or other data types keep 20.
    /// </summary>
    protected override int GetItemPosX(utilUIDotNet.UserControls.UserControlElementTreeItemData itemData, int posX)
    {   // Verschiebungseinteilung
      int result = base.GetItemPosX(itemData, posX);
      if (itemData is not null)   // Es handelt sich um Elementdaten
      {
        UserControlElementTreeMgrLayerFilterItemData? mgrData = itemData as UserControlElementTreeMgrLayerFilterItemData;
        if ((mgrData is not null) && (mgrData.Level > 1))   // gefilterte Layer
        {
          result += LevelShifting;
        }
      }
      return result;
    }

    public UserControlElementTreeMgrLayerFilter()
    {
      // Must run first, because every Tag assignment below uses menu items that are only created
      // here.
      InitializeComponent();
      DefineLevelShifting(1, 0);
      // 
      // Das Kontextmenue definieren
      toolStripMenuItemSetAllVisible.Tag = ConstCommandVisible;
      toolStripMenuItemSetAllInvisible.Tag = ConstCommandInvisible;
      toolStripMenuItemInvertVisible.Tag = ConstCommandInvert;
      toolStripMenuItemAddFilter.Tag = ConstCommandAddFilter;
      toolStripMenuItemSetting.Tag = ConstCommandSetting;
      toolStripMenuItemRestoreFilter.Tag = ConstCommandRestoreFilter;
      toolStripMenuItemShowUsedLayers.Tag = ConstCommandShowUsed;
      toolStripMenuItemShowMoreLayers.Tag = ConstCommandShowMoreLayers;
      toolStripMenuItemChangeVisibility.Tag = ConstCommandChangeVis;
      toolStripMenuItemApplyToSubItems.Tag = ConstCommandApplyToSubItems;
      toolStripMenuItemChgLayerOnEdit.Tag = ConstCommandChgLayerOnEdit;
      // The tree menu is handed over only after its items carry their command codes.
      ContextMenuStripElement = controlContextMenuStrip;
      // Das Item-Kontextmenue definieren
      toolStripMenuItemForItemsSetInvisible.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandSetInvisible;
      toolStripMenuItemForItemsSetVisible.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandSetVisible;
      toolStripMenuItemForItemsSetOnlyVisible.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandSetOnlyVisible;
      toolStripMenuItemForItemsSelect.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandSelect;
      toolStripMenuItemForItemsRename.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandRename;
      toolStripMenuItemForItemsDelete.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandDelete;
      toolStripMenuItemForItemsAddFilter.Tag = UserControlElementTreeMgrLayerFilterItem.ConstCommandAddFilter;
      ContextMenuStripElementItem = controlContextMenuStripForItems;
    }

    /// <summary>
    /// Ein Dropdownitem wird gewaehlt. Falls sich eine Eigener Dialog oeffnet und der Stack wegen Eingabe blockiert ist, mit true wieder zurueckkehren.
    /// </summary>
    /// <param name="toolStripDropDownItem">Das gewaehlte ToolStripDropDownItem</param>
    /// <returns>true wenn erfolgreich</returns>
    public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
    {
      // No layer-filter-specific handling; the item goes to the base class as is.
      return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
    }
  }
}
