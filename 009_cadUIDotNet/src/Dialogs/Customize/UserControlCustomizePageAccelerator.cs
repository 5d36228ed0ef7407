/*
 * Lets the user view and edit keyboard shortcuts for commands grouped in a tree of menus. Host
 * code fills the model with AddMenu, AddCommand and AddAcceleratorKey. Each time the control
 * becomes visible, FillControls rebuilds the category tree, and selections then flow from tree to
 * command list to hotkey list. Every key string is turned into display text by raising
 * AccelChangedDotNetEvent; the handler must call AcceleratorByUser before returning, because the
 * text is read from userAccel right after the event. Assign and Delete edit acceleratorKeys and
 * flag commands as changed, and GetChangedCommands reports those commands. Save, load and reset
 * are handed to the host through the two events, with args classes told apart by their ArgsID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using utilUIDotNet.Util;
using static utilUIDotNet.utilUI;
using Transl_Group = CutilDotNet.Translation.TrtMsg.Group;

namespace cadUIDotNet.Dialogs.Customize
{
    /// <summary>
    /// Holds the editable model (menus, commands, key bindings) and the controls that show it. All
    /// three lists are compared by object reference, so the same CommandItem or AcceleratorKey
    /// instance must be kept when passing items between lists and views.
    /// </summary>
    public class UserControlCustomizePageAccelerator : UserControlBase
    {
        #region SystemAccelerator for no visible Menu

        /// <summary>
        /// A fixed key-and-name pair registered by the constructor. It is bound either to an
        /// ordinary command with the same name in AddCommand, or to a command of its own in the
        /// System menu by FillSystemAccelerators.
        /// </summary>
        class SystemAccelerator
        {
            #region private Members

            private string accelkey;
            private string name;
            private string toolTip;
            /// <summary>
            /// Set when AddCommand binds this key to an ordinary command, so FillSystemAccelerators
            /// skips it. Clear resets it for the next fill.
            /// </summary>
            private bool used;

            #endregion

            #region Public Properties

            public string Accelerator
            {
                get { return accelkey; }
                set { accelkey = value; }
            }
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public string ToolTip
            {
                get { return toolTip; }
                set { toolTip = value; }
            }
            public bool Used
            {
                get { return used; }
                set { used = value; }
            }
            #endregion

            #region Constructor

            public SystemAccelerator(string acceleratorKey, string name, string toolTip)
            {
                accelkey = acceleratorKey;
                this.name = name;
                this.toolTip = toolTip;
                used = false;
            }
            #endregion
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised with AccelSaveEventArgs from OK, AccelFileSaveEventArgs from Save and
        /// AccelFileLoadEventArgs from Open. Open and Save do nothing at all while no handler is
        /// attached.
        /// </summary>
        public event DotNetCallbackEventHandler AccelDataDotNetEvent;

        /// <summary>
        /// Raised with AccelTextChangedEventArgs to translate a key string into display text, which
        /// the handler returns through AcceleratorByUser. It is also raised with ResetAllEventArgs
        /// by the reset button.
        /// </summary>
        public event DotNetCallbackEventHandler AccelChangedDotNetEvent;

        #endregion

        #region EventArgs

        /// <summary>
        /// The first parameter, "ArgsID", identifies the request kind: 0 here, then 1 to 4 in the
        /// classes below. A receiver sharing one handler can tell the args apart by this value.
        /// </summary>
        public class AccelTextChangedEventArgs : DotNetCallbackArgs
        {

            #region Constructor

            /// <summary>
            /// Key is the internal form built in controlTextBoxAccel_KeyDown or stored in an
            /// AcceleratorKey, not the display text.
            /// </summary>
            public AccelTextChangedEventArgs(string key)
            {
                AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 0));
                AddParam(new DotNetCallbackArgsParamString("Key", key));
            }
            #endregion
        }

        /// <summary>
        /// ArgsID 1 asks the host to restore the installed bindings. FillControls then rebuilds the
        /// view from whatever the model holds afterwards.
        /// </summary>
        public class ResetAllEventArgs : DotNetCallbackArgs
        {

            #region Constructor

            public ResetAllEventArgs()
            {
                AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 1));
            }
            #endregion
        }

        /// <summary>
        /// ArgsID 2 is raised by OK before the parent form is closed.
        /// </summary>
        public class AccelSaveEventArgs : DotNetCallbackArgs
        {

            #region Constructor

            public AccelSaveEventArgs()
            {
                AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 2));
            }
            #endregion
        }

        /// <summary>
        /// ArgsID 3 carries the path chosen in the save dialog.
        /// </summary>
        public class AccelFileSaveEventArgs : DotNetCallbackArgs
        {

            #region Constructor

            public AccelFileSaveEventArgs(string fileName)
            {
                AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 3));
                AddParam(new DotNetCallbackArgsParamString("FileName", fileName));
            }
            #endregion
        }

        /// <summary>
        /// ArgsID 4 carries the path of an existing file chosen in the open dialog.
        /// </summary>
        public class AccelFileLoadEventArgs : DotNetCallbackArgs
        {

            #region Constructor

            public AccelFileLoadEventArgs(string fileName)
            {
                AddParam(new DotNetCallbackArgsParamInt32("ArgsID", 4));
                AddParam(new DotNetCallbackArgsParamString("FileName", fileName));
            }
            #endregion
        }

        #endregion

        #region Helperclasses

        /// <summary>
        /// Binds one key string to one CommandItem. Several keys may point at the same command. A
        /// key becomes non-editable only through the three-argument constructor, as AddCommand does
        /// for system keys.
        /// </summary>
        public class AcceleratorKey
        {
            #region Private Members

            private string key;
            private CommandItem commandItem;

            // Accelerator Keys for imported functions are not editable
            private bool editable;
            private bool deleted;

            #endregion

            #region Public Properties

            public string Key
            {
                get { return key; }
                set { key = value; }
            }

            public CommandItem CommandItem
            {
                get { return commandItem; }
                set { commandItem = value; }
            }
            /// <summary>
            /// Returns the editable flag. KeyDown disables Assign when the typed key matches a
            /// non-editable entry, and the hotkey list disables Delete when any selected entry is
            /// non-editable.
            /// </summary>
            public bool IsEnabled
            {
                get { return editable; }
            }

            /// <summary>
            /// Entries flagged here are skipped when a command's keys are listed or shown in the
            /// list dialog, and when Assign checks for an existing owner.
            /// </summary>
            public bool Deleted
            {
                get { return deleted; }
                set { deleted = value; }
            }

            #endregion

            #region Construction
            /// <summary>
            /// Defaults to an empty, unbound, editable key.
            /// </summary>
            public AcceleratorKey()
            {
                key = "";
                commandItem = null;
                editable = true;
                deleted = false;
            }

            public AcceleratorKey(string key, CommandItem commandItem)
            {
                this.key = key;
                this.commandItem = commandItem;
                this.editable = true;
                deleted = false;
            }

            public AcceleratorKey(string key, CommandItem commandItem, bool editable)
            {
                this.key = key;
                this.commandItem = commandItem;
                this.editable = editable;
                deleted = false;
            }
            #endregion
        }

        /// <summary>
        /// One command shown in the list. AddCommand may put the same instance into several menus,
        /// so a change through one menu is seen in all of them.
        /// </summary>
        public class CommandItem
        {
            #region Private Members

            private string name;
            private string toolTip;
            /// <summary>
            /// Bitmap handle that is turned into an Image with Image.FromHbitmap whenever a list is
            /// filled and the containing menu shows images. IntPtr.Zero means no image.
            /// </summary>
            private IntPtr symbol;
            /// <summary>
            /// Command id used by AddCommand to merge commands across menus. Commands created by
            /// FillSystemAccelerators carry -1.
            /// </summary>
            private int command;
            /// <summary>
            /// The menu in which this instance was first created. A shared instance keeps that
            /// first menu. The list dialog jumps to this menu in the tree.
            /// </summary>
            private MenuItem parent;
            /// <summary>
            /// Accelerator_Type_System marks commands that were created for system keys.
            /// </summary>
            private int type;
            private bool changed;

            #endregion

            #region Public Properties

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string ToolTip
            {
                get { return toolTip; }
                set { toolTip = value; }
            }

            public IntPtr Symbol
            {
                get { return symbol; }
                set { symbol = value; }
            }

            public MenuItem Parent
            {
                get { return parent; }
                set { parent = value; }
            }

            public int Command
            {
                get { return command; }
                set { command = value; }
            }

            public int Type
            {
                get { return type; }
                set { type = value; }
            }

            /// <summary>
            /// Nothing in the control clears this flag. Only Clear drops the items, so a command
            /// stays reported by GetChangedCommands after its first edit.
            /// </summary>
            public void Changed()
            {
                changed = true;
            }

            public bool HasChanged()
            {
                return changed;
            }

            #endregion

            #region Construction

            public CommandItem()
            {
                name = "";
                toolTip = "";
                symbol = IntPtr.Zero;
                parent = null;
                command = -1;
                changed = false;
                type = -1;
            }

            public CommandItem(string name, string toolTip, IntPtr symbol, int command, MenuItem parent, int type)
            {
                this.name = name;
                this.toolTip = toolTip;
                this.symbol = symbol;
                this.parent = parent;
                this.command = command;
                this.changed = false;
                this.type = type;
            }
            #endregion
        }

        /// <summary>
        /// A category node. The Parent links form the tree built by SetTreeViewNodes, and only
        /// menus with Visible set appear there together with their sub-menus.
        /// </summary>
        public class MenuItem
        {
            #region Private Members

            private string name;
            private MenuItem parent;
            private List<CommandItem> commandItems;
            private bool visible;
            private bool showImages;

            #endregion

            #region Public Properties

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public MenuItem Parent
            {
                get { return parent; }
                set { parent = value; }
            }

            public bool Visible
            {
                get { return visible; }
                set { visible = value; }
            }

            /// <summary>
            /// The live list is returned. AddCommand appends to it, and the indices it returns are
            /// positions in this list.
            /// </summary>
            public List<CommandItem> Items
            {
                get { return commandItems; }
            }

            public bool ShowImages
            {
                get { return showImages; }
                set { showImages = value; }
            }

            #endregion

            #region Construction

            public MenuItem()
            {
                name = "";
                parent = null;
                commandItems = new List<CommandItem>();
                visible = false;
                showImages = false;
            }

            public MenuItem(string name, MenuItem parent,
                            bool visible, bool showImages)
            {
                this.name = name;
                this.parent = parent;
                commandItems = new List<CommandItem>();
                this.visible = visible;
                this.showImages = showImages;
            }
            #endregion
        }
        #endregion

        #region private Members

        /// <summary>
        /// Type value given to the commands that FillSystemAccelerators creates. AddCommand never
        /// merges such commands by id and never binds named system keys to them.
        /// </summary>
        private static int Accelerator_Type_System = 1024;

        /// <summary>
        /// Filled only by the constructor, and never cleared, so the fixed keys survive Clear.
        /// </summary>
        private List<SystemAccelerator> systemAccelerators;
        private List<MenuItem> menuItems;
        private List<AcceleratorKey> acceleratorKeys;
        /// <summary>
        /// Rebuilt by GetChangedCommands. The indices it returns point into this list.
        /// </summary>
        private List<CommandItem> changedItems;


        /// <summary>
        /// Key string built by the last KeyDown, such as "Ctrl+Shift+" plus the converter's key
        /// name. It uses the same internal form as AcceleratorKey.Key and is compared against it.
        /// </summary>
        private string accel;
        /// <summary>
        /// Display text written by the event handler through AcceleratorByUser. It is read right
        /// after each AccelChangedDotNetEvent call.
        /// </summary>
        private string userAccel;
        /// <summary>
        /// Cleared while TextBoxAccelTextChanged writes into the key box itself, so that
        /// controlTextBoxAccel_TextChanged does not call it again from inside.
        /// </summary>
        private bool textChanged;

        /// <summary>
        /// Text of the tree node that stands for the list of all commands. It is compared with node
        /// text to switch the combo box to index 1.
        /// </summary>
        private string AllCommandsText { get; set; }

        UserControlComboBox comboBoxColumn;
        private OpenFileDialog openFileDialogAccelerator;
        private SaveFileDialog saveFileDialogAccelerator;

        /// <summary>
        /// Created on the first List click and kept for later clicks, so its handler is attached
        /// once.
        /// </summary>
        private FormAcceleratorList acceleratorlistControl;

        private ResourceImageList imageList;
        private int imageIndexSave;
        private int imageIndexLoad;
        private int imageListSearch;

        private string messageUsed;
        private string messageReset;
        private string messageAdded;

        /// <summary>
        /// Joins several keys of one command in GetChangedCommands. Initialize sets it to ";;" on
        /// every FillControls.
        /// </summary>
        private string separator;
        /// <summary>
        /// Index of the invisible System menu. It is 0 after the constructor and after Clear,
        /// because it is added to an empty list.
        /// </summary>
        private int menuSystem;

        #endregion

        #region public properties

        /// <summary>
        /// Initialize overwrites the value on every FillControls, so a value set before the control
        /// is shown is replaced by ";;".
        /// </summary>
        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        /// <summary>
        /// Valid only after GetChangedCommands, whose item indices are positions in this list.
        /// </summary>
        public List<CommandItem> ChangedItems
        {
            get { return changedItems; }
        }

        #endregion

        #region Constructors

        public UserControlCustomizePageAccelerator()
            : base()
        {
            Font = utilUIDotNet.utilUI.Fonts.DefaultFont;

            InitializeComponent();

            // Translations
            groupBoxCategories.Text = TrtMsg.Get(Transl_Group.constant, 9968, "Kategorien");
            groupBoxCommands.Text = TrtMsg.Get(Transl_Group.constant, 9969, "Befehl");
            groupBoxHotkey.Text = TrtMsg.Get(Transl_Group.constant, 9970, "Neuer Tastaturbefehl");
            controlLabelActualUsed.Text = TrtMsg.Get(Transl_Group.constant, 9971, "Derzeit verwendet für");
            controlLabelActualHotkeys.Text = TrtMsg.Get(Transl_Group.constant, 9972, "Aktuelle Tastaturbefehle");
            groupBoxDescription.Text = TrtMsg.Get(Transl_Group.constant, 6309, "Beschreibung");
            controlButtonAssign.Label = TrtMsg.Get(Transl_Group.constant, 9973, "Zuweisen");
            controlButtonDelete.Label = TrtMsg.Get(Transl_Group.constant, 2176, "Löschen");
            messageUsed = TrtMsg.Get(Transl_Group.constant, 9974, "Der gewünschte Tastaturbefehl wird bereits verwendet. Wird trotzdem zugewiesen, löscht das die aktuelle Belegung");
            messageReset = TrtMsg.Get(Transl_Group.constant, 9975, "Alle persönlichen Einstellungen der Tastaturbefehle werden verworfen und der Installationszustand wiederhergestellt. Nach der Bestätigung kann dieser Zustand nicht wiederhergestellt werden!");
            messageAdded = TrtMsg.Get(Transl_Group.constant, 9976, "Der gewünschte Tastaturbefehl ist diesem Eintrag bereits zugewiesen.");

            controlButtonAssign.TooltipText = controlButtonAssign.Label;
            controlButtonDelete.TooltipText = controlButtonDelete.Label;
            Text = TrtMsg.Get(Transl_Group.constant, 9727, "Tastaturbefehle");

            // Icons are loaded at the DPI-scaled tool button size, and their indices are kept so
            // the images can be read back from the shared list.
            Size size = DpiScale.ScaledSize(ToolButtonSize);
            imageList = utilUIDotNet.utilUI.ResourceImageList;
            imageIndexSave = imageList.AddResource("save_24_",
                                                   size.Width, size.Height, Colors.TransparencyImage, false);
            imageIndexLoad = imageList.AddResource("open_24_",
                                                   size.Width, size.Height, Colors.TransparencyImage, false);
            imageListSearch = imageList.AddResource("search_file_",
                                                   size.Width, size.Height, Colors.TransparencyImage, false);
            controlButtonSave.Image = (Image)imageList[imageIndexSave];
            controlButtonOpen.Image = (Image)imageList[imageIndexLoad];
            controlButtonList.Image = (Image)imageList[imageListSearch];

            controlButtonSave.TooltipText = TrtMsg.Get(Transl_Group.constant, 9978, "Befehle speichern");
            controlButtonOpen.TooltipText = TrtMsg.Get(Transl_Group.constant, 9979, "Befehle laden");
            controlButtonList.TooltipText = TrtMsg.Get(Transl_Group.constant, 9980, "Befehle auflisten");
            controlButtonOpen.SetSquareAndMove(0);
            controlButtonSave.SetSquareAndMove(1);
            controlButtonList.SetSquareAndMove(2);

            controlTreeViewCategories.LabelEdit = false;
            controlTreeViewCategories.HighlightItems = true;
            controlTreeViewCategories.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            controlTreeViewCategories.HideSelection = false;
            controlTreeViewCategories.FullRowSelect = true;
            controlTreeViewCategories.PathSeparator = ".";
            controlTreeViewCategories.FolderStyle = true;

            controlListViewCommand.Font = Font;
            controlListViewCommand.VirtualMode = false;
            controlListViewCommand.HighlightItems = true;
            controlListViewCommand.LabelWrap = false;
            controlListViewCommand.LabelEdit = false;
            controlListViewCommand.OwnerDraw = true;
            controlListViewCommand.GridLines = false;
            controlListViewCommand.HideSelection = false;
            controlListViewCommand.FullRowSelect = true;
            controlListViewCommand.MultiSelect = false;
            controlListViewCommand.ScaledImages = true;
            controlListViewCommand.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            controlListViewCommand.View = View.Details;
            controlListViewCommand.ShowItemToolTips = true;

            // A single header-less column as wide as the client area minus one pixel. The combo
            // box is later placed over its header.
            ColumnHeader columnHeader = new ColumnHeader
            {
                Width = controlListViewCommand.ClientRectangle.Width - 1,
                Text = ""
            };
            controlListViewCommand.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.None;
            controlListViewCommand.Columns.Insert(0, columnHeader);

            // Mode selector shown in the list's column header. Index 0 lists the selected
            // category, and index 1 lists every distinct command.
            comboBoxColumn = new UserControlComboBox();
            comboBoxColumn.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxColumn.Visible = true;
            comboBoxColumn.Font = Font;

            comboBoxColumn.Top = controlListViewCommand.Top;
            comboBoxColumn.Left = controlListViewCommand.Left;
            comboBoxColumn.Width = controlListViewCommand.ClientRectangle.Width -
                                   controlListViewCommand.Margin.Horizontal;

            comboBoxColumn.Items.Add(TrtMsg.Get(Transl_Group.constant, 9981, "Aktuelle Kategorie"));
            comboBoxColumn.Items.Add(TrtMsg.Get(Transl_Group.constant, 9982, "Alle anzeigen"));
            // The index is set before the handler is attached, so building the control does not
            // trigger a list rebuild.
            comboBoxColumn.SelectedIndex = 0;
            comboBoxColumn.SelectedIndexChanged += comboBoxColumn_SelectedIndexChanged;

            controlListViewCommand.AddColumnControl(0, comboBoxColumn, false);
            comboBoxColumn.BringToFront();

            controlListBoxHotkeys.Scrollable = true;

            acceleratorlistControl = null;
            openFileDialogAccelerator = null;
            saveFileDialogAccelerator = null;

            // These lists must exist before AddMenu runs below, because AddMenu reads and appends
            // to menuItems.
            menuItems = new List<MenuItem>();
            acceleratorKeys = new List<AcceleratorKey>();
            changedItems = new List<CommandItem>();

            controlTextBoxAccel.TextChanged += controlTextBoxAccel_TextChanged;

            // The System menu is added hidden, so it never becomes a tree node. Its commands
            // appear only in the all-commands list.
            menuSystem = AddMenu(TrtMsg.Get(Transl_Group.constant, 2039, "System"), -1, false, false);
            systemAccelerators = new List<SystemAccelerator>();

            // These calls only record the keys. They become AcceleratorKeys when AddCommand meets
            // a command with the same translated name, or through FillSystemAccelerators
            // otherwise.
            AddExcluseAccelerator("Ctrl+C", TrtMsg.Get(Transl_Group.constant, 2421, "Kopieren"), "");
            AddExcluseAccelerator("Ctrl+V", TrtMsg.Get(Transl_Group.constant, 9983, "Einfügen"), "");
            AddExcluseAccelerator("Ctrl+X", TrtMsg.Get(Transl_Group.constant, 3174, "Ausschneiden"), "");
            AllCommandsText = TrtMsg.Get(Transl_Group.constant, 10290, "Alle Befehle");
            // Startwerte
            Initialize();
        }
        #endregion

        #region Methods April 2012

        /// <summary>
        /// Resets the edit state shared by the key box, the function box and the two buttons.
        /// Assign stays disabled until KeyDown accepts a key, and Delete stays disabled until a
        /// hotkey entry is selected.
        /// </summary>
        private void Initialize()
        {
            accel = "";
            userAccel = "";
            textChanged = true;

            controlTextBoxAccel.Text = "";
            controlTextBoxFunction.Text = "";
            controlTextBoxFunction.Tag = null;
            controlButtonDelete.Enabled = false;

            // doppeltes Semikolon als Trennzeichen
            separator = ";;";

            controlButtonAssign.Enabled = false;
        }

        /// <summary>
        /// Detaches the handlers added in the constructor and disposes the dialogs that were
        /// created on demand, which the designer container does not own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SetAccelTextBoxEmpty();
                comboBoxColumn.SelectedIndexChanged -= comboBoxColumn_SelectedIndexChanged;
                controlTextBoxAccel.TextChanged -= controlTextBoxAccel_TextChanged;

                if (openFileDialogAccelerator != null)
                    openFileDialogAccelerator.Dispose();
                if (saveFileDialogAccelerator != null)
                    saveFileDialogAccelerator.Dispose();

                if (acceleratorlistControl != null)
                    acceleratorlistControl.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the new menu's index, or -1 without adding anything when the name is empty. An
        /// out-of-range parent, such as -1, makes a top-level menu. Example: after the constructor
        /// the System menu holds 0, AddMenu("File", -1, ...) returns 1, and AddMenu("Recent", 1,
        /// ...) returns 2 under File.
        /// </summary>
        public int AddMenu(string name, int parent, bool visible, bool showImages)
        {
            int retValue = -1;

            if (!string.IsNullOrEmpty(name))
            {
                MenuItem parentItem = null;
                if (parent > -1 && parent < menuItems.Count)
                    parentItem = menuItems[parent];
                menuItems.Add(new MenuItem(name, parentItem, visible, showImages));
                retValue = menuItems.Count - 1;
            }

            return retValue;
        }

        /// <summary>
        /// Adds a command to menu "parent" and returns its index within that menu, or -1 if the
        /// name is empty or the menu index is out of range. A command id seen before in any menu
        /// reuses the same CommandItem instance, except for commands of the System type, which
        /// always get their own instance. The same object can therefore sit in several
        /// menus, and every later check compares items by reference.
        /// </summary>
        public int AddCommand(string name, string toolTip, IntPtr symbol, int command, int parent, int type)
        {
            int retValue = -1;
            bool found = false;

            if (!string.IsNullOrEmpty(name) && parent > -1 && parent < menuItems.Count)
            {
                // Parent Menu setzen
                MenuItem parentItem = menuItems[parent];

                // Command für diesen Command aus der .INI schon gefunden?
                CommandItem cShared = null;

                // Looks through every menu for an instance with the same id and stops at the first
                // match.
                foreach (MenuItem menuItem in menuItems)
                {
                    foreach (CommandItem item in menuItem.Items)
                    {
                        if (item.Command == command && type != Accelerator_Type_System)
                        {
                            cShared = item;
                            // A shared instance gains the new bitmap only if it had none. Its
                            // name, tool tip, parent and type stay as first given.
                            if (item.Symbol == IntPtr.Zero && symbol != IntPtr.Zero)
                                item.Symbol = symbol;
                            found = true;
                            break;
                        }

                        if (found)
                            break;
                    }

                    if (found)
                        break;
                }

                // A new instance gets the menu passed in as its Parent, which the list dialog
                // later uses to find it in the tree.
                if (cShared == null)
                    cShared = new CommandItem(name, toolTip, symbol, command, parentItem, type);

                if (type != Accelerator_Type_System)
                {
                    // gibt es ein ähnliches gesondertes Accelerator-System-Element
                    foreach (SystemAccelerator sAccelItem in systemAccelerators)
                    {
                        // All unused system keys whose name matches take effect, for example the
                        // translated "Kopieren" name receiving "Ctrl+C". Each key is bound as
                        // non-editable and its tool tip is appended, and Used keeps it from being
                        // bound again or added to the System menu.
                        if (!sAccelItem.Used && name.CompareTo(sAccelItem.Name) == 0)
                        {
                            if (cShared.ToolTip.Length > 0)
                                cShared.ToolTip += " " + sAccelItem.ToolTip;
                            else
                                cShared.ToolTip = sAccelItem.ToolTip;
                            acceleratorKeys.Add(new AcceleratorKey(sAccelItem.Accelerator, cShared, false));
                            sAccelItem.Used = true;
                        }
                    }
                }

                // The shared instance is still appended to this menu, so one command can appear in
                // several menus. The returned position is the command index that AddAcceleratorKey
                // expects.
                parentItem.Items.Add(cShared);
                retValue = parentItem.Items.Count - 1;
            }
            return retValue;
        }

        /// <summary>
        /// The command argument is the position within menu parent returned by AddCommand, not the
        /// command id. If the key string already exists, the existing entry's index is returned and
        /// its binding is left unchanged. Example: with keys ["Ctrl+C", "F5"], adding "F5" counts
        /// retValue up to 1 and returns 1. A new key returns Count - 1, and an invalid parent or
        /// index returns -1.
        /// </summary>
        public int AddAcceleratorKey(string key, int command, int parent)
        {
            int retValue = -1;
            bool found = false;

            if (parent > -1 && parent < menuItems.Count)
            {
                MenuItem menuItem = menuItems[parent];
                if (command > -1 && command < menuItem.Items.Count)
                {
                    AcceleratorKey accelerator = new AcceleratorKey(key, menuItem.Items[command]);
                    // ist dieser Accelerator schon eingetragen
                    foreach (AcceleratorKey accKey in acceleratorKeys)
                    {
                        retValue++;
                        if (accelerator.Key == accKey.Key)
                        {
                            found = true;
                            break;
                        }
                    }
                    // wenn nicht gefunden -> hinzufügen
                    if (!found)
                    {
                        acceleratorKeys.Add(accelerator);
                        retValue = acceleratorKeys.Count - 1;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Entries without a name or key are ignored, and a null tool tip is stored as "".
        /// Duplicates are not checked.
        /// </summary>
        private void AddExcluseAccelerator(string accelerator, string name, string toolTip)
        {
            if (name != null && name.Length > 0 && accelerator != null && accelerator.Length > 0)
            {
                if (toolTip == null)
                    toolTip = "";
                systemAccelerators.Add(new SystemAccelerator(accelerator, name, toolTip));
            }
        }

        /// <summary>
        /// Drops the whole model and the view, then adds the System menu again at index 0. As a
        /// result, the host's next AddMenu returns 1, as it did after construction. The system keys
        /// are kept and made available again.
        /// </summary>
        public void Clear()
        {
            SetAccelTextBoxEmpty();
            menuItems.Clear();
            acceleratorKeys.Clear();
            changedItems.Clear();
            controlTreeViewCategories.Nodes.Clear();
            controlListViewCommand.Items.Clear();
            controlListBoxHotkeys.Items.Clear();
            controlTextBoxAccel.Text = "";
            controlTextBoxFunction.Text = "";

            // Wichtig für das Anzeigeverhalten von Beschreibungen
            labelDescription.Text = "";

            // Auch das Systemmenu (wg. der Systemaccelerator) muss angelegt werden
            menuSystem = AddMenu(TrtMsg.Get(Transl_Group.constant, 2039, "System"), -1, false, false);

            foreach (SystemAccelerator sAccelItem in systemAccelerators)
            {
                sAccelItem.Used = false;
            }
        }

        /// <summary>
        /// Adds each still unused system key as a System-type command with id -1 in the System menu
        /// and binds the key to the position returned by AddCommand. A key string that already
        /// exists is not bound again, as AddAcceleratorKey shows.
        /// </summary>
        public void FillSystemAccelerators()
        {
            foreach (SystemAccelerator sAccelItem in systemAccelerators)
            {
                if (!sAccelItem.Used)
                {
                    int command = AddCommand(sAccelItem.Name, sAccelItem.ToolTip, IntPtr.Zero, -1,
                                             menuSystem, Accelerator_Type_System);
                    AddAcceleratorKey(sAccelItem.Accelerator, command, menuSystem);
                }
            }
        }

        /// <summary>
        /// Rebuilds the view from the model. It runs when the control becomes visible, after a file
        /// load and after a reset. Selecting the first node raises AfterSelect, which fills the
        /// command list.
        /// </summary>
        private void FillControls()
        {
            Initialize();
            FillSystemAccelerators();

            controlTreeViewCategories.BeginUpdate();
            controlTreeViewCategories.Nodes.Clear();

            SetTreeViewNodes(null);

            // Default Node setzen
            if (controlTreeViewCategories.Nodes.Count > 0)
                controlTreeViewCategories.SelectedNode = controlTreeViewCategories.Nodes[0];

            controlTreeViewCategories.EndUpdate();
        }

        /// <summary>
        /// For each changed command it collects that command's keys, joined by the separator, and
        /// returns them in keys, parallel to items. items holds indices into ChangedItems. Example:
        /// keys "Ctrl+S" and "F2" give "Ctrl+S;;F2", and a command whose keys were all deleted
        /// gives "". A shared instance is reported once for each menu that contains it.
        /// </summary>
        public void GetChangedCommands(out List<int> items, out List<string> keys)
        {
            items = new List<int>();
            keys = new List<string>();

            changedItems.Clear();

            foreach (MenuItem menuItem in menuItems)
            {
                foreach (CommandItem cItem in menuItem.Items)
                {
                    if (cItem.HasChanged())
                    {
                        string key = "";
                        foreach (AcceleratorKey accelKey in acceleratorKeys)
                        {
                            if (accelKey.CommandItem == cItem)
                            {
                                if (key.Length > 0)
                                    key += separator;
                                key += accelKey.Key;
                            }
                        }
                        changedItems.Add(cItem);
                        items.Add(changedItems.Count - 1);
                        keys.Add(key);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which controlTextBoxAccel_TextChanged ignores for
        /// empty text.
        /// </summary>
        private void SetAccelTextBoxEmpty()
        {
            accel = "";
            controlTextBoxAccel.Text = "";
        }

        /// <summary>
        /// Fügt alle Zweige des TreeView ein
        /// </summary>
        private void SetTreeViewNodes(MultiSelTreeNode parentNode)
        {
            MenuItem parent = null;

            if (parentNode != null && parentNode.Tag != null && parentNode.Tag is MenuItem)
            {
                parent = (MenuItem)parentNode.Tag;
            }

            foreach (MenuItem menuItem in menuItems)
            {
                if (menuItem.Parent == parent && menuItem.Visible)
                {
                    MultiSelTreeNode treeNode = new MultiSelTreeNode();

                    treeNode.Text = menuItem.Name;
                    treeNode.Tag = menuItem;
                    treeNode.ImageIndex = 0;
                    treeNode.NodeFont = Font;
                    if (parentNode != null)
                    {
                        parentNode.Nodes.Add(treeNode);
                    }
                    else
                        controlTreeViewCategories.Nodes.Add(treeNode);

                    SetTreeViewNodes(treeNode);
                }
            }
        }

        /// <summary>
        /// Depth-first search of the shown tree for the node tagged with this exact menu, which is
        /// then selected and scrolled into view. Menus without a node, such as the hidden System
        /// menu, leave the selection unchanged.
        /// </summary>
        private void GetTreeViewNodeFromMenuItem(MenuItem menuItem)
        {
            MenuItem menu = null;
            bool nodeFound = false;
            if (controlTreeViewCategories.Nodes.Count > 0)
            {
                TreeNode node = controlTreeViewCategories.Nodes[0];

                while (node != null && !nodeFound)
                {
                    if (node.Tag != null && node.Tag is MenuItem)
                    {
                        menu = (MenuItem)node.Tag;
                        if (menuItem == menu)
                        {
                            controlTreeViewCategories.SelectedNode = node;
                            controlTreeViewCategories.SelectedNode.EnsureVisible();
                            nodeFound = true;
                        }
                    }

                    if (!nodeFound)
                    {
                        if (node.Nodes.Count > 0)
                            GetSubTreeViewNodeFromMenuItem(node.Nodes[0], menuItem, out nodeFound);

                        node = node.NextNode;
                    }
                }
            }
        }

        /// <summary>
        /// Walks one chain of siblings and recurses into each node's first child. foundNode ends
        /// the walk and is passed back up to the caller.
        /// </summary>
        private void GetSubTreeViewNodeFromMenuItem(TreeNode node, MenuItem menuItem, out bool foundNode)
        {
            MenuItem menu = null;
            foundNode = false;
            while (node != null && !foundNode)
            {
                if (node.Tag != null && node.Tag is MenuItem)
                {
                    menu = (MenuItem)node.Tag;
                    if (menuItem == menu)
                    {
                        controlTreeViewCategories.SelectedNode = node;
                        controlTreeViewCategories.SelectedNode.EnsureVisible();
                        foundNode = true;
                    }
                }

                if (!foundNode)
                {
                    if (node.Nodes.Count > 0)
                        GetSubTreeViewNodeFromMenuItem(node.Nodes[0], menuItem, out foundNode);

                    node = node.NextNode;
                }
            }
        }

        /// <summary>
        /// The list is cleared even when the node carries no menu, leaving it empty.
        /// </summary>
        private void GetCommandsFromTreeNode(TreeNode parentNode)
        {
            controlListViewCommand.Items.Clear();

            if (parentNode != null && parentNode.Tag != null && parentNode.Tag is MenuItem)
            {
                GetCommandsFromMenuItem((MenuItem)parentNode.Tag);
            }
        }


        /// <summary>
        /// Appends to the list without clearing it, so callers clear first. Bitmaps are added to
        /// the image list on each call, and the first command is marked selected.
        /// </summary>
        private void GetCommandsFromMenuItem(MenuItem menuItem)
        {
            controlListViewCommand.BeginUpdate();


            if (menuItem != null && menuItem.Items.Count > 0)
            {
                foreach (CommandItem item in menuItem.Items)
                {
                    ListViewItem listViewItem = new ListViewItem();

                    // Bitmap evtl. laden
                    if (item.Symbol != IntPtr.Zero && menuItem.ShowImages)
                    {
                        Bitmap symbol = Image.FromHbitmap(item.Symbol);
                        listViewItem.ImageIndex = controlListViewCommand.ImageList.AddBitmap(symbol, Colors.TransparencyImage);
                    }

                    listViewItem.Text = item.Name;
                    listViewItem.Tag = item;
                    listViewItem.ToolTipText = item.ToolTip;
                    if (menuItem.Items[0] == item)
                    {
                        listViewItem.Selected = true;
                    }
                    else 
                    {
                        listViewItem.Selected = false;
                    }
                    controlListViewCommand.Items.Add(listViewItem);
                }
                // Detailansicht
                comboBoxColumn.Width = controlListViewCommand.ClientRectangle.Width;
                comboBoxColumn.Refresh();
                comboBoxColumn.BringToFront();
            }

            controlListViewCommand.EndUpdate();
        }

        /// <summary>
        /// When the key box shows something other than accel, it asks the handler for accel's
        /// display text and writes that text into the box. It then fills the function box with the
        /// command that owns accel. Without a handler nothing happens.
        /// </summary>
        public void TextBoxAccelTextChanged()
        {
            if (controlTextBoxAccel.Text != accel)
            {
                if (AccelChangedDotNetEvent != null)
                {
                    textChanged = false;
                    // durch den Aufruf des Events repräsentiert der usercontrol den aktuellen Accel
                    // und hinterlegt diesen in userAccel
                    userAccel = "";
                    // daher wird nun der Event aufgerufen
                    AccelChangedDotNetEvent(this, new AccelTextChangedEventArgs(accel));

                    // UserAccel ist inzwischen hinterlegt -> wird zugewiesen
                    controlTextBoxAccel.Text = userAccel;

                    // Label mit den aktuellen Tastenbefehl aktualisieren und
                    // Function setzen
                    controlTextBoxFunction.Text = "";
                    controlTextBoxFunction.Tag = null;

                    // Only the first entry with this key and a command counts. When no entry
                    // matches, the Tag stays null, which Assign treats as a new key, and a set Tag
                    // makes Assign ask before moving the key.
                    foreach (AcceleratorKey accKey in acceleratorKeys)
                    {
                        if (accKey.Key == accel && accKey.CommandItem != null)
                        {
                            controlTextBoxFunction.Text = accKey.CommandItem.Name;
                            controlTextBoxFunction.Tag = accKey;
                            break;
                        }
                    }
                    textChanged = true;
                }
            }
        }

        /// <summary>
        /// Callback for the AccelChangedDotNetEvent handler. The value is read right after each
        /// event call, so it must be set before the handler returns.
        /// </summary>
        public void AcceleratorByUser(string accel)
        {
            if (userAccel != accel)
            {
                userAccel = accel;
            }
        }

        #endregion

        #region Event Handlers

        #region TreeView and ListView Events
        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged only when the value changes. Category
        /// nodes switch to index 0 before the list is filled from the node. For the all-commands
        /// node, the list is filled from the node first and then rebuilt with every command by the
        /// switch to index 1.
        /// </summary>
        private void controlTreeViewCategories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bool allCommands = e.Node.Text.Equals(AllCommandsText);
            SetAccelTextBoxEmpty();
            if (!allCommands)
            {
                comboBoxColumn.SelectedIndex = 0;
            }
            GetCommandsFromTreeNode(e.Node);
            if (allCommands)
            {
                comboBoxColumn.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// This event is also raised when an item is deselected, and e.IsSelected is not checked,
        /// so the handler runs for both items. The hotkey list and description end up matching the
        /// last one raised.
        /// </summary>
        private void controlListViewCommand_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            SetAccelTextBoxEmpty();
            if (e.Item != null && e.Item.Tag != null && e.Item.Tag is CommandItem)
            {
                CommandItem cItem = (CommandItem)e.Item.Tag;
                labelDescription.Text = cItem.ToolTip;

                // Accelerator eintragen
                controlListBoxHotkeys.Items.Clear();

                // Keys are listed only while a handler is attached, because their display text
                // comes from it.
                if (acceleratorKeys.Count > 0 && AccelChangedDotNetEvent != null)
                {
                    foreach (AcceleratorKey accelKey in acceleratorKeys)
                    {
                        if (!accelKey.Deleted && accelKey.CommandItem == cItem)
                        {
                            // durch den Aufruf des Events repräsentiert der usercontrol den aktuellen Accel
                            // und hinterlegt diesen in userAccel
                            AccelChangedDotNetEvent(this, new AccelTextChangedEventArgs(accelKey.Key));

                            int i = controlListBoxHotkeys.Items.Count;

                            // The entry shows display text, and its Tag keeps the AcceleratorKey
                            // that Delete removes and whose editable flag decides whether Delete
                            // is enabled.
                            controlListBoxHotkeys.Items.Add(userAccel);
                            controlListBoxHotkeys.Items[i].Tag = accelKey;
                        }
                    }
                }

                // TextBoxAccel setzen
                TextBoxAccelTextChanged();

                e.Item.EnsureVisible();
            }
        }
        #endregion

        /// <summary>
        /// Builds accel with modifiers in a fixed order, Ctrl then Alt then Shift, followed by the
        /// key name. For example, Ctrl+Shift+S gives "Ctrl+Shift+" plus the name from KeyConverter.
        /// Pressing only a modifier keeps the prefix, and Backspace clears accel; Assign stays
        /// disabled in both cases.
        /// </summary>
        private void controlTextBoxAccel_KeyDown(object sender, KeyEventArgs e)
        {
            accel = "";
            controlTextBoxAccel.Select();
            if (e.Control)
                accel = "Ctrl+";
            if (e.Alt)
                accel += "Alt+";
            if (e.Shift)
                accel += "Shift+";
            if (e.KeyCode == Keys.Back)
                accel = "";

            controlButtonAssign.Enabled = false;
            // nur etwas machen, wenn nicht die nachfolgenden Zeichen angegeben sind
            // (Menu = Alt Taste)
            if (e.KeyCode != Keys.ShiftKey &&
                e.KeyCode != Keys.ControlKey &&
                e.KeyCode != Keys.Menu &&
                e.KeyCode != Keys.Back)
            {
                bool keyOk = true;
                accel += KeyConverter.ToVirtualKey(e.KeyCode);

                // den String gibt es noch nicht zu löschen
                foreach (AcceleratorKey accKey in acceleratorKeys)
                {
                    // The last matching entry decides, and a match on a non-editable key blocks
                    // Assign.
                    if (accKey.Key.CompareTo(accel) == 0)
                        keyOk = accKey.IsEnabled;
                }

                // bei nur den Funktionstasten darf die Taste alleine stehen
                if (e.Modifiers == 0 && e.KeyValue > 111)
                {
                    if (keyOk)
                        // diese Taste zusätzlich zur Funktionstaste
                        keyOk = KeyConverter.IsSingleKey(e.KeyCode);
                    controlButtonAssign.Enabled = keyOk;
                }
                else
                {
                    // Combinations with Shift as the only modifier fall here and never enable
                    // Assign. Ctrl or Alt combinations enable it, except those with Escape or Tab.
                    if (e.Control || e.Alt)
                    {
                        if ((e.KeyCode != Keys.Escape && e.KeyCode != Keys.Tab))
                            controlButtonAssign.Enabled = keyOk;
                    }
                }
            }
            TextBoxAccelTextChanged();
        }

        /// <summary>
        /// Empty text and writes made while textChanged is false are ignored, which prevents
        /// re-entry from TextBoxAccelTextChanged and from SetAccelTextBoxEmpty.
        /// </summary>
        private void controlTextBoxAccel_TextChanged(object sender, EventArgs e)
        {
            if (textChanged && controlTextBoxAccel.Text.Length > 0)
            {
                TextBoxAccelTextChanged();
            }
        }

        /// <summary>
        /// Delete is enabled only when every selected entry tagged with an AcceleratorKey is
        /// editable. Entries without such a tag do not affect the result.
        /// </summary>
        private void controlListBoxHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool deleteAllowed = true;

            SetAccelTextBoxEmpty();

            if (controlListBoxHotkeys.SelectedItems.Count > 0)
            {
                foreach (ListViewItem viewItem in controlListBoxHotkeys.SelectedItems)
                {
                    if (viewItem.Tag != null && viewItem.Tag is AcceleratorKey)
                    {
                        if (deleteAllowed)
                            deleteAllowed = ((AcceleratorKey)viewItem.Tag).IsEnabled;
                    }
                }
                controlButtonDelete.Enabled = deleteAllowed;
            }
            else
            {
                controlButtonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the same rule when the list gains focus, because the selection may have been
        /// left from an earlier visit.
        /// </summary>
        private void controlListBoxHotkeys_Enter(object sender, EventArgs e)
        {
            bool deleteAllowed = true;
            SetAccelTextBoxEmpty();
            if (controlListBoxHotkeys.SelectedItems.Count > 0)
            {
                foreach (ListViewItem viewItem in controlListBoxHotkeys.SelectedItems)
                {
                    if (viewItem.Tag != null && viewItem.Tag is AcceleratorKey)
                    {
                        if (deleteAllowed)
                            deleteAllowed = ((AcceleratorKey)viewItem.Tag).IsEnabled;
                    }
                }
                controlButtonDelete.Enabled = deleteAllowed;
            }
            else
            {
                controlButtonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Nothing changes unless the selected node carries a menu. Index 0 shows that menu
        /// unsorted. Index 1 lists each CommandItem instance once, sorted by text and taken from
        /// all menus including the hidden System menu.
        /// </summary>
        private void comboBoxColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAccelTextBoxEmpty();
            if (controlTreeViewCategories.SelectedNode != null &&
                controlTreeViewCategories.SelectedNode.Tag != null &&
                controlTreeViewCategories.SelectedNode.Tag is MenuItem)
            {
                MenuItem menuItem = (MenuItem)controlTreeViewCategories.SelectedNode.Tag;
                controlListViewCommand.Items.Clear();
                if (comboBoxColumn.SelectedIndex == 0)
                {
                    controlListViewCommand.Sorting = SortOrder.None;
                    GetCommandsFromMenuItem(menuItem);
                }
                else
                {
                    List<CommandItem> commandItems = new List<CommandItem>();
                    bool addCommand = true;
                    controlListViewCommand.Sorting = SortOrder.Ascending;
                    foreach (MenuItem tmpMenuItem in menuItems)
                    {
                        foreach (CommandItem cItem in tmpMenuItem.Items)
                        {
                            addCommand = true;
                            foreach (CommandItem cItemAdded in commandItems)
                            {
                                if (cItemAdded == cItem)
                                {
                                    addCommand = false;
                                    break;
                                }
                            }
                            if (addCommand)
                            {
                                ListViewItem listViewItem = new ListViewItem();
                                listViewItem.Text = cItem.Name;
                                listViewItem.Tag = cItem;
                                listViewItem.ToolTipText = cItem.ToolTip;
                                // The image depends on the first menu in which the shared command
                                // was met.
                                if (cItem.Symbol != IntPtr.Zero && tmpMenuItem.ShowImages)
                                {
                                    Bitmap symbol = Image.FromHbitmap(cItem.Symbol);
                                    listViewItem.ImageIndex = controlListViewCommand.ImageList.
                                                        AddBitmap(symbol, Colors.TransparencyImage);
                                }
                                controlListViewCommand.Items.Add(listViewItem);
                                commandItems.Add(cItem);
                            }
                        }
                    }
                    controlListViewCommand.Sort();
                }
            }
        }

        /// <summary>
        /// Works only with exactly one command selected. An entry already showing the same display
        /// text for this command stops the assignment. A key owned by another command is moved
        /// after confirmation, and otherwise a new AcceleratorKey is created from accel.
        /// </summary>
        private void controlButtonAssign_Click(object sender, EventArgs e)
        {
            if (controlListViewCommand.SelectedItems.Count == 1
                && (controlListViewCommand.SelectedItems[0].Tag != null)
                && (controlListViewCommand.SelectedItems[0].Tag is CommandItem))
            {
                bool add = true;
                int i;
                AcceleratorKey accelKey;
                CommandItem cItem = (CommandItem)controlListViewCommand.SelectedItems[0].Tag;

                // Noch einmal nachschauen, ob dem Command der Schlüssel schon zugewiesen ist
                foreach (var item in controlListBoxHotkeys.Items)
                {
                    if (((ListViewItem)item).Text.Equals(controlTextBoxAccel.Text))
                    {
                        MessageControl.ShowInformation(messageAdded);
                        add = false;
                    }
                }

                if (add)
                {
                    accelKey = null;
                    if (controlTextBoxFunction.Tag != null && controlTextBoxFunction.Tag is AcceleratorKey)
                    {
                        accelKey = (AcceleratorKey)controlTextBoxFunction.Tag;
                        if (accelKey != null && !accelKey.Deleted)
                        {
                            if (MessageControl.ShowOkCancel(messageUsed) == DialogResult.OK)
                            {
                                // muss vor der Änderung des Commands aufgerufen werden (wenn System!)
                                accelKey.CommandItem.Changed();
                                // The existing entry is moved to the new command, so the key keeps
                                // a single entry in acceleratorKeys.
                                accelKey.CommandItem = cItem;
                            }
                            else
                                accelKey = null;
                        }
                    }
                    else
                    {
                        // neu aufnehmen
                        if (accel.Length > 0)
                        {
                            // The stored key uses the internal form in accel, while the hotkey
                            // list shows the display text from the key box.
                            accelKey = new AcceleratorKey(accel, cItem);
                            acceleratorKeys.Add(accelKey);
                        }
                    }
                    if (accelKey != null)
                    {
                        cItem.Changed();

                        // Eintrag in der Schlüsselliste der View hinzufügen
                        i = controlListBoxHotkeys.Items.Count;
                        controlListBoxHotkeys.Items.Add(controlTextBoxAccel.Text);
                        controlListBoxHotkeys.Items[i].Tag = accelKey;
                        // With accel cleared, the key box differs from it, so the refresh asks the
                        // handler again and clears the function box lookup.
                        accel = "";

                        TextBoxAccelTextChanged();
                    }
                }
            }

        }

        /// <summary>
        /// Removes the selected keys from the model for good and marks each former command changed,
        /// so GetChangedCommands reports it with its remaining keys.
        /// </summary>
        private void controlButtonDelete_Click(object sender, EventArgs e)
        {
            SetAccelTextBoxEmpty();
            if (controlListBoxHotkeys.SelectedIndices.Count > 0)
            {
                // Runs from the highest selected index down, so removing an entry does not shift
                // indices that are still to be handled.
                for (int i = controlListBoxHotkeys.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    object tag = controlListBoxHotkeys.Items[controlListBoxHotkeys.SelectedIndices[i]].Tag;
                    if (tag != null)
                    {
                        AcceleratorKey accelKey = tag as AcceleratorKey;
                        if (accelKey != null)
                        {
                            // muss vor der Änderung des Commands aufgerufen werden (wenn System!)
                            accelKey.CommandItem.Changed();

                            acceleratorKeys.Remove(accelKey);
                        }
                    }
                    controlListBoxHotkeys.Items.RemoveAt(controlListBoxHotkeys.SelectedIndices[i]);
                }
            }

            Refresh();
        }

        /// <summary>
        /// Closes the form without raising any event, so nothing is handed to the host.
        /// </summary>
        private void controlButtonCancel_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
                ParentForm.Close();
        }

        /// <summary>
        /// Raises the save request before closing, while the model still holds the edits.
        /// </summary>
        private void controlButtonOk_Click(object sender, EventArgs e)
        {
            if (AccelDataDotNetEvent != null)
                AccelDataDotNetEvent(this, new AccelSaveEventArgs());

            if (ParentForm != null)
                ParentForm.Close();
        }

        /// <summary>
        /// The dialog is created on first use and reused. After the handler loads the file,
        /// FillControls shows whatever the model now holds.
        /// </summary>
        private void controlButtonOpen_Click(object sender, EventArgs e)
        {
            SetAccelTextBoxEmpty();
            if (AccelDataDotNetEvent != null)
            {
                if (openFileDialogAccelerator == null)
                {
                    openFileDialogAccelerator = new OpenFileDialog();
                    openFileDialogAccelerator.DefaultExt = "ehk";
                    openFileDialogAccelerator.Filter = "EHK|*.ehk";
                    openFileDialogAccelerator.Multiselect = false;
                    openFileDialogAccelerator.CheckPathExists = true;
                    openFileDialogAccelerator.CheckFileExists = true;
                    openFileDialogAccelerator.AddExtension = true;
                }
                if (openFileDialogAccelerator.ShowDialog() == DialogResult.OK)
                {
                    AccelDataDotNetEvent(this, new AccelFileLoadEventArgs(openFileDialogAccelerator.FileName));
                    FillControls();
                }
            }
        }

        /// <summary>
        /// Only hands the chosen path to the host. The view is not changed.
        /// </summary>
        private void controlButtonSave_Click(object sender, EventArgs e)
        {
            SetAccelTextBoxEmpty();
            if (AccelDataDotNetEvent != null)
            {
                if (saveFileDialogAccelerator == null)
                {
                    saveFileDialogAccelerator = new SaveFileDialog();
                    saveFileDialogAccelerator.DefaultExt = "ehk";
                    saveFileDialogAccelerator.Filter = "EHK|*.ehk";
                    saveFileDialogAccelerator.ValidateNames = true;
                    saveFileDialogAccelerator.OverwritePrompt = true;
                    saveFileDialogAccelerator.CheckPathExists = true;
                    saveFileDialogAccelerator.CheckFileExists = false;
                    saveFileDialogAccelerator.CreatePrompt = false;
                }
                if (saveFileDialogAccelerator.ShowDialog() == DialogResult.OK)
                {
                    AccelDataDotNetEvent(this, new AccelFileSaveEventArgs(saveFileDialogAccelerator.FileName));
                }
            }
        }

        /// <summary>
        /// Fills the modal list dialog with every distinct command and its non-deleted keys in
        /// display form, joined by ", ". Each key is translated by raising AccelChangedDotNetEvent.
        /// </summary>
        private void controlButtonList_Click(object sender, EventArgs e)
        {
            List<CommandItem> commandItems = new List<CommandItem>();
            SetAccelTextBoxEmpty();
            string accelString;
            int itemIndex = 0;
            if (acceleratorlistControl == null)
            {
                acceleratorlistControl = new FormAcceleratorList();
                acceleratorlistControl.ItemSelectionChanged += listControl_ItemSelectionChanged;
            }

            acceleratorlistControl.ClearListItems();

            foreach (MenuItem menuItem in menuItems)
            {
                foreach (CommandItem item in menuItem.Items)
                {
                    if (commandItems.IndexOf(item) == -1)
                    {
                        // für das AccelerEventsformat muss der String übersetzt werden
                        accelString = "";
                        foreach (AcceleratorKey accelKey in acceleratorKeys)
                        {
                            if (!accelKey.Deleted && accelKey.CommandItem == item)
                            {
                                if (accelString.Length > 0)
                                {
                                    accelString += ", ";
                                }
                                // durch den Aufruf des Events repräsentiert der usercontrol den aktuellen Accel
                                // und hinterlegt diesen in userAccel

                                AccelChangedDotNetEvent(this, new AccelTextChangedEventArgs(accelKey.Key));
                                accelString += userAccel;
                            }
                        }
                        // und hinzufügen
                        acceleratorlistControl.AddListItem(item, accelString, itemIndex == 0);
                        commandItems.Add(item);
                        itemIndex++;
                    }
                }
            }
            acceleratorlistControl.ShowDialog();
        }

        private void controlButtonResetAll_Click(object sender, EventArgs e)
        {
            SetAccelTextBoxEmpty();
            if (AccelChangedDotNetEvent != null)
            {
                if (MessageControl.ShowOkCancel(messageReset) == DialogResult.OK)
                {
                    AccelChangedDotNetEvent(this, new ResetAllEventArgs());

                    FillControls();
                }
            }
        }

        /// <summary>
        /// In category mode it first selects command's Parent in the tree, which refills the list,
        /// then selects the command in the list by reference. If the command is not found and
        /// checkAll is set, it switches to the top-level all-commands node and retries once. The
        /// retry passes checkAll false, so there is no further retry.
        /// </summary>
        private void listControl_ItemSelectionChanged(CommandItem command, bool checkAll)
        {
            SetAccelTextBoxEmpty();
            if (command != null)
            {
                if (comboBoxColumn.SelectedIndex == 0)
                {
                    // im aktuellen Knoten und in der Liste den entsprechenden Menüpunkt anspringen
                    GetTreeViewNodeFromMenuItem(command.Parent);
                }
                controlListViewCommand.Refresh();

                ListViewItem item;
                // den Command in der ViewListe suchen
                bool commandFound = false;
                for (int i = 0; i < controlListViewCommand.Items.Count; i++)
                {
                    item = controlListViewCommand.Items[i];
                    if (item.Tag != null && item.Tag is CommandItem && (CommandItem)item.Tag == command)
                    {
                        controlListViewCommand.Items[i].Selected = true;
                        controlListViewCommand.Items[i].EnsureVisible();
                        commandFound = true;
                        break;
                    }
                }
                if (!commandFound &&
                    checkAll)
                {
                    // dann im View-Modus "Alle Kategorien" suchen
                    foreach (TreeNode node in controlTreeViewCategories.Nodes)
                    {
                        if (node.Text.Equals(AllCommandsText))
                        {
                            controlTreeViewCategories.SelectedNode = node;
                            break;
                        }
                    }
                    listControl_ItemSelectionChanged(command, false);
                }
            }
        }

        /// <summary>
        /// The model must be filled before the control is shown, because the view is rebuilt each
        /// time it becomes visible.
        /// </summary>
        private void UserControlCustomizePageAccelerator_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                FillControls();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns the list and tree controls created with it and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ControlButton controlButtonList;
        private ControlButton controlButtonSave;
        private ControlButton controlButtonOpen;
        private ControlGroupBox groupBoxHotkey;
        private ControlListBox controlListBoxHotkeys;
        private ControlTextBox controlTextBoxAccel;
        private ControlTextBox controlTextBoxFunction;
        private ControlLabel controlLabelActualHotkeys;
        private ControlLabel controlLabelActualUsed;
        private ControlButton controlButtonAssign;
        private ControlButton controlButtonDelete;
        private ControlGroupBox groupBoxCommands;
        private ControlListView controlListViewCommand;
        private ControlGroupBox groupBoxCategories;
        private ControlTreeView controlTreeViewCategories;
        private ControlButton controlButtonResetAll;
        private ControlButton controlButtonOk;
        private ControlButton controlButtonCancel;
        private ControlPanel panelButtons;
        private ControlLabel labelDescription;
        private ControlGroupBox groupBoxDescription;

        /// <summary>
        /// Creates the child controls, places them and wires their handlers. The constructor runs
        /// afterwards and overrides the tree draw mode, list highlighting and image scaling, and
        /// replaces the English texts with translations.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBoxHotkey = new ControlGroupBox();
            controlListBoxHotkeys = new ControlListBox(components);
            controlTextBoxAccel = new ControlTextBox();
            controlTextBoxFunction = new ControlTextBox();
            controlLabelActualHotkeys = new ControlLabel();
            controlLabelActualUsed = new ControlLabel();
            controlButtonAssign = new ControlButton();
            controlButtonDelete = new ControlButton();
            groupBoxCommands = new ControlGroupBox();
            controlListViewCommand = new ControlListView(components);
            groupBoxCategories = new ControlGroupBox();
            controlTreeViewCategories = new ControlTreeView(components);
            panelButtons = new ControlPanel();
            controlButtonResetAll = new ControlButton();
            controlButtonOk = new ControlButton();
            controlButtonCancel = new ControlButton();
            controlButtonList = new ControlButton();
            controlButtonSave = new ControlButton();
            controlButtonOpen = new ControlButton();
            labelDescription = new ControlLabel();
            groupBoxDescription = new ControlGroupBox();
            groupBoxHotkey.SuspendLayout();
            groupBoxCommands.SuspendLayout();
            groupBoxCategories.SuspendLayout();
            panelButtons.SuspendLayout();
            groupBoxDescription.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxHotkey
            // 
            groupBoxHotkey.Controls.Add(controlListBoxHotkeys);
            groupBoxHotkey.Controls.Add(controlTextBoxAccel);
            groupBoxHotkey.Controls.Add(controlTextBoxFunction);
            groupBoxHotkey.Controls.Add(controlLabelActualHotkeys);
            groupBoxHotkey.Controls.Add(controlLabelActualUsed);
            groupBoxHotkey.Controls.Add(controlButtonAssign);
            groupBoxHotkey.Controls.Add(controlButtonDelete);
            groupBoxHotkey.Location = new Point(400, 35);
            groupBoxHotkey.Name = "groupBoxHotkey";
            groupBoxHotkey.Size = new Size(190, 220);
            groupBoxHotkey.TabIndex = 23;
            groupBoxHotkey.TabStop = false;
            groupBoxHotkey.Text = "New Hotkey";
            // 
            // controlListBoxHotkeys
            // 
            controlListBoxHotkeys.CausesValidation = false;
            controlListBoxHotkeys.FullRowSelect = true;
            controlListBoxHotkeys.HeaderStyle = ColumnHeaderStyle.None;
            controlListBoxHotkeys.HighlightItems = false;
            controlListBoxHotkeys.LabelWrap = false;
            controlListBoxHotkeys.Location = new Point(6, 130);
            controlListBoxHotkeys.Name = "controlListBoxHotkeys";
            controlListBoxHotkeys.OwnerDraw = true;
            controlListBoxHotkeys.ScrollBarStyle = ScrollBars.Both;
            controlListBoxHotkeys.ShowItemToolTips = true;
            controlListBoxHotkeys.Size = new Size(180, 58);
            controlListBoxHotkeys.TabIndex = 15;
            controlListBoxHotkeys.UseCompatibleStateImageBehavior = false;
            controlListBoxHotkeys.View = View.Details;
            controlListBoxHotkeys.SelectedIndexChanged += controlListBoxHotkeys_SelectedIndexChanged;
            controlListBoxHotkeys.Enter += controlListBoxHotkeys_Enter;
            // 
            // controlTextBoxAccel
            // 
            controlTextBoxAccel.AllowDrop = true;
            controlTextBoxAccel.Location = new Point(6, 16);
            controlTextBoxAccel.Name = "controlTextBoxAccel";
            controlTextBoxAccel.Size = new Size(180, 23);
            controlTextBoxAccel.TabIndex = 10;
            controlTextBoxAccel.TooltipText = "";
            controlTextBoxAccel.KeyDown += controlTextBoxAccel_KeyDown;
            // 
            // controlTextBoxFunction
            // 
            controlTextBoxFunction.AllowDrop = true;
            controlTextBoxFunction.Location = new Point(6, 86);
            controlTextBoxFunction.Name = "controlTextBoxFunction";
            controlTextBoxFunction.ReadOnly = true;
            controlTextBoxFunction.Size = new Size(180, 23);
            controlTextBoxFunction.TabIndex = 13;
            controlTextBoxFunction.TabStop = false;
            controlTextBoxFunction.TooltipText = "";
            // 
            // controlLabelActualHotkeys
            // 
            controlLabelActualHotkeys.AllowDrop = true;
            controlLabelActualHotkeys.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            controlLabelActualHotkeys.Location = new Point(6, 114);
            controlLabelActualHotkeys.Name = "controlLabelActualHotkeys";
            controlLabelActualHotkeys.Size = new Size(180, 15);
            controlLabelActualHotkeys.Style = ControlLabelStyle.Normal;
            controlLabelActualHotkeys.TabIndex = 14;
            controlLabelActualHotkeys.Text = "Actual Hotkeys";
            controlLabelActualHotkeys.TooltipText = "";
            controlLabelActualHotkeys.WordWrap = false;
            // 
            // controlLabelActualUsed
            // 
            controlLabelActualUsed.AllowDrop = true;
            controlLabelActualUsed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            controlLabelActualUsed.Location = new Point(6, 70);
            controlLabelActualUsed.Name = "controlLabelActualUsed";
            controlLabelActualUsed.Size = new Size(180, 15);
            controlLabelActualUsed.Style = ControlLabelStyle.Normal;
            controlLabelActualUsed.TabIndex = 12;
            controlLabelActualUsed.Text = "Actual used for";
            controlLabelActualUsed.TooltipText = "";
            controlLabelActualUsed.WordWrap = false;
            // 
            // controlButtonAssign
            // 
            controlButtonAssign.Image = null;
            controlButtonAssign.Label = "Assign";
            controlButtonAssign.Location = new Point(6, 41);
            controlButtonAssign.Name = "controlButtonAssign";
            controlButtonAssign.Size = new Size(180, 24);
            controlButtonAssign.TabIndex = 11;
            controlButtonAssign.Text = "Assign";
            controlButtonAssign.TooltipText = "";
            controlButtonAssign.Click += controlButtonAssign_Click;
            // 
            // controlButtonDelete
            // 
            controlButtonDelete.Image = null;
            controlButtonDelete.Label = "Delete";
            controlButtonDelete.Location = new Point(6, 190);
            controlButtonDelete.Name = "controlButtonDelete";
            controlButtonDelete.Size = new Size(180, 24);
            controlButtonDelete.TabIndex = 16;
            controlButtonDelete.Text = "Delete";
            controlButtonDelete.TooltipText = "";
            controlButtonDelete.Click += controlButtonDelete_Click;
            // 
            // groupBoxCommands
            // 
            groupBoxCommands.Controls.Add(controlListViewCommand);
            groupBoxCommands.Location = new Point(192, 5);
            groupBoxCommands.Name = "groupBoxCommands";
            groupBoxCommands.Size = new Size(200, 346);
            groupBoxCommands.TabIndex = 19;
            groupBoxCommands.TabStop = false;
            groupBoxCommands.Text = "Command";
            // 
            // controlListViewCommand
            // 
            controlListViewCommand.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.None;
            controlListViewCommand.FilterEmptyElement = -1;
            controlListViewCommand.HighlightItems = false;
            controlListViewCommand.LabelWrap = false;
            controlListViewCommand.Location = new Point(6, 20);
            controlListViewCommand.Margin = new Padding(2);
            controlListViewCommand.Name = "controlListViewCommand";
            controlListViewCommand.OwnerDraw = true;
            controlListViewCommand.ScaledImages = false;
            controlListViewCommand.SearchText = "";
            controlListViewCommand.Size = new Size(188, 318);
            controlListViewCommand.TabIndex = 4;
            controlListViewCommand.UseCompatibleStateImageBehavior = false;
            controlListViewCommand.ItemSelectionChanged += controlListViewCommand_ItemSelectionChanged;
            // 
            // groupBoxCategories
            // 
            groupBoxCategories.Controls.Add(controlTreeViewCategories);
            groupBoxCategories.Location = new Point(6, 5);
            groupBoxCategories.Name = "groupBoxCategories";
            groupBoxCategories.Size = new Size(180, 346);
            groupBoxCategories.TabIndex = 18;
            groupBoxCategories.TabStop = false;
            groupBoxCategories.Text = "Categories";
            // 
            // controlTreeViewCategories
            // 
            controlTreeViewCategories.DrawMode = TreeViewDrawMode.OwnerDrawText;
            controlTreeViewCategories.HideSelection = false;
            controlTreeViewCategories.Indent = 19;
            controlTreeViewCategories.Location = new Point(6, 20);
            controlTreeViewCategories.Name = "controlTreeViewCategories";
            controlTreeViewCategories.Size = new Size(168, 318);
            controlTreeViewCategories.TabIndex = 2;
            controlTreeViewCategories.AfterSelect += controlTreeViewCategories_AfterSelect;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(controlButtonResetAll);
            panelButtons.Controls.Add(controlButtonOk);
            panelButtons.Controls.Add(controlButtonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new Point(0, 357);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(601, 36);
            panelButtons.TabIndex = 29;
            // 
            // controlButtonResetAll
            // 
            controlButtonResetAll.Image = null;
            controlButtonResetAll.Label = "CAD#9967#Alle Zurücksetzen...";
            controlButtonResetAll.Location = new Point(5, 4);
            controlButtonResetAll.Name = "controlButtonResetAll";
            controlButtonResetAll.Size = new Size(180, 24);
            controlButtonResetAll.TabIndex = 22;
            controlButtonResetAll.Text = "CAD#9967#Alle Zurücksetzen...";
            controlButtonResetAll.TooltipText = "";
            controlButtonResetAll.Click += controlButtonResetAll_Click;
            // 
            // controlButtonOk
            // 
            controlButtonOk.Image = null;
            controlButtonOk.Label = "CAD#255#OK";
            controlButtonOk.Location = new Point(373, 4);
            controlButtonOk.Name = "controlButtonOk";
            controlButtonOk.Size = new Size(105, 24);
            controlButtonOk.TabIndex = 20;
            controlButtonOk.Text = "CAD#255#OK";
            controlButtonOk.TooltipText = "";
            controlButtonOk.Click += controlButtonOk_Click;
            // 
            // controlButtonCancel
            // 
            controlButtonCancel.Image = null;
            controlButtonCancel.Label = "CAD#333#Abbrechen";
            controlButtonCancel.Location = new Point(485, 4);
            controlButtonCancel.Name = "controlButtonCancel";
            controlButtonCancel.Size = new Size(105, 24);
            controlButtonCancel.TabIndex = 21;
            controlButtonCancel.Text = "CAD#333#Abbrechen";
            controlButtonCancel.TooltipText = "";
            controlButtonCancel.Click += controlButtonCancel_Click;
            // 
            // controlButtonList
            // 
            controlButtonList.BackgroundImageLayout = ImageLayout.Center;
            controlButtonList.Image = null;
            controlButtonList.Label = "";
            controlButtonList.Location = new Point(470, 5);
            controlButtonList.Name = "controlButtonList";
            controlButtonList.Size = new Size(26, 26);
            controlButtonList.TabIndex = 22;
            controlButtonList.TooltipText = "";
            controlButtonList.Click += controlButtonList_Click;
            // 
            // controlButtonSave
            // 
            controlButtonSave.BackgroundImageLayout = ImageLayout.Center;
            controlButtonSave.Image = null;
            controlButtonSave.Label = "";
            controlButtonSave.Location = new Point(435, 5);
            controlButtonSave.Name = "controlButtonSave";
            controlButtonSave.Size = new Size(26, 26);
            controlButtonSave.TabIndex = 21;
            controlButtonSave.TooltipText = "";
            controlButtonSave.Click += controlButtonSave_Click;
            // 
            // controlButtonOpen
            // 
            controlButtonOpen.BackgroundImageLayout = ImageLayout.Center;
            controlButtonOpen.Image = null;
            controlButtonOpen.Label = "";
            controlButtonOpen.Location = new Point(400, 5);
            controlButtonOpen.Name = "controlButtonOpen";
            controlButtonOpen.Size = new Size(26, 26);
            controlButtonOpen.TabIndex = 20;
            controlButtonOpen.TooltipText = "";
            controlButtonOpen.Click += controlButtonOpen_Click;
            // 
            // labelDescription
            // 
            labelDescription.Location = new Point(6, 19);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(180, 60);
            labelDescription.Style = ControlLabelStyle.Normal;
            labelDescription.TabIndex = 18;
            labelDescription.Text = "label1";
            labelDescription.TooltipText = "";
            labelDescription.WordWrap = true;
            // 
            // groupBoxDescription
            // 
            groupBoxDescription.Controls.Add(labelDescription);
            groupBoxDescription.Location = new Point(400, 261);
            groupBoxDescription.Name = "groupBoxDescription";
            groupBoxDescription.Size = new Size(190, 90);
            groupBoxDescription.TabIndex = 24;
            groupBoxDescription.TabStop = false;
            groupBoxDescription.Text = "Description";
            // 
            // UserControlCustomizePageAccelerator
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxDescription);
            Controls.Add(panelButtons);
            Controls.Add(controlButtonList);
            Controls.Add(controlButtonSave);
            Controls.Add(controlButtonOpen);
            Controls.Add(groupBoxHotkey);
            Controls.Add(groupBoxCommands);
            Controls.Add(groupBoxCategories);
            Name = "UserControlCustomizePageAccelerator";
            Size = new Size(601, 395);
            VisibleChanged += UserControlCustomizePageAccelerator_VisibleChanged;
            groupBoxHotkey.ResumeLayout(false);
            groupBoxHotkey.PerformLayout();
            groupBoxCommands.ResumeLayout(false);
            groupBoxCategories.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            groupBoxDescription.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
