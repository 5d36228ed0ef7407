/*
 * Holds an editable model of toolbars and their commands, shows it in a checked, grouped toolbar
 * list with a command list beside it, and offers a text search across both. The host fills the
 * model through AddToolbar, UpdateToolbar and AddToolbarItem, then calls UpdateControls to rebuild
 * the list rows. Toolbar actions such as apply, check, select, new, load, export, reset and search
 * go back to the host through ToolbarCustomizeEvent, tagged with an ArgsID code. The host's
 * Handled flag decides whether OK closes the form and whether a loaded toolbar's commands are
 * listed. Search is debounced: text changes set a deadline that OnIdle checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Util;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Dialogs.Customize
{
	/// <summary>
	/// Zusammenfassung für UserControlCustomizePageToolbar.
	/// </summary>
	public class UserControlCustomizePageToolbar : UserControlBase
	{
		/// <summary>
		/// The position in this list is the "parent" index returned by AddToolbar and UpdateToolbar
		/// and taken by AddToolbarItem, RemoveToolbarItems and GetToolbarVisibility.
		/// </summary>
		private List<Toolbar>				toolbarItems;
		/// <summary>
		/// Pool of distinct commands; toolbars hold references into it, so one command object can
		/// sit on several toolbars.
		/// </summary>
		private List<ToolbarCommand>		commandItems;

		private OpenFileDialog				openFileDialogAccelerator;
		private SaveFileDialog				saveFileDialogAccelerator;
		private ResourceImageList			imageList;
		private int							imageIndexNew;
		private int							imageIndexSave;
		private int							imageIndexLoad;
		/// <summary>
		/// True while UpdateControls rebuilds the list, so the check and selection handlers raise
		/// no host events for rows added by code.
		/// </summary>
		private bool						supsendedCB;
		/// <summary>
		/// Time after which OnIdle runs the search; DateTime.MaxValue means no search is pending.
		/// </summary>
		private DateTime					setSearchTime;
		private List<SearchItem>			searchItemList;
		/// <summary>
		/// Position of the current hit in searchItemList, or -1 when there is no current hit.
		/// </summary>
		private int							srchNodeIndex;
		private ListViewGroup				groupUser;
		private ListViewGroup				groupDefault;
		private ListViewGroup				groupTool;

		private System.ComponentModel.IContainer components;
		private ControlButton				controlButtonNew;
		private ControlButton				controlButtonSave;
		private ControlButton				controlButtonOpen;
		private ControlGroupBox				groupBoxHotkey;
		private ControlButton				controlButtonSearchNext;
		private ControlTextBox				userControlTextBoxSearch;
		private ControlButton				controlButtonSearchPrev;
		private ControlGroupBox				groupBoxCommands;
		private ControlListView				controlListViewCommand;
		private ControlGroupBox				groupBoxToolbars;
		private ControlButton				controlButtonResetAll;
		private ControlButton				controlButtonOk;
		private ControlButton				controlButtonCancel;
		private ControlPanel				panelButtons;
		private ControlListBox				controlListBoxToolbars;

		/// <summary>
		/// Model of one toolbar: an Id of -1 marks a user toolbar, a Palette above -1 marks a
		/// loaded one, and Parent links it to its list row.
		/// </summary>
		private	class				Toolbar
		{
			private int				id;
			private int				palette;
			private string			name;
			private string			toolTip;
			private bool			visible;
			private	bool			locked;
			private ToolbarType		type;
			/// <summary>
			/// Row built for this toolbar by UpdateControls; it stays null until then, and
			/// MakeToolbarVisible and the search skip the toolbar while it is null.
			/// </summary>
			private ListViewItem	parent;
			private List<ToolbarCommand>
									items;

			public int				Id
			{
				get { return this.id; }
				set { this.id = value; }
			}
			public int				Palette
			{
				get { return this.palette; }
				set { this.palette = value; }
			}
			public string			Name
			{
				get { return this.name; }
				set { this.name = value; }
			}
			public string			ToolTip
			{
				get { return this.toolTip; }
				set { this.toolTip = value; }
			}
			public ToolbarType		Type
			{
				get { return this.type; }
				set { this.type = value; }
			}
			public bool				Visible
			{
				get { return this.visible; }
				set { this.visible = value; }
			}
			public bool				Locked
			{
				get { return this.locked; }
				set { this.locked = value; }
			}
			public bool				IsUser
			{
				get { return this.id == -1; }
			}
			public bool				IsLoaded
			{
				get { return this.palette > -1; }
			}
			public ListViewItem		Parent
			{
				get { return this.parent; }
				set { this.parent = value; }
			}
			public List<ToolbarCommand>
									Items
			{
				// Created on first access, so callers never get null.
				get {
					if (this.items == null)
						this.items = new List<ToolbarCommand>();
					return this.items;
				}
			}
			/// <summary>
			/// Palette -1 makes the toolbar count as not loaded, so its row starts unchecked.
			/// </summary>
			public Toolbar(int id, string name, string toolTip, ToolbarType type)
			{
				this.parent = null;
				this.palette = -1;
				this.id = id;
				this.name = name;
				this.toolTip = toolTip;
				this.type = type;
				this.visible = false;
				this.locked = false;
				this.items = null;
			}
			public Toolbar(int id, int palette, string name, string toolTip, ToolbarType type, bool isVisible, bool isLocked)
			{
				this.parent = null;
				this.palette = palette;
				this.id = id;
				this.name = name;
				this.toolTip = toolTip;
				this.type = type;
				this.visible = isVisible;
				this.locked = isLocked;
				this.items = null;
			}
		} // class Toolbar

		public	class ToolbarCommand
		{
			private string			name;
			private string			toolTip;
			/// <summary>
			/// Native bitmap handle that AddCommand turns into a Bitmap; IntPtr.Zero means the
			/// command has no image.
			/// </summary>
			private IntPtr			symbol;

			public string			Name
			{
				get { return this.name; }
				set { this.name = value; }
			}
			public string			ToolTip
			{
				get { return this.toolTip; }
				set { this.toolTip = value; }
			}
			public IntPtr			Symbol
			{
				get { return this.symbol; }
				set { this.symbol = value; }
			}
			public ToolbarCommand()
			{
				this.name = "";
				this.toolTip = "";
				this.symbol = IntPtr.Zero;
			}
			public ToolbarCommand(string name, string toolTip, IntPtr symbol)
			{
				this.name = name;
				this.toolTip = toolTip;
				this.symbol = symbol;
			}
		} // class ToolbarCommand
		/// <summary>
		/// One search hit; a null Command means only the toolbar name matched.
		/// </summary>
		private	class SearchItem
		{
			private	Toolbar			toolbar;
			private ToolbarCommand	command;

			public Toolbar			Toolbar		{ get { return this.toolbar; }		set { this.toolbar = value; } }
			public ToolbarCommand	Command		{ get { return this.command; }		set { this.command = value; } }

			public SearchItem(Toolbar toolbar, ToolbarCommand command)
			{ this.toolbar = toolbar; this.command = command; }
		}

		/// <summary>
		/// Decides which list group a toolbar row goes into: User to "own", Tool to tools, anything
		/// else to system.
		/// </summary>
		public enum ToolbarType
		{
			System = 0,
			Tool = 1,
			User = 2
		};

		// Events
		public event DotNetCallbackEventHandler ToolbarCustomizeEvent;

		/// <summary>
		/// Codes sent as the leading "ArgsID" parameter so the host can tell which action raised
		/// ToolbarCustomizeEvent.
		/// </summary>
		public	class ArgsID
		{
			public const int Apply				= 0;
			public const int ResetAll			= 1;
			public const int ToolbarChanged		= 2;
			public const int ToolbarSelected	= 3;
			public const int ToolbarNew			= 4;
			public const int ToolbarLoad		= 5;
			public const int ToolbarSave		= 6;
			public const int Search				= 7;
		}

		// ToolbarCustomEventArgs
		public class ToolbarCustomEventArgs: DotNetCallbackArgs
		{
			/// <summary>
			/// Every argument class here starts with this Int32 "ArgsID" parameter; subclasses
			/// append named parameters after it.
			/// </summary>
			public ToolbarCustomEventArgs(int callbackArgsID)
			{ AddParam(new DotNetCallbackArgsParamInt32("ArgsID", callbackArgsID)); }
		} // ToolbarCustomEventArgs

		// ToolbarEventArgs
		public class ToolbarEventArgs: ToolbarCustomEventArgs
		{
			/// <summary>
			/// Adds Id and Palette so the host can identify the toolbar, including user toolbars
			/// whose Id is -1.
			/// </summary>
			public ToolbarEventArgs(int callbackArgsID, int id, int palette) : base(callbackArgsID)
			{
				AddParam(new DotNetCallbackArgsParamInt32("Id", id));
				AddParam(new DotNetCallbackArgsParamInt32("Palette", palette));
			}
		} // ToolbarEventArgs

		// ToolbarChangedEventArgs
		public class ToolbarChangedEventArgs: ToolbarEventArgs
		{
			/// <summary>
			/// IsChecked is the row's new check state; IsVisible is the stored Visible flag, which
			/// this control never changes itself.
			/// </summary>
			public ToolbarChangedEventArgs(int id, int palette, bool isChecked, bool isVisible) : base(ArgsID.ToolbarChanged, id, palette)
			{
				AddParam(new DotNetCallbackArgsParamBool("IsChecked", isChecked));
				AddParam(new DotNetCallbackArgsParamBool("IsVisible", isVisible));
			}
		} // ToolbarChangedEventArgs
		// ToolbarSelectedEventArgs
		public class ToolbarSelectedEventArgs: ToolbarEventArgs
		{
			/// <summary>
			/// Index is the row position in the toolbar list, not the position in toolbarItems.
			/// </summary>
			public ToolbarSelectedEventArgs(int id, int palette, int index) : base(ArgsID.ToolbarSelected, id, palette)
			{ AddParam(new DotNetCallbackArgsParamInt32("Index", index)); }
		} // ToolbarSelectedEventArgs
		// ToolbarExportEventArgs
		public class ToolbarExportEventArgs: ToolbarEventArgs
		{
			/// <summary>
			/// Sent by the export button with the Save code.
			/// </summary>
			public ToolbarExportEventArgs(int id, int palette) : base(ArgsID.ToolbarSave, id, palette)
			{ }
		} // ToolbarExportEventArgs

		public UserControlCustomizePageToolbar()
		{
			Font = utilUI.Fonts.DefaultFont;
			// Set before InitializeComponent so OnIdle does not search until the user types.
			this.setSearchTime = DateTime.MaxValue;
			this.supsendedCB = false;
			//
			// Erforderlich für Windows.Forms-Klassenkompositions-Designer
			//
			InitializeComponent();

			// The button images are built at the DPI-scaled tool button size.
			Size imageSize = utilUI.DpiScale.ScaledSize(utilUI.ToolButtonSize);
			this.imageList = utilUI.ResourceImageList;
			this.imageIndexNew = this.imageList.AddResource("win24new_", imageSize.Width, imageSize.Height, utilUI.Colors.TransparencyImage, false);
			this.imageIndexSave = this.imageList.AddResource("save_24_", imageSize.Width, imageSize.Height, utilUI.Colors.TransparencyImage, false);
			this.imageIndexLoad = this.imageList.AddResource("open_24_", imageSize.Width, imageSize.Height, utilUI.Colors.TransparencyImage, false);
			this.controlButtonNew.Image = (Image)this.imageList[this.imageIndexNew];
			this.controlButtonSave.Image = (Image)this.imageList[this.imageIndexSave];
			this.controlButtonOpen.Image = (Image)this.imageList[this.imageIndexLoad];
			this.controlButtonNew.TooltipText = TrtMsg.Get(TrtMsg.Group.DotNetUI, 10514, "Neue Werkzeugleiste erstellen");
			this.controlButtonSave.TooltipText = TrtMsg.Get(TrtMsg.Group.DotNetUI, 10516, "Werkzeugleiste exportieren");
			this.controlButtonOpen.TooltipText = TrtMsg.Get(TrtMsg.Group.DotNetUI, 10515, "Werkzeugleiste importieren");
			this.controlButtonNew.SetSquareAndMove(0);
			this.controlButtonOpen.SetSquareAndMove(1);
			this.controlButtonSave.SetSquareAndMove(2);
			this.controlButtonSearchPrev.SetSquareAndMove(-1);
			this.controlButtonSearchNext.SetSquareAndMove(-1);
			//
			this.controlListBoxToolbars.HideSelection = false;
			// A checked row means a loaded toolbar (UpdateControls sets Checked from IsLoaded).
			this.controlListBoxToolbars.CheckBoxes = true;
			this.controlListBoxToolbars.MultiSelect = false;
			this.controlListBoxToolbars.ShowItemToolTips = true;
			this.controlListBoxToolbars.ShowGroups = true;
			this.controlListBoxToolbars.ScrollBarStyle = ScrollBars.Vertical;
			// Groups are added as user, system, tool; SearchNode walks them in this order, so hits
			// follow it too.
			this.groupUser = new ListViewGroup();
			this.groupUser.Header = TrtMsg.Get(TrtMsg.Group.DotNetUI, 10502, "Eigene");
			this.controlListBoxToolbars.Groups.Add(this.groupUser);
			this.groupDefault = new ListViewGroup();
			this.groupDefault.Header = TrtMsg.Get(TrtMsg.Group.DotNetUI, 2039, "System");
			this.controlListBoxToolbars.Groups.Add(this.groupDefault);
			this.groupTool = new ListViewGroup();
			this.groupTool.Header = TrtMsg.Get(TrtMsg.Group.DotNetUI, 10455, "Werkzeuge");
			this.controlListBoxToolbars.Groups.Add(this.groupTool);

			this.controlListViewCommand.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.HeaderSize;
			this.controlListViewCommand.VirtualMode = false;
			this.controlListViewCommand.HighlightItems = true;
			this.controlListViewCommand.LabelWrap = false;
			this.controlListViewCommand.LabelEdit = false;
			this.controlListViewCommand.OwnerDraw = true;
			this.controlListViewCommand.GridLines = false;
			this.controlListViewCommand.HideSelection = false;
			this.controlListViewCommand.FullRowSelect = true;
			this.controlListViewCommand.MultiSelect = false;
			this.controlListViewCommand.ScaledImages = true;
			this.controlListViewCommand.HeaderStyle = ColumnHeaderStyle.None;
			this.controlListViewCommand.View = View.Details;
			this.controlListViewCommand.ShowItemToolTips = true;
			this.controlListViewCommand.CheckBoxes = true;
			ColumnHeader columnHeader0 = new ColumnHeader();
			// The header is hidden, so this single column shows the command name across the width
			// the list has at construction time.
			columnHeader0.Width = this.controlListViewCommand.ClientRectangle.Width - 1;
			columnHeader0.Text = "";
			this.controlListViewCommand.Columns.Insert(0, columnHeader0);

			// Prev and Next stay disabled until a search finds hits.
			this.srchNodeIndex = -1;
			this.searchItemList = null;
			this.controlButtonSearchPrev.Enabled = false;
			this.controlButtonSearchNext.Enabled = false;

			toolbarItems = new List<Toolbar>();
			commandItems = new List<ToolbarCommand>();

			openFileDialogAccelerator = null;
			saveFileDialogAccelerator = null;
		}

		/// <summary>
		/// Both model lists are emptied; the file dialogs are disposed only if they were created.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				this.toolbarItems.Clear();
				this.commandItems.Clear();
				if (this.openFileDialogAccelerator != null)
					this.openFileDialogAccelerator.Dispose();
				if (this.saveFileDialogAccelerator != null)
					this.saveFileDialogAccelerator.Dispose();
			}
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		// Setup all dialog values
		//
		public int AddToolbar(int index, string name, string tooltip, ToolbarType type)
		{
			// The index argument becomes the toolbar Id, not a list position.
			return AddToolbar(new Toolbar(index, name, tooltip, type));
		}
		public int AddToolbar(int index, int palette, string name, string tooltip, ToolbarType type, bool isVisible, bool isLocked)
		{
			return AddToolbar(new Toolbar(index, palette, name, tooltip, type, isVisible, isLocked));
		}
		/// <summary>
		/// While the control is shown, the list is rebuilt at once and the new row is selected;
		/// otherwise it appears at the next UpdateControls. Returns the new position, e.g. 3 when
		/// three toolbars already exist.
		/// </summary>
		private int AddToolbar(Toolbar item)
		{
			this.toolbarItems.Add(item);
			if (Visible)
			{
				UpdateControls();
				MakeToolbarVisible(item);
			}
			return toolbarItems.Count - 1;
		}

		/// <summary>
		/// Looks up the first toolbar with this id and overwrites its fields, returning its
		/// position (third entry gives 2) or -1 if no id matches. A negative id with palette &gt;=
		/// 0 adds a new user toolbar (Id -1); both negative return -1.
		/// </summary>
		public	int UpdateToolbar(int id, int palette, string name, string tooltip, ToolbarType type, bool isVisible, bool isLocked)
		{
			int parent = -1;
			if (id >= 0)
			{
				Toolbar toolbar = null;
				foreach (Toolbar tb in this.toolbarItems)
				{
					parent++;
					if (tb.Id == id)
					{
						toolbar = tb;
						break;
					}
				}
				if (toolbar != null)
				{
					toolbar.Palette = palette;
					toolbar.Name = name;
					toolbar.ToolTip = tooltip;
					toolbar.Visible = isVisible;
					toolbar.Locked = isLocked;
					// Only a type change shows at once, by regrouping the row; new name, tooltip
					// and lock state show after the next UpdateControls.
					UpdateToolbarType(toolbar, type);
				}
				else
					parent = -1;
			}
			else if (palette >= 0)
				parent = AddToolbar(-1, palette, name, tooltip, type, isVisible, isLocked);
			return parent;
		}

		/// <summary>
		/// Ignores an out-of-range parent or an empty name. A command equal in name, tooltip and
		/// symbol is reused from the pool, and a toolbar never gets the same command twice. The
		/// command list on screen is not updated here.
		/// </summary>
		public	void AddToolbarItem(int parent, string name, string tooltip, IntPtr symbol)
		{
			if (parent < 0 || parent >= this.toolbarItems.Count || string.IsNullOrEmpty(name))
				return;
			Toolbar toolbar = this.toolbarItems[parent];
			ToolbarCommand command = null;
			foreach (ToolbarCommand cmd in this.commandItems)
				if (cmd.Name == name && cmd.ToolTip == tooltip && cmd.Symbol == symbol)
				{
					command = cmd;
					break;
				}
			if (command == null)
			{
				command = new ToolbarCommand(name, tooltip, symbol);
				this.commandItems.Add(command);
			}
			else if (toolbar.Items.Contains(command))
				return;
			toolbar.Items.Add(command);
		}
		/// <summary>
		/// Clears only this toolbar's references; the commands stay in the pool for reuse.
		/// </summary>
		public	void RemoveToolbarItems(int index)
		{
			if (index < 0 || index >= this.toolbarItems.Count)
				return;
			Toolbar toolbar = this.toolbarItems[index];
			if (toolbar != null)
				toolbar.Items.Clear();
		}
		/// <summary>
		/// Converts the handle into a Bitmap, adds it to the list's image list with the
		/// transparency color, and uses the returned index for the row.
		/// </summary>
		private	void AddCommand(string name, string toolTip, IntPtr symbol)
		{
			ListViewItem item = new ListViewItem(name);
			item.ToolTipText = toolTip;
			if (symbol != System.IntPtr.Zero)
			{
				Bitmap bm = Bitmap.FromHbitmap(symbol);
				item.ImageIndex = this.controlListViewCommand.ImageList.AddBitmap(bm, utilUI.Colors.TransparencyImage);
			}
			this.controlListViewCommand.Items.Add(item);
		}

		/// <summary>
		/// An out-of-range index gives false.
		/// </summary>
		public bool	GetToolbarVisibility(int index)
		{
			if (index < 0 || index >= this.toolbarItems.Count)
				return false;
			Toolbar toolbar = this.toolbarItems[index];
			return toolbar != null && toolbar.Visible;
		}
		/// <summary>
		/// Needs both Id and Palette to match. A user toolbar can be found because a palette &gt;=
		/// 0 passes the guard even with id -1; with both negative nothing is searched.
		/// </summary>
		public int GetToolbarListIndex(int id, int palette)
		{
			if (id >= 0 || palette >= 0)
			{
				Toolbar tb = null;
				for (int i = 0; i < this.toolbarItems.Count; i++)
				{
					tb = this.toolbarItems[i];
					if (tb != null && tb.Id == id && tb.Palette == palette)
						return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Returns the first toolbar with this palette, whatever its Id.
		/// </summary>
		public int GetToolbarListIndex(int palette)
		{
			if (palette >= 0)
			{
				Toolbar tb = null;
				for (int i = 0; i < this.toolbarItems.Count; i++)
				{
					tb = this.toolbarItems[i];
					if (tb != null && tb.Palette == palette)
						return i;
				}
			}
			return -1;
		}

		// Clear all controls
		//
		public void Clear()
		{
			this.toolbarItems.Clear();
			this.commandItems.Clear();
		}
		/// <summary>
		/// Clears only the displayed rows; toolbar Items and the pool are kept.
		/// </summary>
		public	void ClearCommands()
		{
			this.controlListViewCommand.Items.Clear();
		}

		// Update all controls
		//
		public void UpdateControls()
		{
			this.controlListBoxToolbars.BeginUpdate();
			this.supsendedCB = true;

			this.controlListBoxToolbars.Items.Clear();
			foreach (Toolbar tb in this.toolbarItems)
			{
				ListViewItem item = new ListViewItem();
				item.Text = tb.Name;
				item.ToolTipText = tb.ToolTip;
				item.Checked = tb.IsLoaded;
				item.Tag = tb;
				item.Font = this.controlListBoxToolbars.Font;
				if (tb.Type == ToolbarType.User)
					item.Group = this.groupUser;
				else if (tb.Type == ToolbarType.Tool)
					item.Group = this.groupTool;
				else
					item.Group = this.groupDefault;
				// This link lets search and MakeToolbarVisible find the row for a toolbar.
				tb.Parent = item;
				this.controlListBoxToolbars.Items.Add(item);
				// Locked toolbars keep their check state; their checkbox is disabled so the user
				// cannot toggle it.
				if (tb.Locked)
					this.controlListBoxToolbars.DisableItemsCheckBox(item);
			}

			this.supsendedCB = false;
			this.controlListBoxToolbars.EndUpdate();
			// If no row is selected, the first is selected after the flag is cleared, so
			// SelectedIndexChanged runs normally and fills the command list.
			if (this.controlListBoxToolbars.Items.Count > 0)
			{
				this.controlListBoxToolbars.Select();
				if (this.controlListBoxToolbars.SelectedItems.Count == 0)
					this.controlListBoxToolbars.Items[0].Selected = true;
			}
		}
		/// <summary>
		/// Nothing happens for a null toolbar or an unchanged type.
		/// </summary>
		private	void UpdateToolbarType(Toolbar item, ToolbarType type)
		{
			if (item == null || item.Type == type)
				return;
			item.Type = type;
			MakeToolbarVisible(item);
		}
		/// <summary>
		/// Only acts on a row that is still in the list: moves it to the group for its type,
		/// scrolls it into view and selects it, which triggers SelectedIndexChanged.
		/// </summary>
		private	void MakeToolbarVisible(Toolbar item)
		{
			if (item.Parent == null)
				return;

			ListViewItem tbItem = item.Parent;
			int index = this.controlListBoxToolbars.Items.IndexOf(tbItem);
			if (index >= 0)
			{
				if (item.Type == ToolbarType.User)
					tbItem.Group = this.groupUser;
				else if (item.Type == ToolbarType.Tool)
					tbItem.Group = this.groupTool;
				else
					tbItem.Group = this.groupDefault;
				this.controlListBoxToolbars.EnsureVisible(index);
				tbItem.Selected = true;
			}
		}

		/// <summary>
		/// Closes the form without telling the host.
		/// </summary>
		private void controlButtonCancel_Click(object sender, EventArgs e)
		{
			this.ParentForm.Close();
		}

		/// <summary>
		/// The form closes only if a handler sets Handled, so the host can keep it open, for
		/// example when applying fails.
		/// </summary>
		private void controlButtonOk_Click(object sender, EventArgs e)
		{
			ToolbarCustomEventArgs ex = new ToolbarCustomEventArgs(ArgsID.Apply);
			this.ToolbarCustomizeEvent(this, ex);
			if (ex.Handled)
				this.ParentForm.Close();
		}

		private void controlButtonNew_Click(object sender, EventArgs e)
		{
			if (this.ToolbarCustomizeEvent != null)
				this.ToolbarCustomizeEvent(this,
									new ToolbarCustomEventArgs(ArgsID.ToolbarNew));
		}

		private void controlButtonOpen_Click(object sender, EventArgs e)
		{
			if (this.ToolbarCustomizeEvent != null)
				this.ToolbarCustomizeEvent(this,
									new ToolbarCustomEventArgs(ArgsID.ToolbarLoad));
		}

		/// <summary>
		/// Exports the first selected toolbar; SelectedIndexChanged enables this button only for
		/// unlocked, loaded toolbars.
		/// </summary>
		private void controlButtonSave_Click(object sender, EventArgs e)
		{
			if (this.ToolbarCustomizeEvent != null && this.controlListBoxToolbars.SelectedItems.Count > 0)
			{
				ListViewItem item = this.controlListBoxToolbars.SelectedItems[0];
				if (item != null)
				{
					Toolbar toolbar = item.Tag as Toolbar;
					if (toolbar != null)
					{
						ToolbarExportEventArgs ex = new ToolbarExportEventArgs(toolbar.Id, toolbar.Palette);
						this.ToolbarCustomizeEvent(this,ex);
					}
				}
			}
		}

		private void controlButtonResetAll_Click(object sender, EventArgs e)
		{
			if (this.ToolbarCustomizeEvent != null)
			{
				ToolbarCustomEventArgs ex = new ToolbarCustomEventArgs(ArgsID.ResetAll);
				this.ToolbarCustomizeEvent(this, ex);
			}
		}

		/// <summary>
		/// Steps back one hit. Buttons follow the bounds: with 3 hits and index 1 both are enabled,
		/// and at index 0 Prev is disabled.
		/// </summary>
		private void controlButtonSearchPrev_Click(object sender, EventArgs e)
		{
			if (this.searchItemList != null && this.srchNodeIndex > 0)
			{
				this.srchNodeIndex--;
				SearchNodeSelect(this.searchItemList[this.srchNodeIndex]);
				this.controlButtonSearchPrev.Enabled = this.srchNodeIndex > 0;
				this.controlButtonSearchNext.Enabled = this.srchNodeIndex < (this.searchItemList.Count - 1);
			}
		}

		/// <summary>
		/// Steps forward one hit; at the last index, e.g. 2 of 3 hits, Next becomes disabled.
		/// </summary>
		private void controlButtonSearchNext_Click(object sender, EventArgs e)
		{
			if (this.searchItemList != null && this.srchNodeIndex < (this.searchItemList.Count - 1))
			{
				this.srchNodeIndex++;
				SearchNodeSelect(this.searchItemList[this.srchNodeIndex]);
				this.controlButtonSearchPrev.Enabled = this.srchNodeIndex > 0;
				this.controlButtonSearchNext.Enabled = this.srchNodeIndex < (this.searchItemList.Count - 1);
			}
		}

		/// <summary>
		/// Reports the new check state for user clicks only; selecting the row afterwards makes the
		/// command list follow the toggled toolbar.
		/// </summary>
		private void controlListBoxToolbars_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (this.ToolbarCustomizeEvent != null && this.supsendedCB == false)
			{
				Toolbar toolbar = e.Item.Tag as Toolbar;
				if (toolbar != null)
				{
					ToolbarChangedEventArgs ex = new ToolbarChangedEventArgs(toolbar.Id, toolbar.Palette, e.Item.Checked, toolbar.Visible);
					this.ToolbarCustomizeEvent(this, ex);
					e.Item.Selected = true;
				}
			}
		}

		private void controlListBoxToolbars_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.controlListBoxToolbars.SelectedItems.Count > 0)
			{
				int index = this.controlListBoxToolbars.SelectedIndices[0];
				if (index == -1) return;
				ListViewItem item = this.controlListBoxToolbars.Items[index];
				if (item != null && this.supsendedCB == false)
				{
					Toolbar toolbar = item.Tag as Toolbar;
					if (toolbar != null)
					{
						// Export is possible only for an unlocked toolbar that is loaded.
						this.controlButtonSave.Enabled = !toolbar.Locked && toolbar.IsLoaded;
						this.controlListViewCommand.Items.Clear();
						// For a loaded toolbar the host is asked first, and the stored Items are
						// listed only if it marks the event Handled; an unhandled event leaves the
						// command list empty. Toolbars that are not loaded list their stored Items
						// directly.
						if (toolbar.IsLoaded)
						{
							ToolbarSelectedEventArgs ex = new ToolbarSelectedEventArgs(toolbar.Id, toolbar.Palette, index);
							this.ToolbarCustomizeEvent(this, ex);
							if (!ex.Handled)
								return;
						}
						if (toolbar.Items.Count > 0)
							foreach (ToolbarCommand item2 in toolbar.Items)
								AddCommand(item2.Name, item2.ToolTip, item2.Symbol);
					}
				}
			}
		}

		/// <summary>
		/// Each keystroke pushes the deadline AutoCommitValue ms ahead, so the search runs once
		/// typing pauses.
		/// </summary>
		private void userControlTextBoxSearch_TextChanged(object sender, System.EventArgs e)
		{
			this.setSearchTime = DateTime.Now.AddMilliseconds(utilUI.Times.AutoCommitValue);
		}

		protected override void OnIdle()
		{
			base.OnIdle();
			if (this.setSearchTime < DateTime.Now)
			{
				// The deadline is reset before searching so one pause gives exactly one search.
				this.setSearchTime = DateTime.MaxValue;
				SearchNode();
			}
		}

		/// <summary>
		/// Resets the hit list and notifies the host before matching, even when the text is empty.
		/// Matching is case-insensitive under the current culture and walks rows in group order.
		/// </summary>
		private void SearchNode()
		{
			this.srchNodeIndex = -1;
			if (this.searchItemList == null)
				this.searchItemList = new List<SearchItem>();
			else
				this.searchItemList.Clear();

			if (this.ToolbarCustomizeEvent != null)
				this.ToolbarCustomizeEvent(this,
									new ToolbarCustomEventArgs(ArgsID.Search));

			if (!string.IsNullOrEmpty(this.userControlTextBoxSearch.Text))
			{
				ToolbarCommand cmdItem;
				foreach (ListViewGroup group in this.controlListBoxToolbars.Groups)
					if (group.Items != null && group.Items.Count > 0)
						foreach (ListViewItem item in group.Items)
						{
							cmdItem = null;
							Toolbar toolbar = item.Tag as Toolbar;
							if (toolbar != null)
							{
								// A toolbar whose name matches adds a hit. If its first command
								// also matches, that command is paired with the name hit and
								// skipped below: for text "line", a toolbar "Line" whose first
								// command is "Line draw" gives one hit, not two.
								if (toolbar.Name.IndexOf(this.userControlTextBoxSearch.Text, StringComparison.CurrentCultureIgnoreCase) != -1)
								{
									if (toolbar.Items.Count > 0 && toolbar.Items[0].Name.IndexOf(this.userControlTextBoxSearch.Text, StringComparison.CurrentCultureIgnoreCase) != -1)
										cmdItem = toolbar.Items[0];
									this.searchItemList.Add(new SearchItem(toolbar, cmdItem));
								}
								foreach (ToolbarCommand command in toolbar.Items)
									if (cmdItem != command && command.Name.IndexOf(this.userControlTextBoxSearch.Text, StringComparison.CurrentCultureIgnoreCase) != -1)
										this.searchItemList.Add(new SearchItem(toolbar, command));
							}
						}
				// The first hit is selected at once; an empty text leaves the list empty and both
				// buttons disabled.
				if (this.searchItemList.Count > 0)
				{
					this.srchNodeIndex = 0;
					SearchNodeSelect(this.searchItemList[this.srchNodeIndex]);
				}
			}
			// Next needs a second hit, since the first is already shown.
			this.controlButtonSearchNext.Enabled = this.searchItemList.Count > 1;
			this.controlButtonSearchPrev.Enabled = false;
		}
		/// <summary>
		/// Selecting the toolbar row fires SelectedIndexChanged, which refills the command list.
		/// The hit command is then found by name and tooltip, and the first such row is selected. A
		/// toolbar-only hit clears the command selection.
		/// </summary>
		private void SearchNodeSelect(SearchItem searchItem)
		{
			if (searchItem != null)
			{
				Toolbar toolbar = searchItem.Toolbar;
				ToolbarCommand cmd = searchItem.Command;
				if (toolbar != null)
				{
					ListViewItem item = toolbar.Parent;
					if (item != null)
					{
						item.Selected = true;
						item.EnsureVisible();
					}
					if (cmd != null && this.controlListViewCommand.Items.Count > 0)
					{
						this.controlListViewCommand.Refresh();
						foreach (ListViewItem citem in this.controlListViewCommand.Items)
							if (citem.Text == cmd.Name && citem.ToolTipText == cmd.ToolTip)
							{
								citem.Selected = true;
								citem.EnsureVisible();
								return;
							}
					}
					else
						this.controlListViewCommand.SelectedItems.Clear();
				}
			}
		}
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.controlButtonNew = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonSave = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonOpen = new utilUIDotNet.Controls.ControlButton();
			this.groupBoxHotkey = new utilUIDotNet.Controls.ControlGroupBox();
			this.controlButtonSearchNext = new utilUIDotNet.Controls.ControlButton();
			this.userControlTextBoxSearch = new utilUIDotNet.Controls.Basic.ControlTextBox();
			this.controlButtonSearchPrev = new utilUIDotNet.Controls.ControlButton();
			this.groupBoxCommands = new utilUIDotNet.Controls.ControlGroupBox();
			this.controlListViewCommand = new utilUIDotNet.Controls.Basic.ControlListView(this.components);
			this.groupBoxToolbars = new utilUIDotNet.Controls.ControlGroupBox();
			this.controlListBoxToolbars = new utilUIDotNet.Controls.Basic.ControlListBox(this.components);
			this.controlButtonResetAll = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonOk = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonCancel = new utilUIDotNet.Controls.ControlButton();
			this.panelButtons = new utilUIDotNet.Controls.ControlPanel();
			this.groupBoxHotkey.SuspendLayout();
			this.groupBoxCommands.SuspendLayout();
			this.groupBoxToolbars.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlButtonNew
			// 
			this.controlButtonNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.controlButtonNew.Image = null;
			this.controlButtonNew.Label = "";
			this.controlButtonNew.Location = new System.Drawing.Point(275, 5);
			this.controlButtonNew.Name = "controlButtonNew";
			this.controlButtonNew.Size = new System.Drawing.Size(26, 26);
			this.controlButtonNew.TabIndex = 35;
			this.controlButtonNew.TooltipText = "";
			this.controlButtonNew.Click += new System.EventHandler(this.controlButtonNew_Click);
			// 
			// controlButtonSave
			// 
			this.controlButtonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.controlButtonSave.Image = null;
			this.controlButtonSave.Label = "";
			this.controlButtonSave.Location = new System.Drawing.Point(345, 5);
			this.controlButtonSave.Name = "controlButtonSave";
			this.controlButtonSave.Size = new System.Drawing.Size(26, 26);
			this.controlButtonSave.TabIndex = 32;
			this.controlButtonSave.TooltipText = "";
			this.controlButtonSave.Click += new System.EventHandler(this.controlButtonSave_Click);
			// 
			// controlButtonOpen
			// 
			this.controlButtonOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.controlButtonOpen.Image = null;
			this.controlButtonOpen.Label = "";
			this.controlButtonOpen.Location = new System.Drawing.Point(310, 5);
			this.controlButtonOpen.Name = "controlButtonOpen";
			this.controlButtonOpen.Size = new System.Drawing.Size(26, 26);
			this.controlButtonOpen.TabIndex = 31;
			this.controlButtonOpen.TooltipText = "";
			this.controlButtonOpen.Click += new System.EventHandler(this.controlButtonOpen_Click);
			// 
			// groupBoxHotkey
			// 
			this.groupBoxHotkey.Controls.Add(this.controlButtonSearchNext);
			this.groupBoxHotkey.Controls.Add(this.userControlTextBoxSearch);
			this.groupBoxHotkey.Controls.Add(this.controlButtonSearchPrev);
			this.groupBoxHotkey.Location = new System.Drawing.Point(275, 300);
			this.groupBoxHotkey.Name = "groupBoxHotkey";
			this.groupBoxHotkey.Size = new System.Drawing.Size(315, 51);
			this.groupBoxHotkey.TabIndex = 34;
			this.groupBoxHotkey.TabStop = false;
			this.groupBoxHotkey.Text = "CAD#2175#Suchen";
			// 
			// controlButtonSearchNext
			// 
			this.controlButtonSearchNext.Image = null;
			this.controlButtonSearchNext.Label = ">";
			this.controlButtonSearchNext.Location = new System.Drawing.Point(280, 19);
			this.controlButtonSearchNext.Name = "controlButtonSearchNext";
			this.controlButtonSearchNext.Size = new System.Drawing.Size(24, 24);
			this.controlButtonSearchNext.TabIndex = 12;
			this.controlButtonSearchNext.Text = ">";
			this.controlButtonSearchNext.TooltipText = "";
			this.controlButtonSearchNext.Click += new System.EventHandler(this.controlButtonSearchNext_Click);
			// 
			// userControlTextBoxSearch
			// 
			this.userControlTextBoxSearch.AllowDrop = true;
			this.userControlTextBoxSearch.Location = new System.Drawing.Point(7, 20);
			this.userControlTextBoxSearch.Name = "userControlTextBoxSearch";
			this.userControlTextBoxSearch.Size = new System.Drawing.Size(230, 24);
			this.userControlTextBoxSearch.TabIndex = 10;
			this.userControlTextBoxSearch.TooltipText = "";
			this.userControlTextBoxSearch.TextChanged += new System.EventHandler(this.userControlTextBoxSearch_TextChanged);
			// 
			// controlButtonSearchPrev
			// 
			this.controlButtonSearchPrev.Image = null;
			this.controlButtonSearchPrev.Label = "<";
			this.controlButtonSearchPrev.Location = new System.Drawing.Point(245, 19);
			this.controlButtonSearchPrev.Name = "controlButtonSearchPrev";
			this.controlButtonSearchPrev.Size = new System.Drawing.Size(24, 24);
			this.controlButtonSearchPrev.TabIndex = 11;
			this.controlButtonSearchPrev.Text = "<";
			this.controlButtonSearchPrev.TooltipText = "";
			this.controlButtonSearchPrev.Click += new System.EventHandler(this.controlButtonSearchPrev_Click);
			// 
			// groupBoxCommands
			// 
			this.groupBoxCommands.Controls.Add(this.controlListViewCommand);
			this.groupBoxCommands.Location = new System.Drawing.Point(275, 38);
			this.groupBoxCommands.Name = "groupBoxCommands";
			this.groupBoxCommands.Size = new System.Drawing.Size(315, 256);
			this.groupBoxCommands.TabIndex = 30;
			this.groupBoxCommands.TabStop = false;
			this.groupBoxCommands.Text = "CAD#9969#Befehl";
			// 
			// controlListViewCommand
			// 
			this.controlListViewCommand.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.None;
			this.controlListViewCommand.FilterEmptyElement = -1;
			this.controlListViewCommand.HighlightItems = false;
			this.controlListViewCommand.LabelWrap = false;
			this.controlListViewCommand.Location = new System.Drawing.Point(7, 20);
			this.controlListViewCommand.Margin = new System.Windows.Forms.Padding(2);
			this.controlListViewCommand.Name = "controlListViewCommand";
			this.controlListViewCommand.OwnerDraw = true;
			this.controlListViewCommand.ScaledImages = false;
			this.controlListViewCommand.SearchText = "";
			this.controlListViewCommand.Size = new System.Drawing.Size(300, 229);
			this.controlListViewCommand.TabIndex = 4;
			this.controlListViewCommand.UseCompatibleStateImageBehavior = false;
			// 
			// groupBoxToolbars
			// 
			this.groupBoxToolbars.Controls.Add(this.controlListBoxToolbars);
			this.groupBoxToolbars.Location = new System.Drawing.Point(6, 5);
			this.groupBoxToolbars.Name = "groupBoxToolbars";
			this.groupBoxToolbars.Size = new System.Drawing.Size(262, 346);
			this.groupBoxToolbars.TabIndex = 29;
			this.groupBoxToolbars.TabStop = false;
			this.groupBoxToolbars.Text = "CAD#9180#Werkzeugleisten";
			// 
			// controlListBoxToolbars
			// 
			this.controlListBoxToolbars.CausesValidation = false;
			this.controlListBoxToolbars.FullRowSelect = true;
			this.controlListBoxToolbars.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.controlListBoxToolbars.LabelWrap = false;
			this.controlListBoxToolbars.Location = new System.Drawing.Point(6, 20);
			this.controlListBoxToolbars.Name = "controlListBoxToolbars";
			this.controlListBoxToolbars.OwnerDraw = true;
			this.controlListBoxToolbars.ScrollBarStyle = System.Windows.Forms.ScrollBars.Both;
			this.controlListBoxToolbars.ShowItemToolTips = true;
			this.controlListBoxToolbars.Size = new System.Drawing.Size(249, 318);
			this.controlListBoxToolbars.TabIndex = 0;
			this.controlListBoxToolbars.UseCompatibleStateImageBehavior = false;
			this.controlListBoxToolbars.View = System.Windows.Forms.View.Details;
			this.controlListBoxToolbars.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.controlListBoxToolbars_ItemChecked);
			this.controlListBoxToolbars.SelectedIndexChanged += new System.EventHandler(this.controlListBoxToolbars_SelectedIndexChanged);
			// 
			// controlButtonResetAll
			// 
			this.controlButtonResetAll.Image = null;
			this.controlButtonResetAll.Label = "CAD#10467#Oberfläche verwalten...";
			this.controlButtonResetAll.Location = new System.Drawing.Point(5, 4);
			this.controlButtonResetAll.Name = "controlButtonResetAll";
			this.controlButtonResetAll.Size = new System.Drawing.Size(262, 24);
			this.controlButtonResetAll.TabIndex = 22;
			this.controlButtonResetAll.Text = "CAD#10467#Oberfläche verwalten...";
			this.controlButtonResetAll.TooltipText = "";
			this.controlButtonResetAll.Click += new System.EventHandler(this.controlButtonResetAll_Click);
			// 
			// controlButtonOk
			// 
			this.controlButtonOk.Image = null;
			this.controlButtonOk.Label = "CAD#255#OK";
			this.controlButtonOk.Location = new System.Drawing.Point(373, 4);
			this.controlButtonOk.Name = "controlButtonOk";
			this.controlButtonOk.Size = new System.Drawing.Size(105, 24);
			this.controlButtonOk.TabIndex = 20;
			this.controlButtonOk.Text = "CAD#255#OK";
			this.controlButtonOk.TooltipText = "";
			this.controlButtonOk.Click += new System.EventHandler(this.controlButtonOk_Click);
			// 
			// controlButtonCancel
			// 
			this.controlButtonCancel.Image = null;
			this.controlButtonCancel.Label = "CAD#333#Abbrechen";
			this.controlButtonCancel.Location = new System.Drawing.Point(485, 4);
			this.controlButtonCancel.Name = "controlButtonCancel";
			this.controlButtonCancel.Size = new System.Drawing.Size(105, 24);
			this.controlButtonCancel.TabIndex = 21;
			this.controlButtonCancel.Text = "CAD#333#Abbrechen";
			this.controlButtonCancel.TooltipText = "";
			this.controlButtonCancel.Click += new System.EventHandler(this.controlButtonCancel_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.controlButtonResetAll);
			this.panelButtons.Controls.Add(this.controlButtonOk);
			this.panelButtons.Controls.Add(this.controlButtonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 357);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(601, 36);
			this.panelButtons.TabIndex = 36;
			// 
			// UserControlCustomizePageToolbar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.controlButtonNew);
			this.Controls.Add(this.controlButtonSave);
			this.Controls.Add(this.controlButtonOpen);
			this.Controls.Add(this.groupBoxHotkey);
			this.Controls.Add(this.groupBoxCommands);
			this.Controls.Add(this.groupBoxToolbars);
			this.Name = "UserControlCustomizePageToolbar";
			this.Size = new System.Drawing.Size(601, 395);
			this.groupBoxHotkey.ResumeLayout(false);
			this.groupBoxHotkey.PerformLayout();
			this.groupBoxCommands.ResumeLayout(false);
			this.groupBoxToolbars.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelButtons.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	} // class UserControlCustomizePageToolbar
} // namespace cadUIDotNet.Dialogs.Customize
