/*
 * Fills the issue-edit form's type, priority and area combo boxes from the project's option lists,
 * and prepares the form's controls once it loads. Each populate method offers the project's active
 * or ready options plus the value stored on a single edited issue, so an inactive stored value can
 * still be shown. With several issues, no issue's stored value is used as the current option. The
 * type and area methods put a localized message in sEnumError when a publish error marks the
 * stored value unavailable, and InitializeControls shows that message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using FieldDefinitions;
using FieldValues;
using IssueCodes;
using LabelSorting;
using Native.Handles.Secondary;
using NativeCollections;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        /// <summary>
        /// Has an event-handler signature; it lays out and refreshes the form before showing any
        /// pending sEnumError message.
        /// </summary>
        private void InitializeControls(object sender, EventArgs e)
        {
            LayoutFormControls();
            UpdateFieldLabels();
            UpdateButtonStates();

            // PopulateIssueOptions and PopulateAreaOptions set sEnumError when the issue's stored
            // type or area was marked unavailable by a publish error.
            if (!string.IsNullOrEmpty(sEnumError))
            {
                MessageBox.Show(sEnumError, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            txtSubjectTopic.Focus();
            // Any change to the label's text before this point does not reach
            // OnDeadlineValueChanged, and every call adds another subscription.
            lblDeadlineValue.TextChanged += new EventHandler(OnDeadlineValueChanged);

            // Reset the size
            richTextLabels.Size = new Size(pnlLabels.Size.Width - 4, pnlLabels.Height - 5);

            // Match the label combo box to the type combo box
            cmbLabels.ItemHeight = cmbType.ItemHeight;
            FillLabelCombo();
        }

        /// <summary>
        /// Builds the sorted type list from the type field's records. filter.currentOptionIndex
        /// holds the record index to preselect, and uint.MaxValue means none. When useIssueValues
        /// is true, issues must not be empty, because issues[0] is read.
        /// </summary>
        private void PopulateIssueOptions(ref BcfProject project, bool useIssueValues, ref List<NativeObject> issues)
        {
            OptionFilter filter = new OptionFilter();
            // Sorted list with ascending order
            List<LabelEntry> options = new List<LabelEntry>();
            filter.currentOptionIndex = uint.MaxValue;
            cmbType.Items.Clear();

            NativeCollectionBase typeField = project.GetFieldById(FieldIds.fieldIdType);
            uint count = typeField.GetLength();

            bool valueMadeUnavailable = false;
            if (useIssueValues)
            {
                // This reads issues[0] even when several issues are edited, but only the
                // single-issue path below uses it, because the multi-issue branch continues first.
                valueMadeUnavailable = issues[0].HasActiveError()
                    && issues[0].GetActiveError().GetTarget() == PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueType;
            }

            if (count > 0)
            {
                // With one issue and its values, the current option is the issue's stored type;
                // otherwise the field's capacity is used. A field that is not read-only never
                // keeps the unset uint.MaxValue and falls back to record 0.
                filter.currentOptionIndex = useIssueValues && issues.Count == 1 ? issues[0].GetIssueType() : typeField.GetCapacity();
                if (!typeField.IsReadOnly() && filter.currentOptionIndex == uint.MaxValue)
                {
                    filter.currentOptionIndex = 0;
                }

                // Go through them
                for (uint index = 0; index < count; index++)
                {
                    NativeRecordHandle record = typeField.GetElement(index);
                    string option = record.GetTitle();
                    // Records with no title are never offered, even when they hold the current
                    // value.
                    if (string.IsNullOrEmpty(option))
                    {
                        continue;
                    }

                    if (issues.Count > 1)
                    {
                        // With several issues, the list holds ready records plus the current
                        // index, and valueMadeUnavailable is not consulted.
                        if (record.IsReady() || index == filter.currentOptionIndex)
                        {
                            options.Add(new LabelEntry(option, index, ""));
                        }
                        continue;
                    }

                    // Example: the issue stores type 2 and a publish error marks it unavailable.
                    // Record 2 is left out, the message names it, and currentOptionIndex becomes
                    // 0, so the selection below looks for record 0 instead, which is present only
                    // if it has a title and is ready.
                    if (valueMadeUnavailable && index == filter.currentOptionIndex)
                    {
                        sEnumError = PRIVIVEX.Localization.GetText(AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, new object[] { PRIVIVEX.Localization.GetText(AppSettings.TEXT_ISSUE_TYPE), option });
                        filter.currentOptionIndex = 0;
                        continue;
                    }

                    if (record.IsReady() || index == filter.currentOptionIndex)
                    {
                        options.Add(new LabelEntry(option, index, ""));
                    }
                }
            }

            // Sorting comes before the search, so selectedIndex is a position in the sorted list;
            // FindIndex gives -1 when filter.Matches accepts no entry, which leaves the box
            // unselected.
            options.Sort(new LabelComparer());
            int selectedIndex = options.FindIndex(filter.Matches);
            // When an issue is being added and the type field is read-only, nothing is
            // preselected.
            if (copyToDoStatus == AppSettings.IssueEditAction.AddIssue && typeField.IsReadOnly())
            {
                selectedIndex = -1;
            }

            cmbType.BeginUpdate();
            cmbType.Items.Clear();
            cmbType.Items.AddRange(options.Cast<object>().ToArray());
            cmbType.EndUpdate();
            cmbType.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Priorities keep project order and are not sorted. With several issues, every labelled
        /// priority is offered, active or not, and nothing is selected.
        /// </summary>
        private void PopulatePriorityOptions(ref BcfProject project, bool useIssueValues, ref List<NativeObject> issues)
        {
            List<LabelEntry> options = new List<LabelEntry>();
            int optionIndex = -1;
            int selectedIndex = -1;
            cmbPriority.Items.Clear();

            uint count = project.GetNumberOfIssuePriorities();
            for (uint index = 0; index < count; index++)
            {
                string option = project.GetIssuePriorityLabelByIndex(index);
                if (string.IsNullOrEmpty(option))
                {
                    continue;
                }

                if (issues.Count > 1)
                {
                    options.Add(new LabelEntry(option, index, ""));
                    continue;
                }

                // currentIndex is the single issue's priority or the project default, and it is
                // the same on every pass.
                uint currentIndex = useIssueValues ? issues[0].GetPriority() : project.GetDefaultIssuePriorityIndex();
                if (index == currentIndex || project.GetIssuePriorityActiveByIndex(index))
                {
                    options.Add(new LabelEntry(option, index, ""));
                    // optionIndex counts the entries added in the single-issue path, so it is the
                    // position of the newest entry. Example: priority 0 is active, priority 1 is
                    // inactive, and priority 2 is inactive but current, giving options [0, 2];
                    // optionIndex becomes 0, then 1, so selectedIndex is 1.
                    optionIndex++;
                }
                if (index == currentIndex)
                {
                    selectedIndex = optionIndex;
                }
            }

            // With an empty DisplayMember, the box shows each LabelEntry's ToString.
            cmbPriority.DataSource = options;
            cmbPriority.DisplayMember = "";
            cmbPriority.ValueMember = "";
            cmbPriority.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Unlike types and priorities, areas with empty labels are not skipped. isMandatory is the
        /// area field's read-only flag.
        /// </summary>
        private void PopulateAreaOptions(BcfProject project, bool useIssueValues, ref List<NativeObject> issues)
        {
            cmbArea.Items.Clear();
            uint count = project.GetNumberOfAreas();
            bool singleIssue = issues.Count == 1;
            List<LabelEntry> options = new List<LabelEntry>();
            int currentAreaIndex = -1;
            bool isMandatory = project.GetFieldById(FieldIds.fieldIdArea).IsReadOnly();

            if (singleIssue)
            {
                // currentAreaIndex stays -1 otherwise. When it is compared with the uint loop
                // index, both sides widen to long, so -1 never matches a real index.
                currentAreaIndex = useIssueValues ? (int)issues[0].GetArea() : -1;
            }

            bool valueMadeUnavailable = false;
            if (useIssueValues && singleIssue)
            {
                valueMadeUnavailable = issues[0].HasActiveError()
                    && issues[0].GetActiveError().GetTarget() == PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea;
            }

            for (uint index = 0; index < count; index++)
            {
                string option = project.GetAreaLabelByIndex(index);
                if (issues.Count > 1)
                {
                    // With several issues, only active areas are added, since currentAreaIndex is
                    // -1 there.
                    if (project.GetAreaActiveByIndex(index) || currentAreaIndex == index)
                    {
                        options.Add(new LabelEntry(option, index, ""));
                    }
                    continue;
                }

                if (currentAreaIndex != index && !project.GetAreaActiveByIndex(index))
                {
                    continue;
                }

                // The stored but unavailable area is dropped and reported. currentAreaIndex is
                // unchanged, so the selection loop finds no match and falls back to the first
                // entry unless the field is mandatory.
                if (valueMadeUnavailable && currentAreaIndex == index)
                {
                    sEnumError = PRIVIVEX.Localization.GetText(AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, new object[] { PRIVIVEX.Localization.GetText(AppSettings.TEXT_AREA), option });
                    continue;
                }

                // A mandatory area offers no empty first value
                if (isMandatory && index == 0)
                {
                    continue;
                }

                options.Add(new LabelEntry(option, index, ""));
            }

            // Keep the first entry in place and sort the rest
            LabelEntry[] sortedOptions = options.ToArray();
            if (options.Count > 0)
            {
                // Entries from position 1 on are ordered by LabelComparer on the key chosen by
                // SelectItem and copied back from position 1. Position 0 keeps whatever entry was
                // added first, for example area 1 when a mandatory field dropped area 0.
                options.Skip(1).Take(options.Count - 1).OrderBy(DelegateCache.PredicateHost.SelectItem, new LabelComparer()).ToArray().CopyTo(sortedOptions, 1);
            }

            cmbArea.DataSource = sortedOptions;
            cmbArea.DisplayMember = "";
            cmbArea.ValueMember = "";

            int itemIndex = 0;
            cmbArea.SelectedIndex = -1;
            // Items follows the bound sortedOptions array, so itemIndex is a position in it. The
            // loop breaks only after a successful assignment; a failure is traced and the search
            // continues.
            foreach (LabelEntry entry in cmbArea.Items)
            {
                if (entry.Index == currentAreaIndex)
                {
                    try
                    {
                        cmbArea.SelectedIndex = itemIndex;
                        break;
                    }
                    catch (Exception exception)
                    {
                        Trace.WriteLine(exception);
                    }
                }
                itemIndex++;
            }

            // With no match, an optional area selects the first entry and a mandatory one stays
            // unselected.
            if (cmbArea.SelectedIndex == -1 && !isMandatory)
            {
                try
                {
                    cmbArea.SelectedIndex = 0;
                }
                catch (Exception exception)
                {
                    Trace.WriteLine(exception);
                }
            }
        }
    }
}
