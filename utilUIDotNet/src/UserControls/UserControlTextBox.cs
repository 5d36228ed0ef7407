using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// A text box with a tool tip that can dock at the left of its parent, fill it, or keep its
    /// own place (TextBoxDockStyle).
    /// </summary>
    public class UserControlTextBox : TextBox
    {
        public enum TextboxDockStyle
        {
            None,
            LEFT,
            Undock,
        }

        private readonly ToolTip toolTip = new ToolTip();
        private string tooltipText;
        private TextboxDockStyle textBoxDockStyle = TextboxDockStyle.Undock;

        public TextboxDockStyle TextBoxDockStyle
        {
            get { return textBoxDockStyle; }
            set
            {
                textBoxDockStyle = value;
                Dock = value == TextboxDockStyle.LEFT ? DockStyle.Left : value == TextboxDockStyle.None ? DockStyle.Fill : DockStyle.None;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
