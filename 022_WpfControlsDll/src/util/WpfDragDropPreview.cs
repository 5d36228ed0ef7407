/*
 * Supplies WPF cursors for a drag preview whose icons arrive from the DragDropPreview base class
 * as native icon handles. The two setters wrap those handles into cursors. GiveFeedback shows the
 * cursors according to the current drag effect. Delete releases them after the base cleanup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using utilUIDotNet.Util;
using System.Windows.Interop;
using Microsoft.Win32.SafeHandles;

namespace WpfControlsDll.util
{
    public class WpfDragDropPreview : DragDropPreview
    {
        private ItemsControl dragControl;

        private Cursor dragCursor;

        private Cursor noDragCursor;


        public WpfDragDropPreview(ItemsControl dragControl)
        {
            this.dragControl = dragControl;
        }


        protected override void SetDragCursor(IntPtr hIcon)
        {
            // A zero handle clears the cursor, and GiveFeedback then falls back to the default
            // cursors.
            if (hIcon != IntPtr.Zero)
            {
                // Passing false for ownership means this wrapper does not close the icon handle.
                dragCursor = CursorInteropHelper.Create(new SafeFileHandle(hIcon, false));
            }
            else
            {
                dragCursor = null;
            }
        }

        protected override void SetNoDragCursor(IntPtr hIcon)
        {
            if (hIcon != IntPtr.Zero)
            {
                noDragCursor = CursorInteropHelper.Create(new SafeFileHandle(hIcon, false));
            }
            else
            {
                noDragCursor = null;
            }
        }


        public override void Delete()
        {
            base.Delete();
            if (dragCursor != null)
            {
                dragCursor.Dispose();
                dragCursor = null;
            }
            if (noDragCursor != null)
            {
                noDragCursor.Dispose();
                noDragCursor = null;
            }
        }

        public override void GiveFeedback(object sender, object feedbackEventArgs)
        {
            var args = feedbackEventArgs as GiveFeedbackEventArgs;
            if (args != null)
            {
                // Custom cursors are used only when both are set; otherwise WPF keeps its default
                // cursors.
                if (dragCursor != null && noDragCursor != null)
                {
                    args.UseDefaultCursors = false;

                    // Only an exact Move or Copy effect picks the drag cursor, while combined
                    // flags such as Move|Copy, or Link, fall through to the default cursors.
                    if (args.Effects == DragDropEffects.Move ||
                        args.Effects == DragDropEffects.Copy)
                    {
                        Mouse.SetCursor(dragCursor);
                    }
                    else if (args.Effects == DragDropEffects.None)
                    {
                        Mouse.SetCursor(noDragCursor);
                    }
                    else
                    {
                        args.UseDefaultCursors = true;
                    }

                    // Marking the event handled stops later handlers on the route from replacing
                    // the cursor just set.
                    args.Handled = true;
                }
            }
        }
    }
}
