/*
 * Rebuilds the milestone combo box from the project's milestones after a publish and selects the
 * milestone that the publish results agree on. The first result's milestone becomes current only
 * if the publish just happened and every result matches it, or there is a single result. Blank
 * labels are skipped. Inactive milestones are kept only when current. A current milestone that the
 * publish reported as made unavailable is left out and its message is stored in sEnumError. When
 * nothing is selected and the field is not read-only, the first item is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using FieldDefinitions;
using FieldValues;
using IssueCodes;
using Messaging;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        /// <summary>
        /// Refills the milestone ComboBox from the project's milestones after a publish.
        /// </summary>
        /// <param name="session">The current session.</param>
        /// <param name="project">The project containing the current topic.</param>
        /// <param name="afterPublish">Indicates if the published milestone should be selected.</param>
        /// <param name="publishResults">The results of the publish.</param>
        private void PublishIssueMilestones(
            Session session,
            ref BcfProject project,
            bool afterPublish,
            ref List<NativeObject> publishResults)
        {
            MilestoneContext context = new MilestoneContext();
            cmbMilestone.Items.Clear();
            uint milestoneCount = project.GetNumberOfMilestones();

            bool singleResult = publishResults.Count == 1;
            // A null first result gives milestone 0; an empty list throws here.
            context.issueMilestone = publishResults[0]?.GetMilestone() ?? 0u;
            // A single result needs no comparison; otherwise each result is tested with
            // context.Matches against the first result's milestone.
            bool allMatch = singleResult || publishResults.All(context.Matches);
            // A value of -1 matches no index, so no entry counts as current and the fallback below
            // applies.
            int currentMilestone = (afterPublish && allMatch) ? (int)context.issueMilestone : -1;
            bool isMandatory = project.GetFieldById(FieldIds.fieldIdMilestone).IsReadOnly();

            uint noneIndex = 0u;
            bool madeUnavailable = false;
            // The made-unavailable error is checked only for a single result, so with several
            // results the current milestone is never removed this way.
            if (afterPublish && singleResult)
            {
                madeUnavailable = publishResults[0].HasActiveError() &&
                    publishResults.First().GetActiveError().GetTarget() == PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone;
            }

            for (uint index = 0u; index < milestoneCount; index++)
            {
                string milestoneName = project.GetMilestoneLabelByIndex(index);
                if (string.IsNullOrWhiteSpace(milestoneName))
                {
                    continue;
                }

                // An inactive milestone that is still current stays listed, so the issue keeps
                // showing its value.
                if (currentMilestone != index && !project.GetMilestoneActiveByIndex(index))
                {
                    continue;
                }

                if (madeUnavailable && currentMilestone == index)
                {
                    sEnumError = PRIVIVEX.Localization.GetText(AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                        new object[] { PRIVIVEX.Localization.GetText(AppSettings.TEXT_MILESTONE), milestoneName });
                    continue;
                }

                // When the milestone field is read-only, the entry at index 0 is never offered.
                if (isMandatory && index == noneIndex)
                {
                    continue;
                }

                int insertIndex = -1;
                // The scan starts at item 1, so the first item added stays first, and later labels
                // are inserted before the first larger label. For example, with items [X, C, E],
                // adding D finds E at position 2 and inserts there. A label larger than all of
                // them is appended.
                if (cmbMilestone.Items.Count > 1)
                {
                    for (int itemIndex = 1; itemIndex < cmbMilestone.Items.Count; itemIndex++)
                    {
                        if (string.Compare(((LabelEntry)cmbMilestone.Items[itemIndex]).Label, milestoneName) > 0)
                        {
                            insertIndex = itemIndex;
                            break;
                        }
                    }
                }

                if (insertIndex > -1)
                {
                    cmbMilestone.Items.Insert(insertIndex, new LabelEntry(milestoneName, index, ""));
                }
                else
                {
                    cmbMilestone.Items.Add(new LabelEntry(milestoneName, index, ""));
                }
            }

            cmbMilestone.DisplayMember = "";
            cmbMilestone.ValueMember = "";

            // The selection is cleared first, so a match from the old list cannot survive the
            // refill.
            cmbMilestone.SelectedIndex = -1;
            foreach (LabelEntry entry in cmbMilestone.Items)
            {
                if (entry.Index == currentMilestone)
                {
                    try
                    {
                        cmbMilestone.SelectedItem = entry;
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (cmbMilestone.SelectedIndex == -1 && !isMandatory)
            {
                try
                {
                    cmbMilestone.SelectedIndex = 0;
                }
                catch (Exception selectException)
                {
                    AppSettings.LogException(selectException);
                }
            }

            // The box is disabled when the project has no milestones, even if the setting allows
            // editing.
            cmbMilestone.Enabled = AppSettings.mWS_Params.IsEnabled && milestoneCount != 0u;
        }
    }
}
