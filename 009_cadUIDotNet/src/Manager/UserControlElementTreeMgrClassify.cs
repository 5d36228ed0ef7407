/*
 * Provides a classify tree control built on the default element tree manager, with two context
 * menus: one for single items (activation, selection, rename, order and pattern commands) and one
 * for the whole tree (activate, deactivate or invert all). The constructor builds the designer
 * controls and calls DefineLevelShifting(1, 0). It then stores a numeric command code in each menu
 * item's Tag and hands the item menu to ContextMenuStripElementItem and the tree-wide menu to
 * ContextMenuStripElement. Item codes come from UserControlElementTreeMgrClassifyItem and
 * tree-wide codes from this class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
	/// <summary>
	/// Setting ToolboxItem to true lets the tree be placed from the designer toolbox, unlike its
	/// item class.
	/// </summary>
	[ToolboxItem(true)]
	public class UserControlElementTreeMgrClassify : 
                    UserControlElementTreeMgrDefault
	{
        #region Constants

        /// <summary>
        /// Tree-wide codes sit in 1000–1003 and item codes in 1100–1109, so a Tag value never
        /// matches both menus.
        /// </summary>
        public const ushort ConstCommandClassifyManager = 1000;

        /// <summary>
        /// These codes are written into the Tag of the tree-wide menu items in the constructor.
        /// </summary>
        public const ushort ConstCommandActivateAll     = 1001;
        public const ushort ConstCommandDeactivateAll   = 1002;
        public const ushort ConstCommandInvertAll       = 1003;

        #endregion // constants

        /// <summary>
        /// Both context menus are created with this container, so disposing it in Dispose releases
        /// them too.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ControlContextMenuStrip controlContextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemActivateAll;
        private ToolStripMenuItem toolStripMenuItemDeactivateAll;
        private ToolStripMenuItem toolStripMenuItemInvertAll;
        /// <summary>
        /// This menu is the one shown for individual items.
        /// </summary>
        private ControlContextMenuStrip controlContextMenuStripForItems;
        private ToolStripMenuItem toolStripMenuItemForItemsDeactivate;
        private ToolStripMenuItem toolStripMenuItemForItemsActivate;
        private ToolStripMenuItem toolStripMenuItemForItemsActivationInvert;
        /// <summary>
        /// The separator splits the activation and selection entries from the rename, order and
        /// pattern entries.
        /// </summary>
        private ToolStripSeparator toolStripSeparatorVisLock;
        private ToolStripMenuItem toolStripMenuItemForItemsChangeOrder;
        private ToolStripMenuItem toolStripMenuItemForItemsSelectByPattern;

        private ToolStripMenuItem toolStripMenuItemForItemsRename;
        private ToolStripMenuItem toolStripMenuItemForItemsSelect;
        private ToolStripMenuItem toolStripMenuItemForItemsDeselect;
        private ToolStripMenuItem toolStripMenuItemForItemsSelectionInvert;

		public UserControlElementTreeMgrClassify()
		{
			// This must run first, because the menu item fields stay null until it creates them
			// and the Tag assignments below would throw.
			InitializeComponent();

			DefineLevelShifting(1, 0);

            // Each item-menu entry carries one of the item class's command codes, 1101 to 1109.
            toolStripMenuItemForItemsActivate.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandActivate;
            toolStripMenuItemForItemsDeactivate.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandDeactivate;
            toolStripMenuItemForItemsActivationInvert.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandActivationInvert;
            toolStripMenuItemForItemsSelect.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandSelect;
            toolStripMenuItemForItemsDeselect.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandDeselect;
            toolStripMenuItemForItemsSelectionInvert.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandSelectionInvert;
            toolStripMenuItemForItemsRename.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandRename;
            toolStripMenuItemForItemsChangeOrder.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandChangeOrder;
            toolStripMenuItemForItemsSelectByPattern.Tag = UserControlElementTreeMgrClassifyItem.ConstCommandSelectByPattern;

            // The menu is handed over only after every Tag has been set.
            ContextMenuStripElementItem = controlContextMenuStripForItems;

            // The tree background gets the tree-wide menu, whose items also carry their command codes in Tag.
            toolStripMenuItemActivateAll.Tag = ConstCommandActivateAll;
            toolStripMenuItemDeactivateAll.Tag = ConstCommandDeactivateAll;
            toolStripMenuItemInvertAll.Tag = ConstCommandInvertAll;
            ContextMenuStripElement = controlContextMenuStrip;
		}

        /// <summary>
        /// Returns the base position unchanged, so items are placed exactly as in the default tree.
        /// </summary>
        protected override int GetItemPosX(UserControlElementTreeItemData itemData, int posX)
        {
            return base.GetItemPosX(itemData, posX);
        }

		/// <summary> 
		/// Bereinigt alle verwendeten Ressourcen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on explicit disposal, never from the finalizer path.
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.controlContextMenuStrip = new ControlContextMenuStrip(this.components);
            this.toolStripMenuItemActivateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeactivateAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInvertAll = new System.Windows.Forms.ToolStripMenuItem();
            this.controlContextMenuStripForItems = new ControlContextMenuStrip(this.components);
            this.toolStripMenuItemForItemsActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsActivationInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsDeselect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsSelectionInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorVisLock = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemForItemsRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsChangeOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemForItemsSelectByPattern = new System.Windows.Forms.ToolStripMenuItem();
            this.controlContextMenuStrip.SuspendLayout();
            this.controlContextMenuStripForItems.SuspendLayout();
            this.SuspendLayout();
            //
            // controlContextMenuStrip
            //
            this.controlContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemActivateAll,
            this.toolStripMenuItemDeactivateAll,
            this.toolStripMenuItemInvertAll});
            this.controlContextMenuStrip.Name = "contextMenuStripTree";
            this.controlContextMenuStrip.Size = new System.Drawing.Size(282, 70);
            this.controlContextMenuStrip.Tag = "Add";
            //
            // toolStripMenuItemActivateAll
            //
            this.toolStripMenuItemActivateAll.Name = "toolStripMenuItemActivateAll";
            this.toolStripMenuItemActivateAll.Size = new System.Drawing.Size(281, 22);
            this.toolStripMenuItemActivateAll.Text = "CAD#6281#Alle Elemente aktivieren";
            //
            // toolStripMenuItemDeactivateAll
            //
            this.toolStripMenuItemDeactivateAll.Name = "toolStripMenuItemDeactivateAll";
            this.toolStripMenuItemDeactivateAll.Size = new System.Drawing.Size(281, 22);
            this.toolStripMenuItemDeactivateAll.Text = "CAD#10312#Alle Elemente deaktivieren";
            //
            // toolStripMenuItemInvertAll
            //
            this.toolStripMenuItemInvertAll.Name = "toolStripMenuItemInvertAll";
            this.toolStripMenuItemInvertAll.Size = new System.Drawing.Size(281, 22);
            this.toolStripMenuItemInvertAll.Text = "CAD#6280#Alle Elemente invertieren";
            //
            // controlContextMenuStripForItems
            //
            this.controlContextMenuStripForItems.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.controlContextMenuStripForItems.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemForItemsActivate,
            this.toolStripMenuItemForItemsDeactivate,
            this.toolStripMenuItemForItemsActivationInvert,
            this.toolStripMenuItemForItemsSelect,
            this.toolStripMenuItemForItemsDeselect,
            this.toolStripMenuItemForItemsSelectionInvert,
            this.toolStripSeparatorVisLock,
            this.toolStripMenuItemForItemsRename,
            this.toolStripMenuItemForItemsChangeOrder,
            this.toolStripMenuItemForItemsSelectByPattern});
            this.controlContextMenuStripForItems.Name = "contextMenuStripTree";
            this.controlContextMenuStripForItems.Size = new System.Drawing.Size(258, 208);
            this.controlContextMenuStripForItems.Tag = "Add";
            //
            // toolStripMenuItemForItemsActivate
            //
            this.toolStripMenuItemForItemsActivate.Name = "toolStripMenuItemForItemsActivate";
            this.toolStripMenuItemForItemsActivate.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsActivate.Text = "CAD#3390#Aufbauen";
            //
            // toolStripMenuItemForItemsDeactivate
            //
            this.toolStripMenuItemForItemsDeactivate.Name = "toolStripMenuItemForItemsDeactivate";
            this.toolStripMenuItemForItemsDeactivate.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsDeactivate.Text = "CAD#5347#Ausblenden";
            //
            // toolStripMenuItemForItemsActivationInvert
            //
            this.toolStripMenuItemForItemsActivationInvert.Name = "toolStripMenuItemForItemsActivationInvert";
            this.toolStripMenuItemForItemsActivationInvert.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsActivationInvert.Text = "CAD#4739#Sichtbarkeit invertieren";
            //
            // toolStripMenuItemForItemsSelect
            //
            this.toolStripMenuItemForItemsSelect.Name = "toolStripMenuItemForItemsSelect";
            this.toolStripMenuItemForItemsSelect.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsSelect.Text = "CAD#4749#Selektieren";
            //
            // toolStripMenuItemForItemsDeselect
            //
            this.toolStripMenuItemForItemsDeselect.Name = "toolStripMenuItemForItemsDeselect";
            this.toolStripMenuItemForItemsDeselect.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsDeselect.Text = "CAD#10687#Deselektieren";
            //
            // toolStripMenuItemForItemsSelectionInvert
            //
            this.toolStripMenuItemForItemsSelectionInvert.Name = "toolStripMenuItemForItemsSelectionInvert";
            this.toolStripMenuItemForItemsSelectionInvert.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsSelectionInvert.Text = "CAD#4711#Auswahl invertieren";
            //
            // toolStripSeparatorVisLock
            //
            this.toolStripSeparatorVisLock.Name = "toolStripSeparatorVisLock";
            this.toolStripSeparatorVisLock.Size = new System.Drawing.Size(254, 6);
            //
            // toolStripMenuItemForItemsRename
            //
            this.toolStripMenuItemForItemsRename.Name = "toolStripMenuItemForItemsRename";
            this.toolStripMenuItemForItemsRename.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsRename.Text = "CAD#4745#Umbenennen";
            //
            // toolStripMenuItemForItemsChangeOrder
            //
            this.toolStripMenuItemForItemsChangeOrder.Name = "toolStripMenuItemForItemsChangeOrder";
            this.toolStripMenuItemForItemsChangeOrder.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsChangeOrder.Tag = "Delete";
            this.toolStripMenuItemForItemsChangeOrder.Text = "CAD#3769#Ordnung ändern";
            //
            // toolStripMenuItemForItemsSelectByPattern
            //
            this.toolStripMenuItemForItemsSelectByPattern.Name = "toolStripMenuItemForItemsSelectByPattern";
            this.toolStripMenuItemForItemsSelectByPattern.Size = new System.Drawing.Size(257, 22);
            this.toolStripMenuItemForItemsSelectByPattern.Text = "CAD#4983#Wählen";
            //
            // UserControlElementTreeMgrClassify
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Name = "UserControlElementTreeMgrClassify";
            this.controlContextMenuStrip.ResumeLayout(false);
            this.controlContextMenuStripForItems.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion	
    }
}
