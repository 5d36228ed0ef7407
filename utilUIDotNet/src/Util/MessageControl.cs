/*
 * Wraps MessageBox.Show, owning the box by the active form when that form can be used from the
 * calling thread. The shortcut methods fix the buttons and icon, and all of them make the first
 * button the default.
 */
using System.Windows.Forms;

namespace utilUIDotNet.Util
{
    /// <summary>
    /// Message boxes of the product, owned by the active form and answering with the button the
    /// user pressed.
    /// </summary>
    public static class MessageControl
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // ActiveForm is null while the application has no active form, and then the box is
            // shown without an owner.
            Form owner = Form.ActiveForm;
            // A form can only serve as owner on its own thread, so a call from another thread
            // shows the box without an owner.
            if (owner != null && owner.InvokeRequired)
                owner = null;
            // A null caption is shown as an empty title.
            return owner != null
                ? MessageBox.Show(owner, text, caption ?? "", buttons, icon, defaultButton)
                : MessageBox.Show(text, caption ?? "", buttons, icon, defaultButton);
        }

        public static DialogResult ShowYesNo(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowYesNoCancel(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowOkCancel(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowError(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowInformation(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
    }
}
