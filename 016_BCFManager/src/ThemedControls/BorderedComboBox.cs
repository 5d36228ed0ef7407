using System.Drawing;
using System.Windows.Forms;

namespace ThemedControls
{
    /// <summary>
    /// Combo box that draws a one-pixel frame in BorderColor, or in FocusColor while it has the
    /// focus (the issue editor marks its approver and notification lists this way).
    /// </summary>
    internal class BorderedComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;
        private Color borderColor = SystemColors.ControlDark;
        private Color focusColor = SystemColors.Highlight;

        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }

        public Color FocusColor
        {
            get => focusColor;
            set { focusColor = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(Focused ? focusColor : borderColor))
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
