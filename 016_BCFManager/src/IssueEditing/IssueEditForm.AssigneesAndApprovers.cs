/*
 * Fills and maintains the assignee and approver drop-downs of the issue edit form from a BCF
 * project's user list and the issues being added or edited. PopulateAssignedTo builds a sorted
 * list of user entries, sometimes topped by a fixed Unassigned entry, binds it and selects the
 * entry whose GUID matches the chosen owner. PopulateApprovers binds a similar list and builds
 * per-item selection arrays that follow the combo's item order. OnApproverToggled flips entries in
 * those arrays, and both approver methods then call LoadApprovers. Assignee items are drawn by
 * DrawNotificationItem using currentSelectedNotifications.
 */
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using FieldDefinitions;
using FieldValues;
using Interop.Descriptors;
using IssueCodes;
using Approvers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        private void OnAssignedToDrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                int itemIndex = e.Index;

                // Any exception from drawing is caught and discarded without logging, so a failed
                // item does not stop the combo from painting.
                DrawNotificationItem(comboBox, currentSelectedNotifications, e, itemIndex);
            }
            catch (Exception)
            {
            }
        }

        private void PopulateAssignedTo(ref BcfProject project, ref List<NativeObject> issues, AppSettings.IssueEditAction action)
        {
            cmbAssignedTo.Items.Clear();
            List<LabelEntry> entries = new List<LabelEntry>();
            // ownerRequired later decides whether the Unassigned entry may be offered.
            bool ownerRequired = project.GetFieldById(FieldIds.fieldIdOwner).IsReadOnly();
            bool allNotArchived = false;
            sEnumError = string.Empty;
            uint userCount = project.GetNumberOfUsers();
            // selectedName holds a GetVersion value and is matched against each entry's GUID, so
            // it acts as the key of the user to preselect; the project author is the default.
            string selectedName = project.GetAuthor().GetVersion();

            if (action == AppSettings.IssueEditAction.EditIssue)
            {
                allNotArchived = issues.All(DelegateCache.PredicateHost.IsNotArchived);
                if (issues[0].HasOwner())
                {
                    AssignmentFilter assignmentFilter = new AssignmentFilter();
                    assignmentFilter.assigned = issues[0].GetOwnerIndex();
                    // The owner is preselected only when every issue shares the first issue's
                    // owner index; mixed owners fall back to the author.
                    if (issues.All(assignmentFilter.Matches))
                        selectedName = issues[0].GetOwner().GetVersion();
                    else
                        selectedName = project.GetAuthor().GetVersion();
                }
                else
                {
                    // An empty key matches the Unassigned entry inserted below, whose GUID is also
                    // empty.
                    selectedName = "";
                }
            }

            bool assignRightRevoked = false;
            bool singleIssue = issues.Count == 1;

            if (action == AppSettings.IssueEditAction.AddIssue)
            {
                if (project.HasResponsibleUser())
                {
                    NativeDescriptor defaultAssignee = project.GetResponsibleUser();
                    if (defaultAssignee.IsReadOnly())
                        selectedName = defaultAssignee.GetVersion();
                }
            }
            else if (AppSettings.mWS_Params.IsEnabled && singleIssue && issues[0].HasActiveError()
                && issues[0].GetActiveError().GetTarget() == PublishMessageCode.messageCodePublishFailedAssignRightRevoked)
            {
                // This flag only applies when editing exactly one issue whose active publish error
                // says the assign right was revoked.
                assignRightRevoked = true;
            }

            for (uint userIndex = 0; userIndex < userCount; userIndex++)
            {
                NativeDescriptor user = project.GetUserByIndex(userIndex);
                // A user is listed when IsReadOnly is true; otherwise only when editing and the
                // user is the preselected one, so the current owner stays listed. When adding,
                // only IsReadOnly users appear.
                if (!user.IsReadOnly() && (!string.Equals(user.GetVersion(), selectedName) || action == AppSettings.IssueEditAction.AddIssue))
                    continue;

                string userName = AppSettings.GetItemNameAt(project, userIndex, true);
                if (assignRightRevoked && string.Equals(user.GetVersion(), selectedName))
                {
                    // The preselected user is dropped from the list, and the localized error
                    // naming them is left in sEnumError.
                    sEnumError = PRIVIVEX.Localization.GetText(AppSettings.TEXT_PUBLISH_ERROR_ASSIGN, new object[] { userName });
                    continue;
                }

                entries.Add(new LabelEntry(userName, userIndex, user.GetVersion()));
            }

            int fixedCount = 0;
            if (project.IsUnassignedIssueAllowed() && (!ownerRequired || allNotArchived))
            {
                // The Unassigned entry uses userCount, one past the last real user index, as its
                // index, so it cannot collide with any user.
                entries.Insert(0, new LabelEntry(PRIVIVEX.Localization.GetText(AppSettings.GUI_UNASSIGNED), userCount, ""));
                fixedCount = 1;
            }

            LabelEntry[] sortedEntries = entries.ToArray();
            // Only the entries after the fixed Unassigned slot are ordered by the SelectItemGroup
            // key and copied back from position fixedCount. With 1 fixed and 3 users, positions 1
            // to 3 are rewritten and Unassigned stays at position 0.
            entries.Skip(fixedCount).Take(entries.Count - fixedCount)
                .OrderBy<LabelEntry, LabelEntry>(DelegateCache.PredicateHost.SelectItemGroup)
                .ToArray().CopyTo(sortedEntries, fixedCount);

            cmbAssignedTo.DataSource = sortedEntries;
            cmbAssignedTo.ValueMember = ResourceLookup.ResourceLookup.GetString(34184);
            cmbAssignedTo.DisplayMember = ResourceLookup.ResourceLookup.GetString(34170);

            int itemIndex = 0;
            foreach (object item in cmbAssignedTo.Items)
            {
                // The first entry whose GUID equals selectedName is selected; if none matches, the
                // combo keeps the selection it got from data binding.
                if (string.Equals(((LabelEntry)item).GUID, selectedName))
                {
                    try
                    {
                        cmbAssignedTo.SelectedIndex = itemIndex;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // A failed selection is logged, and the search continues with the next
                        // item.
                        AppSettings.LogException(ex);
                    }
                }
                itemIndex++;
            }
        }

        private void PopulateApprovers(ref BcfProject project, ref List<NativeObject> issues, AppSettings.IssueEditAction action)
        {
            cmbApprovers.Items.Clear();
            txtApprovers.Clear();

            bool singleIssue = issues.Count == 1;
            uint userCount = project.GetNumberOfUsers();
            List<LabelEntry> entries = new List<LabelEntry>();
            // Current approvers are read only for a single edited issue; in any other case this
            // array is empty, so only hidden users are listed.
            string[] assignedApprovers = new string[singleIssue && action == AppSettings.IssueEditAction.EditIssue ? (int)issues[0].GetNumberOfApprovers() : 0];

            if (singleIssue && action == AppSettings.IssueEditAction.EditIssue)
            {
                for (uint approverIndex = 0; approverIndex < issues[0].GetNumberOfApprovers(); approverIndex++)
                    assignedApprovers[approverIndex] = issues[0].GetApproverByIndex(approverIndex).m_pUser.GetVersion();
            }

            for (uint userIndex = 0; userIndex < userCount; userIndex++)
            {
                NativeDescriptor user = project.GetUserByIndex(userIndex);
                // A user is listed if IsHidden is true or they are already an approver of the
                // issue. Entries equal by LabelEntry's own equality are added once.
                if (!user.IsHidden() && !assignedApprovers.Contains(user.GetVersion()))
                    continue;

                LabelEntry entry = new LabelEntry(AppSettings.GetItemNameAt(project, userIndex, true), userIndex, user.GetVersion());
                if (!entries.Contains(entry))
                    entries.Add(entry);
            }

            LabelEntry[] sortedEntries = entries.ToArray();
            entries.OrderBy<LabelEntry, LabelEntry>(DelegateCache.PredicateHost.SelectItemOrder)
                .ToArray().CopyTo(sortedEntries, 0);

            cmbApprovers.DataSource = sortedEntries;
            cmbApprovers.DisplayMember = ResourceLookup.ResourceLookup.GetString(34170);
            cmbApprovers.ValueMember = ResourceLookup.ResourceLookup.GetString(34184);
            AppSettings.MeasureItems(ref cmbApprovers, 170);

            // Both arrays hold one slot per bound item, in the same order as cmbApprovers.Items,
            // and they start unselected.
            currentSelectedApprovers = new SelectionStates.SelectionState[cmbApprovers.Items.Count];
            originalSelectedApprovers = new List<bool>();
            for (int itemIndex = 0; itemIndex < cmbApprovers.Items.Count; itemIndex++)
            {
                currentSelectedApprovers[itemIndex] = new SelectionStates.SelectionState(false, false);
                originalSelectedApprovers.Add(false);
            }

            if (action == AppSettings.IssueEditAction.EditIssue)
            {
                // Each approver of the first issue is matched to a combo item by GUID. Approvers
                // with no listed entry are skipped.
                for (uint approverIndex = 0; approverIndex < issues[0].GetNumberOfApprovers(); approverIndex++)
                {
                    Approvers.BC_Approver approver = issues[0].GetApproverByIndex(approverIndex);
                    string approverName = approver.m_pUser.GetVersion();

                    for (int itemIndex = 0; itemIndex < cmbApprovers.Items.Count; itemIndex++)
                    {
                        if (string.Equals(((LabelEntry)cmbApprovers.Items[itemIndex]).GUID, approverName))
                        {
                            currentSelectedApprovers[itemIndex].Selected = true;
                            SetApproved(currentSelectedApprovers[itemIndex], approver.m_hasApproved);
                            // originalSelectedApprovers keeps the state found on load, while
                            // currentSelectedApprovers changes with each toggle.
                            originalSelectedApprovers[itemIndex] = true;
                            break;
                        }
                    }
                }
            }

            LoadApprovers();
        }

        private void OnApproverToggled(object sender, EventArgs e)
        {
            try
            {
                // Before PopulateApprovers has run, the array is null and toggles are ignored.
                if (currentSelectedApprovers != null)
                {
                    // With no selection, SelectedIndex is -1, which converts to uint.MaxValue; the
                    // array access then throws and is logged below.
                    uint selectedIndex = (uint)cmbApprovers.SelectedIndex;

                    currentSelectedApprovers[selectedIndex].Selected = !currentSelectedApprovers[selectedIndex].Selected;
                    LoadApprovers();
                }
            }
            catch (Exception ex)
            {
                AppSettings.LogException(ex);
            }
        }
    }
}
