/*
 * Provides the shared WinForms control for property rows, plus the event arguments it raises when
 * an option row needs a pick list. Clicks and double-clicks first select the enclosing
 * tree-manager group item. A locked row inside a container that adopts child clicks then passes
 * the click to that container, an option row with a type control asks a callback for a new value,
 * and any other row uses the base handling. Tab and Shift+Tab become Down and Up before the base
 * key handling, and the parent element then activates the newly selected item. Painting uses the
 * shared text-rendering hint, and the font brush is created lazily and disposed with the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using static utilUIDotNet.utilUI;
using utilUIDotNet.UserControls;
using cadUIDotNet.Manager;
using CutilDotNet.Util;

namespace cadUIDotNet.Property
{
	/// <summary>
	/// Carries the option list, the owning window handle, the screen point under the row and the
	/// current text to the callback. The handler picks a new value by writing SelectedText and
	/// setting Handled.
	/// </summary>
	public class TypeControlEventArgs : ElementCallbackArgs
	{
		public List<string> List { get; }
		public IntPtr ParentHandle { get; }
		public int PosX { get; }
		public int PosY { get; }
		public uint DataHandle { get; }
		/// <summary>
		/// SelectedText is the only writable member: it starts as the current option text, and
		/// OnClick reads it back after the callback returns.
		/// </summary>
		public string SelectedText { get; set; }
		public string RecordType { get; }

		public TypeControlEventArgs(UserControlElement element, List<string> list,
				IntPtr parentHandle, int posX, int posY, string text, string recordType, uint dataHandle) : base(element)
		{
			List = list;
			ParentHandle = parentHandle;
			PosX = posX;
			PosY = posY;
			SelectedText = text;
			RecordType = recordType;
			DataHandle = dataHandle;
		}
	}

	//
	// This is the base UserControl class for all property
	//
	[ToolboxItem(false)]
	public class UserControlPropertyBase : UserControlElementItem
	{
		private SolidBrush fontBrush;

		/// <summary>
		/// The brush is created on first use, and later calls only change its colour, so all calls
		/// share one brush object. An empty colour is stored as transparent.
		/// </summary>
		protected void SetFontBrush(Color color)
		{
			if (color == Color.Empty)
				color = Color.Transparent;

			if (fontBrush == null)
				fontBrush = new SolidBrush(color);
			else if (fontBrush.Color != color)
				fontBrush.Color = color;
		}

		/// <summary>
		/// Stays null until SetFontBrush has been called at least once.
		/// </summary>
		protected Brush FontBrush
		{
			get { return fontBrush; }
		}

		public UserControlPropertyBase(bool useWhiteBackground = true)
			: base(useWhiteBackground)
		{
			// UserPaint with double buffering and painting only in WM_PAINT avoids flicker when
			// the row is refreshed on focus changes.
			SetStyle(ControlStyles.OptimizedDoubleBuffer
					| ControlStyles.UserPaint
					| ControlStyles.DoubleBuffer
					| ControlStyles.AllPaintingInWmPaint, true);

			fontBrush = null;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The brush and the designer components are released only on an explicit Dispose, not
			// on the finalizer path.
			if (disposing && fontBrush != null)
				fontBrush.Dispose();
			if (disposing && components != null) 
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// True only when the direct parent is a property container whose AdoptClickEventFromChild
		/// flag is set.
		/// </summary>
		private bool IsContainerAndAdopt()
		{
			if (Parent != null && Parent is UserControlPropertyContainerBase && ((UserControlPropertyContainerBase)Parent).AdoptClickEventFromChild)
				return true;

			return false;
		}

		internal void SelectParentItem(UserControlPropertyBaseData itemData)
		{
			if (itemData != null)
			{
				// Walks up the item-data chain until the next parent is a tree-manager property
				// item. If there is none, the loop stops at the root and nothing is selected.
				UserControlElementItemData testParentData = itemData;
				while (testParentData.Parent != null && !(testParentData.Parent is UserControlElementTreeMgrPropertyItemData))
					testParentData = (UserControlElementItemData)testParentData.Parent;

				if (testParentData.Parent != null)
				{
					UserControlElementTreeMgrPropertyItemData parentData = (UserControlElementTreeMgrPropertyItemData)testParentData.Parent;
					// Selection needs a parent element, so a group item without one is left alone.
					if (parentData.ParentElement != null)
						parentData.SelectItemNow();
				}
			}
		}

		// If the item is clicked or doubleClicked select immedietly his Group-Item
		// also if it is an Container-Item and the adopt-rule is the item selected
		// it also handle the keyboard and mouse_wheel events
		// --------------------------------------
		protected override void OnClick(EventArgs e)
		{
			if (ItemData != null && ItemData is UserControlPropertyBaseData)
			{
				UserControlPropertyBaseData itemData = (UserControlPropertyBaseData)ItemData;
				SelectParentItem(itemData);

				// A locked row inside an adopting container forwards the click, so the container
				// reacts as if it had been clicked itself.
				if (IsContainerAndAdopt() && itemData.Locked)
					((UserControlPropertyContainerBase)Parent).ExecuteClick(e);

				else if (this is UserControlPropertyOption && ItemData != null && ItemData is UserControlPropertyOptionData
					&& ((UserControlPropertyOptionData)ItemData).hasTypeControl)
				{
					//	Do not use base.OnClick(e);
					//	This will lead to an new focus-state. This wil lead to an long time need to change the character states

					UserControlPropertyOptionData optionData = (UserControlPropertyOptionData)ItemData;
					// The bottom-left corner of the row in screen coordinates, so the pick list
					// can open directly below the row.
					Point pt = PointToScreen(new Point(0, itemData.Size.Height));
					uint dataHandle = 0;
					// The data handle comes from the direct parent item data; it stays 0 when that
					// parent is not an element item.
					UserControlElementItemData databaseParent = ItemData.Parent as UserControlElementItemData;
					if (databaseParent != null)
						dataHandle = databaseParent.DataHandle;
					TypeControlEventArgs e1 = new TypeControlEventArgs(itemData.ParentElement,
						optionData.propertyOptionList, Handle, pt.X, pt.Y, optionData.Text, optionData.recordType, dataHandle);
					Callback(e1);

					// Only a handled callback that returns non-empty text changes the option and
					// raises ValueChanged. Otherwise the old text is kept.
					if (e1.Handled && e1.SelectedText.Length > 0)
					{
						optionData.Text = e1.SelectedText;
						optionData.NotifyValueChanged();
					}
				}
				else
					base.OnClick(e);

				// The group is selected again after the branch above, so it stays selected
				// whatever the click handling did.
				SelectParentItem(itemData);
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (ItemData != null && ItemData is UserControlPropertyBaseData)
			{
				UserControlPropertyBaseData itemData = (UserControlPropertyBaseData)ItemData;
				SelectParentItem(itemData);

				if (IsContainerAndAdopt() && itemData.Locked)
					((UserControlPropertyContainerBase)Parent).ExecuteDoubleClick(e);
				else
					base.OnDoubleClick(e);

				SelectParentItem(itemData);
			}
		}

		protected override void OnMouseHover(EventArgs e)
		{
			// Hover is forwarded to an adopting container whether or not the row is locked, unlike
			// click and double-click.
			if (IsContainerAndAdopt())
				((UserControlPropertyContainerBase)Parent).OnMouseHover(e);
			else
				base.OnMouseHover(e);
		}

		//	has to be overwritten
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Keys are remapped so that tabbing moves through rows like the arrow keys. Right is
			// re-sent as a new event so that it also triggers ActivateSelectedItem.
			KeyEventArgs replaceKey = null;
			// Handle Tabbing
			if (e.Shift && e.KeyCode == Keys.Tab)
			{
				// This test must come before the plain Tab test, because Shift+Tab also has
				// KeyCode Tab.
				replaceKey = new KeyEventArgs(Keys.Up);
			}
			else if (e.KeyCode == Keys.Tab)
			{
				replaceKey = new KeyEventArgs(Keys.Down);
			}
			// Special Case if you need it here
			// --------------------------------
			else if (e.KeyCode == Keys.Right)
			{
				replaceKey = new KeyEventArgs(Keys.Right);
			}

			if (replaceKey != null)
			{
				// Once the remapped key has moved the selection, the parent element activates the
				// item that is now selected.
				base.OnKeyDown(replaceKey);
				if (ItemData != null && ItemData.ParentElement != null)
					ItemData.ParentElement.ActivateSelectedItem();
}
			else
				base.OnKeyDown(e);
		}

		public override Control FillToolTip(EventArgs e)
		{
			// The previous tooltip is cleared first, so a row without text shows nothing.
			if (ItemData != null)
				ItemData.ToolTip.ResetToolTip();

			if (ItemData != null && ItemData is UserControlPropertyBaseData)
			{
				UserControlPropertyBaseData itemData = (UserControlPropertyBaseData)ItemData;
				// Returns this control as the tooltip anchor only when the data has non-empty
				// tooltip text; null means no tooltip.
				if (itemData.ToolTipText != null && itemData.ToolTipText.Length > 0)
				{
					itemData.ToolTip.ToolTipText = itemData.ToolTipText;
					itemData.ToolTip.ShowToolTip = true;
					return this;
				}
			}

			return null;
		}

		protected override Color GetBackColorInActiveItem()
		{
			// Derived Classes as the propertyItemContainer (expander) will 
			// try to execute this coloring to selected, INActive Items
			// the property will instead only paint the back color from the
			// my direct parent - the itemContainer
			// -------------------------------------------------------------
			if (Parent == null)
				return Colors.InActiveControlBackColor();
			else
				return Parent.BackColor;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Set before base painting, so text drawn by the base class uses the shared hint.
			e.Graphics.TextRenderingHint = Fonts.TextRenderingHint;

			base.OnPaint(e);
		}

//-------------------------------------------------------------------------------------------

		// Invoke this to activate the item, calling from properties
		// there the lists, buttons etc. are have do be destroyed
		//
		// default handling
		//-------------------------------------------------------------------------------------------
		protected override void ProtectedActivateItem()
		{
			// Refresh repaints at once rather than waiting for the message queue, so the row shows
			// its new state right away.
			Focus();
			Refresh();
		}

		public class PropertyContainerEventArgs : EventArgs
		{
			private object sender;

			public object Sender { get { return sender; } }

			public PropertyContainerEventArgs(object sender)
			{
				this.sender = sender;
			}
		}

		/// <summary>
		/// Wired to Leave in InitializeComponent; repaints the row immediately when focus moves
		/// away.
		/// </summary>
		private void UserControlPropertyBase_Leave(object sender, EventArgs e)
		{
			Refresh();
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		
		private void InitializeComponent()
		{
			SuspendLayout();
			//
			// UserControlPropertyBase
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "UserControlPropertyBase";
			this.Leave += new System.EventHandler(UserControlPropertyBase_Leave);
			ResumeLayout(false);
		}
		#endregion

	}
}
