/*
 * An owner-drawn combo box that shows each entry as an optional square image followed by its value
 * text. CreateControlsInstance links a typed ComboCollection wrapper to the base ComboBox item
 * list, and the constructor calls it again if that link is missing. Drawing reads entries through
 * the wrapper by index, while measuring reads the base list to widen the drop-down to the longest
 * text. ComboBoxItem bundles a value, an index and an image.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace BCF_Manager {
    public class ImagedComboBox : ComboBox {
        /// <summary>
        /// Backing field for Items; it stays null until CreateControlsInstance assigns a wrapper.
        /// </summary>
        private ComboCollection<ComboBoxItem> cc;

        /// <summary>
        /// Hidden keeps the designer from writing the wrapper into generated form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ComboCollection<ComboBoxItem> Items {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cc = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImagedComboBox() {
            // DropDownList makes the box non-editable, and OwnerDrawVariable sends all painting
            // and sizing through the two events hooked up below.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawVariable;
            DrawItem += new DrawItemEventHandler(this.OnDrawItem);
            MeasureItem += new MeasureItemEventHandler(this.OnMeasureItem);
            // Items is made with the control collection: not yet, or (Mono) inside Control's
            // constructor before ComboBox had its list. Either way it is linked to the list here.
            if (Items == null || Items.ItemsBase == null)
                CreateControlsInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetItemheight(int height) {
            ItemHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Control.ControlCollection CreateControlsInstancePublic() {
            // Calls the base factory directly, so unlike the override it neither builds nor
            // replaces the Items wrapper.
            return base.CreateControlsInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Control.ControlCollection CreateControlsInstance() {
            // Each call makes a fresh wrapper and replaces any earlier one, so handlers attached
            // to the old wrapper stay on the old object.
            ComboCollection<ComboBoxItem> collection = new ComboCollection<ComboBoxItem>();
            collection.ItemsBase = base.Items;
            Items = collection;
            Items.UpdateItems += this.OnUpdateItems;
            return base.CreateControlsInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUpdateItems(object c, EventArgs e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMeasureItem(object c, MeasureItemEventArgs e) {
            Graphics g = this.CreateGraphics();
            int maxWidth = 0;
            // Where is evaluated lazily against the changing maxWidth. For example, texts
            // measuring 40.7 and 85.2 truncate to 40 and 85, both pass in turn, and DropDownWidth
            // becomes 105. An empty list leaves 20.
            foreach(int width in this.Items.ItemsBase.Cast<object>().Select(q => (int)g.MeasureString(q.ToString(), this.Font).Width).Where(w => w > maxWidth)) {
                maxWidth = width;
            }
            g.Dispose();
            this.DropDownWidth = maxWidth + 20;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDrawItem(object c, DrawItemEventArgs e) {
            e.DrawBackground();
            ComboBoxItem item = null;
            // Index -1 means no entry is being painted, so only the background and focus rectangle
            // are drawn.
            if (e.Index != -1) {
                item = Items[e.Index];
                if (item.Image != null) {
                    // The image is scaled to an ItemHeight square, and the text always starts
                    // ItemHeight pixels in, so entries without images keep the same indent.
                    e.Graphics.DrawImage(item.Image, e.Bounds.X, e.Bounds.Y, this.ItemHeight, this.ItemHeight);
                }
                e.Graphics.DrawString(item.Value.ToString(), this.Font, Brushes.Black, new RectangleF(e.Bounds.X + this.ItemHeight, e.Bounds.Y, this.DropDownWidth, this.ItemHeight));
            }
            e.DrawFocusRectangle();
        }
    }

    [Serializable()]
    public class ComboBoxItem {
        private object v;
        private int index;
        private Image image;

        public object Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return v; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { v = value; }
        }

        public int Index {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return index; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { index = value; }
        }

        public Image Image {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return image; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { image = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComboBoxItem(object value, int index, Image image) {
            Value = value;
            this.Index = index;
            Image = image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            return this.Value.ToString();
        }
    }
}
