using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet.Util;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// A scrolling list of rows made from item data: each row on screen gets a control of its data's
    /// control type (controls are reused between rows of one type). Selection, activation, context
    /// menus and edits are told to the host as callbacks.
    /// </summary>
    public class UserControlElement : UserControlBase
    {
        private readonly Dictionary<string, Stack<UserControlElementItem>> freeControls = new Dictionary<string, Stack<UserControlElementItem>>();
        private readonly List<UserControlElementItemData> pendingActivation = new List<UserControlElementItemData>();
        private bool updating;
        private UserControlElementItemData anchorItem;

        public UserControlElement() : this(false)
        {
        }

        public UserControlElement(bool useWhiteBackground) : base(useWhiteBackground)
        {
            AutoScroll = true;
            Items = new ItemDataCollection(this, null);
            ImageList = utilUI.ResourceImageList;
        }

        /// <summary>The rows of the top level.</summary>
        public ItemDataCollection Items { get; }

        /// <summary>All rows in display order, the collapsed ones too.</summary>
        public List<UserControlElementItemData> AllItemList
        {
            get
            {
                List<UserControlElementItemData> list = new List<UserControlElementItemData>();
                Collect(Items, list, false);
                return list;
            }
        }

        public ResourceImageList ImageList { get; set; }

        public List<UserControlElementItemData> SelectedItems { get; } = new List<UserControlElementItemData>();

        public bool MultiSelect { get; set; }

        /// <summary>A rectangle is being drawn with the mouse to select rows.</summary>
        public bool IsRectangleSelecting { get; protected set; }

        /// <summary>The host's version of the content, kept for it.</summary>
        public uint Version { get; set; }

        /// <summary>Rows take the element's font and colours on update.</summary>
        public bool UpdateStyle { get; set; } = true;

        /// <summary>While set, changes of the rows are not laid out; clearing it lays them out.</summary>
        public bool Updating
        {
            get { return updating; }
            set
            {
                if (updating == value)
                    return;
                updating = value;
                if (!value)
                    EndUpdate();
            }
        }

        /// <summary>Menu of the element's empty area.</summary>
        public ContextMenuStrip ContextMenuStripElement { get; set; }

        /// <summary>Menu of a row.</summary>
        public ContextMenuStrip ContextMenuStripElementItem { get; set; }

        public ContextMenuStrip ElementContextMenu
        {
            get { return ContextMenuStripElement; }
            set { ContextMenuStripElement = value; }
        }

        public ContextMenuStrip ElementItemContextMenu
        {
            get { return ContextMenuStripElementItem; }
            set { ContextMenuStripElementItem = value; }
        }

        /// <summary>Size in points of the element's font.</summary>
        public float FontSize
        {
            get { return Font.SizeInPoints; }
            set
            {
                Font = new System.Drawing.Font(Font.FontFamily, value, Font.Style);
                FontSizeChanged();
            }
        }

        /// <summary>How many context menus the element has (element, row).</summary>
        public int ContextMenuStripCount { get; set; }

        public void BeginUpdate()
        {
            updating = true;
        }

        /// <summary>Ends an update: lays the rows out and shows them.</summary>
        public virtual void EndUpdate()
        {
            updating = false;
            LayoutItems();
        }

        /// <summary>The host tells of a change; the rows are laid out anew.</summary>
        public virtual void NotifyUpdate(NotifyUpdateBase notifyUpdateBase)
        {
            if (!updating)
                LayoutItems();
        }

        public virtual void FontSizeChanged()
        {
            LayoutItems();
        }

        public virtual void DoubleClickVSplitter(UserControlElementItemVSplitter splitter)
        {
            Invalidate(true);
        }

        /// <summary>Translates the texts of the context menus.</summary>
        public void Translate()
        {
            TrtMsg.Translate(ContextMenuStripElement);
            TrtMsg.Translate(ContextMenuStripElementItem);
        }

        /// <summary>Removes all rows.</summary>
        public void Clear()
        {
            SelectedItems.Clear();
            Items.Clear();
        }

        /// <summary>Runs the command (the menu item's Tag) of a clicked menu item of the element.</summary>
        public virtual bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return RaiseToolStripCommand(toolStripDropDownItem, null);
        }

        /// <summary>Activates (starts editing) the first selected row.</summary>
        public void ActivateSelectedItem()
        {
            if (SelectedItems.Count > 0)
                SelectedItems[0].SetActivateItem(0);
        }

        internal bool RaiseToolStripCommand(ToolStripDropDownItem item, UserControlElementItemData itemData)
        {
            ToolStripDropDownItemEventArgs args = new ToolStripDropDownItemEventArgs(this, item, itemData);
            return Callback(args);
        }

        #region selection
        /// <summary>Selects the row as a click does: alone, added (Ctrl) or a run from the last one (Shift).</summary>
        internal void SelectItem(UserControlElementItemData itemData, MouseButtons button, Keys modifierKeys)
        {
            itemData = RowOf(itemData);
            if (itemData == null)
                return;
            List<UserControlElementItemData> before = new List<UserControlElementItemData>(SelectedItems);
            if (button == MouseButtons.Right && itemData.Selected)
                return;
            if (MultiSelect && (modifierKeys & Keys.Control) != 0)
            {
                SetSelected(itemData, !itemData.Selected);
                anchorItem = itemData;
            }
            else if (MultiSelect && (modifierKeys & Keys.Shift) != 0 && anchorItem != null)
            {
                List<UserControlElementItemData> shown = VisibleItems();
                int from = shown.IndexOf(anchorItem), to = shown.IndexOf(itemData);
                ClearSelection();
                for (int i = Math.Min(from, to); i >= 0 && i <= Math.Max(from, to); i++)
                    SetSelected(shown[i], true);
            }
            else
            {
                ClearSelection();
                SetSelected(itemData, true);
                anchorItem = itemData;
            }
            if (!SameItems(before, SelectedItems))
                Callback(new SelectionChangedEventArgs(this, new List<UserControlElementItemData>(SelectedItems)));
        }

        /// <summary>The row a sub-item (a field of a row) belongs to; a row itself for a row.</summary>
        private static UserControlElementItemData RowOf(UserControlElementItemData itemData)
        {
            while (itemData?.Parent is UserControlElementItemData parent)
                itemData = parent;
            return itemData;
        }

        private static bool SameItems(List<UserControlElementItemData> a, List<UserControlElementItemData> b)
        {
            if (a.Count != b.Count)
                return false;
            foreach (UserControlElementItemData item in a)
            {
                if (!b.Contains(item))
                    return false;
            }
            return true;
        }

        private void ClearSelection()
        {
            foreach (UserControlElementItemData item in SelectedItems.ToArray())
                SetSelected(item, false);
        }

        private void SetSelected(UserControlElementItemData itemData, bool selected)
        {
            itemData.Selected = selected;
        }

        /// <summary>Keeps SelectedItems in step with the rows' Selected.</summary>
        internal void SelectionChangedBy(UserControlElementItemData itemData)
        {
            if (itemData.Selected && !SelectedItems.Contains(itemData))
                SelectedItems.Add(itemData);
            else if (!itemData.Selected)
                SelectedItems.Remove(itemData);
        }
        #endregion

        internal void ActivationPending(UserControlElementItemData itemData)
        {
            if (!pendingActivation.Contains(itemData))
                pendingActivation.Add(itemData);
        }

        protected override void OnIdle()
        {
            base.OnIdle();
            foreach (UserControlElementItemData itemData in pendingActivation.ToArray())
            {
                if (itemData.ActivateIfDue() || itemData.ParentElement != this)
                    pendingActivation.Remove(itemData);
            }
        }

        internal void ItemDoubleClicked(UserControlElementItemData itemData, MouseEventArgs e)
        {
            Callback(new ItemDoubleClickEventArgs(this, itemData, e.X, e.Y));
        }

        internal void ImageItemClicked(UserControlElementItemData itemData, int index)
        {
            Callback(new ImageItemClickEventArgs(this, itemData, index));
        }

        internal void TextEdited(UserControlElementItemData itemData, UserControlElementItemData.TextItem textItem, string oldText)
        {
            TextChangedEventArgs args = new TextChangedEventArgs(this, itemData, textItem, oldText);
            // Without a listener that takes the new text, the old one is kept.
            if (!Callback(args))
                textItem.Text = oldText;
        }

        internal void ShowItemContextMenu(UserControlElementItem item, Point location, ContextMenuStrip menu)
        {
            menu = menu ?? ContextMenuStripElementItem;
            if (menu == null || item.ItemData == null)
                return;
            ShowMenu(menu, item, location, RowOf(item.ItemData));
        }

        private void ShowMenu(ContextMenuStrip menu, Control control, Point location, UserControlElementItemData itemData)
        {
            // The menu and the drop-downs of its submenus: each raises the clicks of its own items.
            List<ToolStrip> strips = new List<ToolStrip> { menu };
            for (int i = 0; i < strips.Count; i++)
                foreach (ToolStripItem item in strips[i].Items)
                    if (item is ToolStripDropDownItem dropDownItem && dropDownItem.HasDropDownItems)
                        strips.Add(dropDownItem.DropDown);
            ToolStripItemClickedEventHandler clicked = null;
            clicked = (s, e) =>
            {
                ((ToolStrip)s).ItemClicked -= clicked;
                if (e.ClickedItem is ToolStripDropDownItem dropDownItem)
                {
                    if (itemData?.Control != null)
                        itemData.Control.ExecuteToolStripDropDownItem(dropDownItem);
                    else
                        ExecuteToolStripDropDownItem(dropDownItem);
                }
            };
            strips.ForEach(strip => strip.ItemClicked += clicked);
            ToolStripDropDownClosedEventHandler closed = null;
            closed = (s, e) =>
            {
                menu.Closed -= closed;
                BeginInvoke(new Action(() => strips.ForEach(strip => strip.ItemClicked -= clicked)));
            };
            menu.Closed += closed;
            menu.Show(control, location);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right && ContextMenuStripElement != null)
                ShowMenu(ContextMenuStripElement, this, e.Location, null);
        }

        #region layout
        /// <summary>Rows shown: the expanded chain of the collection.</summary>
        protected virtual List<UserControlElementItemData> VisibleItems()
        {
            List<UserControlElementItemData> list = new List<UserControlElementItemData>();
            Collect(Items, list, true);
            return list;
        }

        private static void Collect(ItemDataCollection items, List<UserControlElementItemData> list, bool expandedOnly)
        {
            foreach (UserControlElementItemData item in items.DisplayOrder())
            {
                if (expandedOnly && !item.Visible)
                    continue;
                list.Add(item);
                if (item is UserControlElementTreeItemData treeItem && (treeItem.Expanded || !expandedOnly))
                    Collect(treeItem.Items, list, expandedOnly);
            }
        }

        /// <summary>Gives the shown rows their places (Location) and the rows' controls.</summary>
        protected virtual void PlaceItems(List<UserControlElementItemData> shown)
        {
            int y = 0;
            foreach (UserControlElementItemData item in shown)
            {
                item.Location = new Point(0, y);
                y += item.Size.Height;
            }
        }

        /// <summary>Lays the rows out: places, sizes and controls of the rows on screen.</summary>
        public void LayoutItems()
        {
            if (updating || IsDisposed || Items == null)
                return;
            List<UserControlElementItemData> shown = VisibleItems();
            PlaceItems(shown);
            SuspendLayout();
            HashSet<UserControlElementItemData> visible = new HashSet<UserControlElementItemData>(shown);
            foreach (UserControlElementItemData item in AllItemList)
            {
                if (!visible.Contains(item))
                    ReleaseControl(item);
            }
            foreach (UserControlElementItemData item in shown)
            {
                UserControlElementItem control = item.Control;
                if (control == null)
                {
                    control = TakeControl(item, this);
                    item.Control = control;
                    item.LoadControl();
                }
                else
                {
                    item.Refresh();
                }
                control.Bounds = new Rectangle(item.Location.X + AutoScrollPosition.X, item.Location.Y + AutoScrollPosition.Y, ItemWidth(item), item.Size.Height);
                if (UpdateStyle)
                    control.Font = Font;
                // A row of no height shows nothing; under Mono its window would keep its last size.
                control.Visible = item.Size.Height > 0;
            }
            ResumeLayout();
            Invalidate(true);
        }

        /// <summary>The width of a row's control: to the element's right edge unless the row is wider.</summary>
        protected virtual int ItemWidth(UserControlElementItemData item)
        {
            return Math.Max(item.Size.Width, ClientSize.Width - item.Location.X);
        }

        /// <summary>A control for the data, reused or generated, inside the parent (the element, or a row for a sub-item).</summary>
        internal UserControlElementItem TakeControl(UserControlElementItemData item, Control parent)
        {
            Stack<UserControlElementItem> free;
            UserControlElementItem control = freeControls.TryGetValue(item.GetControlType(), out free) && free.Count > 0 ? free.Pop() : item.GenerateControl();
            if (control.Parent != parent)
                parent.Controls.Add(control);
            return control;
        }

        internal void ReleaseControl(UserControlElementItemData item)
        {
            UserControlElementItem control = item.Control;
            if (control == null)
                return;
            foreach (UserControlElementItemData subItem in item.SubItemList)
                ReleaseControl(subItem);
            item.Control = null;
            control.Visible = false;
            string type = item.GetControlType();
            Stack<UserControlElementItem> free;
            if (!freeControls.TryGetValue(type, out free))
                freeControls[type] = free = new Stack<UserControlElementItem>();
            free.Push(control);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        /// <summary>Lays the rows out anew (e.g. after splitters moved) and redraws them.</summary>
        public override void Refresh()
        {
            LayoutItems();
            base.Refresh();
        }
        #endregion

        /// <summary>Base of the notices the host sends with NotifyUpdate.</summary>
        public class NotifyUpdateBase
        {
        }

        /// <summary>The rows of one level: the element's top level or a tree row's children.</summary>
        public class ItemDataCollection : Collection<UserControlElementItemData>
        {
            private readonly UserControlElement element;

            internal ItemDataCollection(UserControlElement element, UserControlElementTreeItemData parentItem)
            {
                this.element = element;
                ParentItem = parentItem;
            }

            /// <summary>The tree row whose children these are, null for the top level.</summary>
            public UserControlElementTreeItemData ParentItem { get; }

            private UserControlElement Element => element ?? ParentItem?.ParentElement;

            /// <summary>The rows in the order shown: by SortString when every row has one.</summary>
            internal IList<UserControlElementItemData> DisplayOrder()
            {
                List<UserControlElementItemData> list = new List<UserControlElementItemData>(this);
                if (list.TrueForAll(i => i is UserControlElementTreeDefaultItemData d && d.SortString != null))
                    list.Sort((a, b) => string.CompareOrdinal(((UserControlElementTreeDefaultItemData)a).SortString, ((UserControlElementTreeDefaultItemData)b).SortString));
                return list;
            }

            protected override void InsertItem(int index, UserControlElementItemData item)
            {
                base.InsertItem(index, item);
                Attach(item, Element);
                Element?.NotifyUpdate(null);
            }

            protected override void SetItem(int index, UserControlElementItemData item)
            {
                Detach(this[index]);
                base.SetItem(index, item);
                Attach(item, Element);
                Element?.NotifyUpdate(null);
            }

            protected override void RemoveItem(int index)
            {
                Detach(this[index]);
                base.RemoveItem(index);
                Element?.NotifyUpdate(null);
            }

            protected override void ClearItems()
            {
                foreach (UserControlElementItemData item in this)
                    Detach(item);
                base.ClearItems();
                Element?.NotifyUpdate(null);
            }

            private void Attach(UserControlElementItemData item, UserControlElement owner)
            {
                item.ParentElement = owner;
                if (item is UserControlElementTreeItemData treeItem)
                {
                    treeItem.ParentCollection = this;
                    foreach (UserControlElementItemData child in treeItem.Items)
                        treeItem.Items.Attach(child, owner);
                }
            }

            private static void Detach(UserControlElementItemData item)
            {
                if (item is UserControlElementTreeItemData treeItem)
                {
                    foreach (UserControlElementItemData child in treeItem.Items)
                        Detach(child);
                }
                if (item.Selected)
                    item.Selected = false;
                item.ParentElement?.ReleaseControl(item);
                item.ParentElement = null;
            }
        }

        /// <summary>The selection of the element changed.</summary>
        public class SelectionChangedEventArgs : ElementCallbackArgs
        {
            public SelectionChangedEventArgs(UserControlElement element, List<UserControlElementItemData> selectedItems) : base(element)
            {
                SelectedItems = selectedItems;
            }

            public List<UserControlElementItemData> SelectedItems { get; }
        }

        /// <summary>A row was double-clicked.</summary>
        public class ItemDoubleClickEventArgs : UserControlElementItem.ItemEventArgs
        {
            public ItemDoubleClickEventArgs(UserControlElement element, UserControlElementItemData itemData, int posX, int posY) : base(element, posX, posY)
            {
                ItemData = itemData;
            }

            public UserControlElementItemData ItemData { get; }
        }

        /// <summary>An image of a row was clicked.</summary>
        public class ImageItemClickEventArgs : ElementCallbackArgs
        {
            public ImageItemClickEventArgs(UserControlElement element, UserControlElementItemData itemData, int imageIndex) : base(element)
            {
                ItemData = itemData;
                ImageItemIndex = imageIndex;
            }

            public UserControlElementItemData ItemData { get; }
            public int ImageItemIndex { get; }
        }

        /// <summary>A text of a row was edited; Handled keeps the new text.</summary>
        public class TextChangedEventArgs : ElementCallbackArgs
        {
            public TextChangedEventArgs(UserControlElement element, UserControlElementItemData itemData, UserControlElementItemData.TextItem textItem, string oldText) : base(element)
            {
                ItemData = itemData;
                TextItem = textItem;
                OldText = oldText;
            }

            public UserControlElementItemData ItemData { get; }
            public UserControlElementItemData.TextItem TextItem { get; }
            public string OldText { get; }
            public string NewText => TextItem.Text;
        }

        /// <summary>A context-menu item was clicked: its command (Tag) and the row, if any.</summary>
        public class ToolStripDropDownItemEventArgs : ElementCallbackArgs
        {
            public ToolStripDropDownItemEventArgs(UserControlElement element, ToolStripDropDownItem item, UserControlElementItemData itemData) : base(element)
            {
                Item = item;
                ItemData = itemData;
                Command = item?.Tag is ushort command ? command : item?.Tag is int intCommand ? intCommand : -1;
            }

            public ToolStripDropDownItem Item { get; }
            public UserControlElementItemData ItemData { get; }
            public int Command { get; }
        }
    }
}
