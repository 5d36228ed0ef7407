using System.Windows.Forms;

namespace utilUIDotNet.Forms
{
    /// <summary>A borderless window that shows a tool tip of its own drawing.</summary>
    public class FormToolTip : Form
    {
        public FormToolTip()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public bool IsVisible => Visible;

        protected override bool ShowWithoutActivation => true;
    }
}
