/*
 * Keeps tool-strip item data in numbered groups, created on demand, and fills the strip with one
 * group's items at a time. Each data object builds its ToolStripItem the first time it is used and
 * tags the item with itself, so idle ticks can ask each shown item's CanExecute whether to enable
 * it. A click goes from the item through OnClick to the strip's ItemClicked, which runs the data's
 * own handler or raises a callback on the owning FormBase. Toggle buttons can form exclusive sets
 * by toggle id, and drop-down and split buttons show another group's items as a menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Forms;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>
    /// A tool strip whose buttons live in numbered groups of item data; ShowToolStrip shows one
    /// group. A click runs the item's own click handler or, without one, reaches the form the strip
    /// sits on as a ControlToolStripItemEventArgs callback.
    /// </summary>
    public class ControlToolStrip : ToolStrip
    {
        /// <summary>
        /// Groups by number; once asked for, a group stays here even if it is empty.
        /// </summary>
        private readonly Dictionary<int, ControlToolStripItemGroup> groups = new Dictionary<int, ControlToolStripItemGroup>();
        private readonly ToolTip toolTip = new ToolTip();
        private string tooltipText;

        public ControlToolStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            ImageScalingSize = utilUI.DpiScale.ScaledSize(utilUI.ToolButtonSize);
            // Static idle event; Dispose unsubscribes.
            IdleHandler.Idle += UpdateCanExecute;
        }

        public ControlToolStrip(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The tool tip of the strip's empty area.</summary>
        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                tooltipText = TrtMsg.TranslateText(value);
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        /// <summary>The group with the number; made empty on first use.</summary>
        public ControlToolStripItemGroup GetToolStripItemGroup(int group)
        {
            ControlToolStripItemGroup itemGroup;
            // An unknown number creates and stores an empty group, so this lookup never answers
            // null.
            if (!groups.TryGetValue(group, out itemGroup))
            {
                itemGroup = new ControlToolStripItemGroup(this, group);
                groups.Add(group, itemGroup);
            }
            return itemGroup;
        }

        /// <summary>Shows the group's items; the strip is visible while it has any.</summary>
        public void ShowToolStrip(int group)
        {
            SuspendLayout();
            // Clearing removes the previous group's items from the strip only; their data still
            // holds them, so showing that group again adds the same ToolStripItem objects back.
            Items.Clear();
            foreach (ControlToolStripItemData data in GetToolStripItemGroup(group).Items)
                Items.Add(data.Item);
            ResumeLayout();
            // The strip is hidden when the group is empty.
            Visible = Items.Count > 0;
            // Enabled states are refreshed at once rather than on the next idle tick.
            UpdateCanExecute();
        }

        private void UpdateCanExecute()
        {
            // A hidden or disposed strip skips the work on idle ticks.
            if (IsDisposed || !Visible)
                return;
            UpdateToolStripItems(Items);
        }

        /// <summary>Enables each of the items as its CanExecute answers.</summary>
        public void UpdateToolStripItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Only items built from item data that has a CanExecute handler are touched;
                // others keep their Enabled state. Items nested in drop-down menus are not walked.
                if (item.Tag is ControlToolStripItemData data && data.CanExecute != null)
                    item.Enabled = data.CanExecute(data);
            }
        }

        /// <summary>Runs the item's click: its handler, else the form's callback.</summary>
        internal void ItemClicked(ControlToolStripItemData data)
        {
            // The item's own handler comes first; the form callback is raised only when there is
            // none.
            if (data.Click != null)
            {
                data.Click(data);
                return;
            }
            // -1 stands for data that is in no group.
            ControlToolStripItemEventArgs args = new ControlToolStripItemEventArgs(data.Group?.Group ?? -1, data);
            // The callback reaches the form only when that form is a FormBase; otherwise the click
            // goes nowhere.
            FormBase form = FindForm() as FormBase;
            if (form != null)
                form.RaiseCallback(form, args);
        }

        protected override void Dispose(bool disposing)
        {
            IdleHandler.Idle -= UpdateCanExecute;
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>One numbered set of tool-strip items.</summary>
        public class ControlToolStripItemGroup
        {
            /// <summary>
            /// The strip that owns this group, through which items reach ItemClicked and other
            /// groups.
            /// </summary>
            private readonly ControlToolStrip toolStrip;

            internal ControlToolStripItemGroup(ControlToolStrip toolStrip, int group)
            {
                this.toolStrip = toolStrip;
                Group = group;
            }

            public int Group { get; }

            internal List<ControlToolStripItemData> Items { get; } = new List<ControlToolStripItemData>();

            internal ControlToolStrip ToolStrip => toolStrip;

            public void AddToolStripItem(ControlToolStripItemData data)
            {
                // The data's Group is set to this one, replacing any earlier group, but the data
                // stays in that earlier group's list.
                data.Group = this;
                Items.Add(data);
            }

            /// <summary>The item of the command, null when the group has none.</summary>
            public ControlToolStripItemData GetToolStripItem(int command)
            {
                // The first item with the command; later items with the same command are not
                // found.
                return Items.Find(data => data.Command == command);
            }

            /// <summary>The split button runs the child command on a click of its main part.</summary>
            public void SetDefaultChildItem(int command, int childCommand)
            {
                // Only split-button data take a default child; for other kinds, or an unknown
                // command, nothing happens.
                if (GetToolStripItem(command) is ControlToolStripButtonSplitData split)
                    split.DefaultChildCommand = childCommand;
            }

            public bool GetVisible(int command)
            {
                ControlToolStripItemData data = GetToolStripItem(command);
                // Available is read rather than Visible, so the answer does not depend on whether
                // the strip itself is shown.
                return data != null && data.Item.Available;
            }

            public void SetVisible(int command, bool visible)
            {
                ControlToolStripItemData data = GetToolStripItem(command);
                if (data != null)
                    data.Item.Available = visible;
            }

            public void SetAllVisible()
            {
                foreach (ControlToolStripItemData data in Items)
                    data.Item.Available = true;
            }

            public bool GetEnabled(int command)
            {
                ControlToolStripItemData data = GetToolStripItem(command);
                // False for an unknown command.
                return data != null && data.Item.Enabled;
            }

            public void SetEnabled(int command, bool enabled)
            {
                ControlToolStripItemData data = GetToolStripItem(command);
                if (data != null)
                    data.Item.Enabled = enabled;
            }
        }

        /// <summary>Callback of a click on a tool-strip item: its group, command and state.</summary>
        public class ControlToolStripItemEventArgs : DotNetCallbackArgs
        {
            public ControlToolStripItemEventArgs(int group, ControlToolStripItemData itemData)
            {
                Group = group;
                ItemData = itemData;
                // Group and command are also added as named Int32 parameters so that the callback
                // can read them from the args.
                AddParam(new DotNetCallbackArgsParamInt32("Group", group));
                AddParam(new DotNetCallbackArgsParamInt32("Command", itemData.Command));
            }

            public int Group { get; }
            public int Command => ItemData.Command;
            public ControlToolStripItemData ItemData { get; }

            /// <summary>The state of a toggle button after the click.</summary>
            public bool Checked => (ItemData as ControlToolStripButtonToggleData)?.Checked ?? false;

            /// <summary>The chosen text of a combo box.</summary>
            public string Text => (ItemData as ControlToolStripComboBoxData)?.SelectedItem as string;
        }
    }

    /// <summary>Handler of a click on a tool-strip item.</summary>
    public delegate void ControlToolStripItemClickHandler(ControlToolStripItemData sender);

    /// <summary>Answers whether the tool-strip item can run now (else it is disabled).</summary>
    public delegate bool ControlToolStripItemCanExecuteHandler(ControlToolStripItemData sender);

    /// <summary>The data of one tool-strip item and the item made from it.</summary>
    public abstract class ControlToolStripItemData
    {
        private ToolStripItem item;

        protected ControlToolStripItemData(int command)
        {
            Command = command;
        }

        public int Command { get; }

        /// <summary>
        /// Set by AddToolStripItem; while it is null, a click does nothing.
        /// </summary>
        internal ControlToolStrip.ControlToolStripItemGroup Group { get; set; }

        internal ControlToolStripItemClickHandler Click { get; set; }

        internal ControlToolStripItemCanExecuteHandler CanExecute { get; set; }

        /// <summary>The tool-strip item, made on first use.</summary>
        internal ToolStripItem Item
        {
            get
            {
                // Built once. Tag points back to this data, which UpdateToolStripItems relies on
                // to find CanExecute.
                if (item == null)
                {
                    item = CreateItem();
                    item.Tag = this;
                }
                return item;
            }
        }

        protected abstract ToolStripItem CreateItem();

        protected void OnClick()
        {
            Group?.ToolStrip.ItemClicked(this);
        }

        /// <summary>
        /// Shows the image alone when there is one, else only the text. Text and tool tip are
        /// translated either way, and FillDropDown copies them into menu entries.
        /// </summary>
        protected static ToolStripItem SetUp(ToolStripItem item, Image image, string text, string toolTip)
        {
            item.Image = image;
            item.Text = TrtMsg.TranslateText(text);
            item.ToolTipText = TrtMsg.TranslateText(toolTip);
            item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            return item;
        }
    }

    /// <summary>
    /// A plain button; the shorter constructor leaves both handlers null, so clicks go to the form
    /// callback and Enabled is left as it is.
    /// </summary>
    public class ControlToolStripButtonData : ControlToolStripItemData
    {
        private readonly Image image;
        private readonly string text;
        private readonly string toolTip;

        public ControlToolStripButtonData(int command, Image image, string text, string toolTip) : this(command, image, text, toolTip, null, null)
        {
        }

        public ControlToolStripButtonData(int command, Image image, string text, string toolTip, ControlToolStripItemClickHandler click, ControlToolStripItemCanExecuteHandler canExecute) : base(command)
        {
            this.image = image;
            this.text = text;
            this.toolTip = toolTip;
            Click = click;
            CanExecute = canExecute;
        }

        protected override ToolStripItem CreateItem()
        {
            ToolStripButton button = new ToolStripButton();
            // The handler captures the button, so a click runs OnButtonClick, which toggle data
            // override to change state before the click is reported.
            button.Click += (s, e) => OnButtonClick(button);
            return SetUp(button, image, text, toolTip);
        }

        internal virtual void OnButtonClick(ToolStripButton button)
        {
            OnClick();
        }
    }

    /// <summary>A button that stays pressed; buttons with the same toggle id (not 0) work as one choice.</summary>
    public class ControlToolStripButtonToggleData : ControlToolStripButtonData
    {
        /// <summary>
        /// The state is kept here too, so that it can be given before the ToolStripButton exists.
        /// </summary>
        private bool isChecked;

        public ControlToolStripButtonToggleData(int command, Image image, string text, string toolTip, int toggleId, bool isChecked) : this(command, image, text, toolTip, toggleId, isChecked, null, null)
        {
        }

        public ControlToolStripButtonToggleData(int command, Image image, string text, string toolTip, int toggleId, bool isChecked, ControlToolStripItemClickHandler click, ControlToolStripItemCanExecuteHandler canExecute) : base(command, image, text, toolTip, click, canExecute)
        {
            ToggleId = toggleId;
            this.isChecked = isChecked;
        }

        public int ToggleId { get; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // Setting it builds the item if needed, so the field and the button's Checked stay
                // equal.
                isChecked = value;
                ((ToolStripButton)Item).Checked = value;
            }
        }

        protected override ToolStripItem CreateItem()
        {
            ToolStripButton button = (ToolStripButton)base.CreateItem();
            button.Checked = isChecked;
            return button;
        }

        internal override void OnButtonClick(ToolStripButton button)
        {
            // Toggle id 0, or data in no group, makes a plain on/off switch; otherwise the set is
            // exclusive. Example: buttons A and B with toggle id 5 and A pressed: a click on B
            // releases A and presses B, and a second click on B keeps it pressed.
            if (ToggleId != 0 && Group != null)
            {
                // One of a choice: the clicked button is pressed, the others of its toggle id not.
                foreach (ControlToolStripItemData data in Group.Items)
                {
                    // Only buttons of the same group are released.
                    if (data is ControlToolStripButtonToggleData other && other != this && other.ToggleId == ToggleId)
                        other.Checked = false;
                }
                Checked = true;
            }
            else
            {
                Checked = !Checked;
            }
            // The click is reported after the state change, so
            // ControlToolStripItemEventArgs.Checked reads the new state.
            base.OnButtonClick(button);
        }
    }

    /// <summary>A button opening the items of another group as its menu.</summary>
    public class ControlToolStripButtonDropdownData : ControlToolStripItemData
    {
        /// <summary>
        /// Protected so that the split subclass can build its own button from them.
        /// </summary>
        protected readonly Image image;
        protected readonly string text;
        protected readonly string toolTip;

        public ControlToolStripButtonDropdownData(int command, Image image, string text, string toolTip, int childGroup) : base(command)
        {
            this.image = image;
            this.text = text;
            this.toolTip = toolTip;
            ChildGroup = childGroup;
        }

        public int ChildGroup { get; }

        protected override ToolStripItem CreateItem()
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton();
            // The menu is rebuilt each time it opens, so it shows the children's current state.
            button.DropDownOpening += (s, e) => FillDropDown(button);
            // A placeholder, replaced by FillDropDown on each opening.
            button.DropDownItems.Add(new ToolStripSeparator());
            return SetUp(button, image, text, toolTip);
        }

        /// <summary>Fills the menu with the child group's items.</summary>
        protected void FillDropDown(ToolStripDropDownItem button)
        {
            button.DropDownItems.Clear();
            // Without a group the child group cannot be looked up, so the menu stays empty.
            if (Group == null)
                return;
            foreach (ControlToolStripItemData child in Group.ToolStrip.GetToolStripItemGroup(ChildGroup).Items)
            {
                if (child is ControlToolStripSeparatorData)
                {
                    button.DropDownItems.Add(new ToolStripSeparator());
                    continue;
                }
                // Reading child.Item builds the child's own item if needed. The menu entry copies
                // its text, image, tool tip, enabled state and availability, so hiding or
                // disabling the child through its group shows up in the menu.
                ToolStripItem source = child.Item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(source.Text, source.Image) { ToolTipText = source.ToolTipText, Enabled = source.Enabled, Visible = source.Available };
                // A toggle child's entry shows its pressed state as a check mark.
                menuItem.Checked = child is ControlToolStripButtonToggleData toggle && toggle.Checked;
                ControlToolStripItemData clicked = child;
                menuItem.Click += (s, e) => ChildClicked(clicked);
                button.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Only button data react: the child's own OnButtonClick runs, so toggles switch and the
        /// click is reported under the child's command. Combo boxes and separators in the child
        /// group do nothing.
        /// </summary>
        protected virtual void ChildClicked(ControlToolStripItemData child)
        {
            if (child is ControlToolStripButtonData buttonData)
                buttonData.OnButtonClick((ToolStripButton)child.Item);
        }
    }

    /// <summary>A split button: its main part runs the default child command, its arrow opens the child group.</summary>
    public class ControlToolStripButtonSplitData : ControlToolStripButtonDropdownData
    {
        public ControlToolStripButtonSplitData(int command, Image image, string text, string toolTip, int childGroup) : base(command, image, text, toolTip, childGroup)
        {
        }

        /// <summary>
        /// -1 means no default child.
        /// </summary>
        public int DefaultChildCommand { get; set; } = -1;

        protected override ToolStripItem CreateItem()
        {
            ToolStripSplitButton button = new ToolStripSplitButton();
            button.DropDownOpening += (s, e) => FillDropDown(button);
            button.DropDownItems.Add(new ToolStripSeparator());
            // ButtonClick fires only for the main part; the arrow opens the drop-down.
            button.ButtonClick += (s, e) => ButtonClicked();
            return SetUp(button, image, text, toolTip);
        }

        private void ButtonClicked()
        {
            // When the split button has a group and the default command is found in the child
            // group, the main part acts as that child; otherwise the split button reports its own
            // command.
            ControlToolStripItemData child = Group?.ToolStrip.GetToolStripItemGroup(ChildGroup).GetToolStripItem(DefaultChildCommand);
            if (child != null)
                ChildClicked(child);
            else
                OnClick();
        }

        protected override void ChildClicked(ControlToolStripItemData child)
        {
            // The chosen child becomes the default, and the split button shows its image.
            DefaultChildCommand = child.Command;
            Item.Image = child.Item.Image;
            // The base then runs the child's click.
            base.ChildClicked(child);
        }
    }

    public class ControlToolStripComboBoxData : ControlToolStripItemData
    {
        private readonly string toolTip;

        public ControlToolStripComboBoxData(int command, string toolTip) : base(command)
        {
            this.toolTip = toolTip;
        }

        private ToolStripComboBox ComboBox => (ToolStripComboBox)Item;

        /// <summary>
        /// Items and SelectedItem build the combo box on first use.
        /// </summary>
        public ComboBox.ObjectCollection Items => ComboBox.Items;

        public object SelectedItem
        {
            get { return ComboBox.SelectedItem; }
            set { ComboBox.SelectedItem = value; }
        }

        protected override ToolStripItem CreateItem()
        {
            ToolStripComboBox comboBox = new ToolStripComboBox();
            // The user can only choose among the items, not type text.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.ToolTipText = TrtMsg.TranslateText(toolTip);
            // Only a change made while the combo box has focus is reported, so setting
            // SelectedItem from code raises no click.
            comboBox.SelectedIndexChanged += (s, e) =>
            {
                if (comboBox.Focused)
                    OnClick();
            };
            // SetUp is not used; the combo box has no image or text of its own.
            return comboBox;
        }
    }

    public class ControlToolStripSeparatorData : ControlToolStripItemData
    {
        /// <summary>
        /// Command -1 by default; FillDropDown recognises separators by their type, not by command.
        /// </summary>
        public ControlToolStripSeparatorData() : this(-1)
        {
        }

        public ControlToolStripSeparatorData(int command) : base(command)
        {
        }

        protected override ToolStripItem CreateItem()
        {
            return new ToolStripSeparator();
        }
    }
}
