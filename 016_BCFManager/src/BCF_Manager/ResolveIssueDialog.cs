using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;

namespace BCF_Manager
{
    /// <summary>
    /// Asked when publishing an issue failed because it was changed on the server meanwhile: the
    /// user may overwrite the server's changes with the local ones (OK) or leave the issue as it is.
    /// </summary>
    internal class ResolveIssueDialog : Form
    {
        private readonly Label lblMessage;
        private readonly Button btnOverwrite;

        public ResolveIssueDialog()
        {
            lblMessage = new Label { AutoSize = false, Location = new Point(12, 12), Size = new Size(376, 60) };
            btnOverwrite = new Button { DialogResult = DialogResult.OK, AutoSize = true };
            Button btnCancel = new Button { DialogResult = DialogResult.Cancel, AutoSize = true };
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 120);
            btnOverwrite.Location = new Point(12, 82);
            btnCancel.Location = new Point(300, 82);
            btnCancel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CANCEL);
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblMessage, btnOverwrite, btnCancel });
        }

        public DialogResult ShowResolveDialog(ref NativeObject issue, ref Dictionary<string, NativeObject> publishProblems)
        {
            Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CONFLICT);
            lblMessage.Text = PRIVIVEX.Localization.GetText(AppSettings.TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED);
            btnOverwrite.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_MENU_OVERWRITE_PUBLISH);
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
                issue.OverwriteServerChanges();
            return result;
        }
    }
}
