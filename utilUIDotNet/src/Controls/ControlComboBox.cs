using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace utilUIDotNet.Controls
{
    /// <summary>A combo box in the theme colours.</summary>
    public class ControlComboBoxBase : ComboBox
    {
        private bool useWhiteBackground;

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                BackColor = utilUI.Colors.ActiveControlBackColor(true);
                ForeColor = utilUI.Colors.ActiveControlForeColor();
            }
        }
    }

    /// <summary>
    /// A combo box that can show one item in italics (e.g. "no value"), be read-only and give the
    /// drop-down arrow's triangle for painting it where the box itself is hidden.
    /// </summary>
    public class ControlComboBox : ControlComboBoxBase
    {
        private bool readOnly;
        private bool autoCalcItemHeight;

        public ControlComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public bool UseItalicItem { get; set; }

        /// <summary>Index of the item drawn in italics when UseItalicItem is set.</summary>
        public int ItalicItem { get; set; } = -1;

        /// <summary>When set, the item height follows the font.</summary>
        public bool AutoCalcItemHeight
        {
            get { return autoCalcItemHeight; }
            set
            {
                autoCalcItemHeight = value;
                if (value)
                    ItemHeight = Font.Height + 2;
            }
        }

        /// <summary>A read-only box shows its value but takes no choice.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                TabStop = !value;
            }
        }

        /// <summary>Replaces the items with the given texts, keeping the selected index where it fits.</summary>
        public void SetOptions(IList<string> options)
        {
            int selected = SelectedIndex;
            BeginUpdate();
            Items.Clear();
            foreach (string option in options)
                Items.Add(option);
            EndUpdate();
            if (selected < Items.Count)
                SelectedIndex = selected;
        }

        /// <summary>The drop-down arrow as a triangle at the right edge of the box.</summary>
        public Point[] GetTriangle()
        {
            int size = utilUI.DpiScale.ScaledValue(4);
            int x = Right - SystemInformation.VerticalScrollBarWidth / 2 - 1;
            int y = Top + Height / 2;
            return new[] { new Point(x - size, y - size / 2), new Point(x + size, y - size / 2), new Point(x, y + size / 2) };
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (autoCalcItemHeight)
                ItemHeight = Font.Height + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Font font = UseItalicItem && e.Index == ItalicItem ? new Font(e.Font, FontStyle.Italic) : e.Font;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                if (font != e.Font)
                    font.Dispose();
            }
            e.DrawFocusRectangle();
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (readOnly)
            {
                BeginInvoke(new Action(() => DroppedDown = false));
                return;
            }
            base.OnDropDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (readOnly)
                e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }
    }

    /// <summary>An item of a combo box: the text shown and the value it stands for.</summary>
    public class ControlComboItem
    {
        public ControlComboItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }
        public int Value { get; }

        public override string ToString() => Text;
    }
}
