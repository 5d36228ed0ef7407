using System;
using System.Windows.Forms;

namespace utilUIDotNet.Forms
{
    /// <summary>
    /// A dialog window: fixed frame, no task-bar button, and with ShowCentered set it opens
    /// centred on its owner (on the screen without one).
    /// </summary>
    public class FormDialog : FormBase
    {
        public FormDialog() : this(false)
        {
        }

        public FormDialog(bool useWhiteBackground) : base(useWhiteBackground)
        {
            ShowInTaskbar = false;
            MinimizeBox = false;
        }

        public bool ShowCentered { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ShowCentered)
            {
                Form owner = Owner;
                if (owner == null && ParentHandle != IntPtr.Zero)
                    owner = Control.FromHandle(ParentHandle) as Form;
                System.Drawing.Rectangle area = owner != null && owner.Visible
                    ? owner.Bounds
                    : Screen.FromPoint(Cursor.Position).WorkingArea;
                StartPosition = FormStartPosition.Manual;
                Location = new System.Drawing.Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            }
        }
    }
}
