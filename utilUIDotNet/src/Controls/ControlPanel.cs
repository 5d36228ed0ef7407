/*
 * Provides a panel that draws its own frame over the base painting: none, a straight rectangle, or
 * a rounded outline in BorderColor. Changing the style or colour repaints, and UseWhiteBackground
 * switches the back colour between the theme variants.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace utilUIDotNet.Controls
{
    /// <summary>Frame of a ControlPanel.</summary>
    public enum BorderStyle
    {
        None,
        All,
        Rounded,
    }

    /// <summary>A panel with a frame of its own colour (straight or rounded) and the theme back colour.</summary>
    public class ControlPanel : Panel
    {
        private BorderStyle borderStyle = BorderStyle.None;
        private Color borderColor = SystemColors.ControlDark;
        private bool useWhiteBackground;

        public ControlPanel()
        {
            // ResizeRedraw repaints the whole panel on resize so the frame follows the new edges;
            // double buffering avoids flicker while doing so.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Hides Panel.BorderStyle, so setting it here changes only the frame this class draws, not
        /// the base frame.
        /// </summary>
        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                BackColor = utilUI.Colors.ActiveControlBackColor(value);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle == BorderStyle.None)
                return;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen pen = new Pen(borderColor))
            {
                if (borderStyle == BorderStyle.All)
                {
                    e.Graphics.DrawRectangle(pen, r);
                    return;
                }
                // The corner size is 8 pixels scaled for the screen DPI, passed as both width and
                // height of the rounded corners.
                int d = utilUI.DpiScale.ScaledValue(8);
                using (GraphicsPath path = utilUI.Draw.RoundedPath(r, new Size(d, d)))
                {
                    // Anti-aliasing smooths the curved corners; the straight frame has already
                    // returned before this.
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }
    }
}
