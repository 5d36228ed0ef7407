/*
 * Draws the comment cards of one issue as rounded panels and builds the list of those cards from
 * the issue's items. RebuildCommentCards clears the old cards, the selection and the scroll
 * positions, then fills mCommentCards with one sorted card per item of the single selected issue.
 * OnPaint walks that list in order, draws only the cards inside the viewport and shifts each
 * card's rectangles by the viewport origin. The other methods raise the control's events through
 * its Events list.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using Entities;

namespace BCF_Manager
{
  /// <summary>
  /// A control to display details of an issue.
  /// </summary>
  public sealed partial class UcIssueDetailComments : Control
  {
    #region Event Handling

    /// <summary>
    /// Refreshes the details before notifying subscribers, so handlers already see the updated
    /// view; the handler is read from Events under EVENT_ISSUECHANGED and skipped when none is
    /// attached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnIssueChanged()
    {
      RefreshDetails();

      EventHandler handler = Events[EVENT_ISSUECHANGED] as EventHandler;
      if (handler != null) { handler(this, EventArgs.Empty); }
    }

    /// <summary>
    /// Like its neighbours, invokes the delegate stored under its key in Events with
    /// EventArgs.Empty, and does nothing when no handler is registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RaiseSelectionChanged()
    {
      EventHandler handler =
        Events[EVENT_SELECTIONCHANGED] as EventHandler;
      if (handler != null) { handler(this, EventArgs.Empty); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RaiseCommentDoubleClick()
    {
      EventHandler handler =
        Events[EVENT_COMMENTDOUBLECLICK] as EventHandler;
      if (handler != null) { handler(this, EventArgs.Empty); }
    }

    #endregion // Event Handling

    #region Appearance

    /// <summary>
    /// Each visible card is painted from back to front: background, rounded panel, avatar, title,
    /// text box, then an optional snapshot thumbnail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      Graphics g = e.Graphics;
      g.SmoothingMode = SmoothingMode.AntiAlias;
      g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

      // Shared by every card and by the scroll bar corner, so the control's BackColor clears each
      // area before it is drawn.
      using (SolidBrush backgroundBrush = new SolidBrush(BackColor))
      {
        Point origin;
        Rectangle bounds;
        // Card rectangles are in content space, so each one is offset by origin before drawing,
        // while bounds is the visible area that card bounds are tested against.
        GetViewportLayout(out origin, out bounds);

        bool visibleFound = false;
        for (int n = 0; n < mCommentCards.Count; n++)
        {
          CommentCard card = mCommentCards[n];
          // Once a visible card has been seen, the first card outside the viewport ends the loop,
          // so this only draws all visible cards when they are contiguous in list order.
          if (!bounds.IntersectsWith(GetCardBounds(card)))
          {
            if (visibleFound)
              break;
            continue;
          }

          visibleFound = true;

          bool sel = SelectedCommentIndex == GetCommentIndex(card);

          // Selection colours apply only while the control is active; otherwise a selected card
          // looks like any other.
          Color backColor = Color.FromArgb(245, 245, 245);
          Color foreColor = Color.FromArgb(0, 0, 0);
          if (sel && mActive)
          {
            backColor = mSelectionBackColor;
            foreColor = mSelectionForeColor;
          }

          using (SolidBrush cardBrush = new SolidBrush(backColor))
          using (SolidBrush textBrush = new SolidBrush(foreColor))
          using (Pen borderPen = new Pen(BackColor))
          {
            Rectangle r = GetCardBounds(card);
            r.Offset(origin);
            g.FillRectangle(backgroundBrush, r);

            // The rounded panel joins four quarter arcs in diameter-sized corner boxes with
            // straight edges. For example, radius 6 gives 12 by 12 arc boxes, and the top edge
            // runs from Left+6 to Right-6.
            int radius = mCardFilletRadPx;
            int diameter = radius * 2;

            r = GetCardRectangle(card);
            r.Offset(origin);
            using (GraphicsPath path = new GraphicsPath())
            {
              path.AddArc(r.Left, r.Top, diameter, diameter, 180f, 90f);
              path.AddLine(r.Left + radius, r.Top, r.Right - radius, r.Top);
              path.AddArc(r.Right - diameter, r.Top, diameter, diameter, 270f, 90f);
              path.AddLine(r.Right, r.Top + radius, r.Right, r.Bottom - radius);
              path.AddArc(r.Right - diameter, r.Bottom - diameter, diameter, diameter, 0f, 90f);
              path.AddLine(r.Right - radius, r.Bottom, r.Left + radius, r.Bottom);
              path.AddArc(r.Left, r.Bottom - diameter, diameter, diameter, 90f, 90f);
              path.CloseFigure();
              g.FillPath(cardBrush, path);
            }

            // Avatars are drawn only on cards not owned by the current user.
            if (!IsOwnedByCurrentUser(card))
            {
              Rectangle cardRect = GetCardRectangle(card);
              r = new Rectangle(
                cardRect.Location,
                new Size(mCardAvatarSizePx, mCardAvatarSizePx));
              // The avatar square sits inside the card's top-left corner, padded on both axes,
              // before it is moved into view.
              r.Offset(mCardPaddingPx, mCardPaddingPx);
              r.Offset(origin);

              if (GetAvatarType(card) == AvatarType.PNG &&
                  GetAvatarImage(card) != null)
              {
                // The image is requested two pixels smaller than the avatar square, and it is
                // drawn at +1,+1 over a white disc that is one pixel smaller than the square.
                using (Image img = (Image)GetItemAt(
                         GetAvatarImage(card), mCardAvatarSizePx - 2))
                {
                  // The quality settings are saved and restored so they do not carry over to the
                  // rest of the card.
                  GraphicsState st = g.Save();
                  g.CompositingQuality = CompositingQuality.HighQuality;
                  g.InterpolationMode = InterpolationMode.Bicubic;
                  g.SmoothingMode = SmoothingMode.AntiAlias;
                  g.FillEllipse(Brushes.White, r.X, r.Y, r.Width - 1, r.Height - 1);
                  g.DrawImage(img, r.X + 1, r.Y + 1);
                  g.Restore(st);
                }
              }
              else
              {
                // Without a usable PNG avatar, the initials are centred by FmtInitials in a filled
                // and outlined circle using the card's avatar colours.
                using (Font ft = new Font(Font.Name,
                         mCardAvatarFontSize, FontStyle.Bold))
                using (Pen pe = new Pen(GetAvatarForeColor(card)))
                using (SolidBrush tb = new SolidBrush(GetAvatarForeColor(card)))
                using (SolidBrush brush0 = new SolidBrush(GetAvatarBackColor(card)))
                {
                  g.FillEllipse(brush0, r);
                  g.DrawEllipse(pe, r);
                  g.DrawString(
                    (string)GetInitials(card), ft, tb, r, FmtInitials);
                }
              }
            }

            // The name and the date share one rectangle and are placed by their own formats. When
            // a snapshot is present, the rectangle is narrowed by one padding.
            r = GetCardTitleRectangle(card);
            if (GetHasSnapshotImage(card))
              r.Width -= mCardPaddingPx;
            r.Offset(origin);
            g.DrawString(
              (string)GetCardName(card), Font, textBrush, r, FmtCreator);
            g.DrawString(
              (string)GetCardDate(card), Font, textBrush, r, FmtDate);

            r = GetCardTextRectangle(card);
            r.Offset(origin);
            // The text box gets a white fill for the user's own cards and a BackColor border only
            // when the card is not shown as selected.
            if (!sel || !mActive)
            {
              if (IsOwnedByCurrentUser(card))
                g.FillRectangle(Brushes.White, r);
              g.DrawRectangle(borderPen, r);
            }

            // LineLimit shows only whole lines in the inset box, and text that does not fit ends
            // in an ellipsis at a word boundary.
            r.Inflate(-mCardTextPaddingPx, -mCardTextPaddingPx);
            using (StringFormat fmtText = new StringFormat(StringFormatFlags.LineLimit))
            {
              fmtText.Trimming = StringTrimming.EllipsisWord;
              g.DrawString(
                (string)GetItemData(GetComment(card)), Font, textBrush, r, fmtText);
            }

            if (GetHasSnapshotImage(card))
            {
              r = GetCardSnapshotRectangle(card);
              r.Offset(origin);
              g.DrawRectangle(borderPen, r);
              r.Inflate(-1, -1);

              Image snapshot = (Image)GetSnapshotImage(card);
              Size imgSize = snapshot.Size;
              // Taking the larger ratio makes the image cover the whole box. For example, a 100x50
              // box and a 400x100 image give max(0.25, 0.5) = 0.5, so the image becomes 200x50.
              float scale = Math.Max(
                r.Width / (float)imgSize.Width,
                r.Height / (float)imgSize.Height);
              imgSize = new Size(
                (int)Math.Floor(scale * imgSize.Width),
                (int)Math.Floor(scale * imgSize.Height));

              // The thumbnail has the box's size, so the centred image overflow (-50 px on each
              // side in the example) is cropped, and the outer centring offset is zero.
              using (Image thumb = new Bitmap(r.Width, r.Height))
              {
                using (Graphics gra = Graphics.FromImage(thumb))
                {
                  gra.FillRectangle(Brushes.Transparent,
                    0, 0, thumb.Width, thumb.Height);
                  gra.DrawImage(snapshot,
                    (thumb.Width - imgSize.Width) / 2,
                    (thumb.Height - imgSize.Height) / 2,
                    imgSize.Width,
                    imgSize.Height);

                  g.DrawImage(thumb,
                    r.Left + (r.Width - thumb.Width) / 2,
                    r.Top + (r.Height - thumb.Height) / 2,
                    thumb.Width,
                    thumb.Height);
                }
              }
            }
          }
        }

        // When both scroll bars show, the square between them is painted so it matches the
        // background.
        if (vScrollBar.Visible && hScrollBar.Visible)
        {
          Rectangle corner = new Rectangle(
            Width - vScrollBar.Width, Height - hScrollBar.Height,
            vScrollBar.Width, hScrollBar.Height);
          g.FillRectangle(backgroundBrush, corner);
        }
      }
    }

    #endregion // Appearance

    #region Methods

    /// <summary>
    /// Disposes the existing cards and resets the selection and the scroll bars before any early
    /// return, so the control is left empty unless exactly one issue can be read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RebuildCommentCards()
    {
      foreach (CommentCard card in mCommentCards)
      {
        DisposeCard(card);
      }

      mCommentCards.Clear();
      // uint.MaxValue matches none of the indices assigned below, so no card is selected.
      mSelectedCommentIdx = uint.MaxValue;
      vScrollBar.Value = vScrollBar.Minimum;
      hScrollBar.Value = hScrollBar.Minimum;

      if (mIssues == null)
        return;

      // Comment cards are built only when exactly one issue is selected.
      if (mIssues.Count != 1)
        return;

      NativeObject issue = mIssues[0];

      // No cards are built while HasNextItem reports true for the issue.
      if (HasNextItem(issue))
        return;

      try
      {
        for (uint n = 0; n < GetItemCount(issue); n++)
        {
          NativeWrapper c = (NativeWrapper)GetItemByIndex(issue, n);
          // Each card keeps its item index n, which stays the card's comment index after sorting.
          mCommentCards.Add(new CommentCard(c, n));
        }

        // The painting loop depends on this order to stop after the visible cards.
        mCommentCards.Sort(CommentCard.Comparer);
      }
      catch (Exception)
      {
        // Any exception is swallowed; cards added before the failure stay unsorted, and a message
        // box appears only if HasNextItem now reports true.
        if (HasNextItem(issue))
        {
          MessageBox.Show(
            (string)GetLocalizedText(
              AppSettings.ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND),
            (string)GetLibraryItem(16166),
            MessageBoxButtons.OK,
            MessageBoxIcon.Asterisk);
        }
      }
    }

    #endregion // Methods
  }
}
