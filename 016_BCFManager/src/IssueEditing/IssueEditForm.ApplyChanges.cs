/*
 * Copies the values chosen in the edit form's combo and text boxes onto a list of issue objects,
 * with one field per method. Each method reads its control through a getter and returns early when
 * nothing usable is selected. It then loops over the issues, skipping any whose IsOperationAllowed
 * check fails for that field's operation, and most methods write only when the stored value
 * differs. A failure on one issue is logged and the loop moves on. Behaviour splits on
 * Configuration.AppSettings.mWS_Params.IsEnabled: milestone, area and visibility are written only
 * when it is on, and the assignee path picks its owner index differently in the two modes.
 */
namespace IssueEditing
{
    internal partial class IssueEditForm : System.Windows.Forms.Form
    {
        #region Settings
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyAssigneeChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues, ref DataAccess.BcfProject project, Configuration.AppSettings.IssueEditAction action) {
            // Owner index for the mode where mWS_Params is off; it stays 0 unless the branch below
            // sets it.
            uint ownerId = 0;
            bool hasSelection = cmbAssignedTo.SelectedIndex >= 0;
            // True when the combo text matches the localized unassigned label; in either mode this
            // removes owners instead of setting one.
            bool unassigned = cmbAssignedTo.Text == GetLocalizedText(Configuration.AppSettings.GUI_UNASSIGNED);
            // With mWS_Params off, the owner index is resolved once before the loop: either the
            // selected entry's id, or a new project user when the name was typed rather than
            // picked.
            if (!Configuration.AppSettings.mWS_Params.IsEnabled)
            {
                if (hasSelection)
                {
                    ownerId = GetAssignedToId();
                }
                else
                {
                    // A fresh GUID gives the new user a key, so its index can be looked up right
                    // after adding it; the typed name is passed for three of AddUser's text
                    // arguments.
                    string userGuid = System.Guid.NewGuid().ToString();
                    project.AddUser(userGuid, GetAssignedToName(), string.Empty, GetAssignedToName(), GetAssignedToName());
                    ownerId = project.GetUserIndexByGuid(userGuid);
                }
            }
            // Read once outside the loop; this index is used in the mWS_Params-on branch and in
            // its fallback.
            uint assignedId = GetAssignedToId();
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    if (!issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeOwner)) continue;
                    if (Configuration.AppSettings.mWS_Params.IsEnabled)
                    {
                        try
                        {
                            if (unassigned)
                            {
                                // The unassigned check comes first, so picking that label clears
                                // owners even when adding issues.
                                issue.RemoveOwner();
                            }
                            else if (action == Configuration.AppSettings.IssueEditAction.AddIssue)
                            {
                                // When adding issues, the owner is written without comparing it to
                                // the current one.
                                issue.SetOwnerByIndex(assignedId);
                            }
                            else if (hasSelection && (!issue.HasOwner() || issue.GetOwnerIndex() != assignedId))
                            {
                                // When editing, an issue changes only if a list entry is selected
                                // and the issue has no owner or a different one; e.g. owner 3 with
                                // assignedId 5 becomes 5, while an owner of 5 is left alone.
                                issue.SetOwnerByIndex(assignedId);
                            }
                        }
                        catch (System.Exception)
                        {
                            // If removing or comparing throws, the code still tries to set
                            // assignedId; an exception from this call reaches the outer catch and
                            // is only logged.
                            issue.SetOwnerByIndex(assignedId);
                        }
                    }
                    else
                    {
                        try
                        {
                            if (unassigned)
                            {
                                issue.RemoveOwner();
                            }
                            else
                            {
                                // Every permitted issue receives the same ownerId, whether it was
                                // picked or created above.
                                issue.SetOwnerByIndex(ownerId);
                            }
                        }
                        catch (System.Exception exc)
                        {
                            Configuration.AppSettings.LogException(exc);
                            // Unlike the other paths, a failure here is shown to the user as well
                            // as logged, once for each failing issue.
                            System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(Configuration.AppSettings.TEXT_ERROR_INTERNAL, ResourceLookup.ResourceLookup.GetString(34346)), ResourceLookup.ResourceLookup.GetString(16166), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (System.Exception excs)
                {
                    // Logs anything not handled inside, such as a throwing permission check or
                    // fallback, so the remaining issues are still processed.
                    Configuration.AppSettings.LogException(excs);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyPriorityChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues) {
            // Both a selected item and a selected index are required; a typed or cleared combo
            // leaves priorities unchanged.
            if (cmbPriority.SelectedItem == null) return;
            if (cmbPriority.SelectedIndex <= -1) return;
            uint priority = GetPriorityValue();
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    // Writes only on a real change; e.g. a stored priority of 2 with 2 chosen
                    // makes no call.
                    if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangePriority) && issue.GetPriority() != priority)
                    {
                        issue.SetPriority(priority);
                    }
                }
                catch (System.Exception exc)
                {
                    Configuration.AppSettings.LogException(exc);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyMilestoneChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues, ref DataAccess.BcfProject project) {
            // Milestones change only when mWS_Params is on; otherwise the method does nothing.
            if (!Configuration.AppSettings.mWS_Params.IsEnabled) return;
            if (cmbMilestone.SelectedIndex <= -1) return;
            uint milestone = GetMilestoneValue();
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    if (!issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeMilestone)) continue;
                    if (Configuration.AppSettings.mWS_Params.IsEnabled)
                    {
                        if (issue.GetMilestone() != milestone)
                        {
                            issue.SetMilestone(milestone);
                        }
                    }
                    else if (!string.IsNullOrEmpty(cmbMilestone.Text))
                    {
                        uint newMilestone = project.AddMilestone(project.GetNumberOfMilestones(), cmbMilestone.Text);
                        issue.SetMilestone(newMilestone);
                    }
                }
                catch (System.Exception ck)
                {
                    Configuration.AppSettings.LogException(ck);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyAreaChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues) {
            if (cmbArea.SelectedIndex <= -1) return;
            uint area = (uint)GetAreaValue();
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    if (!issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeArea)) continue;
                    // Areas are written only with mWS_Params on; otherwise every issue is skipped.
                    if (!Configuration.AppSettings.mWS_Params.IsEnabled) continue;
                    if (issue.GetArea() != area)
                    {
                        issue.SetArea(area);
                    }
                }
                catch (System.Exception exc)
                {
                    Configuration.AppSettings.LogException(exc);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyTypeChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues) {
            if (cmbType.SelectedItem == null) return;
            int type = GetTypeValue();
            // A value of -1 or less from GetTypeValue means no type is chosen, so nothing is
            // written.
            if (type <= -1) return;
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    if (issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeType) && issue.GetIssueType() != type)
                    {
                        issue.SetIssueType((uint)type);
                    }
                }
                catch (System.Exception exc)
                {
                    Configuration.AppSettings.LogException(exc);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyComboFieldChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues, System.Windows.Forms.ComboBox comboBox, FieldDefinitions.FieldIds field, Filters.IssueOperation operation) {
            bool singleIssue = issues.Count == 1;
            int selectedValue = GetComboBoxValue(comboBox);
            if (selectedValue <= -1) return;
            // With one permitted issue, the value is written directly, with no SelectedItem check
            // and no comparison. This write is outside the try, so an exception from it reaches
            // the caller.
            if (singleIssue && issues[0].IsOperationAllowed(operation))
            {
                issues[0].SetCustomSelectFieldValueById(field, (uint)selectedValue);
                return;
            }
            // A lone issue without permission falls through to these checks and the loop, which
            // skips it again.
            if (comboBox.SelectedItem == null) return;
            if (comboBox.SelectedIndex <= -1) return;
            uint fieldValue = (uint)selectedValue;
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    if (issue.IsOperationAllowed(operation))
                    {
                        // A missing field counts as different, so issues that never had this field
                        // get it set.
                        if (!issue.HasCustomSelectField(field) || issue.GetCustomSelectFieldValueById(field) != fieldValue)
                        {
                            issue.SetCustomSelectFieldValueById(field, fieldValue);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Configuration.AppSettings.LogException(ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyTextFieldChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues, System.Windows.Forms.TextBox textBox, FieldDefinitions.FieldIds field, Filters.IssueOperation operation) {
            // A single permitted issue gets the box text as it stands, even when empty, which lets
            // the user clear the field.
            if (issues.Count == 1 && issues[0].IsOperationAllowed(operation))
            {
                issues[0].SetCustomTextFieldValueById(field, textBox.Text);
                return;
            }
            // For several issues, an empty box leaves every issue's value as it is, so a blank
            // field does not overwrite differing values.
            if (textBox.Text == string.Empty) return;
            foreach (BCF_Manager.IssueModels.NativeObject issue in issues)
            {
                try
                {
                    if (issue.IsOperationAllowed(operation))
                    {
                        issue.SetCustomTextFieldValueById(field, textBox.Text);
                    }
                }
                catch (System.Exception exce)
                {
                    Configuration.AppSettings.LogException(exce);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void ApplyVisibilityChanges(ref System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject> issues) {
            // Visibility is edited only when exactly one issue is passed; with several, nothing
            // happens.
            if (issues.Count != 1) return;
            if (!issues[0].IsOperationAllowed(Filters.IssueOperation.operationIssueChangeVisibility)) return;
            try
            {
                uint visibility = GetVisibilityValue();
                // SetVisibility is called only with mWS_Params on and a value that differs from
                // the stored one.
                if (Configuration.AppSettings.mWS_Params.IsEnabled && issues[0].GetVisibility() != visibility)
                {
                    issues[0].SetVisibility(visibility);
                }
            }
            catch (System.Exception exc)
            {
                Configuration.AppSettings.LogException(exc);
            }
        }
        #endregion
    }
}
