/*
 * Copies the dialog's edited values onto a list of selected issues: description, title, comments,
 * notified users, approvers, approval state and status. Most steps check the issue's
 * IsOperationAllowed for the matching operation first. Most per-issue failures are caught and
 * passed to AppSettings.LogException, so one failing issue does not stop the loop over the others.
 * Notification and approver updates treat position i in currentSelectedNotifications or
 * currentSelectedApprovers as the LabelEntry at position i in cmbNotification or cmbApprovers, so
 * those arrays must stay aligned with the combo items. It also matches caption visibility to each
 * caption's control and paints a bottom-only panel border.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using Entities;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        /// <summary>
        /// With exactly one issue that allows description changes, its description is always
        /// replaced, even with empty text. In every other case, only non-empty text is written, so
        /// several issues can never have their descriptions cleared together.
        /// </summary>
        private void ApplyDescriptionChanges(ref List<NativeObject> selectedIssues)
        {
            if ((selectedIssues.Count == 1) && (selectedIssues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeDescription)))
            {
                // This single-issue path has no try/catch, so an exception from SetDescription
                // reaches the caller instead of being logged.
                selectedIssues[0].SetDescription(GetDescription());
                return;
            }

            string textToSend = GetDescription();

            // Only the exact empty string is skipped, so whitespace-only text is still written to
            // every allowed issue.
            if (textToSend != string.Empty)
            {
                // We can set it only for the issues with the change description operation
                foreach (NativeObject issue in selectedIssues)
                {
                    try
                    {
                        if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeDescription))
                        {
                            issue.SetDescription(textToSend);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppSettings.LogException(ex);
                    }
                }
            }
        }
        /// <summary>
        /// With more than one issue selected, titles are left unchanged. For a single allowed
        /// issue, the subject is written as returned, even if empty.
        /// </summary>
        private void ApplyTitleChange(ref List<NativeObject> selectedIssues)
        {
            // We can set it only for one issue
            if ((selectedIssues.Count == 1) && (selectedIssues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeTitle)))
            {
                selectedIssues[0].SetTitle(GetSubject());
            }
        }

        /// <summary>
        /// For each issue, one of three branches runs. AddIssue saves a new comment on every issue.
        /// A commentID other than uint.MaxValue means an existing comment is being edited, which
        /// works on the form field pComm rather than the loop issue. Otherwise a new comment is
        /// saved only if there is comment text or a viewpoint or snapshot change.
        /// </summary>
        private void ApplyCommentChanges(ref List<NativeObject> selectedIssues, AppSettings.IssueEditAction comentState, string comentText, uint commentID)
        {
            foreach (NativeObject issue in selectedIssues)
            {
                // A foreach iteration variable cannot be passed by ref, so it is copied to a local
                // before the call to SaveComment.
                NativeObject issueForCommentChange = issue;

                if (comentState == AppSettings.IssueEditAction.AddIssue)
                {
                    SaveComment(ref issueForCommentChange, comentText);
                }
                else if (commentID != uint.MaxValue)
                {
                    // The edit permission is checked on pComm itself, not on the issue being
                    // iterated.
                    if (pComm.IsOperationAllowed(Filters.IssueOperation.operationCommentActionEdit))
                    {
                        SaveViewpointChanges(ref pComm, comentText);
                    }

                }
                else if ((txtComment.Text.Trim() != "") || (bViewpointPresent && (bViewpointChanged || bSnapshotChanged)) || (bSnapshotPresent && bSnapshotChanged) || bViewpointDeleted)
                {
                    // With blank comment text, a comment is still saved when the viewpoint
                    // changed, a snapshot was changed, or a viewpoint was deleted.
                    SaveComment(ref issueForCommentChange, comentText);
                }

            }
        }

        /// <summary>
        /// The issue's notified users are fully replaced by the checked entries. Issues lacking
        /// either the create or the remove permission are skipped entirely. With nothing checked,
        /// all notified users are removed. For example, flags [true, false, true] leave the issue
        /// notifying the users at items 0 and 2.
        /// </summary>
        private void ApplyNotificationChanges(ref List<NativeObject> selectedIssues)
        {
            foreach (NativeObject issue in selectedIssues)
            {
                if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueCreateNotifiedUser) && issue.IsOperationAllowed(Filters.IssueOperation.operationIssueRemoveNotifiedUser))
                {
                    // First, remove all existing notifications
                    if (issue.GetNumberOfNotifiedUsers() > 0)
                    {
                        issue.RemoveAllNotifiedUsers();
                    }

                    // Then add new ones
                    for (uint i = 0; i < currentSelectedNotifications.Length; i++)
                    {
                        if (currentSelectedNotifications[i])
                        {
                            try
                            {
                                // If the item at i is missing or is not a LabelEntry, the
                                // exception is logged and only that entry is skipped.
                                FieldValues.LabelEntry item = (FieldValues.LabelEntry)(cmbNotification.Items[(int)i]);
                                issue.AddNotifiedUserByIndex(item.Index);
                            }
                            catch (Exception ex)
                            {
                                AppSettings.LogException(ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First exits if the checkbox state equals the state when the dialog opened. For each
        /// permitted issue, it then compares the issue's current approvers with the checked set. If
        /// they already match, the issue is left alone. Otherwise it applies the difference between
        /// original and current checkboxes: for example, original [T, F, T] and current [T, T, F]
        /// adds item 1 and removes item 2.
        /// </summary>
        private void ApplyApproverChanges(ref List<NativeObject> selectedIssues, ref BcfProject project)
        {
            // First check if there are any changes in the approvers list
            bool bChanged = !new List<bool>(currentSelectedApprovers.Select(a => a.Selected)).SequenceEqual(originalSelectedApprovers);
            
            if (!bChanged)
            {
                return;
            }

            foreach (NativeObject issue in selectedIssues)
            {
                if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueCreateApprover) && issue.IsOperationAllowed(Filters.IssueOperation.operationIssueRemoveApprover))
                {
                    // This stays true only while the issue's approvers are found to equal the
                    // checked selection. Once it becomes false, the add and remove pass below
                    // runs.
                    bool bChangeIssueApprovers = true;

                    // Check if the issue approvers are changed
                    uint issueApproversCount = issue.GetNumberOfApprovers();

                    List<uint> selectedApprovers = new List<uint>();

                    for (uint i = 0; i < currentSelectedApprovers.Length; i++)
                    {
                        if (currentSelectedApprovers[i].Selected)
                        {
                            try
                            {
                                FieldValues.LabelEntry item = (FieldValues.LabelEntry)(cmbApprovers.Items[(int)i]);
                                selectedApprovers.Add(item.Index);
                            }
                            catch (Exception ex)
                            {
                                AppSettings.LogException(ex);
                            }
                        }
                    }
                    
                    // A different count means the sets cannot match, so the per-approver lookup is
                    // skipped.
                    if (selectedApprovers.Count != issueApproversCount)
                    {
                        bChangeIssueApprovers = false;
                    }
                    else
                    {
                        // The loop stops at the first issue approver that is not in the selection.
                        for (uint i = 0; (i < issueApproversCount) && bChangeIssueApprovers; i++)
                        {
                            // Compares by user id resolved through the project from the
                            // approver's GUID; the removal loop below matches by GUID too.
                            Approvers.BC_Approver approver = issue.GetApproverByIndex(i);
                            uint approverID = project.GetUserIndexByGuid(approver.m_pUser.GetVersion());

                            // Try to find the approver in the selected approvers
                            bool bAprrowerFound = false;

                            foreach (uint selectedApprover in selectedApprovers)
                            {
                                if (selectedApprover == approverID)
                                {
                                    bAprrowerFound = true;
                                    break;
                                }
                            }

                            if (!bAprrowerFound)
                            {
                                bChangeIssueApprovers = false;
                            }
                        }
                    }

                    // If the approvers are changed, add the newly selected ones and remove the deselected ones
                    if (!bChangeIssueApprovers)
                    {
                        for (uint i = 0; i < currentSelectedApprovers.Length; i++)
                        {
                            // Adding is decided against originalSelectedApprovers, not against the
                            // issue's own current list.
                            if (currentSelectedApprovers[i].Selected && !originalSelectedApprovers[(int)i])
                            {
                                // We need to add it to the approvers
                                try
                                {
                                    FieldValues.LabelEntry item = (FieldValues.LabelEntry)(cmbApprovers.Items[(int)i]);
                                    issue.AddApproverByIndex(item.Index);
                                }
                                catch (Exception ex)
                                {
                                    AppSettings.LogException(ex);
                                }
                            }

                            if (!currentSelectedApprovers[i].Selected && originalSelectedApprovers[(int)i])
                            {
                                // We need to remove it from the approvers
                                try
                                {
                                    FieldValues.LabelEntry item = (FieldValues.LabelEntry)(cmbApprovers.Items[(int)i]);
                                    // Removal matches the item's GUID against each approver's
                                    // m_pUser.GetVersion(), and only the first match is removed.
                                    string approverName = item.GUID;
                                    // uint.MaxValue marks "not found". If no approver matches,
                                    // nothing is removed and no error is raised.
                                    uint index = uint.MaxValue;
                                    // GetNumberOfApprovers is called again on each pass rather
                                    // than cached.
                                    for (uint j = 0; j < issue.GetNumberOfApprovers(); j++)
                                    {
                                        if (approverName == issue.GetApproverByIndex(j).m_pUser.GetVersion())
                                        {
                                            index = j;
                                            break;
                                        }
                                    }

                                    if (index != uint.MaxValue)
                                    {
                                        issue.RemoveApproverByIndex(index);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AppSettings.LogException(ex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The text is matched against the localized approved and disapproved strings. Any other
        /// non-empty value changes nothing, and null or empty text returns before any issue is
        /// touched.
        /// </summary>
        private void ApplyApprovalActions(ref List<NativeObject> selectedIssues, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            foreach (NativeObject issue in selectedIssues)
            {
                try
                {
                    if (text == GetLocalizedText(AppSettings.TEXT_LIST_MESSAGE_APPROVED))
                    {
                        if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueActionApprove))
                        {
                            // Approve(true) approves and Approve(false) disapproves. Each is gated
                            // by its own permission.
                            issue.Approve(true);
                        }
                    }
                    else
                    {
                        if (text == GetLocalizedText(AppSettings.TEXT_LIST_MESSAGE_DISAPPROVED))
                        {
                            if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueActionDisapprove))
                            {
                                issue.Approve(false);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppSettings.LogException(ex);
                }
            }
        }

        private void ApplyStatusChange(ref List<NativeObject> selectedIssues)
        {
            // uint.MaxValue in newStatus means no status was chosen, so every issue keeps its
            // current status.
            if (newStatus == uint.MaxValue)
            {
                return;
            }

            foreach (NativeObject issue in selectedIssues)
            {
                if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeStatus))
                {
                    try
                    {
                        // Failures are logged per issue, so the remaining issues still receive the
                        // new status.
                        issue.SetStatus(newStatus);
                    }
                    catch (Exception ex)
                    {
                        AppSettings.LogException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Each caption is shown only when its input control is visible, so this must run after
        /// those controls' visibility is set. The comment label follows whether txtComment is
        /// editable rather than its visibility. The clear-deadline button follows the date picker.
        /// </summary>
        private void UpdateFieldLabels()
        {
            lblLabels.Visible = cmbLabels.Visible;
            richTextLabels.Visible = cmbLabels.Visible;
            lblTitle.Visible = txtSubjectTopic.Visible;
            lblComment.Visible = !txtComment.ReadOnly;
            lblType.Visible = cmbType.Visible;
            lblNotification.Visible = cmbNotification.Visible;
            lblAssignedTo.Visible = cmbAssignedTo.Visible;
            lblPriority.Visible = cmbPriority.Visible;
            lblMilestone.Visible = cmbMilestone.Visible;
            lblApprovers.Visible = cmbApprovers.Visible;
            lblDeadline.Visible = dtpDeadline.Visible;
            btnClearDeadline.Visible = dtpDeadline.Visible;
            lblArea.Visible = cmbArea.Visible;
            lblVisibility.Visible = cmbVisibility.Visible;
            customField1Label.Visible = customField1ComboBox.Visible;
            customField2Label.Visible = customField2ComboBox.Visible;
            customField3Label.Visible = customField3TextBox.Visible;
            customField4Label.Visible = customField4TextBox.Visible;
            lblDescription.Visible = txtDescription.Visible;
        }

        /// <summary>
        /// Works as a Paint handler. A sender that is not a Panel draws nothing.
        /// </summary>
        private void PaintPanelBorder(object c, PaintEventArgs e)
        {
            Panel p = c as Panel;

            if (p == null)
            {
                return;
            }

            // Width 0 with ButtonBorderStyle.None suppresses the left, top and right edges. Only a
            // 1-pixel solid line in borderColor appears along the bottom of the client area.
            ControlPaint.DrawBorder(e.Graphics, p.ClientRectangle,
                                            borderColor,
                                            0, ButtonBorderStyle.None, // left  
                                            borderColor,
                                            0, ButtonBorderStyle.None, // top  
                                            borderColor,
                                            0, ButtonBorderStyle.None, // right  
                                            borderColor,
                                            1, ButtonBorderStyle.Solid // bottom  
            );
        }
    }
}
