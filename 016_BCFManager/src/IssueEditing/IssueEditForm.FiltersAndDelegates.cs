/*
 * Small nested predicate classes in the issue edit form each hold a captured value in public
 * fields and expose a Matches method that tests an issue, or an option entry, against it. Those
 * fields start as zero or null, so they must be filled before Matches is called. The form also
 * declares three delegate types: one for making a snapshot at a temporary picture path, and two
 * for setting a view or checking whether it may be set.
 */
using System.Windows.Forms;
using BCF_Manager.IssueModels;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        private sealed partial class DeadlineFilter
        {
            internal static void EnsureLoaded() => RuntimeSupport.Bootstrapper.Initialize();

            internal bool Matches(NativeObject issue)
            {
                // Compares only the first ten characters of GetDeadline against deadline; Substring
                // throws if the text is shorter than ten characters.
                return issue.GetDeadline().Substring(0, 10) == this.deadline;
            }
        }

        private sealed class SelectionState
        {
            public FieldDefinitions.FieldIds @field;

            public int customselect;

            internal bool Matches(NativeObject issue)
            {
                // Exact integer match on the selected value of the chosen custom select field.
                return issue.GetCustomSelectFieldValueById(this.@field) == this.customselect;
            }
        }

        private sealed class TextFilter
        {
            public FieldDefinitions.FieldIds @field;

            public string customtext;

            internal bool Matches(NativeObject issue)
            {
                return issue.GetCustomTextFieldValueById(this.@field) == this.customtext;
            }
        }

        private sealed class OptionFilter
        {
            public uint currentOptionIndex;

            internal bool Matches(FieldValues.LabelEntry option)
            {
                // Tests an option by Index only; its label plays no part.
                return option.Index == this.currentOptionIndex;
            }
        }

        private sealed class MilestoneContext
        {
            public uint issueMilestone;

            internal bool Matches(NativeObject issue)
            {
                return issue.GetMilestone().Equals(this.issueMilestone);
            }
        }

        public delegate bool CreateSnapshotHandler(string tempPicturePath);

        public delegate bool SetViewHandler(bool b3D, Bindings.NativeProxy viewpoint, bool bOverrideColors);

        /// <summary>
        /// sMessage and b2D are passed by ref so the handler can write back a message and the 2D
        /// flag.
        /// </summary>
        public delegate bool OkToSetViewHandler(ref string sMessage, ref bool b2D, bool bResettingView = false);
    }
}
