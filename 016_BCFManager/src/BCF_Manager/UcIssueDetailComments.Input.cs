/*
 * Handles mouse, wheel and key input and scroll-bar layout for a control that draws comment cards.
 * OnMouseDown stores the press point, and the click handlers compare it with the release point, so
 * selection relies on a mouse-down arriving first. Resizing recomputes the scroll bars,
 * repositions them and the corner cover panel, then repaints. Hovering over a card whose text
 * overflows shows the full text in a tooltip. The value uint.MaxValue stands for "no comment
 * selected".
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BCF_Manager
{
	public sealed partial class UcIssueDetailComments : Control
	{
		/// <summary>
		/// Card rectangles are shifted by the scroll offset so they can be compared with client
		/// points, and off-screen cards are skipped. For each point the first card that contains it
		/// wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SelectCommentAtPoint(Point ptDown, Point ptUp)
		{
			Point ptScrollShift;
			Rectangle rectViewport;
			GetViewportLayout(out ptScrollShift, out rectViewport);

			uint idAtDown = uint.MaxValue;
			uint idAtUp = uint.MaxValue;
			for (int i = 0; i < mCommentCards.Count; i++)
			{
				CommentCard card = mCommentCards[i];
				if (!rectViewport.IntersectsWith(card.CardWholeRectangle))
					continue;

				Rectangle rectCard = card.CardWholeRectangle;
				rectCard.Offset(ptScrollShift);

				if ((idAtDown == uint.MaxValue) && (rectCard.Contains(ptDown)))
					idAtDown = card.CommentIndex;

				if ((idAtUp == uint.MaxValue) && (rectCard.Contains(ptUp)))
					idAtUp = card.CommentIndex;
			}

			// A press on card 3 and a release on card 4, or a release on blank space, leaves the
			// selection unchanged.
			if ((idAtDown != idAtUp) || (idAtDown == uint.MaxValue))
				return;

			if (idAtDown != SelectedCommentIndex)
				SelectedCommentIndex = idAtDown;
		}

		/// <summary>
		/// Each bar's length leaves out the other bar's thickness only while that bar is visible.
		/// The cover panel fills the corner square when both bars show.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateScrollLayout()//HScroll, VScroll, ScrollCover
		{
			int hScrollHeight;
			if (hScrollBar.Visible == false)
			{
				hScrollHeight = 0;
			}
			else
			{
				hScrollHeight = hScrollBar.Height;
			}

			vScrollBar.Left = Width - vScrollBar.Width;
			vScrollBar.Top = 0;
			vScrollBar.Height = Height - hScrollHeight;

			int vScrollWidth;
			if (vScrollBar.Visible == false)
			{
				vScrollWidth = 0;
			}
			else
			{
				vScrollWidth = vScrollBar.Width;
			}

			hScrollBar.Left = 0;
			hScrollBar.Width = Width - vScrollWidth;
			hScrollBar.Top = Height - hScrollBar.Height;

			if ((vScrollBar.Visible == true) && (hScrollBar.Visible == true))
			{
				pnlCover.Width = vScrollBar.Width;
				pnlCover.Height = hScrollBar.Height;
				pnlCover.Left = Width - pnlCover.Width;
				pnlCover.Top = Height - pnlCover.Height;

				pnlCover.Visible = true;
			}
			else
			{
				pnlCover.Visible = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Bar visibility must be settled first, because the layout reads the Visible flags.
			UpdateScrollBars();
			UpdateScrollLayout();

			Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);

			Focus();

			// The event is raised even when the double click did not change the selection.
			SelectCommentAtPoint(mMouseDownAt, e.Location);
			RaiseCommentDoubleClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			Focus();

			SelectCommentAtPoint(mMouseDownAt, e.Location);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			mMouseDownAt = e.Location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			if (vScrollBar.Visible == false)
				return;

			int vMin = vScrollBar.Minimum;
			// The highest value reachable by scrolling is Maximum minus LargeChange, for example
			// 500 - 100 = 400.
			int vMax = vScrollBar.Maximum - vScrollBar.LargeChange;
			if (vMax < vMin)
				vMax = vMin;

			// Only the sign of Delta counts: with 3 wheel lines and a SmallChange of 20, a
			// positive notch subtracts 60.
			int vTarget = vScrollBar.Value - (Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines * vScrollBar.SmallChange);
			if (vTarget < vMin)
			{
				vTarget = vMin;
			}
			else if (vTarget > vMax)
			{
				vTarget = vMax;
			}

			vScrollBar.Value = vTarget;

			Invalidate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			// Clearing the Tag makes the next hover set the tooltip afresh.
			toolTipController.SetToolTip(this, string.Empty);
			toolTipController.Tag = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			toolTipController.SetToolTip(this, string.Empty);
			toolTipController.Tag = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			bool tipShown = false;

			Point ptScrollShift;
			Rectangle rectViewport;
			GetViewportLayout(out ptScrollShift, out rectViewport);
			for (int i = 0; i < mCommentCards.Count; i++)
			{
				CommentCard card = mCommentCards[i];
				// Only cards with truncated text get a tooltip.
				if (!card.CardTextOverflows)
					continue;

				if (!rectViewport.IntersectsWith(card.CardWholeRectangle))
					continue;

				Rectangle rectText = card.CardTextRectangle;
				rectText.Offset(ptScrollShift);
				if (!rectText.Contains(e.Location))
					continue;

				// The Tag holds the Guid of the comment being shown, so the text is set once per
				// card and not on every move.
				if (!card.Comment.GetGuid().Equals(toolTipController.Tag))
				{
					toolTipController.SetToolTip(this, card.Comment.GetText());
					toolTipController.Tag = card.Comment.GetGuid();

					try
					{
						// The tooltip window handle is read through the stored property, and a
						// 512-pixel maximum width is sent so long text wraps. If this fails, the
						// tooltip keeps its default width.
						IntPtr tipHandle = (IntPtr)mTTipHandleProp.GetValue(toolTipController, null);
						SendMessage(new HandleRef(this, tipHandle), TTM_SETMAXTIPWIDTH, 0, 512);
					}
					catch
					{
					}
				}

				tipShown = true;
				break;
			}

			// When no overflowing card is under the pointer, the tooltip is cleared.
			if (!tipShown)
			{
				toolTipController.SetToolTip(this, string.Empty);
				toolTipController.Tag = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Escape with no modifier keys clears an existing selection while the control is
			// Active and consumes the key. Any other key goes to the base handler.
			if ((e.KeyCode == Keys.Escape) && (!e.Alt) && (!e.Control) && (!e.Shift) && (Active) && (SelectedCommentIndex != uint.MaxValue))
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				SelectedCommentIndex = uint.MaxValue;

				return;
			}

			base.OnKeyUp(e);
		}
	}
}
