/*
 * Builds two cursors from a drag image: a plain one and one crossed out with a red circle and
 * slash. When more than one item is dragged, both carry a badge with the count. Create first
 * releases anything a previous call made, then draws both bitmaps, turns them into icon handles
 * and wraps those in cursors. GiveFeedback chooses between the two cursors by the drag effect, and
 * Delete frees the handles.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace utilUIDotNet.Util
{
    /// <summary>
    /// The cursors shown while dragging: the drag image with the number of dragged items, once as
    /// it is and once crossed out for places that take no drop.
    /// </summary>
    public class DragDropPreview
    {
        /// <summary>
        /// Icon handles made by GetHicon; they belong to this object until Delete passes them to
        /// DestroyIcon.
        /// </summary>
        private IntPtr dragIcon;
        private IntPtr noDragIcon;
        private Cursor dragCursor;
        private Cursor noDragCursor;

        /// <summary>Largest side of the preview unless the original size is kept.</summary>
        public static int PreviewSize => utilUI.DpiScale.ScaledValue(64);

        public virtual void Create(Image dragImage, int itemsCount, bool useOriginalSize)
        {
            Delete();
            if (dragImage == null)
                return;
            Size size = dragImage.Size;
            // For example, a 128 x 64 image with PreviewSize 64 gives a factor of 0.5 and a size
            // of 64 x 32; Math.Max keeps a very thin image at least one pixel wide.
            if (!useOriginalSize && (size.Width > PreviewSize || size.Height > PreviewSize))
            {
                double factor = (double)PreviewSize / Math.Max(size.Width, size.Height);
                size = new Size(Math.Max(1, (int)(size.Width * factor)), Math.Max(1, (int)(size.Height * factor)));
            }
            using (Bitmap drag = Draw(dragImage, size, itemsCount, false))
            using (Bitmap noDrag = Draw(dragImage, size, itemsCount, true))
            {
                // The icon handles remain valid after the bitmaps are disposed at the end of the
                // using block.
                dragIcon = drag.GetHicon();
                noDragIcon = noDrag.GetHicon();
            }
            SetDragCursor(dragIcon);
            SetNoDragCursor(noDragIcon);
        }

        public virtual void Delete()
        {
            // The cursors are dropped before their icons are destroyed, and both handles are reset
            // to zero so a second Delete does not destroy them again.
            SetDragCursor(IntPtr.Zero);
            SetNoDragCursor(IntPtr.Zero);
            if (dragIcon != IntPtr.Zero)
                DestroyIcon(dragIcon);
            if (noDragIcon != IntPtr.Zero)
                DestroyIcon(noDragIcon);
            dragIcon = noDragIcon = IntPtr.Zero;
        }

        /// <summary>Shows the preview cursors for a WinForms drag (GiveFeedbackEventArgs).</summary>
        public virtual void GiveFeedback(object sender, object feedbackEventArgs)
        {
            GiveFeedbackEventArgs args = feedbackEventArgs as GiveFeedbackEventArgs;
            if (args == null || dragCursor == null || noDragCursor == null)
                return;
            // Without this, Windows Forms would show its own drag cursors over the preview; an
            // effect of None selects the crossed-out cursor.
            args.UseDefaultCursors = false;
            Cursor.Current = args.Effect == DragDropEffects.None ? noDragCursor : dragCursor;
        }

        protected virtual void SetDragCursor(IntPtr hIcon)
        {
            dragCursor = hIcon != IntPtr.Zero ? new Cursor(hIcon) : null;
        }

        protected virtual void SetNoDragCursor(IntPtr hIcon)
        {
            noDragCursor = hIcon != IntPtr.Zero ? new Cursor(hIcon) : null;
        }

        private static Bitmap Draw(Image image, Size size, int itemsCount, bool crossed)
        {
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(image, new Rectangle(Point.Empty, size));
                // The badge is drawn only for two or more items, as an ellipse at the top right
                // sized to the text plus 2 pixels.
                if (itemsCount > 1)
                {
                    string text = itemsCount.ToString();
                    SizeF textSize = g.MeasureString(text, utilUI.Fonts.SmallFont);
                    RectangleF badge = new RectangleF(size.Width - textSize.Width - 2, 0, textSize.Width + 2, textSize.Height);
                    g.FillEllipse(Brushes.SteelBlue, badge);
                    g.DrawString(text, utilUI.Fonts.SmallFont, Brushes.White, badge.X + 1, badge.Y);
                }
                if (crossed)
                {
                    // The pen is a sixteenth of the width but at least 2 pixels, so 4 pixels on a
                    // 64 pixel preview; the circle spans a third of the smaller side, and the
                    // slash runs from its bottom left to its top right.
                    using (Pen pen = new Pen(Color.Red, Math.Max(2, size.Width / 16)))
                    {
                        int d = Math.Min(size.Width, size.Height) / 3;
                        Rectangle r = new Rectangle(size.Width / 2 - d / 2, size.Height / 2 - d / 2, d, d);
                        g.DrawEllipse(pen, r);
                        g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                    }
                }
            }
            return bitmap;
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
    }
}
