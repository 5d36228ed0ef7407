using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// An element whose rows form a tree: each level is indented by LevelShifting (or the shift
    /// DefineLevelShifting gives a level); collapsed rows hide their children.
    /// </summary>
    public class UserControlElementTree : UserControlElement
    {
        private int definedLevel = -1;
        private int definedShift;
        private bool autoHeight;

        public UserControlElementTree() : this(false)
        {
        }

        public UserControlElementTree(bool useWhiteBackground) : base(useWhiteBackground)
        {
            LevelShifting = 16;
            EnabledTree = true;
        }

        /// <summary>Indent of a level in pixels.</summary>
        public int LevelShifting { get; set; }

        /// <summary>Rows have expander buttons to open and close their children.</summary>
        public bool EnabledTree { get; set; }

        public bool HorizontalScrollBarEnabled
        {
            get { return HorizontalScroll.Enabled; }
            set { HorizontalScroll.Enabled = value; }
        }

        /// <summary>The tree's height follows its shown rows.</summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set
            {
                autoHeight = value;
                LayoutItems();
            }
        }

        /// <summary>The level is indented by the given shift instead of LevelShifting.</summary>
        protected void DefineLevelShifting(int level, int shifting)
        {
            definedLevel = level;
            definedShift = shifting;
        }

        /// <summary>The row's left edge; posX is its parent's left plus the level's indent.</summary>
        protected virtual int GetItemPosX(UserControlElementTreeItemData itemData, int posX)
        {
            return posX;
        }

        protected override void PlaceItems(List<UserControlElementItemData> shown)
        {
            int y = 0;
            foreach (UserControlElementItemData item in shown)
            {
                int x = 0;
                UserControlElementTreeItemData treeItem = item as UserControlElementTreeItemData;
                if (treeItem != null)
                {
                    UserControlElementTreeItemData parent = treeItem.ParentCollection?.ParentItem;
                    if (parent != null)
                        x = parent.Location.X + (treeItem.Level == definedLevel ? definedShift : LevelShifting);
                    x = GetItemPosX(treeItem, x);
                }
                item.Location = new Point(x, y);
                y += item.Size.Height;
            }
            if (autoHeight)
                Height = y;
        }
    }

    /// <summary>A tree row: its children and whether they are shown.</summary>
    public class UserControlElementTreeItemData : UserControlElementItemData
    {
        private bool expanded;

        public UserControlElementTreeItemData()
        {
            Items = new UserControlElement.ItemDataCollection(null, this);
        }

        /// <summary>The children of the row.</summary>
        public UserControlElement.ItemDataCollection Items { get; }

        /// <summary>The collection the row is in.</summary>
        public UserControlElement.ItemDataCollection ParentCollection { get; internal set; }

        /// <summary>The depth: 0 for a top-level row.</summary>
        public int Level => ParentCollection?.ParentItem != null ? ParentCollection.ParentItem.Level + 1 : 0;

        public bool HasChildren => Items.Count > 0 || ExtendStateSymbolVisible;

        /// <summary>The expander shows even while the row has no children (yet).</summary>
        public bool ExtendStateSymbolVisible { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                ParentElement?.NotifyUpdate(null);
                ParentElement?.Callback(new ExpandedChangedEventArgs(ParentElement, this));
            }
        }

        protected internal override string GetControlType()
        {
            return typeof(UserControlElementTreeItem).Name;
        }

        protected internal override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeItem();
        }

        /// <summary>A row was opened or closed.</summary>
        public class ExpandedChangedEventArgs : ElementCallbackArgs
        {
            public ExpandedChangedEventArgs(UserControlElement element, UserControlElementTreeItemData itemData) : base(element)
            {
                ItemData = itemData;
            }

            public UserControlElementTreeItemData ItemData { get; }
            public bool Expanded => ItemData.Expanded;
        }
    }

    /// <summary>The control of a tree row: an expander button in front of the row's content.</summary>
    public class UserControlElementTreeItem : UserControlElementItem
    {
        public UserControlElementTreeItem() : this(false)
        {
        }

        public UserControlElementTreeItem(bool useWhiteBackground) : base(useWhiteBackground)
        {
        }

        private UserControlElementTreeItemData TreeItemData => ItemData as UserControlElementTreeItemData;

        private int ExpanderWidth => utilUI.DpiScale.ScaledValue(12);

        private bool HasExpander => TreeItemData != null && TreeItemData.HasChildren && TreeItemData.ParentElement is UserControlElementTree tree && tree.EnabledTree;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HasExpander)
                return;
            int size = ExpanderWidth;
            Point[] triangle = TreeItemData.Expanded
                ? new[] { new Point(2, Height / 2 - size / 4), new Point(size - 2, Height / 2 - size / 4), new Point(size / 2, Height / 2 + size / 4) }
                : new[] { new Point(size / 4, Height / 2 - size / 3), new Point(size * 3 / 4, Height / 2), new Point(size / 4, Height / 2 + size / 3) };
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.FillPolygon(brush, triangle);
        }

        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);
            // Room for the expander in front of the first image and text.
            Padding = new Padding(HasExpander || args.ItemData is UserControlElementTreeItemData ? ExpanderWidth : 0, 0, 0, 0);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && HasExpander && e.X < ExpanderWidth)
            {
                TreeItemData.Expanded = !TreeItemData.Expanded;
                return;
            }
            base.OnMouseClick(e);
        }

        protected override void TextItemMouseDoubleClick(int index, MouseEventArgs e)
        {
            base.TextItemMouseDoubleClick(index, e);
            if (TreeItemData != null && TreeItemData.HasChildren)
                TreeItemData.Expanded = !TreeItemData.Expanded;
        }
    }

    /// <summary>The tree the managers build on.</summary>
    public class UserControlElementTreeDefault : UserControlElementTree
    {
        public UserControlElementTreeDefault() : this(false)
        {
        }

        public UserControlElementTreeDefault(bool useWhiteBackground) : base(useWhiteBackground)
        {
        }
    }

    /// <summary>The row control of the managers' trees.</summary>
    public class UserControlElementTreeDefaultItem : UserControlElementTreeItem
    {
        public UserControlElementTreeDefaultItem() : this(false)
        {
        }

        public UserControlElementTreeDefaultItem(bool useWhiteBackground) : base(useWhiteBackground)
        {
        }
    }

    /// <summary>The row data of the managers' trees; SortString orders rows of one level.</summary>
    public class UserControlElementTreeDefaultItemData : UserControlElementTreeItemData
    {
        /// <summary>The key rows of one level are sorted by (ordinal); null keeps the order of adding.</summary>
        public virtual string SortString => null;

        protected internal override string GetControlType()
        {
            return typeof(UserControlElementTreeDefaultItem).Name;
        }

        protected internal override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeDefaultItem();
        }
    }
}
