using System;
using System.Drawing;
using System.Windows.Forms;
using Configuration;
using PRIVIVEX;

namespace BCF_Manager
{
    /// <summary>
    /// One-line comment for the selected issues: Enter or the send button raises AddQuickComment
    /// with the text and whether a snapshot goes with it; the arrow beside the camera asks the
    /// owner for the capture options.
    /// </summary>
    public class UcQuickComment : UserControl
    {
        private readonly Label lblQuickComment;
        private readonly TextBox edComment;
        private readonly ToolStrip tsButtons;
        private readonly ToolStripButton tsButton_WithSnapshot;
        private readonly ToolStripSplitButton tsSplitButton_Send;

        public event AddQuickCommentEventHandler AddQuickComment;

        public event EventHandler CameraDropDownClick;

        public UcQuickComment()
        {
            lblQuickComment = new Label { AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(2) };
            edComment = new TextBox { Dock = DockStyle.Fill };
            tsButton_WithSnapshot = new ToolStripButton { CheckOnClick = true, DisplayStyle = ToolStripItemDisplayStyle.Image, Image = BcfManagerResources.Resources.Icon_Camera_16 };
            tsSplitButton_Send = new ToolStripSplitButton { DisplayStyle = ToolStripItemDisplayStyle.Image, Image = BcfManagerResources.Resources.Icon_Add_16 };
            tsButtons = new ToolStrip { Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true };
            tsButtons.Items.AddRange(new ToolStripItem[] { tsButton_WithSnapshot, tsSplitButton_Send });

            edComment.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    SendComment();
                }
            };
            tsSplitButton_Send.ButtonClick += (sender, e) => SendComment();
            tsSplitButton_Send.DropDownOpening += (sender, e) => CameraDropDownClick?.Invoke(this, EventArgs.Empty);

            Controls.Add(edComment);
            Controls.Add(tsButtons);
            Controls.Add(lblQuickComment);
            Height = 48;
            Localize();
        }

        // Called externally after application language setting is loaded/changed.
        public void Localize()
        {
            lblQuickComment.Text = Localization.GetText(AppSettings.GUI_LBL_QUICK_COMMENT);
            tsSplitButton_Send.ToolTipText = Localization.GetText(AppSettings.GUI_TLTP_ADD_NEW_COMMENT);
        }

        public void Clear()
        {
            edComment.Text = string.Empty;
        }

        private void SendComment()
        {
            // An empty comment is passed on as well; the owner decides what to do with it.
            AddQuickComment?.Invoke(this, new AddQuickCommentEventArgs(edComment.Text.Trim(), tsButton_WithSnapshot.Checked));
        }
    }
}
