using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;

namespace IssueEditing
{
    // The members of IssueEditForm that DlgMain calls, while the rest of the class (IssueEditForm*.cs)
    // is still out of the build; the full ConfigureIssue (IssueEditForm.6.cs) and the delegates
    // (IssueEditForm.21.cs) replace these when it comes in.
    internal partial class IssueEditForm : Form
    {
        public delegate bool CreateSnapshotHandler(string tempPicturePath);

        public delegate bool SetViewHandler(bool b3D, Bindings.NativeProxy viewpoint, bool bOverrideColors);

        public delegate bool OkToSetViewHandler(ref string sMessage, ref bool b2D, bool bResettingView = false);

        public DialogResult ConfigureIssue(ref List<NativeObject> c, uint e, ref bool g, AppSettings.IssueEditAction o,
            string p = "", Image r = null, CreateSnapshotHandler v = null, OkToSetViewHandler x = null,
            SetViewHandler y = null, bool z = false, bool @as = false)
        {
            return ShowDialog();
        }
    }
}
