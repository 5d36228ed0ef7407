using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>A list box in the theme colours.</summary>
    public class ControlListBoxBase : ListBox
    {
        public ControlListBoxBase()
        {
            BackColor = utilUI.Colors.ActiveControlBackColor(true);
            ForeColor = utilUI.Colors.ActiveControlForeColor();
        }
    }

    /// <summary>
    /// A list of rows (a list view) with check boxes that can be locked per row, a choice of
    /// scroll bars, hot tracking and filtering as a ControlListView. Its rows' texts stand in its
    /// one column, as wide as the list.
    /// </summary>
    public class ControlListBox : ControlListView
    {
        private readonly HashSet<ListViewItem> lockedCheckBoxes = new HashSet<ListViewItem>();
        private readonly ColumnHeader column = new ColumnHeader();
        private bool useWhiteBackground;
        private ScrollBars scrollBarStyle = ScrollBars.Both;

        public ControlListBox()
        {
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.None;
            Columns.Add(column);
        }

        public ControlListBox(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Removes all rows; the column stays.</summary>
        public new void Clear()
        {
            Items.Clear();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            column.Width = ClientSize.Width;
        }

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                BackColor = utilUI.Colors.ActiveControlBackColor(value);
                ForeColor = utilUI.Colors.ActiveControlForeColor();
            }
        }

        /// <summary>Which scroll bars the list may show; None turns scrolling off.</summary>
        public ScrollBars ScrollBarStyle
        {
            get { return scrollBarStyle; }
            set
            {
                scrollBarStyle = value;
                Scrollable = value != ScrollBars.None;
            }
        }

        /// <summary>The row's check box keeps its state: a click does not change it, and it is drawn grey.</summary>
        public void DisableItemsCheckBox(ListViewItem item)
        {
            lockedCheckBoxes.Add(item);
            item.ForeColor = SystemColors.GrayText;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ice.Index >= 0 && ice.Index < Items.Count && lockedCheckBoxes.Contains(Items[ice.Index]))
                ice.NewValue = ice.CurrentValue;
            base.OnItemCheck(ice);
        }
    }
}
