/*
 * Works out whether the issue editing form differs from the state it was loaded with, and from
 * that which action buttons are enabled. StoreOriginalValues copies every editable value into the
 * sOrg/iOrg/uiOrg/bOrg fields. HasChanges compares the current control values against those
 * copies, and UpdateButtonStates combines that result with required-field checks.
 * UpdateSnapshotControls sets the viewpoint controls and then refreshes the buttons.
 * StoreOriginalValues has to run after the controls are filled, or HasChanges compares against
 * stale values.
 */
using BCF_Manager;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Configuration.AppSettings;

namespace IssueEditing
{
   internal partial class IssueEditForm : Form
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void UpdateButtonStates()
      {
         bool flag = false;
         // With more than one issue in the list, the form is treated as adding a comment; this
         // line only ever sets bAddingNewComment, never clears it.
         if (copyIssuesList.Count > 1)
            bAddingNewComment = true;

         // Comment mode passes when a present snapshot has changed or the comment text is
         // non-empty, comment editing always passes, and issue mode needs both a subject and an
         // assignee.
         if (bAddingNewComment)
            flag = (bSnapshotPresent && bSnapshotChanged) || GetCommentText() != "";
         else if (bEditComment)
            flag = true;
         else
            flag = GetSubject() != "" && GetAssignedToName() != "";

         // Each check below turns the result false when a control is enabled and visible but still
         // empty; from the assignee down, this applies only when its star label is visible.
         if (cmbType.Enabled && cmbType.Visible && cmbType.SelectedIndex == -1)
            flag = false;
         if (cmbArea.Enabled && cmbArea.Visible && cmbArea.SelectedIndex == -1)
            flag = false;
         if (mWS_Params.IsEnabled && cmbMilestone.Enabled && cmbMilestone.Visible && cmbMilestone.SelectedIndex == -1)
            flag = false;
         if (cmbPriority.Enabled && cmbPriority.Visible && cmbPriority.SelectedIndex == -1)
            flag = false;
         if (cmbAssignedTo.Enabled && cmbAssignedTo.Visible && lblAssignedToStar.Visible && cmbAssignedTo.Text == "")
            flag = false;
         // A deadline counts as missing only when neither the issue nor its milestone supplies
         // one, i.e. both sCurrentDeadline and GetMilestoneDeadline() equal NO_DEADLINE.
         if (dtpDeadline.Enabled && btnClearDeadline.Visible && sCurrentDeadline == NO_DEADLINE && GetMilestoneDeadline() == NO_DEADLINE && lblDeadlineStar.Visible)
            flag = false;
         if (cmbLabels.Enabled && cmbLabels.Visible && GetLabelsText() == "" && lblLabelsStar.Visible)
            flag = false;
         if (customField1ComboBox.Enabled && customField1ComboBox.Visible && customField1ComboBox.SelectedIndex == -1 && customField1Star.Visible)
            flag = false;
         if (customField2ComboBox.Enabled && customField2ComboBox.Visible && customField2ComboBox.SelectedIndex == -1 && customField2Star.Visible)
            flag = false;
         if (customField3TextBox.Enabled && customField3TextBox.Visible && customField3TextBox.Text == "" && customField3Star.Visible)
            flag = false;
         if (customField4TextBox.Enabled && customField4TextBox.Visible && customField4TextBox.Text == "" && customField4Star.Visible)
            flag = false;

         // With several issues, OK depends on HasChanges alone and ignores the field checks; with
         // one issue, both must hold.
         btnOk.Enabled = copyIssuesList.Count > 1 ? HasChanges() : flag && HasChanges();
         // The | operator on two bools evaluates both sides but gives the same result as ||.
         btnSetReopen.Enabled = copyIssuesList.Count > 1 | flag;
         btnSetClosed.Enabled = copyIssuesList.Count > 1 | flag;
         btnSetActive.Enabled = copyIssuesList.Count > 1 | flag;
         btnResolveAndClose.Enabled = copyIssuesList.Count > 1 | flag;
         btnSetResolved.Enabled = copyIssuesList.Count > 1 | flag;

         // Outside EditIssue mode, or when mWS_Params.IsEnabled is false, the approval buttons
         // keep whatever Enabled state they already had.
         if (!mWS_Params.IsEnabled || copyToDoStatus != IssueEditAction.EditIssue)
            return;

         bool flag2 = copyIssuesList.All(DelegateCache.PredicateHost.IsApproved);
         bool flag3 = copyIssuesList.All(DelegateCache.PredicateHost.CanApprove);
         bool flag4 = copyIssuesList.All(DelegateCache.PredicateHost.CanDisapprove);
         // For a single issue, Approve needs a passing form, every issue approvable, and not every
         // issue already approved.
         btnSetApproved.Enabled = copyIssuesList.Count > 1 || (flag && flag3 && !flag2);
         btnSetDisapproved.Enabled = copyIssuesList.Count > 1 || (flag && flag4);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void StoreOriginalValues()
      {
         // No baseline is captured for a new issue, so HasChanges compares against whatever the
         // original-value fields already hold.
         if (copyToDoStatus == IssueEditAction.AddIssue)
            return;

         sOrgTitle = GetSubject();
         sOrgDescription = GetDescription();
         uiOrgVisibility = GetVisibilityValue();
         iOrgType = GetTypeValue();
         iOrgArea = GetAreaValue();
         iOrgCustomField1 = GetComboBoxValue(customField1ComboBox);
         iOrgCustomField2 = GetComboBoxValue(customField2ComboBox);
         sOrgCustomField3 = customField3TextBox.Text;
         sOrgCustomField4 = customField4TextBox.Text;
         // The milestone is stored trimmed, and HasChanges trims both sides again, so differences
         // that are only leading or trailing whitespace are not treated as a change.
         sOrgMilestone = cmbMilestone.Text.Trim();
         uiOrgPriority = GetPriorityValue();
         sOrgUser = GetAssignedToName();
         uiOrgUserIndex = GetAssignedToId();
         uiOrgDeadline = GetDeadlineUnixTime();
         sOrgDeadline = sCurrentDeadline;
         sOrgComment = GetCommentText();
         sOrgLabels = GetLabelsText();
         sOrgNotifiedUsers = GetNotificationText();
         sOrgApprovers = GetApproversText();
         sOrgViewpointGuid = sViewpointGuid;
         bOrgSnapshotReplaced = bSnapshotReplaced;
         bOrgViewpointDeleted = bViewpointDeleted;
         // After the baseline is reset, HasChanges is false unless bViewpointChanged or
         // bSnapshotChanged is already set, so OK becomes disabled.
         UpdateButtonStates();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool HasChanges()
      {
         // While an issue is loading, no change is reported, so controls that are only partly
         // filled are not treated as edits.
         if (bLoadingIssue)
            return false;

         IssueEditAction action = copyToDoStatus;
         // Both comment modes compare only the comment, the notified users and the viewpoint or
         // snapshot state; the issue fields are ignored.
         if (action == IssueEditAction.AddComment || action == IssueEditAction.EditComment)
         {
            if (sOrgComment != GetCommentText())
               return true;
            if (sOrgNotifiedUsers != GetNotificationText())
               return true;
            if (sOrgViewpointGuid != sViewpointGuid)
               return true;
            if (bOrgSnapshotReplaced != bSnapshotReplaced)
               return true;
            if (bOrgViewpointDeleted != bViewpointDeleted)
               return true;
            if (bViewpointChanged)
               return true;
            return bSnapshotChanged;
         }

         // Any other action reports no change.
         if (action != IssueEditAction.AddIssue && action != IssueEditAction.EditIssue)
            return false;

         if (sOrgTitle != GetSubject())
            return true;
         if (sOrgDescription != GetDescription())
            return true;
         if (uiOrgVisibility != GetVisibilityValue())
            return true;
         if (iOrgType != GetTypeValue())
            return true;
         if (iOrgArea != GetAreaValue())
            return true;
         if (iOrgCustomField1 != GetComboBoxValue(customField1ComboBox))
            return true;
         if (iOrgCustomField2 != GetComboBoxValue(customField2ComboBox))
            return true;
         if (sOrgCustomField3 != customField3TextBox.Text)
            return true;
         if (sOrgCustomField4 != customField4TextBox.Text)
            return true;
         if (sOrgMilestone.Trim() != cmbMilestone.Text.Trim())
            return true;
         if (uiOrgPriority != GetPriorityValue())
            return true;
         if (sOrgUser != GetAssignedToName())
            return true;
         if (uiOrgUserIndex != GetAssignedToId())
            return true;
         if (uiOrgDeadline != GetDeadlineUnixTime())
            return true;
         if (sOrgDeadline != sCurrentDeadline)
            return true;
         if (sOrgComment != GetCommentText())
            return true;
         if (sOrgLabels != GetLabelsText())
            return true;
         if (sOrgNotifiedUsers != GetNotificationText())
            return true;
         if (sOrgApprovers != GetApproversText())
            return true;
         if (sOrgViewpointGuid != sViewpointGuid)
            return true;
         if (bOrgSnapshotReplaced != bSnapshotReplaced)
            return true;
         if (bOrgViewpointDeleted != bViewpointDeleted)
            return true;
         // bViewpointChanged and bSnapshotChanged are not compared with a stored value, so once
         // either is set, a change is reported whatever the other fields hold.
         if (bViewpointChanged)
            return true;
         return bSnapshotChanged;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void UpdateSnapshotControls()
      {
         // Taking a snapshot also requires App_Interface.hasModel to be true, while changing or
         // pasting one only needs edit permission.
         btnTakeSnapshot.Enabled = bEditViewpointAllowed && BCF_Manager.App_Interface.hasModel;
         btnChangeSnapshot.Enabled = bEditViewpointAllowed;
         btnPasteSnapshot.Enabled = bEditViewpointAllowed;
         btnEditSnapshot.Enabled = bSnapshotPresent && bEditViewpointAllowed;
         btnDeleteSnapshot.Enabled = (bViewpointPresent || bSnapshotPresent) && bEditViewpointAllowed;

         // The object-link options are enabled only when a viewpoint is present, sViewpointGuid is
         // null or empty, editing is allowed and a model is present.
         bool flag = bViewpointPresent && bEditViewpointAllowed && string.IsNullOrEmpty(sViewpointGuid) && BCF_Manager.App_Interface.hasModel;
         cmbLinkObjects.Enabled = flag;
         chckSaveSelection.Enabled = flag;
         chckSaveColored.Enabled = flag;
         lblLinkObjects.Enabled = flag;
         // Snapshot state feeds both the form checks and HasChanges, so the buttons are refreshed
         // after every change to it.
         UpdateButtonStates();
      }
   }
}
