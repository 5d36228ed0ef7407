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
            string result = "";
            // With no entry selected, the text typed into the combo box is used as the name.
            FieldValues.LabelEntry assigned = GetAssignedToValue();
            if (assigned != null)
            {
                result = oggGIC7XZQgGM7iaC7v(assigned) as string;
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
            uint currentIndex = 0u;
            FieldValues.LabelEntry assigned = GetAssignedToValue();
            if (assigned != null)
            {
                currentIndex = MkQDpO706GkCa69ocNL(assigned);
            }
            else
            {
                // There is no break, so if several items have the same name, the id of the last
                // match is returned; if none match, 0 is returned.
                foreach (FieldValues.LabelEntry item in cmbAssignedTo.Items)
                {
                    if (Equals(oggGIC7XZQgGM7iaC7v(item), cmbAssignedTo.Text.Trim()))
                    {
                        currentIndex = MkQDpO706GkCa69ocNL(item);
                    }
                }
            }
            return currentIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetDeadlineUnixTime()
        {
            uint result = 0u;
            // Returns 0 when the picker is unchecked or HasDeadline() is true, and also when the
            // conversion throws, so callers cannot tell these cases apart.
            if (dtpDeadline.Checked && !HasDeadline())
            {
                try
                {
                    DateTime value = dtpDeadline.Value;
                    // Only the date part is kept, so the deadline is always midnight of the picked
                    // day; e.g. 2 Jan 1970 at any time of day gives 86400 seconds.
                    TimeSpan span = value.Date - new DateTime(1970, 1, 1);
                    // The cast to uint needs a date on or after 1970-01-01; a date beyond the uint
                    // range wraps instead of throwing outside a checked context.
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
            FieldValues.LabelEntry selectedArea = cmbArea.SelectedItem as FieldValues.LabelEntry;
            // The assignee is preset from the area only when a new issue is being added; when
            // editing, the current assignee stays.
            if (selectedArea != null && copyToDoStatus == AppSettings.IssueEditAction.AddIssue)
            {
                uint currentIndex = MkQDpO706GkCa69ocNL(selectedArea);
                string newType = ResolveUserName(currentIndex);
                // If the area yields no user name, the current assignee selection is left as it
                // is.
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
            // Selects the first entry whose key matches; if there is no match, the selection does
            // not change.
            for (int i = 0; i < cmbAssignedTo.Items.Count; i++)
            {
                if (Equals(currentType, JKc51Q4nmQ3v0T156CM((FieldValues.LabelEntry)cmbAssignedTo.Items[i])))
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

            BcfProject localData = (BcfProject)BgIrsD7Y42L4C8RdOHA(AppSettings.mDataModel);
            // Returns an empty string when this check fails for the index.
            if (N8rZAN4YiWoNFtxjOGi(localData, IndexFromComboBox))
            {
                if (tpFu0X4eHPvea8ZwnOT(OJn75C47Fy0nMF0Mh6D(localData, IndexFromComboBox)))
                {
                    newType = kHNixZ74GYqtrO2uTc1(OJn75C47Fy0nMF0Mh6D(localData, IndexFromComboBox)) as string;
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
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                {
                    System.Drawing.Font font = e.Font;
                    // Without a flag array every item is drawn in the normal font.
                    if (ckd != null)
                    {
                        // Throws if index is outside ckd; the catch below then skips drawing the
                        // item.
                        if (ckd[index])
                        {
                            //bold
                            font = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                        }
                    }
                    e.DrawBackground();
                    // The item text comes from e.Index, while the bold flag comes from the index
                    // parameter.
                    FieldValues.LabelEntry item = (FieldValues.LabelEntry)cmb.Items[e.Index];
                    e.Graphics.DrawString(oggGIC7XZQgGM7iaC7v(item) as string, font, brush, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
            catch (Exception) { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildNotificationList(ref BcfProject AppState, ref List<NativeObject> notifCategories)
        {
            uint operationCount = gLdbL9pRGsI0wQVXo6i(AppState);
            cmbNotification.Items.Clear();
            txtNotification.Clear();
            // Computed before the loop; the preset step further down reads notifCategories[0] only
            // when this is true.
            bool singleCategory = notifCategories.Count == 1;
            for (uint n = 0u; n < operationCount; n++)
            {
                NativeDescriptor area = (NativeDescriptor)lCHY0xpFtTH7NCAvMfy(AppState, n);
                // An area is listed only if it passes this check and allows both adding and
                // removing notified users.
                if (!Xe1LRqpaccptIb7wU8n(area))
                {
                    continue;
                }
                if (!hQeErAeMi4G708DlEKF(area, Filters.IssueOperation.operationIssueCreateNotifiedUser))
                {
                    continue;
                }
                if (!hQeErAeMi4G708DlEKF(area, Filters.IssueOperation.operationIssueRemoveNotifiedUser))
                {
                    continue;
                }

                string areaAsString = AppSettings.GetItemNameAt(AppState, n, true);
                int NotifikationCategoryPosition = -1;
                for (int y = 0; y < cmbNotification.Items.Count; y++)
                {
                    if (cmbNotification.Items[y] is FieldValues.LabelEntry currentItem)
                    {
                        // Finds the first existing entry whose name sorts after the new one
                        // (culture-sensitive compare), which keeps the list ordered by name as it
                        // is built.
                        if (string.Compare(oggGIC7XZQgGM7iaC7v(currentItem) as string, areaAsString) > 0)
                        {
                            NotifikationCategoryPosition = y;
                            break;
                        }
                    }
                }
                // No larger name was found, so the new entry belongs at the end.
                if (NotifikationCategoryPosition <= -1)
                {
                    cmbNotification.Items.Add(new FieldValues.LabelEntry(areaAsString, n, kHNixZ74GYqtrO2uTc1(area) as string));
                }
                else
                {
                    cmbNotification.Items.Insert(NotifikationCategoryPosition, new FieldValues.LabelEntry(areaAsString, n, kHNixZ74GYqtrO2uTc1(area) as string));
                }
            }

            LUG3Eq7Vt5tH19WbSBy(cmbNotification, GoSYeyngnPaLDQZ06Uh(34170));
            w0IEeG7v2iZhTxMxZ8c(cmbNotification, GoSYeyngnPaLDQZ06Uh(34184));
            AppSettings.MeasureItems(ref cmbNotification, 170);
            // The flag array is sized after the list is complete, so its indices match the combo
            // box items one to one; any rebuild clears every selection.
            currentSelectedNotifications = new bool[cmbNotification.Items.Count];

            // Recipients are preset only when exactly one category was passed in and the dialog is
            // not adding a new issue.
            if (singleCategory && copyToDoStatus != AppSettings.IssueEditAction.AddIssue)
            {
                for (uint z = 0u; z < PJIfZJpqDgjSxYxlX9J(notifCategories[0]); z++)
                {
                    string toDoUser = kHNixZ74GYqtrO2uTc1(zcUqCipvkKqUNJvk4dt(notifCategories[0], z)) as string;
                    for (int i = 0; i < cmbNotification.Items.Count; i++)
                    {
                        // Only the first item with a matching key is marked for each recipient.
                        if (Equals(JKc51Q4nmQ3v0T156CM((FieldValues.LabelEntry)cmbNotification.Items[i]), toDoUser))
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
                // SelectedIndex is -1 when nothing is selected; the double cast keeps it as -1, so
                // the array access throws and the catch below handles it.
                var n = (int)(uint)cmbNotification.SelectedIndex;

                // Each click flips the entry's flag, so a second click on the same entry deselects
                // it.
                currentSelectedNotifications[n] = !currentSelectedNotifications[n];
                RefreshNotificationText();
            }
            catch (Exception Exc)
            {
                qsIJAr7c7i3eJfFZFIO(Exc);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshNotificationText()
        {
            // The text is rebuilt from the flags each time, in list order rather than the order
            // the items were clicked.
            txtNotification.Text = "";
            for (uint n = 0u; n < currentSelectedNotifications.Length; n++)
            {
                if (currentSelectedNotifications[n])
                {
                    string postfix = oggGIC7XZQgGM7iaC7v((FieldValues.LabelEntry)cmbNotification.Items[(int)n]) as string;
                    // The first selected name has no separator in front of it; the later ones are
                    // joined with the separator.
                    if (string.IsNullOrEmpty(txtNotification.Text))
                    {
                        txtNotification.Text = string.Concat(txtNotification.Text, postfix);
                    }
                    else
                    {
                        txtNotification.Text = string.Concat(txtNotification.Text, GoSYeyngnPaLDQZ06Uh(19110), postfix);
                    }
                }
            }
            UpdateButtonStates();
        }
    }
}
