/*
 * Builds a fixed-size dialog with one auto-sized label and an OK button, then fills the label and
 * shows it modally. The layout is set once in the constructor, while ShowVersionDialog sets the
 * title and text on each call, so the same form can be shown again with other session values.
 */
using System.Drawing;
using System.Windows.Forms;
using Configuration;

namespace AboutDialogs
{
    /// <summary>
    /// The palette's info dialog: the product's version and copyright and, with a session, the
    /// versions the native library, the web service and its database report.
    /// </summary>
    internal class AboutForm : Form
    {
        private readonly Label lblVersions;

        public AboutForm()
        {
            lblVersions = new Label { AutoSize = true, Location = new Point(12, 12) };
            Button btnOk = new Button { DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 150);
            // Placed after ClientSize is set, because the position is computed from it. With the
            // default 75×23 button in a 360×150 client area, the button lands at (273, 115), 12 px
            // from the bottom-right corner.
            btnOk.Location = new Point(ClientSize.Width - btnOk.Width - 12, ClientSize.Height - btnOk.Height - 12);
            btnOk.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_OK);
            // Enter triggers the OK button, whose DialogResult of OK closes the modal dialog.
            AcceptButton = btnOk;
            Controls.Add(lblVersions);
            Controls.Add(btnOk);
        }

        public DialogResult ShowVersionDialog(Messaging.Session session)
        {
            Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_INFO);
            string versions = AppSettings.sDisplayVersion + "\n" + AppSettings.sDisplayCopyRight;
            // Without a session the label has two lines. With one, a blank line follows, then the
            // session's description, server name and user name.
            if (session != null)
                versions += "\n\n" + session.GetDescription() + "\n" + session.GetServerName() + "\n" + session.GetUserName();
            lblVersions.Text = versions;
            return ShowDialog();
        }
    }
}
