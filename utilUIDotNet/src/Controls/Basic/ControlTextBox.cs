/*
 * Applies the theme colours through UseWhiteBackground from its constructor (white by default) and
 * keeps a translated tool tip. In search mode it clears the text on Escape and paints a grey hint
 * over the field after each paint message while the field is empty and not focused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>
    /// A text box in the theme colours with a tool tip; as a search field it shows a grey
    /// "search" hint while empty and clears on Escape.
    /// </summary>
    public class ControlTextBox : TextBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string tooltipText;
        private bool useWhiteBackground;

        public ControlTextBox() : this(true)
        {
        }

        public ControlTextBox(bool useWhiteBackground)
        {
            // Setting the property, not the field, is what applies the colours.
            UseWhiteBackground = useWhiteBackground;
        }

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                BackColor = utilUI.Colors.ActiveControlBackColor(value);
                ForeColor = utilUI.Colors.ActiveControlForeColor();
            }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                // The text is translated before it is stored and shown, so the getter returns the
                // translated text.
                tooltipText = TrtMsg.TranslateText(value);
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        public bool SearchField { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape on an empty field is left unhandled; only a non-empty field is cleared and
            // the key suppressed.
            if (SearchField && e.KeyCode == Keys.Escape && Text.Length > 0)
            {
                Text = "";
                e.Handled = e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The hint is drawn after the default paint so that it lies on top, and it is left out
            // while the field has focus.
            base.WndProc(ref m);
            // WM_PAINT: the hint is drawn over the empty field.
            if (m.Msg == 0x000F && SearchField && Text.Length == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, TrtMsg.Get(TrtMsg.Group.CAD, 2175, "Suchen"), Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The tool tip is disposed only on an explicit Dispose.
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
