using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.Controls.Basic;

namespace cadUIDotNet.Settings
{
    /// <summary>
    /// The page control of the welcome screen: its pages take the tab colours that the program set
    /// on the welcome screen (TabControlBackColor/TabControlForeColor), where it set them.
    /// </summary>
    public class TabControlWelcomeScreen : ControlTabControl
    {
        public TabControlWelcomeScreen(IContainer container) : base(container)
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FormWelcomeScreen form = FindForm() as FormWelcomeScreen;
            if (form != null && e.Control is TabPage)
            {
                if (form.TabControlBackColor != Color.Empty)
                    e.Control.BackColor = form.TabControlBackColor;
                if (form.TabControlForeColor != Color.Empty)
                    e.Control.ForeColor = form.TabControlForeColor;
            }
        }
    }
}
