/*
 * Shows a boolean property as a check box that does not toggle itself (AutoCheck is off), so every
 * toggle goes through ChangeValue, which flips the bound UserControlPropertyBooleanData value and
 * notifies it. UpdateControl later copies the data value back into the check box, along with the
 * enabled state, font and vertical position. The isChanging flag ties the two together:
 * ChangeValue sets it and ignores further calls until UpdateControl clears it. Mouse clicks on the
 * box, clicks left of its right edge, Space and Return all lead to ChangeValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cadUIDotNet.Property
{
	public partial class UserControlPropertyBoolean : UserControlPropertyBase
	{
		/// <summary>
		/// Left offset of the check box, in pixels.
		/// </summary>
		private const int ConstSpaceX = 2;

		/// <summary>
		/// While true, ChangeValue does nothing; it is cleared only at the end of UpdateControl, so
		/// writing Checked there (which raises CheckedChanged) does not flip the value a second
		/// time.
		/// </summary>
		private bool isChanging;

        #region cadUIDotNneto.Control

        public UserControlPropertyBoolean() : base(true)
        {
			InitializeComponent();
			checkBox1.Left = ConstSpaceX;
            checkBox1.Top = 0;
            // With AutoCheck off, Checked changes only when UpdateControl writes it from the data.
            checkBox1.AutoCheck = false;
        }

		private void ChangeValue(UserControlPropertyBooleanData booleanData)
		{
			if (!isChanging)
			{
				isChanging = true;
				booleanData.Value = !booleanData.Value;
				booleanData.NotifyValueChanged();
			}
		}

        private void ChangeValue()
        {
			if (ItemData != null && ItemData is UserControlPropertyBooleanData)
			{   
				ChangeValue((UserControlPropertyBooleanData)ItemData);
			}
        }


        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
			ChangeValue();
		}

		private void UpdateControl(UserControlPropertyBooleanData booleanData, utilUIDotNet.UserControls.UserControlElementItem.UpdateControlArgs args)
		{
			// Enabled is the inverse of Locked; it is reapplied when the data item changes or when
			// the two disagree.
			if (args.DataItemChanged || (this.Enabled != (!booleanData.Locked)))
			{
				Enabled = !booleanData.Locked;
			}
			if (args.SizeChanged)
			{
				// Centers the box vertically: for a height of 26 and a box height of 14, Top
				// becomes Ceiling(12 / 2) = 6.
				double fontHeight = checkBox1.Height;
				checkBox1.Top = (int)Math.Ceiling((double)(Height - fontHeight) / 2);
			}
			if (this.Font != booleanData.Font)
			{
				this.Font = booleanData.Font;
			}
			if (checkBox1.Checked != booleanData.Value)
			{
				isChanging = true;
				checkBox1.Checked = booleanData.Value;
			}
			if (isChanging)
			{
				isChanging = false;
			}
		}
		protected override void UpdateControl(utilUIDotNet.UserControls.UserControlElementItem.UpdateControlArgs args)
		{
			base.UpdateControl(args);
			if (args.ItemData != null && args.ItemData is UserControlPropertyBooleanData)
			{
				UpdateControl((UserControlPropertyBooleanData)args.ItemData, args);
			}
		}
 
 		private void UserControlPropertyBoolean_Click(object sender, EventArgs e)
		{
			// The hit area runs from the left edge to the box's right edge over the full height,
			// e.g. 0 to 17 for a box at Left 2 with width 15.
			Rectangle rectChanged = new Rectangle(0, 0, checkBox1.Right, Height);
            if (rectChanged.Contains(PointToClient(MousePosition)))
	   		{
                ChangeValue();
			}
		}


		private void UserControlPropertyBoolean_DoubleClick(object sender, EventArgs e)
		{
			Rectangle rectChanged = new Rectangle(0, 0, checkBox1.Right, Height);
            if (rectChanged.Contains(PointToClient(MousePosition)))
	   		{
                ChangeValue();
			}
		}
		#endregion

		private void checkBox1_Click(object sender, EventArgs e)
		{
			if (this != null)
			{
				// This only selects the parent item; the toggle itself comes from
				// checkBox1_MouseClick.
				SelectParentItem((UserControlPropertyBaseData)ItemData);
			}
		}

		private void checkBox1_MouseClick(object sender, MouseEventArgs e)
		{
				ChangeValue();
		}

		private void checkBox1_KeyDown(object sender, KeyEventArgs e)
		{
			// Re-raises the key on this control so UserControlPropertyBoolean_KeyDown handles
			// Space and Return for the box too.
			OnKeyDown(e);
		}

		private void UserControlPropertyBoolean_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Space) || (e.KeyCode == Keys.Return))
			{
				ChangeValue();
			}
		}
	}
}
