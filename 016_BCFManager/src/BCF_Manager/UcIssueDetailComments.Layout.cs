/*
 * Lays out a vertical stack of comment cards inside a custom control and fits horizontal and
 * vertical scroll bars around them. UpdateScaledMetrics turns the DPI into pixel sizes, line
 * height, snapshot size and avatar font size, and RefreshLayout calls it and then sizes the scroll
 * bars. UpdateScrollBars picks a card width, has LayoutCards place each card through LayoutCard,
 * sums the card heights and sets the visibility, range and value of each bar. GetViewportLayout
 * turns the bars' current state into a drawing offset and the visible rectangle. The metrics must
 * be computed before any layout, because LayoutCard reads all of them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace BCF_Manager
{
    public sealed partial class UcIssueDetailComments : Control
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScrollBars()
        {
            int minCardsWidth, cardsWidth, viewHeight, narrowedWidth;
            bool hScrollNeeded;
            int sumOfCardsHeight, vScrollValue, hScrollValue;
            // Set for the whole recalculation and cleared only at its end.
            mReflowInProgress = true;
            // Step 1: Cards are never narrower than the scaled minimum width
            minCardsWidth = (int)(mDpiScale * MinimumCardWidth);
            // At 150% scaling the minimum is 1.5 times MinimumCardWidth, so a control narrower
            // than that still gets cards at the minimum width and needs a horizontal scroll bar.
            cardsWidth = MaxInt(minCardsWidth, GetControlWidth(this));
            viewHeight = GetControlHeight(this);
            hScrollNeeded = false;
            //Will There be horzontal scrollbar
            if (GetControlWidth(this) < cardsWidth)
            {
                viewHeight -= GetBoundsHeight(hScrollBar);
                hScrollNeeded = true;
            }
            // Cards are laid out before heights are summed because text wrapping, and so card
            // height, depends on the width.
            LayoutCards(cardsWidth);
            // Step 2: Calculate total content height of all comment cards
            sumOfCardsHeight = mCommentCards.Sum(CardLayoutHelpers.Instance.GetWholeCardHeight);
            if (hScrollNeeded)
            {
                sumOfCardsHeight += GetBoundsHeight(hScrollBar);
            }
            //Will There be vertical scrollbar
            if (sumOfCardsHeight > viewHeight)
            {
                // A vertical bar takes its width from the cards, for example 400 minus a 17 px bar
                // leaves 383.
                narrowedWidth = cardsWidth - GetBoundsWidth(vScrollBar);
                // If narrowing would go below the minimum, cards stay at the minimum width and a
                // horizontal bar becomes necessary, which costs view height.
                if (narrowedWidth < minCardsWidth)
                {
                    narrowedWidth = minCardsWidth;
                    viewHeight -= GetBoundsHeight(hScrollBar);
                    hScrollNeeded = true;
                }
                // Recalculate with reduced available width
                if (narrowedWidth != cardsWidth || hScrollNeeded)
                {
                    cardsWidth = narrowedWidth;
                    LayoutCards(cardsWidth);
                    sumOfCardsHeight = mCommentCards.Sum(CardLayoutHelpers.Instance.GetWholeCardHeight);
                    if (hScrollNeeded)
                    {
                        sumOfCardsHeight += GetBoundsHeight(hScrollBar);
                    }
                }
            }
            // The old positions are saved because each Value is set to 0 below before the range
            // changes, and is then restored within the new range.
            vScrollValue = GetScrollValue(vScrollBar);
            hScrollValue = GetScrollValue(hScrollBar);
            // Step 3: Update vertical scrollbar and keep its value in range
            if (sumOfCardsHeight <= viewHeight)
            {
                SetVisible(vScrollBar, false);
                SetScrollValue(vScrollBar, 0);
            }
            else
            {
                SetScrollMinimum(vScrollBar, 0);
                SetScrollValue(vScrollBar, 0);
                SetScrollMaximum(vScrollBar, sumOfCardsHeight);
                SetScrollLargeChange(vScrollBar, GetControlHeight(this));
                // One small step scrolls by the wheel's line count in lines, for example 20 px
                // times 3 lines gives 60, and it is never less than 1.
                SetScrollSmallChange(vScrollBar, MaxInt(mLineHeightPx * GetMouseWheelScrollLines(), 1));
                // With Maximum 1000 and LargeChange 300, a saved value of 900 becomes 700, so the
                // last page stays filled instead of scrolling past the content.
                if (vScrollValue > GetScrollMaximum(vScrollBar) - GetScrollLargeChange(vScrollBar))
                {
                    vScrollValue = GetScrollMaximum(vScrollBar) - GetScrollLargeChange(vScrollBar);
                }
                // The second clamp keeps the value inside the range, which also covers a negative
                // saved value.
                SetScrollValue(vScrollBar, MinInt(GetScrollMaximum(vScrollBar), MaxInt(GetScrollMinimum(vScrollBar), vScrollValue)));
                SetVisible(vScrollBar, true);
            }
            // Step 4: Update horizontal scrollbar and keep its value in range
            if (cardsWidth <= GetControlWidth(this))
            {
                SetVisible(hScrollBar, false);
                SetScrollValue(hScrollBar, 0);
            }
            else
            {
                // While the vertical bar is shown, its width is added to the scroll range so the
                // content beside it can also be scrolled into view.
                if (GetVisible(vScrollBar))
                {
                    cardsWidth += GetBoundsWidth(vScrollBar);
                }
                SetScrollMinimum(hScrollBar, 0);
                SetScrollMaximum(hScrollBar, cardsWidth);
                SetScrollLargeChange(hScrollBar, GetControlWidth(this));
                SetScrollSmallChange(hScrollBar, MaxInt(mLineHeightPx * GetMouseWheelScrollLines(), 1));
                if (hScrollValue > GetScrollMaximum(hScrollBar) - GetScrollLargeChange(hScrollBar))
                {
                    hScrollValue = GetScrollMaximum(hScrollBar) - GetScrollLargeChange(hScrollBar);
                }
                SetScrollValue(hScrollBar, MinInt(GetScrollMaximum(hScrollBar), MaxInt(GetScrollMinimum(hScrollBar), hScrollValue)));
                SetVisible(hScrollBar, true);
            }
            mReflowInProgress = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutCards(int cardsWidth)
        {
            int top, index;
            CommentCard card;
            // Cards are stacked from y = 0, each placed at the bottom of the one before it.
            top = 0;
            // Do layout of cards with given width, one below the other
            for (index = 0; index < GetListCount(mCommentCards); index++)
            {
                card = mCommentCards[index];
                LayoutCard(card, top, cardsWidth);
                // LayoutCard reserves a margin only above a card, so the last card's whole
                // rectangle is extended by one margin to leave space below it as well.
                if (index == GetListCount(mCommentCards) - 1) // Only the last one gets a bottom margin
                {
                    SetCardWholeRectangle(card, new Rectangle(GetCardBounds(card).Location,
                                                    AddSizes(GetCardBounds(card).Size, new Size(0, mCardMarginPx))));
                }
                top += GetCardBounds(card).Height;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutCard(CommentCard card, int top, int cardWidth)
        {
            int[] columns, rows;
            Size maxTextSize, textSize;
            TextFormatFlags flags;
            int textHeightPx;
            // Column edges run from the outer left edge, past the margin and the avatar with its
            // padding, to the text column, the snapshot and the right margin. For width 400,
            // margin 8, padding 6, avatar 32 and a 100 px snapshot, they are 0, 8, 52, 286, 386,
            // 392, 400.
            columns = new int[7]; // Horizontal edges of parts
            columns[0] = 0;
            columns[1] = mCardMarginPx;
            columns[2] = columns[1] + 2 * mCardPaddingPx + mCardAvatarSizePx;
            columns[6] = cardWidth;
            columns[5] = columns[6] - mCardMarginPx;
            columns[4] = columns[5] - mCardPaddingPx;
            columns[3] = columns[4] - (GetHasSnapshotImage(card) ? mSnapshotWidth : 0);
            // Row edges run through the margin, the padding, the title line, the title-to-text
            // gap, the end of the text area and the bottom padding.
            rows = new int[7]; // Vertical edges of parts
            rows[0] = top;
            rows[1] = rows[0] + mCardMarginPx;
            rows[2] = rows[1] + mCardPaddingPx;
            rows[3] = rows[2] + mLineHeightPx;
            rows[4] = rows[3] + mCardTitleTextDistancePx;
            flags = TextFormatFlags.WordBreak;
            // Text may wrap only within the text column less its padding on both sides.
            maxTextSize = new Size(columns[3] - columns[2] - 2 * mCardTextPaddingPx, -1);
            textSize = MeasureTextSize(GetItemData(GetComment(card)), GetFont(this), maxTextSize, flags);
            if (GetHasSnapshotImage(card))
            {
                // Beside a snapshot the text always takes three lines
                textHeightPx = (int)GetCeiling(3f * mLineHeight) + 2;
            }
            else
            {
                // Text height is clamped between one and three lines and gets 2 extra pixels, so
                // with 15 px lines a 50 px measurement gives 47 and a 10 px measurement gives 17.
                textHeightPx = (int)GetCeiling(MaxFloat(mLineHeight, MinFloat(3f * mLineHeight, textSize.Height))) + 2;
            }
            // Marks cards whose measured text is taller than the space reserved for it.
            SetCardTextOverflows(card, textSize.Height > textHeightPx);
            rows[5] = rows[4] + textHeightPx + 2 * mCardTextPaddingPx;
            // A card's content is at least as tall as the avatar with its padding above and below,
            // even for short text.
            if (rows[5] - rows[1] < mCardAvatarSizePx + mCardPaddingPx * 2) //if avatar height needs more space
            {
                rows[5] = rows[1] + mCardAvatarSizePx + mCardPaddingPx * 2;
            }
            rows[6] = rows[5] + mCardPaddingPx;                 // total card height
            SetCardWholeRectangle(card, new Rectangle(columns[0], rows[0], columns[6] - columns[0], rows[6] - rows[0])); // card with margins
            SetCardRectangle(card, new Rectangle(columns[1], rows[1], columns[5] - columns[1], rows[6] - rows[1])); // card background
            SetCardTitleRectangle(card, new Rectangle(columns[2], rows[2], columns[3] - columns[2], rows[3] - rows[2])); // title label
            SetCardTextRectangle(card, new Rectangle(columns[2], rows[4], columns[3] - columns[2], rows[5] - rows[4])); // comment label
            SetCardSnapshotRectangle(card, new Rectangle(columns[3], rows[2], columns[4] - columns[3], rows[5] - rows[2])); // snapshot
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateScaledMetrics()
        {
            uint dpi;
            float fontEmSize = 0;
            float avatarSize = 0;
            float fittingFontSize = 0;
            bool textSizeSatisfied = false;
            Font testFont = null;
            dpi = ConvertHandleToUInt(GetControlHandle(this));
            // The scale never drops below 1, so at 144 dpi it is 1.5 and a 6 px padding becomes 9
            // px.
            mDpiScale = MaxFloat(dpi / 96f, 1f);
            mCardMarginPx               = (int)GetCeiling(UI_CARD_MARGIN_PX * mDpiScale);
            mCardPaddingPx              = (int)GetCeiling(6f * mDpiScale);
            mCardFilletRadPx            = (int)GetCeiling(3f * mDpiScale);
            mCardTextPaddingPx          = (int)GetCeiling(3f * mDpiScale);
            mCardAvatarSizePx           = (int)GetCeiling(UI_CARD_AVATAR_SIZE_PX * mDpiScale);
            mCardTitleTextDistancePx    = (int)GetCeiling(4f * mDpiScale);
            mLineHeight = GetFontHeight(GetFont(this), dpi);
            // For some values of the configured running application, the line height is raised by
            // 35% or by 10%.
            if (AreStringsEqual(Configuration.AppSettings.runningApp, GetLibraryItem(37460))
                || AreStringsEqual(Configuration.AppSettings.runningApp, GetLibraryItem(37478)))
            {
                mLineHeight *= 1.35f;
            }
            else if (AreStringsEqual(Configuration.AppSettings.runningApp, GetLibraryItem(37496))
                || AreStringsEqual(Configuration.AppSettings.runningApp, GetLibraryItem(37520)))
            {
                mLineHeight *= 1.1f;
            }
            mLineHeight = GetAbsoluteFloat(mLineHeight);
            mLineHeightPx = GetAbsoluteInt(RoundToInt(GetCeiling(mLineHeight)));
            // The snapshot is as tall as the title line, the gap, three text lines and their
            // padding, which matches the text area LayoutCard reserves beside a snapshot.
            mSnapshotHeight = (int)GetCeiling(mLineHeightPx + mCardTitleTextDistancePx + mCardTextPaddingPx + mLineHeight * 3f + mCardTextPaddingPx); // title line + three text lines + paddings
            mSnapshotWidth = (int)GetCeiling(mSnapshotHeight * UI_CARD_SNAPSHOT_RATIO);
            // Grow the avatar font while the sample text still fits into the avatar
            fontEmSize = GetFontSize(GetFont(this));
            avatarSize = 1f * mCardAvatarSizePx;
            fittingFontSize = fontEmSize;
            // The bold font grows in 0.2 pt steps while the sample text fits inside the avatar in
            // both directions. The last size that fit is kept, and if even the starting size does
            // not fit, the starting size is used.
            while (!textSizeSatisfied)
            {
                testFont = new Font((string)GetFontName(GetFont(this)), fontEmSize, FontStyle.Bold);
                try
                {
                    var testSize = MeasureTextSize(GetLibraryItem(37534), testFont, Size.Empty, TextFormatFlags.SingleLine);
                    if (testSize.Width < avatarSize && testSize.Height < avatarSize)
                    {
                        fittingFontSize = fontEmSize;
                        fontEmSize += 0.2f;
                    }
                    else
                    {
                        textSizeSatisfied = true;
                    }
                }
                finally
                {
                    // Each test font is disposed in the finally block, so no font is left
                    // undisposed when a measurement throws.
                    if (testFont != null)
                    {
                        DisposeObject(testFont);
                    }
                }
            }
            mCardAvatarFontSize = fittingFontSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshLayout()
        {
            // Only the metrics and the scroll bar thickness are updated here, not the card layout.
            UpdateScaledMetrics();
            SetControlWidth(vScrollBar, GetVerticalScrollBarWidth());
            SetControlHeight(hScrollBar, GetHorizontalScrollBarHeight());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetViewportLayout(out Point scrollOffset, out Rectangle viewport)
        {
            int offsetY, viewHeight, viewWidth, offsetX;
            // Offsets are the negated scroll values, so content is drawn shifted up and left, and
            // a hidden bar gives no shift.
            offsetX = (GetVisible(hScrollBar) 
                   ? -GetScrollValue(hScrollBar)  
                   : 0);
            offsetY = (GetVisible(vScrollBar) 
                 ? -GetScrollValue(vScrollBar)  
                 : 0);
            viewHeight = GetControlHeight(this) - (GetVisible(hScrollBar) 
                                         ? GetBoundsHeight(hScrollBar)  
                                         : 0);
            viewWidth = GetControlWidth(this) - (GetVisible(vScrollBar) 
                                           ? GetBoundsWidth(vScrollBar)  
                                           : 0);
            scrollOffset = new Point(offsetX, offsetY);
            // The viewport is in content coordinates: with a vertical scroll value of 120 the
            // offset is (0, -120) and the viewport starts at y = 120.
            viewport = new Rectangle(GetAbsoluteInt(offsetX), GetAbsoluteInt(offsetY), viewWidth, viewHeight);
        }
    }
}
