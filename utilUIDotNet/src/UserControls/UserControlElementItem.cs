using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CutilDotNet.Util;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// The control of one row of an element: draws the row's images and texts, selects the row on
    /// a click, and tells clicks on a text or an image to the virtual handlers.
    /// </summary>
    public class UserControlElementItem : UserControlBase
    {
        private TextBox editBox;
        private UserControlElementItemData.TextItem editItem;

        public UserControlElementItem() : this(false)
        {
        }

        public UserControlElementItem(bool useWhiteBackground) : base(useWhiteBackground)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public UserControlElementItemData ItemData { get; private set; }

        /// <summary>
        /// Binds the row control to the data and shows it. The data's sub-items get their controls
        /// inside this one first, so UpdateControl can lay them out; a sub-item's control takes
        /// the place and visibility its data was given.
        /// </summary>
        internal void Load(UserControlElementItemData itemData, bool dataItemChanged)
        {
            bool sizeChanged = itemData.Size != Size;
            ItemData = itemData;
            foreach (UserControlElementItemData subItem in itemData.SubItemList)
            {
                if (subItem.Control == null && itemData.ParentElement != null)
                {
                    subItem.Control = itemData.ParentElement.TakeControl(subItem, this);
                    subItem.LoadControl();
                }
            }
            if (itemData.Parent is UserControlElementItemData)
            {
                Location = itemData.Location;
                Visible = itemData.Visible;
            }
            UpdateControl(new UpdateControlArgs(itemData, sizeChanged, dataItemChanged));
            PlaceSubItems();
        }

        /// <summary>Shows the data anew (UpdateControl) and redraws.</summary>
        public new void Update()
        {
            if (ItemData != null)
                Load(ItemData, false);
            base.Update();
        }

        /// <summary>
        /// Places the sub-items of a row of the element side by side, from its first vertical
        /// splitter on (else after its texts); the last one reaches to the right edge. The
        /// sub-items of a sub-item are placed by its control (as containers do).
        /// </summary>
        private void PlaceSubItems()
        {
            if (ItemData == null || ItemData.Parent != null || ItemData.SubItemList.Count == 0)
                return;
            int x = ItemData.VSplitterCount > 0 ? ItemData.GetVSplitterItem(0).Left + 1 : Layout();
            List<UserControlElementItemData> shown = ItemData.SubItemList.Where(i => i.Visible && i.Control != null).ToList();
            foreach (UserControlElementItemData subItem in shown)
            {
                int width = subItem == shown[shown.Count - 1] ? Math.Max(0, Width - x) : subItem.Size.Width;
                subItem.Location = new Point(x, 0);
                subItem.Size = new Size(width, Height);
                subItem.Refresh();
                x += width;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceSubItems();
        }

        /// <summary>Takes the data's size, place and state; derived rows update their own parts.</summary>
        protected virtual void UpdateControl(UpdateControlArgs args)
        {
            if (args.ItemData == null)
                return;
            if (args.SizeChanged)
                Size = args.ItemData.Size;
            Enabled = args.ItemData.Enabled;
            Invalidate();
        }

        public override bool Callback(DotNetCallbackArgs args)
        {
            return ItemData != null ? ItemData.Callback(args) : base.Callback(args);
        }

        /// <summary>Fills the row's tool tip; answers the control to show it at, null for none.</summary>
        public virtual Control FillToolTip(EventArgs e)
        {
            if (ItemData == null || !ItemData.ToolTip.ShowToolTip)
                return null;
            return this;
        }

        /// <summary>The back colour of a row that is neither selected nor under the mouse.</summary>
        protected virtual Color GetBackColorInActiveItem()
        {
            return Parent != null ? Parent.BackColor : BackColor;
        }

        /// <summary>Runs the activation of the row (e.g. editing its first text).</summary>
        protected virtual void ProtectedActivateItem()
        {
        }

        internal void ActivateItem()
        {
            ProtectedActivateItem();
        }

        /// <summary>Selects the row as a mouse click with these buttons and keys does.</summary>
        protected void SelectItem(MouseButtons button, Keys modifierKeys)
        {
            ItemData?.ParentElement?.SelectItem(ItemData, button, modifierKeys);
        }

        protected void SelectItem()
        {
            SelectItem(MouseButtons.Left, Keys.None);
        }

        /// <summary>Fills the rectangle with a light gradient of the colour (selection, mouse over).</summary>
        protected void DrawGradientBrush(Graphics graphics, Rectangle rect, Color color)
        {
            using (Brush brush = utilUI.Brushes.HighlightBrush(rect, color))
                graphics.FillRectangle(brush, rect);
        }

        protected virtual void TextItemMouseClick(int index, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ItemData != null && ItemData.Selected && (ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
            {
                // A second click on the selected row's text starts editing it after a moment.
                ItemData.SetActivateItem(SystemInformation.DoubleClickTime);
                return;
            }
            SelectItem(e.Button, ModifierKeys);
        }

        protected virtual void TextItemMouseDoubleClick(int index, MouseEventArgs e)
        {
            ItemData?.ResetActivateItem();
            ItemData?.ParentElement?.ItemDoubleClicked(ItemData, e);
        }

        protected virtual void ImageItemMouseClick(int index, MouseEventArgs e)
        {
            SelectItem(e.Button, ModifierKeys);
            ExecuteImageItemClicked(index);
        }

        /// <summary>Tells the host of a click on the row's image.</summary>
        protected void ExecuteImageItemClicked(int index)
        {
            ItemData?.ParentElement?.ImageItemClicked(ItemData, index);
        }

        protected virtual void ItemMouseEnter(EventArgs e)
        {
            Invalidate();
        }

        protected virtual void ItemMouseLeave(EventArgs e)
        {
            Invalidate();
        }

        /// <summary>Runs the command of a menu item clicked on this row's context menu.</summary>
        public virtual bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return ItemData?.ParentElement != null && ItemData.ParentElement.RaiseToolStripCommand(toolStripDropDownItem, ItemData);
        }

        /// <summary>Shows the element's row menu at the point of the row.</summary>
        public void ShowContextMenu(int x, int y)
        {
            ItemData?.ParentElement?.ShowItemContextMenu(this, new Point(x, y), null);
        }

        /// <summary>Shows the given menu for this row at a point of the screen.</summary>
        public void ShowContextMenu(Point screenLocation, ContextMenuStrip menu)
        {
            ItemData?.ParentElement?.ShowItemContextMenu(this, PointToClient(screenLocation), menu);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ItemMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ItemMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index;
            if (HitImage(e.Location, out index))
                ImageItemMouseClick(index, e);
            else
                TextItemMouseClick(HitText(e.Location), e);
            if (e.Button == MouseButtons.Right)
                ShowContextMenu(e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int index;
            if (!HitImage(e.Location, out index))
                TextItemMouseDoubleClick(HitText(e.Location), e);
        }

        private bool HitImage(Point point, out int index)
        {
            index = -1;
            for (int i = 0; ItemData != null && i < ItemData.ImageCount; i++)
            {
                UserControlElementItemData.ImageItem image = ItemData.GetImageItem(i);
                if (image.ImageIndex >= 0 && new Rectangle(new Point(image.Left, image.Top), image.Size).Contains(point))
                {
                    index = i;
                    return true;
                }
            }
            return false;
        }

        private int HitText(Point point)
        {
            int hit = -1;
            for (int i = 0; ItemData != null && i < ItemData.TextCount; i++)
            {
                if (point.X >= ItemData.GetTextItem(i).Left)
                    hit = i;
            }
            return hit;
        }

        /// <summary>Lays the images, then the texts out from the left; answers the x after the last text.</summary>
        private int Layout()
        {
            int x = Padding.Left;
            for (int i = 0; i < ItemData.ImageCount; i++)
            {
                UserControlElementItemData.ImageItem image = ItemData.GetImageItem(i);
                Size size = image.Size;
                if (image.ImageIndex < 0 || size.IsEmpty)
                    continue;
                image.Left = x;
                image.Top = (Height - size.Height) / 2;
                x += size.Width + 2;
            }
            for (int i = 0; i < ItemData.TextCount; i++)
            {
                UserControlElementItemData.TextItem text = ItemData.GetTextItem(i);
                if (text.Left < x)
                    text.Left = x;
                if (ItemData.IsMeasuringText)
                    text.MeasuredWidth = TextRenderer.MeasureText(text.Text ?? "", text.Font ?? Font).Width;
                x = text.Left + text.MeasuredWidth + 4;
            }
            return x;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ItemData == null)
                return;
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            bool over = ClientRectangle.Contains(PointToClient(MousePosition));
            if (ItemData.Selected && ItemData.Emphasizable)
                OnPaintSelection(g);
            else if (over && ItemData.Emphasizable)
                OnPaintHighlight(g);
            else
                using (Brush back = new SolidBrush(GetBackColorInActiveItem()))
                    g.FillRectangle(back, rect);
            Layout();
            ResourceImageListDraw(g);
            for (int i = 0; i < ItemData.TextCount; i++)
            {
                UserControlElementItemData.TextItem text = ItemData.GetTextItem(i);
                if (string.IsNullOrEmpty(text.Text) || text == editItem)
                    continue;
                Color color = text.TextColor != Color.Empty ? text.TextColor : ForeColor;
                if (!Enabled)
                    color = utilUI.Colors.DisabledTextColor;
                Rectangle textRect = new Rectangle(text.Left, 0, Math.Max(0, Width - text.Left), Height);
                TextRenderer.DrawText(g, text.Text, text.Font ?? Font, textRect, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        private void ResourceImageListDraw(Graphics g)
        {
            Util.ResourceImageList images = ItemData.ParentElement?.ImageList;
            if (images == null)
                return;
            for (int i = 0; i < ItemData.ImageCount; i++)
            {
                UserControlElementItemData.ImageItem image = ItemData.GetImageItem(i);
                Image bitmap = images[image.ImageIndex];
                if (bitmap == null)
                    continue;
                g.DrawImage(bitmap, image.Left, image.Top, bitmap.Width, bitmap.Height);
                foreach (int overlay in image.Overlays)
                {
                    Image overlayImage = images[overlay];
                    if (overlayImage != null)
                        g.DrawImage(overlayImage, image.Left, image.Top, bitmap.Width, bitmap.Height);
                }
            }
        }

        /// <summary>Draws the background of a selected row.</summary>
        protected virtual void OnPaintSelection(Graphics graphics)
        {
            DrawGradientBrush(graphics, ClientRectangle, utilUI.Colors.Highlight.OnActive());
        }

        /// <summary>Draws the background of the row under the mouse.</summary>
        protected virtual void OnPaintHighlight(Graphics graphics)
        {
            DrawGradientBrush(graphics, ClientRectangle, utilUI.Colors.Highlight.OnOver());
        }

        /// <summary>Edits the text in place; Enter keeps, Escape drops the new text.</summary>
        internal void BeginEdit(UserControlElementItemData.TextItem text)
        {
            EndEdit(false);
            editItem = text;
            editBox = new TextBox { Text = text.Text ?? "", Font = text.Font ?? Font, BorderStyle = BorderStyle.FixedSingle };
            editBox.Bounds = new Rectangle(text.Left, 0, Math.Max(40, Width - text.Left), Height);
            editBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    EndEdit(e.KeyCode == Keys.Enter);
                    e.SuppressKeyPress = true;
                }
            };
            editBox.LostFocus += (s, e) => EndEdit(true);
            Controls.Add(editBox);
            editBox.Focus();
            editBox.SelectAll();
        }

        private void EndEdit(bool save)
        {
            if (editBox == null)
                return;
            TextBox box = editBox;
            UserControlElementItemData.TextItem text = editItem;
            editBox = null;
            editItem = null;
            string oldText = text.Text;
            if (save && box.Text != oldText)
            {
                text.Text = box.Text;
                ItemData?.ParentElement?.TextEdited(ItemData, text, oldText);
            }
            Controls.Remove(box);
            box.Dispose();
            ItemData?.RestoreItem(save);
            Invalidate();
        }

        /// <summary>What a row control is told on an update.</summary>
        public class UpdateControlArgs
        {
            public UpdateControlArgs(UserControlElementItemData itemData, bool sizeChanged, bool dataItemChanged)
            {
                ItemData = itemData;
                SizeChanged = sizeChanged;
                DataItemChanged = dataItemChanged;
            }

            public UserControlElementItemData ItemData { get; }
            public bool SizeChanged { get; }

            /// <summary>The control shows other data than before.</summary>
            public bool DataItemChanged { get; }
        }

        /// <summary>A callback about a row, at a point of the element.</summary>
        public class ItemEventArgs : ElementCallbackArgs
        {
            public ItemEventArgs(UserControlElement element, int posX, int posY) : base(element)
            {
                PosX = posX;
                PosY = posY;
            }

            public int PosX { get; }
            public int PosY { get; }
        }

        /// <summary>A drag starts from a row; the host fills the data to drag.</summary>
        public class DragStartEventArgs : ElementCallbackArgs
        {
            public DragStartEventArgs(UserControlElement element) : base(element)
            {
            }

            public object Data { get; set; }
            public DragDropEffects AllowedEffect { get; set; } = DragDropEffects.Copy;
        }

        /// <summary>The host is asked for the tool tip of a row.</summary>
        public class ToolTipEventArgs : ElementCallbackArgs
        {
            public ToolTipEventArgs(UserControlElement element) : base(element)
            {
            }

            public string ToolTipText { get; set; }
        }
    }
}
