/*
 * Adds a tool tip to a picture box: the text is translated when set and shown through an owned
 * ToolTip, which is disposed with the control.
 */
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls
{
    /// <summary>A picture box with a tool tip.</summary>
    public class ControlPictureBox : PictureBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string tooltipText;

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                // The getter returns the translated text, not the one given.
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
