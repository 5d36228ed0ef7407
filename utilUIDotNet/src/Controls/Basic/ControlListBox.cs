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
    /// scroll bars, hot tracking and filtering as a ControlListView.
    /// </summary>
    public class ControlListBox : ControlListView
    {
        private readonly HashSet<ListViewItem> lockedCheckBoxes = new HashSet<ListViewItem>();
        private bool useWhiteBackground;
        private ScrollBars scrollBarStyle = ScrollBars.Both;

        public ControlListBox()
        {
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.None;
        }

        public ControlListBox(IContainer container) : base(container)
        {
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.None;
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
