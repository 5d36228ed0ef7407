/*
 * A container row for hatch parameters that toggles the expansion of its parent tree item when
 * clicked or double-clicked. ExpandOnClick acts only when the item data is
 * UserControlPropertyContainerHatchParData and is not locked. It then marks the data as having
 * items, flips Expanded on the parent if that parent is a UserControlElementTreeItemData, and
 * refreshes the parent before the data item. Rows without a tree-item parent are only refreshed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
	[ToolboxItem(false)]
	public partial class UserControlPropertyContainerHatchPar : cadUIDotNet.Property.UserControlPropertyContainerBase
	{
		#region cadUIDotNet.Control

		public UserControlPropertyContainerHatchPar() : base()
		{
			InitializeComponent();
			base.AdoptClickEventFromChild = true; // NOTE: for expansion -> but not the appropriate probably better to intercept events from child elements and start for example ExpandOnClick ...
		}
		private void ExpandOnClick()
        {
            if (ItemData != null)
            {   
                UserControlPropertyContainerHatchParData hatchItemData = ItemData as UserControlPropertyContainerHatchParData;
                if (hatchItemData != null)
                {
                    if (!hatchItemData.Locked)
                    {
                        hatchItemData.HasItems = true;

                        // A parent of any other type is left alone; the data item is still
                        // refreshed below.
                        if ((hatchItemData.Parent != null) && (hatchItemData.Parent is UserControlElementTreeItemData))
                        {
                            UserControlElementTreeItemData parent = (UserControlElementTreeItemData)hatchItemData.Parent;
                            parent.Expanded = !parent.Expanded;
                            parent.Refresh();
                        }

                        hatchItemData.Refresh();
                    }
                }
            }
        }

		protected override void OnClick(EventArgs e)
		{
            ExpandOnClick();
			// The toggle happens before base.OnClick, so Click handlers already see the new
			// expansion state.
			base.OnClick(e);
        }

		protected override void OnDoubleClick(EventArgs e)
		{
			ExpandOnClick();
			base.OnDoubleClick(e);
		}

		#endregion

	}
}
