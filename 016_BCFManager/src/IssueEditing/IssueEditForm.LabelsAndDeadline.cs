/*
 * Keeps the issue editor's label picker and deadline row in step with a set of selected issues.
 * BuildLabelItems gathers every named project label with the issues that carry it, and
 * FillLabelCombo redraws the combo and its summary text after each state change made by
 * ApplyLabelSelection. The deadline logic compares sCurrentDeadline with the selected milestone's
 * deadline. RefreshDeadline then decides whether the milestone date is shown in lblDeadlineValue
 * or the issue's own date sits in dtpDeadline. LayoutDeadlineRow resizes the picker around that
 * label, and bLabelDeadlineShown keeps repeated calls from shifting it twice.
 */
using BCF_Manager;
using BCF_Manager.IssueModels;
using CheckableItems;
using Configuration;
using DataAccess;
using FieldValues;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CheckState = SelectionState.SelectionState2;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        private void BuildLabelItems(ref BcfProject project, ref List<NativeObject> issues)
        {
            uint numLabels = project.GetNumberOfIssueLabels();
            List<CheckItem> labels = new List<CheckItem>((int)numLabels);
            for (uint ulLabel = 0; ulLabel < numLabels; ulLabel++)
            {
                string str = project.GetIssueLabelLabelByIndex(ulLabel);
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }
                // The item is sized for the number of selected issues, and each issue holding this
                // label is then marked by its own index, so the label can end up used by all, some
                // or none.
                CheckItem li = new CheckItem(str, (int)ulLabel, project.GetIssueLabelActiveByIndex(ulLabel), issues.Count);
                // Fill item state
                foreach (var topic in issues)
                {
                    if (topic != null)
                    {
                        uint numTopicLabels = topic.GetNumberOfLabels();
                        for (uint i = 0; i < numTopicLabels; i++)
                        {
                            if (topic.GetLabelByIndex(i) == ulLabel)
                            {
                                li.SetUsedByAll(topic.GetIndex());
                                // Stops scanning this issue's labels after the first match, so a
                                // label listed twice on one issue is only counted once.
                                break;
                            }
                        }
                    }
                }
                labels.Add(li);
            }
            // Set label list;
            labelItems.items = (from l in labels orderby l.Caption select l).ToList<CheckItem>();
            FillLabelCombo();
        }

        private void FillLabelCombo()
        {
            // Clear first.
            cmbLabels.Items.Clear();
            BuildLabelSummary();
            foreach (CheckItem li in labelItems.items)
            {
                // Inactive labels are hidden unless some issue already carried them when the form
                // opened, so existing assignments stay visible and can still be removed.
                if ((li.LabelActive == false) && (li.OriginalState == default(CheckState)))
                {
                    continue;
                }
                cmbLabels.Items.Add(new BCF_Manager.ComboBoxItem(li.Caption, li.LabelIndex, li.GetStateIcon()));
            }
            cmbLabels.DropDownWidth += 15;
        }
        private void BuildLabelSummary()
        {
            richTextLabels.Clear();
            StringBuilder text = new StringBuilder("TOPICs set to label");
            bool first = true;

            // Lists each label whose current state isn't the default, separated by "; ". Labels
            // that only some issues carry are wrapped in quotes so they stand apart from labels
            // set on every issue.
            foreach (CheckItem li in labelItems.items)
            {
                if (li.LabelIndex <= -1)
                {
                    continue;
                }
                string str = li.Caption;
                if (li.CurrentState == default(CheckState))
                {
                    continue;
                }
                if (first == false)
                {
                    text.Append("; ");
                }
                if (li.CurrentState == CheckState.SelectedMixed)
                {
                    text.Append(" \"" + str + "\" ");
                }
                else
                {
                    text.Append(str);
                }
                first = false;
            }
            text.Append("\" ");
            richTextLabels.Text = text.ToString();
            // The summary is rebuilt on every label change, so button states are refreshed here as
            // well.
            UpdateButtonStates();
        }

        private void OnLabelsMouseDown(object sender, MouseEventArgs e)
        {
            if (cmbLabels.Items.Count > 0)
            {
                // Pressing the mouse on the combo resets the selection to its first entry.
                cmbLabels.SelectedIndex = 0;
            }
        }

        private void OnLabelsLeave(object sender, System.EventArgs e)
        {
            // Only applies the choice once focus has really left the combo.
            if (cmbLabels.Focused == false)
            {
                ApplyLabelSelection();
            }
        }

        private void ApplyLabelSelection()
        {
            int i = ((ComboBoxItem)cmbLabels.SelectedItem).Index;
            foreach (CheckItem l in labelItems.items)
            {
                if (l.LabelIndex != i)
                {
                    continue;
                }
                // Each apply moves the label one step through a cycle. All becomes none, unless
                // the label started out mixed, in which case it returns to mixed. Mixed becomes
                // none, and none is restored from the stored state. Only the first item with a
                // matching index is changed.
                switch (l.CurrentState)
                {
                    case CheckState.SelectedAll:
                        if (l.OriginalState == CheckState.SelectedMixed)
                        {
                            l.ResetMixedState();
                        }
                        else
                        {
                            l.ClearSelection();
                        }
                        break;
                    case CheckState.SelectedMixed:
                        l.ClearSelection();
                        break;
                    case CheckState.SelectedNone:
                        l.RestoreState();
                        break;
                }
                break;
            }
            // Refilling rebuilds the summary and the state icons, so the new state shows at once.
            FillLabelCombo();
        }

        private void OnLabelsKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                ApplyLabelSelection();
            }
        }

        private void PositionControlAboveDeadline(Control ctr)
        {
            // Moves the control up by iHideIssueHeight pixels and keeps its X position.
            ctr.Location = new Point(ctr.Location.X, ctr.Location.Y - iHideIssueHeight);
        }

        private void LayoutDeadlineRow(bool bShow)
        {
            // Showing the label narrows the picker by the label's width and moves it right by the
            // same amount. With the picker at X=100 and width 200 and a label width of 80, it
            // becomes X=180 and width 120; hiding the label reverses this. bLabelDeadlineShown
            // makes sure each shift is applied only once.
            if (bShow == true)
            {
                if (bLabelDeadlineShown == false)
                {
                    dtpDeadline.Width -= lblDeadlineValue.Width;
                    dtpDeadline.Location = new Point(dtpDeadline.Location.X + lblDeadlineValue.Width, dtpDeadline.Location.Y);
                }
                lblDeadlineValue.Visible = true;
                bLabelDeadlineShown = true;
            }
            else
            {
                if (bLabelDeadlineShown == true)
                {
                    dtpDeadline.Location = new Point(dtpDeadline.Location.X - lblDeadlineValue.Width, dtpDeadline.Location.Y);
                    dtpDeadline.Width += lblDeadlineValue.Width;
                }
                lblDeadlineValue.Visible = false;
                bLabelDeadlineShown = false;
            }
        }
        private void OnDeadlineChanged(object sender, EventArgs e)
        {
            if (AppSettings.mWS_Params.IsEnabled)
            {
                // With the service settings enabled, the milestone's deadline replaces the current
                // value before the change is judged.
                sCurrentDeadline = GetMilestoneDeadline();
            }
            if (Visible && sCurrentDeadline != AppSettings.NO_DEADLINE)
            {
                // Changes only count while the form is visible, so values set while loading the
                // form don't mark the deadline as edited.
                deadlineValueChanged = true;
            }
            RefreshDeadline(null);
            UpdateButtonStates();
        }
        private void OnClearDeadlineClick(object sender, EventArgs e)
        {
            if (dtpDeadline.Enabled)
            {
                sCurrentDeadline = AppSettings.NO_DEADLINE;
                RefreshDeadline(null);
            }
        }
        /// <summary>
        /// Returns true when the issue has no deadline of its own: the current value is empty,
        /// equals NO_DEADLINE or matches the milestone's deadline. In that case the milestone date
        /// is the one shown.
        /// </summary>
        private bool HasDeadline()
        {
            string sNewDeadline = GetMilestoneDeadline();
            if (sCurrentDeadline == sNewDeadline)
            {
                return true;
            }
            if (string.IsNullOrEmpty(sCurrentDeadline))
            {
                return true;
            }
            return sCurrentDeadline == AppSettings.NO_DEADLINE;
        }

        private string GetMilestoneDeadline()
        {
            // If not selected, then do not return anything.
            if (cmbMilestone.SelectedIndex == -1)
            {
                return string.Empty;
            }
            if (!AppSettings.mWS_Params.IsEnabled)
            {
                return AppSettings.NO_DEADLINE;
            }

            uint milestoneId = ((LabelEntry)cmbMilestone.Items[cmbMilestone.SelectedIndex]).Index;

            string defaultDeadlineDate;
            try
            {
                // Keeps the first ten characters of the stored deadline. A missing value, or one
                // shorter than ten characters, makes this throw, and the result falls back to
                // NO_DEADLINE.
                defaultDeadlineDate = AppSettings.mDataModel.GetNextStatement().GetMilestoneDeadlineByIndex(milestoneId).Substring(0, 10);
            }
            catch (Exception)
            {
                defaultDeadlineDate = AppSettings.NO_DEADLINE;
            }
            return defaultDeadlineDate;
        }
        private void RefreshDeadline(List<NativeObject> cmbItems = null)
        {
            string defaultDeadlineDate = sCurrentDeadline;
            // A deadline equal to the milestone's is not kept as the issue's own. If current and
            // milestone both hold the same date, current becomes NO_DEADLINE, HasDeadline returns
            // true and the milestone date is displayed with the clear button disabled.
            if (defaultDeadlineDate == GetMilestoneDeadline())
            {
                sCurrentDeadline = AppSettings.NO_DEADLINE;
                defaultDeadlineDate = sCurrentDeadline;
            }

            if (HasDeadline() == true)
            {
                defaultDeadlineDate = GetMilestoneDeadline();
                LayoutDeadlineRow(true);
                btnClearDeadline.Enabled = false;
            }
            else
            {
                // With a deadline of its own, the picker takes the full row and the clear button
                // is enabled.
                LayoutDeadlineRow(false);
                btnClearDeadline.Enabled = true;
            }
            lblDeadlineValue.Text = "";
            if (DateTime.TryParseExact(defaultDeadlineDate, AppSettings.DATE_DMY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtVal) == true)
            {
                try
                {
                    // Any exception from setting the picker's value is caught and ignored, and the
                    // label text is then left empty.
                    dtpDeadline.Value = dtVal.Date;
                    if (defaultDeadlineDate != AppSettings.NO_DEADLINE)
                    {
                        // Resource string 34314 is the format used to show the parsed date in the
                        // label. No label text is set when the date is NO_DEADLINE.
                        lblDeadlineValue.Text = string.Format(ResourceLookup.ResourceLookup.GetString(34314), dtVal);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // When the date can't be parsed the picker keeps its old value, and only the
                // button states are refreshed.
                UpdateButtonStates();
            }
        }
    }
}
