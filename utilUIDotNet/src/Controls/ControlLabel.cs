/*
 * Supplies a label whose style picks its text colour, whose tool tip text is translated, and which
 * can be kept to one line: with wrapping off it paints its own text, ending in an ellipsis,
 * instead of the base painting.
 */
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls
{
    public enum ControlLabelStyle
    {
        Normal,
        /// <summary>
        /// NORMAL is another name for Normal, so both share the value 0 and compare equal.
        /// </summary>
        NORMAL = Normal,
        Default,
        /// <summary>A caption in front of a field: grey.</summary>
        Label,
    }

    /// <summary>A label with a style, a tool tip and a switch for line wrapping.</summary>
    public class ControlLabel : Label
    {
        private readonly ToolTip toolTip = new ToolTip();
        private ControlLabelStyle style;
        private string tooltipText;
        private bool wordWrap = true;

        public ControlLabelStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                // Only the Label style turns the text grey; Normal and Default both take the theme
                // fore colour.
                ForeColor = value == ControlLabelStyle.Label ? utilUI.Colors.DisabledTextColor : utilUI.Colors.ActiveControlForeColor();
            }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                tooltipText = TrtMsg.TranslateText(value);
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        /// <summary>Without wrapping the text stays on one line and ends with an ellipsis.</summary>
        public bool WordWrap
        {
            get { return wordWrap; }
            set
            {
                wordWrap = value;
                // AutoEllipsis follows the opposite of WordWrap, and Invalidate repaints so
                // OnPaint takes the new branch.
                AutoEllipsis = !value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (wordWrap)
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
            // Single-line, vertically centred in the client rectangle, and in the system grey text
            // colour while disabled.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
