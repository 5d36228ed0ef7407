using System;
using System.Collections.Generic;
using System.Drawing;
using CutilDotNet.Util;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// The data of one row of an element: texts, images and splitters with their places, the
    /// row's place and size in the element, and its state (selected, activated). A row control of
    /// the type GetControlType names shows the data while the row is on screen.
    /// </summary>
    public class UserControlElementItemData
    {
        private readonly List<TextItem> textItems = new List<TextItem>();
        private readonly List<ImageItem> imageItems = new List<ImageItem>();
        private readonly List<UserControlElementItemVSplitter> vSplitters = new List<UserControlElementItemVSplitter>();
        private bool selected;
        private DateTime activateAt = DateTime.MaxValue;

        public UserControlElementItemData()
        {
            Size = new Size(100, utilUI.DpiScale.ScaledValue(20));
            Enabled = true;
            Emphasizable = true;
            ToolTip = new ToolTipData();
        }

        private UserControlElement parentElement;

        /// <summary>The element the row belongs to (for a sub-item: its row's element).</summary>
        public UserControlElement ParentElement
        {
            get { return parentElement ?? (Parent as UserControlElementItemData)?.ParentElement; }
            internal set { parentElement = value; }
        }

        /// <summary>The data this one is part of (a row holding several property fields), else null.</summary>
        public object Parent { get; set; }

        /// <summary>The row control showing the data now, null while the row is off screen.</summary>
        public UserControlElementItem Control { get; internal set; }

        /// <summary>A handle of the host's data the row stands for.</summary>
        public uint DataHandle { get; set; }

        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool Enabled { get; set; }

        /// <summary>A hidden row takes no place in the element.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                // A sub-item shows or hides its own control; its row keeps its place.
                if (Parent is UserControlElementItemData)
                {
                    if (Control != null)
                        Control.Visible = value;
                }
                else
                    ParentElement?.NotifyUpdate(null);
            }
        }

        private bool visible = true;

        /// <summary>
        /// The data of the parts of a row made of several fields. Each gets a control inside the
        /// row's control while the row is shown.
        /// </summary>
        protected SubItemCollection SubItems => subItems ?? (subItems = new SubItemCollection(this));

        private SubItemCollection subItems;

        internal IList<UserControlElementItemData> SubItemList => SubItems;

        /// <summary>Whether the row is drawn highlighted under the mouse and when selected.</summary>
        public bool Emphasizable { get; private set; }

        /// <summary>Texts are measured when the row is drawn (MeasuredWidth).</summary>
        public bool IsMeasuringText { get; set; } = true;

        public ToolTipData ToolTip { get; }

        /// <summary>Whether the row is activated (in edit) now.</summary>
        public bool Activated { get; private set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value)
                    return;
                selected = value;
                ParentElement?.SelectionChangedBy(this);
                Control?.Invalidate();
            }
        }

        /// <summary>Selects the row alone, as a click on it does.</summary>
        public void SelectItemNow()
        {
            ParentElement?.SelectItem(this, System.Windows.Forms.MouseButtons.Left, System.Windows.Forms.Keys.None);
        }

        public void SetEmphasizable(bool emphasizable)
        {
            Emphasizable = emphasizable;
        }

        public int TextCount
        {
            get { return textItems.Count; }
            set { Resize(textItems, value, () => new TextItem(this)); }
        }

        public int ImageCount
        {
            get { return imageItems.Count; }
            set { Resize(imageItems, value, () => new ImageItem(this)); }
        }

        public int VSplitterCount
        {
            get { return vSplitters.Count; }
            set { Resize(vSplitters, value, () => new UserControlElementItemVSplitter()); }
        }

        public TextItem GetTextItem(int index) => index >= 0 && index < textItems.Count ? textItems[index] : null;
        public ImageItem GetImageItem(int index) => index >= 0 && index < imageItems.Count ? imageItems[index] : null;
        public UserControlElementItemVSplitter GetVSplitterItem(int index) => index >= 0 && index < vSplitters.Count ? vSplitters[index] : null;

        private static void Resize<T>(List<T> list, int count, Func<T> create)
        {
            while (list.Count > count)
                list.RemoveAt(list.Count - 1);
            while (list.Count < count)
                list.Add(create());
        }

        /// <summary>Raises the callback through the element.</summary>
        public bool Callback(DotNetCallbackArgs args)
        {
            return ParentElement != null && ParentElement.Callback(args);
        }

        /// <summary>The name of the row control type; rows of one type share controls.</summary>
        protected internal virtual string GetControlType()
        {
            return typeof(UserControlElementItem).Name;
        }

        protected internal virtual UserControlElementItem GenerateControl()
        {
            return new UserControlElementItem();
        }

        /// <summary>Shows the data in its row control.</summary>
        protected internal virtual void LoadControl()
        {
            Control?.Load(this, true);
        }

        /// <summary>Redraws the row.</summary>
        public void Refresh()
        {
            Control?.Load(this, false);
        }

        /// <summary>Lays the element out anew after a change of the row's size or content.</summary>
        public void Update()
        {
            if (ParentElement != null)
                ParentElement.NotifyUpdate(null);
            else
                Refresh();
        }

        /// <summary>
        /// Asks for the row to be activated (e.g. its text edited) after the given time, unless the
        /// row is clicked again before; false when it cannot be.
        /// </summary>
        public virtual bool SetActivateItem(long milliseconds)
        {
            if (!Enabled)
                return false;
            activateAt = DateTime.Now.AddMilliseconds(milliseconds);
            ParentElement?.ActivationPending(this);
            return true;
        }

        /// <summary>Drops a pending activation.</summary>
        public void ResetActivateItem()
        {
            activateAt = DateTime.MaxValue;
        }

        /// <summary>Runs a due activation; called on the idle ticks.</summary>
        internal bool ActivateIfDue()
        {
            if (DateTime.Now < activateAt)
                return false;
            activateAt = DateTime.MaxValue;
            Activated = true;
            Control?.ActivateItem();
            return true;
        }

        public virtual void DeactivateItem()
        {
            Activated = false;
            activateAt = DateTime.MaxValue;
        }

        /// <summary>Ends an edit: keeps (save) or drops the edited value.</summary>
        public virtual void RestoreItem(bool save)
        {
            DeactivateItem();
            Refresh();
        }

        /// <summary>The sub-items of a data: they take it as Parent; a removed one gives up its control.</summary>
        protected class SubItemCollection : System.Collections.ObjectModel.Collection<UserControlElementItemData>
        {
            private readonly UserControlElementItemData owner;

            internal SubItemCollection(UserControlElementItemData owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, UserControlElementItemData item)
            {
                base.InsertItem(index, item);
                item.Parent = owner;
                owner.Refresh();
            }

            protected override void RemoveItem(int index)
            {
                UserControlElementItemData item = this[index];
                item.ParentElement?.ReleaseControl(item);
                item.Parent = null;
                base.RemoveItem(index);
            }
        }

        /// <summary>What a row shows as tool tip.</summary>
        public class ToolTipData
        {
            public string ToolTipText { get; set; }
            public bool ShowToolTip { get; set; }

            public void ResetToolTip()
            {
                ToolTipText = null;
                ShowToolTip = false;
            }
        }

        /// <summary>One text of a row; an unlocked text can be edited in place.</summary>
        public class TextItem
        {
            private readonly UserControlElementItemData owner;

            internal TextItem(UserControlElementItemData owner)
            {
                this.owner = owner;
                Font = utilUI.Fonts.DefaultFont;
                TextColor = Color.Empty;
            }

            public string Text { get; set; }
            public Font Font { get; set; }
            public Color TextColor { get; set; }
            public bool Locked { get; set; }
            public int Left { get; set; }

            /// <summary>The width the text took when last drawn.</summary>
            public int MeasuredWidth { get; internal set; }

            /// <summary>Starts editing the text in place (not for locked texts).</summary>
            public void BeginEdit()
            {
                if (!Locked)
                    owner.Control?.BeginEdit(this);
            }
        }

        /// <summary>One image of a row (an index into the element's image list) with overlay images.</summary>
        public class ImageItem
        {
            private readonly UserControlElementItemData owner;
            private readonly List<int> overlays = new List<int>();

            internal ImageItem(UserControlElementItemData owner)
            {
                this.owner = owner;
                ImageIndex = -1;
                Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            }

            public int ImageIndex { get; set; }
            public System.Windows.Forms.HorizontalAlignment Alignment { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }

            /// <summary>The drawn size: the image's own size.</summary>
            public Size Size
            {
                get
                {
                    Image image = owner.ParentElement?.ImageList[ImageIndex];
                    return image != null ? image.Size : Size.Empty;
                }
            }

            internal IList<int> Overlays => overlays;

            public void AddOverlay(int imageIndex)
            {
                if (!overlays.Contains(imageIndex))
                    overlays.Add(imageIndex);
            }

            public void RemoveOverlay(int imageIndex)
            {
                overlays.Remove(imageIndex);
            }

            public void ClearOverlays()
            {
                overlays.Clear();
            }
        }
    }

    /// <summary>A vertical splitter of a row (e.g. between a property's name and value).</summary>
    public class UserControlElementItemVSplitter
    {
        public int Left { get; set; }
    }
}
