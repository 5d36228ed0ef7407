/*
 * Keeps a push-button look in step with the row's data: UpdateControl mirrors Locked into Enabled,
 * the mouse handlers track only the pressed look, and OnPaint draws the button's text and state
 * from the data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
	/// <summary>
	/// A row that is a push button showing the data's text. Pressing it (click, Return or Space)
	/// raises the data's ValueChanged, so the owner runs the action; a locked row does nothing.
	/// </summary>
	[ToolboxItem(false)]
	public class UserControlPropertyButton : UserControlPropertyBase
	{
		private bool pressed;

		public UserControlPropertyButton() : base(true)
		{
			Name = "UserControlPropertyButton";
			Size = new Size(100, 22);
		}

		private UserControlPropertyButtonData ButtonData
		{
			get { return ItemData as UserControlPropertyButtonData; }
		}

		protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
		{
			base.UpdateControl(args);
			UserControlPropertyButtonData data = ButtonData;
			// Enabled is changed only when it equals Locked, that is when the two are out of step,
			// so an unchanged state sets nothing.
			if (data != null && Enabled == data.Locked)
				Enabled = !data.Locked;
			Invalidate();
		}

		private void Press()
		{
			UserControlPropertyButtonData data = ButtonData;
			if (data != null && !data.Locked)
				data.NotifyValueChanged();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only the left mouse button shows the pressed look; the action itself runs from
			// OnClick.
			pressed = e.Button == MouseButtons.Left;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			pressed = false;
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Press();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Return and Space are consumed here and not passed to the base handler; every other
			// key is passed on.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
				Press();
			else
				base.OnKeyDown(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UserControlPropertyButtonData data = ButtonData;
			if (data == null)
				return;
			// One pixel less in each direction keeps the right and bottom border inside the
			// control.
			Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
			// A locked row is drawn disabled even while the mouse is held down.
			ButtonRenderer.DrawButton(e.Graphics, rect, data.ValueAsString, data.Font, false,
				data.Locked ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled
				: pressed ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed
				: System.Windows.Forms.VisualStyles.PushButtonState.Normal);
		}
	}
}
