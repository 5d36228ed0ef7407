/*
 * Part of the issue edit form that reads the assigned user, deadline, comment, labels,
 * notification and approver inputs, and keeps the notification picker in step with a per-item
 * selection array. BuildNotificationList fills cmbNotification and sizes
 * currentSelectedNotifications to match it. OnNotificationItemClicked toggles entries in that
 * array, and RefreshNotificationText rebuilds txtNotification from it, so the array and the combo
 * items must keep the same order and length. Most change handlers just re-run UpdateButtonStates
 * so the buttons follow the current input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using Interop.Descriptors;

namespace IssueEditing
{
    internal partial class IssueEditForm : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetAssignedToName()
        {
            // Falls back to the typed combo text, trimmed, when GetAssignedToValue gives null, so
            // a name typed by hand is still returned.
            string result = "";
            FieldValues.LabelEntry assigned = GetAssignedToValue();
            if (assigned != null)
            {
                result = assigned.Label;
            }
            else
            {
                result = cmbAssignedTo.Text.Trim();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetAssignedToId()
        {
            // Stays 0 when nothing matches, so 0 means no assignee was found.
            uint currentIndex = 0u;
            FieldValues.LabelEntry assigned = GetAssignedToValue();
            if (assigned != null)
            {
                currentIndex = assigned.Index;
            }
            else
            {
                // Without a resolved entry, the trimmed typed text is compared to each item label.
                // There is no break, so if two labels are equal the later item's Index wins.
                foreach (FieldValues.LabelEntry item in cmbAssignedTo.Items)
                {
                    if (Equals(item.Label, cmbAssignedTo.Text.Trim()))
                    {
                        currentIndex = item.Index;
                    }
                }
            }
            return currentIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetDeadlineUnixTime()
        {
            uint result = 0u;
            // A value is produced only when the picker is checked and HasDeadline() is false;
            // otherwise the result is 0.
            if (dtpDeadline.Checked && !HasDeadline())
            {
                try
                {
                    DateTime value = dtpDeadline.Value;
                    // Only the date part is used, so the time of day is dropped. For example,
                    // 1970-01-02 15:30 gives 86400 seconds.
                    TimeSpan span = value.Date - new DateTime(1970, 1, 1);
                    result = (uint)span.TotalSeconds;
                }
                catch (Exception) { }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetCommentText()
        {
            return txtComment.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLabelsText()
        {
            return richTextLabels.Text.Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNotificationText()
        {
            return txtNotification.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetApproversText()
        {
            return txtApprovers.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCommentChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLabelsChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotificationChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnApproversChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAssignedToChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeadlineChanged2(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveRequested(object sender, EventArgs e)
        {
            // Only applies when adding a new issue. The selected area's Index is used to look up a
            // user, who is then preselected as the assignee.
            FieldValues.LabelEntry selectedArea = cmbArea.SelectedItem as FieldValues.LabelEntry;
            if (selectedArea != null && copyToDoStatus == AppSettings.IssueEditAction.AddIssue)
            {
                uint currentIndex = selectedArea.Index;
                string newType = ResolveUserName(currentIndex);
                // An empty result means the area has no qualifying user, so the current assignee
                // is left as it is.
                if (!string.IsNullOrEmpty(newType))
                {
                    SelectAssignedTo(newType);
                }
            }
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAssignedTo(string currentType)
        {
            // Matches by GUID, not by label, and stops at the first hit. If no item matches, the
            // selection stays unchanged.
            for (int i = 0; i < cmbAssignedTo.Items.Count; i++)
            {
                if (Equals(currentType, ((FieldValues.LabelEntry)cmbAssignedTo.Items[i]).GUID))
                {
                    cmbAssignedTo.SelectedIndex = i;
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ResolveUserName(uint IndexFromComboBox)
        {
            string newType = string.Empty;

            // Reads from the project returned by AppSettings.mDataModel.GetNextStatement(). A
            // value is returned only when the area has a responsible user and that user's
            // IsReadOnly() is true. Otherwise the result is string.Empty.
            BcfProject localData = AppSettings.mDataModel.GetNextStatement();
            if (localData.HasAreaResponsibleUserByIndex(IndexFromComboBox))
            {
                if (localData.GetAreaResponsibleUserByIndex(IndexFromComboBox).IsReadOnly())
                {
                    newType = localData.GetAreaResponsibleUserByIndex(IndexFromComboBox).GetVersion();
                }
            }
            return newType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFieldChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRecipientsChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotificationsChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCopyChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawNotificationItem(System.Windows.Forms.ComboBox cmb, bool[] ckd, DrawItemEventArgs e, int index)
        {
            try
            {
                // The brush is disposed at the end of the using block.
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                {
                    System.Drawing.Font font = e.Font;
                    if (ckd != null)
                    {
                        // Bold marks an item whose flag is set. The flag is read at the passed
                        // index, while the label is read at e.Index.
                        if (ckd[index])
                        {
                            //bold
                            font = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                        }
                    }
                    e.DrawBackground();
                    FieldValues.LabelEntry item = (FieldValues.LabelEntry)cmb.Items[e.Index];
                    e.Graphics.DrawString(item.Label, font, brush, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
            catch (Exception) { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildNotificationList(ref BcfProject AppState, ref List<NativeObject> notifCategories)
        {
            uint operationCount = AppState.GetNumberOfUsers();
            // The combo and text box are cleared first so that rebuilding never duplicates
            // entries.
            cmbNotification.Items.Clear();
            txtNotification.Clear();
            bool singleCategory = notifCategories.Count == 1;
            for (uint n = 0u; n < operationCount; n++)
            {
                NativeDescriptor area = AppState.GetUserByIndex(n);
                // A user is listed only if IsArchived() is true and both the create-notified-user
                // and remove-notified-user flags are set. Failing any one of these checks skips
                // the user.
                if (!area.IsArchived())
                {
                    continue;
                }
                if (!area.CheckFlag( Filters.IssueOperation.operationIssueCreateNotifiedUser))
                {
                    continue;
                }
                if (!area.CheckFlag( Filters.IssueOperation.operationIssueRemoveNotifiedUser))
                {
                    continue;
                }

                string areaAsString = AppSettings.GetItemNameAt(AppState, n, true);
                int NotifikationCategoryPosition = -1;
                // Keeps the list sorted by label. The new entry goes before the first label that
                // compares greater. For example, with Anna and Carl already listed, Bert lands at
                // position 1. An equal label goes after the existing one, and a label that sorts
                // last is appended.
                for (int y = 0; y < cmbNotification.Items.Count; y++)
                {
                    if (cmbNotification.Items[y] is FieldValues.LabelEntry currentItem)
                    {
                        if (string.Compare(currentItem.Label, areaAsString) > 0)
                        {
                            NotifikationCategoryPosition = y;
                            break;
                        }
                    }
                }
                if (NotifikationCategoryPosition <= -1)
                {
                    cmbNotification.Items.Add(new FieldValues.LabelEntry(areaAsString, n, area.GetVersion()));
                }
                else
                {
                    cmbNotification.Items.Insert(NotifikationCategoryPosition, new FieldValues.LabelEntry(areaAsString, n, area.GetVersion()));
                }
            }

            cmbNotification.DisplayMember = ResourceLookup.ResourceLookup.GetString(34170);
            cmbNotification.ValueMember = ResourceLookup.ResourceLookup.GetString(34184);
            AppSettings.MeasureItems(ref cmbNotification, 170);
            // A new all-false array matching the item count is created, so every earlier selection
            // is discarded.
            currentSelectedNotifications = new bool[cmbNotification.Items.Count];

            // Existing notified users are preselected only when editing exactly one category.
            // Adding an issue, or editing several categories, starts with nothing selected.
            if (singleCategory && copyToDoStatus != AppSettings.IssueEditAction.AddIssue)
            {
                for (uint z = 0u; z < notifCategories[0].GetNumberOfNotifiedUsers(); z++)
                {
                    string toDoUser = notifCategories[0].GetNotifiedUserByIndex(z).GetVersion();
                    for (int i = 0; i < cmbNotification.Items.Count; i++)
                    {
                        // Users are matched to combo items by GUID. A notified user with no
                        // matching item is skipped.
                        if (Equals(((FieldValues.LabelEntry)cmbNotification.Items[i]).GUID, toDoUser))
                        {
                            currentSelectedNotifications[i] = true;
                            break;
                        }
                    }
                }
            }
            RefreshNotificationText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNotificationItemClicked(object sender, EventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 ends in an exception that is logged, so nothing is
                // toggled.
                var n = (int)(uint)cmbNotification.SelectedIndex;

                // Each click flips the clicked entry, so clicking it again deselects it.
                currentSelectedNotifications[n] = !currentSelectedNotifications[n];
                RefreshNotificationText();
            }
            catch (Exception Exc)
            {
                AppSettings.LogException(Exc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshNotificationText()
        {
            // The text is rebuilt from scratch in combo order. Labels of flagged items are joined
            // with the separator from resource 19110. For example, flags [true, false, true] give
            // the first label, the separator, then the third label.
            txtNotification.Text = "";
            for (uint n = 0u; n < currentSelectedNotifications.Length; n++)
            {
                if (currentSelectedNotifications[n])
                {
                    string postfix = ((FieldValues.LabelEntry)cmbNotification.Items[(int)n]).Label;
                    if (string.IsNullOrEmpty(txtNotification.Text))
                    {
                        txtNotification.Text = string.Concat(txtNotification.Text, postfix);
                    }
                    else
                    {
                        txtNotification.Text = string.Concat(txtNotification.Text, ResourceLookup.ResourceLookup.GetString(19110), postfix);
                    }
                }
            }
            // The buttons are refreshed because the notification text may have changed.
            UpdateButtonStates();
        }
    }
}
