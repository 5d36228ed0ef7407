/*
 * A string value row that, while its data is locked, turns clicks into selection of the property
 * container. SelectPropertyContainer raises the base click or double click with
 * PropertyContainerEventArgs naming this control and returns true, so OnClick and OnDoubleClick
 * skip their normal path. Unlocked or non-string data falls through to the base handling, where a
 * click can start an edit.
 */
using System; // EventArgs
using System.Collections.Generic; // List
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
	public partial class UserControlPropertyValueString : cadUIDotNet.Property.UserControlPropertyValueBase
    {
		#region Control

		public UserControlPropertyValueString() : base()
		{
			InitializeComponent();
		}

        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            base.UpdateControl(args);
        }

        private bool SelectPropertyContainer(EventArgs e, bool doubleClicked)
		{
			bool result = false;
			// This applies only to locked UserControlPropertyValueStringData; any other case
			// returns false.
			if (this.ItemData != null && this.ItemData is cadUIDotNet.Property.UserControlPropertyValueStringData && ((cadUIDotNet.Property.UserControlPropertyValueStringData)this.ItemData).Locked)
			{
				UserControlPropertyBase.PropertyContainerEventArgs args = new UserControlPropertyBase.PropertyContainerEventArgs(this);
				if (doubleClicked)
				{
					base.OnDoubleClick(args);
				}
				else
				{
					base.OnClick(args);
				}
				result = true;
			}
			return result;
		}

		protected override void OnClick(EventArgs e)
		{
			if (!SelectPropertyContainer(e, false))
			{
				base.OnClick(e);
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (!SelectPropertyContainer(e, true))
			{
				base.OnDoubleClick(e);
			}
		}

		#endregion
	}
}
