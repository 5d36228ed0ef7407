/*
 * Defines the layer manager tree control. It builds two context menus and tags each of their items
 * with a ushort command code. The menu for the tree as a whole uses the 1000-series codes declared
 * here. The menu for single items uses codes taken from UserControlElementTreeMgrLayerItem. The
 * constructor hands both menus to the base class, which handles clicks. The only layout change is
 * an extra indent for layer item data deeper than level 1.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
   /// <summary>
   /// UserControl Layermanager
   /// </summary>
   [ToolboxItem( true )]
   public class UserControlElementTreeMgrLayer : UserControlElementTreeMgrDefault
   {
      #region ++++ define commands ++++

      /// <summary>
      /// Command: open layer manager
      /// </summary>
      public const ushort ConstCommandLayerManager = 1000;

      /// <summary>
      /// Command: set all items visible
      /// </summary>
      public const ushort ConstCommandVisible = 1001;

      /// <summary>
      /// Command: set all elements unvisible
      /// </summary>
      public const ushort ConstCommandInvisible = 1002;

      /// <summary>
      /// Command: invert all element item's status
      /// </summary>
      public const ushort ConstCommandInvert = 1003;

      /// <summary>
      /// Command: add a group
      /// </summary>
      public const ushort ConstCommandAddGroup = 1004;

      /// <summary>
      /// Command: settings
      /// </summary>
      public const ushort ConstCommandSetting = 1006;

      /// <summary>
      /// Command: restore layer filter
      /// </summary>
      public const ushort ConstCommandRestoreFilter = 1007;

      /// <summary>
      /// Command: show only used layers
      /// </summary>
      public const ushort ConstCommandShowUsed = 1008;

      /// <summary>
      /// Command: show more layers
      /// </summary>
      public const ushort ConstCommandShowMoreLayers = 1009;

      /// <summary>
      /// Command: change visibility
      /// </summary>
      public const ushort ConstCommandChangeVis = 1010;

      /// <summary>
      /// Command: apply to sub items
      /// </summary>
      public const ushort ConstCommandApplyToSubItems = 1011;

      /// <summary>
      /// Command: change layer on edit
      /// </summary>
      public const ushort ConstCommandChgLayerOnEdit = 1012;

      #endregion

      #region - (Protected) Constructor/Destructor

      /// <summary>
      /// コンストラクタ
      /// </summary>
      public UserControlElementTreeMgrLayer()
         : base()
      {
         // This must run before the Tag assignments below. The designer code puts the strings
         // "Delete" or "Add" into the Tag of the restore-filter, delete and add-layer items, and
         // the constructor then replaces them with command codes; in the opposite order the
         // strings would remain.
         InitializeComponent();

         DefineLevelShifting(1, 0);

         #region add AppCommand information

         // Context menu main item clicks
         toolStripMenuItemSetAllVisible.Tag = ConstCommandVisible;
         toolStripMenuItemSetAllInvisible.Tag = ConstCommandInvisible;
         toolStripMenuItemInvertVisible.Tag = ConstCommandInvert;
         toolStripMenuItemAddGroup.Tag = ConstCommandAddGroup;
         toolStripMenuItemSetting.Tag = ConstCommandSetting;
         toolStripMenuItemRestoreFilter.Tag = ConstCommandRestoreFilter;

         // Settings dropdown items
         toolStripMenuItemShowUsedLayers.Tag = ConstCommandShowUsed;
         toolStripMenuItemShowMoreLayers.Tag = ConstCommandShowMoreLayers;
         toolStripMenuItemChangeVisibility.Tag = ConstCommandChangeVis;
         toolStripMenuItemApplyToSubItems.Tag = ConstCommandApplyToSubItems;
         toolStripMenuItemChgLayerOnEdit.Tag = ConstCommandChgLayerOnEdit;

         // The tree-wide menu is assigned only after all its items, including the Settings
         // dropdown entries, carry their command codes.
         ContextMenuStripElement = controlContextMenuStrip;

         // Context menu layer items
         toolStripMenuItemForItemsSetInvisible.Tag = UserControlElementTreeMgrLayerItem.ConstCommandSetInvisible;
         // These per-item codes come from the layer item class (1101 to 1111), so they do not
         // clash with the 1000-series tree-wide codes above.
         toolStripMenuItemForItemsSetVisible.Tag = UserControlElementTreeMgrLayerItem.ConstCommandSetVisible;
         toolStripMenuItemForItemsSetOnlyVisible.Tag = UserControlElementTreeMgrLayerItem.ConstCommandSetOnlyVisible;
         toolStripMenuItemForItemsInvertVisability.Tag = UserControlElementTreeMgrLayerItem.ConstCommandInvertVisability;
         toolStripMenuItemForItemsSetLock.Tag = UserControlElementTreeMgrLayerItem.ConstCommandSetLocked;
         toolStripMenuItemForItemsSetUnlock.Tag = UserControlElementTreeMgrLayerItem.ConstCommandSetUnlocked;
         toolStripMenuItemForItemsSelect.Tag = UserControlElementTreeMgrLayerItem.ConstCommandSelect;
         toolStripMenuItemForItemsRename.Tag = UserControlElementTreeMgrLayerItem.ConstCommandRename;
         toolStripMenuItemForItemsDelete.Tag = UserControlElementTreeMgrLayerItem.ConstCommandDelete;
         toolStripMenuItemForItemsAddLayer.Tag = UserControlElementTreeMgrLayerItem.ConstCommandAddLayer;
         toolStripMenuItemForItemsAddGroup.Tag = UserControlElementTreeMgrLayerItem.ConstCommandAddGroup;

         // The Layerfilter submenu and its "no filter" entry get no command code here, and the
         // designer code creates that submenu hidden.
         ContextMenuStripElementItem = controlContextMenuStripForItems;

         #endregion
      }

      #region - (Interfaces) Methods

      /// <summary>
      /// PopupMenu.ToolStripDropDownItemにあるToolStripItemをクリックした場合の処理
      /// </summary>
      /// <param name="toolStripDropDownItem"></param>
      public override bool ExecuteToolStripDropDownItem( ToolStripDropDownItem toolStripDropDownItem )
      {
         // Adds no handling of its own; the base result is returned unchanged, so every command is
         // dispatched by the base class.
         var ret = base.ExecuteToolStripDropDownItem( toolStripDropDownItem );

         return ret;
      }

      /// <summary>
      /// Starts from the base position and adds LevelShifting once for
      /// UserControlElementTreeMgrLayerItemData at level 2 or deeper. The shift is not added per
      /// level. For example, if the base returns 20 and LevelShifting is 16, items at level 2 and
      /// level 3 both get 36, while a level-1 item stays at 20.
      /// </summary>
      protected override int GetItemPosX( UserControlElementTreeItemData itemData, int posX )
      {
         var retPosX = base.GetItemPosX( itemData, posX );

         // A null itemData, or data of any other type (for which the "as" cast yields null), keeps
         // the unchanged base position.
         if (itemData != null) {
            var mgrLayerItemData = itemData as UserControlElementTreeMgrLayerItemData;
            if (mgrLayerItemData != null) {
               if (mgrLayerItemData.Level > 1) {
                  retPosX += LevelShifting;
               }
            }
         }

         return retPosX;
      }

      #endregion
      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         // The container is non-null only after InitializeComponent has run; it owns both context
         // menu strips, so disposing it also releases the menus and their items.
         if( disposing && (components != null) ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.controlContextMenuStrip = new utilUIDotNet.Controls.ControlContextMenuStrip( this.components );
         this.toolStripMenuItemSetAllVisible = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemSetAllInvisible = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemInvertVisible = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparatorNewGroup = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItemAddGroup = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparatorExport = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItemRestoreFilter = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemShowUsedLayers = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemShowMoreLayers = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemChangeVisibility = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemApplyToSubItems = new System.Windows.Forms.ToolStripMenuItem();
         this.controlContextMenuStripForItems = new utilUIDotNet.Controls.ControlContextMenuStrip( this.components );
         this.toolStripMenuItemForItemsSetInvisible = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsInvertVisability = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsSetVisible = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsSetOnlyVisible = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsSetLock = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsSetUnlock = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparatorVisLock = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItemForItemsSelect = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsRename = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsDelete = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparatorNew = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItemForItemsAddLayer = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsAddGroup = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsFilter = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuItemForItemsFilterNo = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripMenuItemChgLayerOnEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.controlContextMenuStrip.SuspendLayout();
         this.controlContextMenuStripForItems.SuspendLayout();
         this.SuspendLayout();
         // 
         // contextMenuStripTree
         // 
         this.controlContextMenuStrip.Font = new System.Drawing.Font( "Segoe UI", 9F );
         this.controlContextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSetAllVisible,
            this.toolStripMenuItemSetAllInvisible,
            this.toolStripMenuItemInvertVisible,
            this.toolStripSeparatorNewGroup,
            this.toolStripMenuItemAddGroup,
            this.toolStripSeparatorExport,
            this.toolStripMenuItemRestoreFilter,
            this.toolStripMenuItemSetting} );
         this.controlContextMenuStrip.Name = "contextMenuStripTree";
         this.controlContextMenuStrip.Size = new System.Drawing.Size( 281, 170 );
         this.controlContextMenuStrip.Tag = "Add";
         // 
         // toolStripMenuItemSetAllVisible
         // 
         this.toolStripMenuItemSetAllVisible.Name = "toolStripMenuItemSetAllVisible";
         this.toolStripMenuItemSetAllVisible.Size = new System.Drawing.Size( 280, 22 );
         this.toolStripMenuItemSetAllVisible.Text = "CAD#4737#Alles sichtbar";
         // 
         // toolStripMenuItemSetAllInvisible
         // 
         this.toolStripMenuItemSetAllInvisible.Name = "toolStripMenuItemSetAllInvisible";
         this.toolStripMenuItemSetAllInvisible.Size = new System.Drawing.Size( 280, 22 );
         this.toolStripMenuItemSetAllInvisible.Text = "CAD#4738#Alles unsichtbar";
         // 
         // toolStripMenuItemInvertVisible
         // 
         this.toolStripMenuItemInvertVisible.Name = "toolStripMenuItemInvertVisible";
         this.toolStripMenuItemInvertVisible.Size = new System.Drawing.Size( 280, 22 );
         this.toolStripMenuItemInvertVisible.Text = "CAD#4739#Sichtbarkeit invertieren";
         // 
         // toolStripSeparatorNewGroup
         // 
         this.toolStripSeparatorNewGroup.Name = "toolStripSeparatorNewGroup";
         this.toolStripSeparatorNewGroup.Size = new System.Drawing.Size( 277, 6 );
         // 
         // toolStripMenuItemAddGroup
         // 
         this.toolStripMenuItemAddGroup.Name = "toolStripMenuItemAddGroup";
         this.toolStripMenuItemAddGroup.Size = new System.Drawing.Size( 280, 22 );
         this.toolStripMenuItemAddGroup.Text = "CAD#4746#Neue Layerhauptgruppe";
         // 
         // toolStripSeparatorExport
         // 
         this.toolStripSeparatorExport.Name = "toolStripSeparatorExport";
         this.toolStripSeparatorExport.Size = new System.Drawing.Size( 277, 6 );
         // 
         // toolStripMenuItemRestoreFilter
         // 
         this.toolStripMenuItemRestoreFilter.Name = "toolStripMenuItemRestoreFilter";
         this.toolStripMenuItemRestoreFilter.Size = new System.Drawing.Size( 280, 22 );
         this.toolStripMenuItemRestoreFilter.Tag = "Delete";
         this.toolStripMenuItemRestoreFilter.Text = "CAD#6201#Alten Filter wiederherstellen";
         // 
         // toolStripMenuItemSetting
         // 
         this.toolStripMenuItemSetting.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowUsedLayers,
            this.toolStripMenuItemShowMoreLayers,
            this.toolStripMenuItemChangeVisibility,
            this.toolStripMenuItemApplyToSubItems,
            this.toolStripMenuItemChgLayerOnEdit} );
         this.toolStripMenuItemSetting.Name = "toolStripMenuItemSetting";
         this.toolStripMenuItemSetting.Size = new System.Drawing.Size( 280, 22 );
         this.toolStripMenuItemSetting.Text = "CAD#2159#Einstellungen";
         // 
         // toolStripMenuItemShowUsedLayers
         // 
         this.toolStripMenuItemShowUsedLayers.CheckOnClick = true;
         this.toolStripMenuItemShowUsedLayers.Name = "toolStripMenuItemShowUsedLayers";
         this.toolStripMenuItemShowUsedLayers.Size = new System.Drawing.Size( 361, 22 );
         this.toolStripMenuItemShowUsedLayers.Text = "CAD#6412#nur verwendete Layer anzeigen";
         // 
         // toolStripMenuItemShowMoreLayers
         // 
         this.toolStripMenuItemShowMoreLayers.CheckOnClick = true;
         this.toolStripMenuItemShowMoreLayers.Name = "toolStripMenuItemShowMoreLayers";
         this.toolStripMenuItemShowMoreLayers.Size = new System.Drawing.Size( 361, 22 );
         this.toolStripMenuItemShowMoreLayers.Text = "CAD#6260#weitere CAD-Layer aus allen Ansichten";
         // 
         // toolStripMenuItemChangeVisibility
         // 
         this.toolStripMenuItemChangeVisibility.CheckOnClick = true;
         this.toolStripMenuItemChangeVisibility.Name = "toolStripMenuItemChangeVisibility";
         this.toolStripMenuItemChangeVisibility.Size = new System.Drawing.Size( 361, 22 );
         this.toolStripMenuItemChangeVisibility.Text = "CAD#6410#Sichtbarkeit bei Alles-Aufbau verändern";
         // 
         // toolStripMenuItemApplyToSubItems
         // 
         this.toolStripMenuItemApplyToSubItems.CheckOnClick = true;
         this.toolStripMenuItemApplyToSubItems.Name = "toolStripMenuItemApplyToSubItems";
         this.toolStripMenuItemApplyToSubItems.Size = new System.Drawing.Size( 361, 22 );
         this.toolStripMenuItemApplyToSubItems.Text = "CAD#6196#auch Unterobjekte (wie Fenster) mitändern";
         // 
         // controlContextMenuStripForItems
         // 
         this.controlContextMenuStripForItems.Font = new System.Drawing.Font( "Segoe UI", 9F );
         this.controlContextMenuStripForItems.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForItemsSetInvisible,
            this.toolStripMenuItemForItemsInvertVisability,
            this.toolStripMenuItemForItemsSetVisible,
            this.toolStripMenuItemForItemsSetOnlyVisible,
            this.toolStripMenuItemForItemsSetLock,
            this.toolStripMenuItemForItemsSetUnlock,
            this.toolStripSeparatorVisLock,
            this.toolStripMenuItemForItemsSelect,
            this.toolStripMenuItemForItemsRename,
            this.toolStripMenuItemForItemsDelete,
            this.toolStripSeparatorNew,
            this.toolStripMenuItemForItemsAddLayer,
            this.toolStripMenuItemForItemsAddGroup,
            this.toolStripMenuItemForItemsFilter} );
         this.controlContextMenuStripForItems.Name = "contextMenuStripTree";
         this.controlContextMenuStripForItems.Size = new System.Drawing.Size( 258, 280 );
         this.controlContextMenuStripForItems.Tag = "Add";
         // 
         // toolStripMenuItemForItemsSetInvisible
         // 
         this.toolStripMenuItemForItemsSetInvisible.Name = "toolStripMenuItemForItemsSetInvisible";
         this.toolStripMenuItemForItemsSetInvisible.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsSetInvisible.Text = "CAD#5347#Ausblenden";
         // 
         // toolStripMenuItemForItemsInvertVisability
         // 
         this.toolStripMenuItemForItemsInvertVisability.Name = "toolStripMenuItemForItemsInvertVisability";
         this.toolStripMenuItemForItemsInvertVisability.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsInvertVisability.Text = "CAD#4739#Sichtbarkeit invertieren";
         // 
         // toolStripMenuItemForItemsSetVisible
         // 
         this.toolStripMenuItemForItemsSetVisible.Name = "toolStripMenuItemForItemsSetVisible";
         this.toolStripMenuItemForItemsSetVisible.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsSetVisible.Text = "CAD#3390#Aufbauen";
         // 
         // toolStripMenuItemForItemsSetOnlyVisible
         // 
         this.toolStripMenuItemForItemsSetOnlyVisible.Name = "toolStripMenuItemForItemsSetOnlyVisible";
         this.toolStripMenuItemForItemsSetOnlyVisible.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsSetOnlyVisible.Text = "CAD#10329#Alleine Aufbauen";
         // 
         // toolStripMenuItemForItemsSetLock
         // 
         this.toolStripMenuItemForItemsSetLock.Name = "toolStripMenuItemForItemsSetLock";
         this.toolStripMenuItemForItemsSetLock.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsSetLock.Text = "CAD#6422#Sperren";
         // 
         // toolStripMenuItemForItemsSetUnlock
         // 
         this.toolStripMenuItemForItemsSetUnlock.Name = "toolStripMenuItemForItemsSetUnlock";
         this.toolStripMenuItemForItemsSetUnlock.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsSetUnlock.Text = "CAD#6421#Entsperren";
         // 
         // toolStripSeparatorVisLock
         // 
         this.toolStripSeparatorVisLock.Name = "toolStripSeparatorVisLock";
         this.toolStripSeparatorVisLock.Size = new System.Drawing.Size( 254, 6 );
         // 
         // toolStripMenuItemForItemsSelect
         // 
         this.toolStripMenuItemForItemsSelect.Name = "toolStripMenuItemForItemsSelect";
         this.toolStripMenuItemForItemsSelect.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsSelect.Text = "CAD#4749#Selektieren";
         // 
         // toolStripMenuItemForItemsRename
         // 
         this.toolStripMenuItemForItemsRename.Name = "toolStripMenuItemForItemsRename";
         this.toolStripMenuItemForItemsRename.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsRename.Text = "CAD#4745#Umbenennen";
         // 
         // toolStripMenuItemForItemsDelete
         // 
         this.toolStripMenuItemForItemsDelete.Name = "toolStripMenuItemForItemsDelete";
         this.toolStripMenuItemForItemsDelete.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsDelete.Tag = "Delete";
         this.toolStripMenuItemForItemsDelete.Text = "CAD#2176#Löschen";
         // 
         // toolStripSeparatorNew
         // 
         this.toolStripSeparatorNew.Name = "toolStripSeparatorNew";
         this.toolStripSeparatorNew.Size = new System.Drawing.Size( 254, 6 );
         // 
         // toolStripMenuItemForItemsAddLayer
         // 
         this.toolStripMenuItemForItemsAddLayer.Name = "toolStripMenuItemForItemsAddLayer";
         this.toolStripMenuItemForItemsAddLayer.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsAddLayer.Tag = "Add";
         this.toolStripMenuItemForItemsAddLayer.Text = "CAD#4748#Neuer Layer";
         // 
         // toolStripMenuItemForItemsAddGroup
         // 
         this.toolStripMenuItemForItemsAddGroup.Name = "toolStripMenuItemForItemsAddGroup";
         this.toolStripMenuItemForItemsAddGroup.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsAddGroup.Text = "CAD#4747#Neue Layergruppe";
         // 
         // toolStripMenuItemForItemsFilter
         // 
         this.toolStripMenuItemForItemsFilter.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemForItemsFilterNo,
            this.toolStripSeparator4} );
         this.toolStripMenuItemForItemsFilter.Name = "toolStripMenuItemForItemsFilter";
         this.toolStripMenuItemForItemsFilter.Size = new System.Drawing.Size( 257, 22 );
         this.toolStripMenuItemForItemsFilter.Text = "CAD#9769#Layerfilter";
         this.toolStripMenuItemForItemsFilter.Visible = false;
         // 
         // toolStripMenuItemForItemsFilterNo
         // 
         this.toolStripMenuItemForItemsFilterNo.Name = "toolStripMenuItemForItemsFilterNo";
         this.toolStripMenuItemForItemsFilterNo.Size = new System.Drawing.Size( 188, 22 );
         this.toolStripMenuItemForItemsFilterNo.Text = "CAD#9765#Kein Filter";
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         this.toolStripSeparator4.Size = new System.Drawing.Size( 185, 6 );
         // 
         // toolStripMenuItemChgLayerOnEdit
         //
         this.toolStripMenuItemChgLayerOnEdit.Name = "toolStripMenuItemChgLayerOnEdit";
         this.toolStripMenuItemChgLayerOnEdit.Size = new System.Drawing.Size( 361, 22 );
         this.toolStripMenuItemChgLayerOnEdit.Text = "CAD#11680#Aktuellen Layer beim Bearbeiten ändern";
         // 
         // UserControlElementTreeMgrLayer
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
         this.Name = "UserControlElementTreeMgrLayer";
         this.controlContextMenuStrip.ResumeLayout( false );
         this.controlContextMenuStripForItems.ResumeLayout( false );
         this.ResumeLayout( false );

      }

      #region - (Settings/Controls) Component Designer generated code - Variables and Constructor

      /// <summary>
      /// Both ControlContextMenuStrip instances are constructed with this container, which ties
      /// their lifetime to this control's Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Tree-wide menu: show all, hide all, invert, new main group, restore filter and the
      /// Settings dropdown.
      /// </summary>
      private utilUIDotNet.Controls.ControlContextMenuStrip controlContextMenuStrip;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAllVisible;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetAllInvisible;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNewGroup;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInvertVisible;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddGroup;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExport;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRestoreFilter;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetting;
      /// <summary>
      /// Per-item menu: visibility, locking, select, rename, delete, new layer or group, and the
      /// hidden filter submenu.
      /// </summary>
      private utilUIDotNet.Controls.ControlContextMenuStrip controlContextMenuStripForItems;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetVisible;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetInvisible;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetLock;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetUnlock;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparatorVisLock;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsAddLayer;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsAddGroup;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsDelete;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNew;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsRename;
      /// <summary>
      /// The first four Settings dropdown entries use CheckOnClick, so each click flips their
      /// Checked state before any command handling sees it.
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowUsedLayers;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowMoreLayers;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeVisibility;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemApplyToSubItems;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSelect;
      /// <summary>
      /// Created with Visible set to false and left without a command code by the constructor.
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsFilter;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsFilterNo;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsSetOnlyVisible;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemForItemsInvertVisability;

      #endregion
      /// <summary>
      /// This entry belongs to the Settings dropdown and carries ConstCommandChgLayerOnEdit. Unlike
      /// the other four entries there, it is not set to CheckOnClick, so clicking it does not
      /// toggle its Checked state by itself.
      /// </summary>
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChgLayerOnEdit;
   }
}
