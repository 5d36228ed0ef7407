/*
 * Keeps a hidden ListView as the store of every row and refills the visible Items with clones of
 * the rows that pass TestFilterConditions whenever SearchText or FilterEmptyElement is set. Sync
 * notices when a caller has changed Items directly, by comparing them with the rows last shown,
 * and then takes the visible rows as the new full list. The ResourceImageList is copied into a
 * standard ImageList whose cell size comes from its first image, the DPI setting and
 * ProposedItemHeight. Hover tinting, controls placed over column headers and owner drawing of the
 * non-detail views are layered on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.Util;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>
    /// A list view that filters its items: SearchText keeps the rows containing the text,
    /// FilterEmptyElement hides the rows whose given column is empty. The hidden rows stay in
    /// ListViewBaseItems. Its images come from a ResourceImageList.
    /// </summary>
    public class ControlListView : ListView
    {
        /// <summary>
        /// Used only in tile view: Left puts the image at the right edge with the text beside it,
        /// and None puts the text under the image.
        /// </summary>
        public enum TileTextAlignment
        {
            None,
            Left,
        }

        /// <summary>
        /// Holds clones of all rows, filtered-out ones too, once a filter has run; it is not
        /// displayed.
        /// </summary>
        private readonly ListView baseList = new ListView();
        /// <summary>
        /// The visible rows as ApplyFilter added them. It is null before the first filter run and
        /// again after Sync finds Items changed from outside, which means Items itself is the full
        /// list.
        /// </summary>
        private HashSet<ListViewItem> shown;
        private string searchText = "";
        private int filterEmptyElement = -1;
        private ResourceImageList imageList;
        private bool scaledImages;
        /// <summary>
        /// The row currently tinted by hover, so its back colour can be reset when the mouse moves
        /// to another row.
        /// </summary>
        private ListViewItem hotItem;
        /// <summary>
        /// Pairs of a column index and the control placed over that column's header, in the order
        /// they were added.
        /// </summary>
        private readonly List<KeyValuePair<int, Control>> columnControls = new List<KeyValuePair<int, Control>>();

        /// <summary>Set when the filter conditions changed; the rows are filtered anew on the next idle tick.</summary>
        protected bool changed;

        /// <summary>
        /// Subscribes to the static idle event once per instance; Dispose unsubscribes again.
        /// </summary>
        public ControlListView()
        {
            DoubleBuffered = true;
            // Assigning through the property hooks the image list's Changed event and builds the
            // small image list from it.
            ImageList = new ResourceImageList();
            CutilDotNet.Util.IdleHandler.Idle += FilterIfChanged;
        }

        private void FilterIfChanged()
        {
            // The IsDisposed check stops a tick that arrives after disposal from touching the
            // list.
            if (changed && !IsDisposed)
                ApplyFilter();
        }

        public ControlListView(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The images the items' ImageIndex point to.</summary>
        public ResourceImageList ImageList
        {
            get { return imageList; }
            set
            {
                // Unhooks the old list so its later changes no longer rebuild this view's images.
                if (imageList != null)
                    imageList.Changed -= ImageList_Changed;
                imageList = value;
                if (imageList != null)
                    imageList.Changed += ImageList_Changed;
                // Rebuilds the images at once for the new list; a null or empty list leaves the
                // current SmallImageList as it is.
                ImageList_Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>Images are drawn at the DPI-scaled small icon size (else at their own size).</summary>
        public bool ScaledImages
        {
            get { return scaledImages; }
            set
            {
                scaledImages = value;
                ImageList_Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hover tinting in OnMouseMove; it is skipped while OwnerDraw is on.
        /// </summary>
        public bool HighlightItems { get; set; } = true;
        /// <summary>
        /// Fill of a selected row in OnDrawItem, used only outside Details view.
        /// </summary>
        public Color HighlightColor { get; set; } = SystemColors.Highlight;
        /// <summary>
        /// When not None, the columns are auto-resized after each filter run.
        /// </summary>
        public ColumnHeaderAutoResizeStyle ColumnResizeStyle { get; set; } = ColumnHeaderAutoResizeStyle.None;
        public StringTrimming Trimming { get; set; } = StringTrimming.EllipsisCharacter;
        public TileTextAlignment TileTextAlign { get; set; }

        /// <summary>Row height asked for (through the small image size).</summary>
        public int ProposedItemHeight { get; set; }

        public string SearchText
        {
            get { return searchText; }
            set
            {
                // Null is treated as empty, which turns the text filter off; every set filters
                // again at once.
                searchText = value ?? "";
                ApplyFilter();
            }
        }

        /// <summary>Index of the column that must not be empty; -1 turns this filter off.</summary>
        public int FilterEmptyElement
        {
            get { return filterEmptyElement; }
            set
            {
                filterEmptyElement = value;
                ApplyFilter();
            }
        }

        /// <summary>All rows, the filtered-out ones too.</summary>
        public ListViewItemCollection ListViewBaseItems
        {
            get
            {
                // Sync runs first so that rows the caller put into Items directly count as the
                // full list. With no filter run yet, Items is the full list; otherwise baseList
                // holds it.
                Sync();
                return shown == null ? Items : baseList.Items;
            }
        }

        /// <summary>Whether the row passes the filters.</summary>
        public virtual bool TestFilterConditions(ListViewItem listViewItem)
        {
            // A row with fewer sub-items than the index counts as empty. Example: with
            // FilterEmptyElement 2, a row with its text and one sub-item (Count 2) is hidden.
            if (filterEmptyElement >= 0 && (filterEmptyElement >= listViewItem.SubItems.Count || string.IsNullOrEmpty(listViewItem.SubItems[filterEmptyElement].Text)))
                return false;
            // Empty search text keeps every row that passed the column test.
            if (searchText.Length == 0)
                return true;
            foreach (ListViewItem.ListViewSubItem sub in listViewItem.SubItems)
            {
                // Matches anywhere in any sub-item, the first of which holds the row's text,
                // ignoring case under the current culture. Example: the search "ab" keeps a row
                // whose second column reads "xABy".
                if (sub.Text != null && sub.Text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        public void AddColumn(string text, int width)
        {
            Columns.Add(text, width);
        }

        /// <summary>Puts a control over a column's header; fitWidth makes it as wide as the column.</summary>
        public void AddColumnControl(int column, Control control, bool fitWidth)
        {
            columnControls.Add(new KeyValuePair<int, Control>(column, control));
            // The fit flag is stored in the control's Tag only when Tag is empty. A control that
            // already has a Tag keeps it and is stretched only if that Tag is the bool true.
            control.Tag = control.Tag ?? fitWidth;
            Controls.Add(control);
            PlaceColumnControls();
        }

        /// <summary>Whether the point lies on the image of a row.</summary>
        protected bool EventOnImageItem(Point location)
        {
            ListViewHitTestInfo info = HitTest(location);
            // True for both the image and the state image (check box) part of a row.
            return info.Item != null && (info.Location & (ListViewHitTestLocations.Image | ListViewHitTestLocations.StateImage)) != 0;
        }

        /// <summary>
        /// The caller changed the rows itself (cleared or added): they are the whole list again.
        /// </summary>
        private void Sync()
        {
            if (shown == null)
                return;
            // Items matches when it holds exactly the rows last shown, compared by reference.
            // Example: 3 rows shown and the caller adds one gives 4 against 3, so shown is reset
            // and Items becomes the new full list.
            bool same = Items.Count == shown.Count;
            foreach (ListViewItem item in Items)
                same = same && shown.Contains(item);
            if (!same)
                shown = null;
        }

        private void ApplyFilter()
        {
            // The pending flag is cleared first, so the next idle tick does not filter again.
            changed = false;
            Sync();
            if (shown == null)
            {
                // Items is the full list here, so its rows replace whatever baseList held before.
                baseList.Items.Clear();
                foreach (ListViewItem item in Items)
                    baseList.Items.Add((ListViewItem)item.Clone());
            }
            // BeginUpdate and EndUpdate keep the view from repainting for each removed and added
            // row.
            BeginUpdate();
            Items.Clear();
            shown = new HashSet<ListViewItem>();
            foreach (ListViewItem item in baseList.Items)
            {
                if (!TestFilterConditions(item))
                    continue;
                // The visible row is a clone, so the base copy stays in baseList; later changes to
                // a shown row are not written back to it.
                ListViewItem copy = (ListViewItem)item.Clone();
                Items.Add(copy);
                // Recorded by reference so that Sync can tell these exact rows from rows added
                // later.
                shown.Add(copy);
            }
            if (ColumnResizeStyle != ColumnHeaderAutoResizeStyle.None && Columns.Count > 0)
                AutoResizeColumns(ColumnResizeStyle);
            EndUpdate();
        }

        private void ImageList_Changed(object sender, EventArgs e)
        {
            if (imageList == null || imageList.Count == 0)
                return;
            // The cell size comes from the first image, or 16x16 when that entry is null. Scaled
            // mode replaces it with the scaled TinyButtonSize, and ProposedItemHeight can only
            // raise the height. Example: 16x16 images with ProposedItemHeight 24 give 16x24 cells.
            Size size = imageList[0] != null ? imageList[0].Size : new Size(16, 16);
            if (scaledImages)
                size = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);
            if (ProposedItemHeight > size.Height)
                size.Height = ProposedItemHeight;
            // Reuses the existing small list when there is one, otherwise makes a 32-bit one. All
            // images are added again, so index i in the ResourceImageList stays index i here.
            ImageList images = SmallImageList ?? new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            images.Images.Clear();
            images.ImageSize = size;
            for (int i = 0; i < imageList.Count; i++)
                images.Images.Add(imageList[i] ?? new Bitmap(size.Width, size.Height));
            SmallImageList = images;
            // Both views use the same list.
            LargeImageList = images;
        }

        private void PlaceColumnControls()
        {
            foreach (KeyValuePair<int, Control> entry in columnControls)
            {
                // A control for a column that does not exist yet is left where it is.
                if (entry.Key >= Columns.Count)
                    continue;
                // The left edge is the sum of the widths of the columns before it. Example: widths
                // 100 and 80 put a control for column 2 at x 180.
                int left = 0;
                for (int i = 0; i < entry.Key; i++)
                    left += Columns[i].Width;
                entry.Value.Left = left;
                entry.Value.Top = 0;
                // Only a Tag holding the bool true stretches the control to the column's width.
                if (entry.Value.Tag is bool fit && fit)
                    entry.Value.Width = Columns[entry.Key].Width;
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceColumnControls();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!HighlightItems || OwnerDraw)
                return;
            ListViewItem item = GetItemAt(e.X, e.Y);
            // Nothing changes while the mouse stays on the same row or on empty space.
            if (item == hotItem)
                return;
            // The old row is reset only while it still belongs to this list; a row dropped by
            // filtering keeps its colour.
            if (hotItem != null && hotItem.ListView == this)
                hotItem.BackColor = BackColor;
            hotItem = item;
            if (hotItem != null)
                hotItem.BackColor = utilUI.Colors.Highlight.OnOver();
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Headers and sub-items keep the default drawing even with OwnerDraw on; only whole
            // items are drawn by this class.
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);
            // In Details view the sub-items draw themselves through OnDrawSubItem, so nothing more
            // is painted here.
            if (View == View.Details)
                return;
            Rectangle bounds = e.Bounds;
            if (e.Item.Selected)
                using (Brush brush = new SolidBrush(HighlightColor))
                    e.Graphics.FillRectangle(brush, bounds);
            // The image is taken from the ResourceImageList by the row's ImageIndex, not from
            // SmallImageList, so it is drawn at its own size.
            Image image = e.Item.ImageIndex >= 0 && imageList != null ? imageList[e.Item.ImageIndex] : null;
            Rectangle textRect = bounds;
            if (image != null)
            {
                Rectangle imageRect = View == View.Tile && TileTextAlign == TileTextAlignment.Left
                    ? new Rectangle(bounds.Right - image.Width, bounds.Top, image.Width, image.Height)
                    : new Rectangle(bounds.Left, bounds.Top, image.Width, image.Height);
                e.Graphics.DrawImage(image, imageRect);
                // Tile view with None puts the text under the image. An image at the left edge
                // puts the text 2 pixels to its right, and an image at the right edge leaves the
                // text the rest of the bounds. Example: bounds at x 0, 200 wide, with a 16-wide
                // image on the left give text at x 18, 182 wide.
                if (View == View.Tile && TileTextAlign == TileTextAlignment.None)
                    textRect = new Rectangle(bounds.Left, imageRect.Bottom, bounds.Width, bounds.Bottom - imageRect.Bottom);
                else if (imageRect.Left == bounds.Left)
                    textRect = new Rectangle(imageRect.Right + 2, bounds.Top, bounds.Width - image.Width - 2, bounds.Height);
                else
                    textRect = new Rectangle(bounds.Left, bounds.Top, bounds.Width - image.Width, bounds.Height);
            }
            // The text is centred vertically and trimmed as Trimming says; a selected row uses the
            // highlight text colour.
            using (StringFormat format = new StringFormat { Trimming = Trimming, LineAlignment = StringAlignment.Center })
            using (Brush brush = new SolidBrush(e.Item.Selected ? SystemColors.HighlightText : ForeColor))
                e.Graphics.DrawString(e.Item.Text, Font, brush, textRect, format);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes on every Dispose call, whether or not disposing is true, so the static
            // event drops this list.
            CutilDotNet.Util.IdleHandler.Idle -= FilterIfChanged;
            if (disposing)
                baseList.Dispose();
            base.Dispose(disposing);
        }
    }
}
