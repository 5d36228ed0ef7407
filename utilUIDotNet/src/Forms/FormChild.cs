using System;
using System.Windows.Forms;
using CutilDotNet.Util;

namespace utilUIDotNet.Forms
{
    /// <summary>
    /// A window that belongs to the host window (by handle) and does deferred work on the
    /// product's idle ticks.
    /// </summary>
    public class FormChild : FormBase
    {
        public FormChild() : this(IntPtr.Zero, false)
        {
        }

        public FormChild(IntPtr parent, bool useWhiteBackground) : base(parent, useWhiteBackground)
        {
            ShowInTaskbar = false;
            IdleHandler.Idle += OnIdle;
        }

        /// <summary>Called on each idle tick while the form exists.</summary>
        protected virtual void OnIdle()
        {
        }

        /// <summary>Moves the form to the middle of the primary screen's working area.</summary>
        public void CenterOnPrimaryScreen()
        {
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            StartPosition = FormStartPosition.Manual;
            Location = new System.Drawing.Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
        }

        protected override void Dispose(bool disposing)
        {
            IdleHandler.Idle -= OnIdle;
            base.Dispose(disposing);
        }
    }
}
