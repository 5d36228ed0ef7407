/*
 * Handles the issue filter for the main control: showing the filter dialog, storing its choices,
 * and rebuilding the issue grid to match. ShowFilterDialog and ResetFilters both feed
 * SaveFilterSettings, which writes the filter fields, copies them into the matching recent-project
 * entry when the web service is on, refreshes the data model and rebuilds the grid while trying to
 * keep the earlier selection. The row-lookup helpers scan dataTable so a selection is only
 * restored if its issue still has a row. UpdateFilterInfo puts the current filter text on the
 * filter bar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static Configuration.AppSettings;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BCF_Manager.IssueModels;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Filter
        /// <summary>
        /// Rebuilds the grid rows from either the selected issues or all visible issues, then
        /// redraws the view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildIssueList(bool bSelectedOnly)
        {
            List<NativeObject> issues;
            List<uint> iIssueIndex;
            if (bSelectedOnly)
            {
                // Only the selected-only path asks which view mode is active, because tile and
                // list views track selection separately.
                issues = GetSelectedIssues(true);
                if (_isTileView)
                    iIssueIndex = GetSelectedTileIssueIndices();
                else
                    iIssueIndex = GetSelectedIssueIndices();
            }
            else
            {
                issues = GetVisibleIssues(true);
                // The visible path always takes the tile index list, whatever the current view
                // mode.
                iIssueIndex = GetAllTileIssueIndices();
            }

            UpdateIssueRows(issues, iIssueIndex);
            RefreshIssueView();

            // When rebuilding from all visible issues, the selection is left as it is.
            if (!bSelectedOnly)
                return;

            // Selection is moved back to the first of the selected issue indices, both by issue
            // index and by row index.
            uint iIssue = iIssueIndex[0];
            SelectIssueByIssueIndex(iIssue, false);
            SelectIssueByIndex(iIssue);
        }

        /// <summary>
        /// Applies a full set of filter values: it writes them to the filter fields, mirrors them
        /// into the recent-project entry, refreshes the model and rebuilds the grid.
        /// ShowFilterDialog and ResetFilters both route through here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveFilterSettings(bool hideInvisibleForAll, bool showActive, bool showResolved, bool showClosed, bool showToApprove, int milestoneIndex, int labelIndex, int areaIndex, int typeIndex, int custom1Index, int custom2Index, string assignedToEmail, string createdByEmail, string approvalEmail, int priorityIdx, OperatorType priorityOperator, int deadline, OperatorType deadlineOperator)
        {
            bHideInvisibleForAll = hideInvisibleForAll;
            bShowActive = showActive;
            bShowResolved = showResolved;
            bShowClosed = showClosed;
            bShowToApprove = showToApprove;
            iFilterMilestoneIndex = milestoneIndex;
            iFilterLabelIndex = labelIndex;
            iFilterAreaIndex = areaIndex;
            iFilterTypeIndex = typeIndex;
            iFilterCustom1Index = custom1Index;
            iFilterCustom2Index = custom2Index;
            sFilterAssignedToEmail = assignedToEmail;
            sFilterCreatedByEmail = createdByEmail;
            sFilterApprovalEmail = approvalEmail;
            iFilterPriorityIdx = priorityIdx;
            filterPriorityOperator = priorityOperator;
            iFilterDeadline = deadline;
            filterDeadlineOperator = deadlineOperator;

            // Issue views are reset before any refresh so that the rebuild below starts from the
            // new filter fields.
            ResetIssueViews(true);

            // The recent-project entry is only updated while the web service is enabled.
            if (mWS_Params.IsEnabled)
            {
                string sProjectGuid = string.Empty;
                try
                {
                    // If reading the project link fails, the GUID stays empty and the entry update
                    // below is skipped.
                    sProjectGuid = (string)ReadRecordLink(GetItemAt2(mDataModel, (uint)iSelectedProjectIndex));
                }
                catch (Exception exception)
                {
                    SaveAutoSyncSetting(exception);
                }

                if (!string.IsNullOrEmpty(sProjectGuid))
                {
                    for (int ix = 0; ix < MRUs_Project.Count(); ix++)
                    {
                        ProjectFilterState mFilter_New = MRUs_Project[ix];
                        // An entry must match both the project GUID and the service URL; the loop
                        // stops after the first match, so at most one entry changes.
                        if (mFilter_New.sProjectGuid != sProjectGuid || mFilter_New.sService != mWS_Params.WS_URL)
                            continue;

                        mFilter_New.bHideInvisibleForAll = hideInvisibleForAll;
                        mFilter_New.bShowActive = showActive;
                        mFilter_New.bShowResolved = showResolved;
                        mFilter_New.bShowClosed = showClosed;
                        mFilter_New.bShowToApprove = showToApprove;
                        mFilter_New.iMilestoneFilterIndex = milestoneIndex;
                        mFilter_New.iLabelFilterIndex = labelIndex;
                        mFilter_New.iAreaFilterIndex = areaIndex;
                        mFilter_New.iTypeFilterIndex = typeIndex;
                        mFilter_New.iCustom1FilterIndex = custom1Index;
                        mFilter_New.iCustom2FilterIndex = custom2Index;
                        mFilter_New.sAssignedToFilterEmail = assignedToEmail;
                        mFilter_New.sCreatedByFilterEmail = createdByEmail;
                        mFilter_New.sApprovalFilterEmail = approvalEmail;
                        mFilter_New.iPriorityFilterIdx = priorityIdx;
                        mFilter_New.priorityFilterOperator = priorityOperator;
                        // Setting filters by hand clears any favorite filter stored with the
                        // entry.
                        mFilter_New.iFilterFavoriteIdx = -1;
                        mFilter_New.iDeadlineFilter = deadline;
                        mFilter_New.deadlineFilterOperator = deadlineOperator;

                        // The changed entry is written back at the same position, so the
                        // recent-project order does not change.
                        MRUs_Project.RemoveAt(ix);
                        MRUs_Project.Insert(ix, mFilter_New); //update Filter after saving
                        ResetSessionState();
                        break;
                    }
                }
            }

            // The model refresh needs a selected project; with index -1 the grid is still rebuilt
            // from what is loaded.
            if (iSelectedProjectIndex >= 0)
            {
                try
                {
                    // The first flag is true when the assigned-to filter equals the value that
                    // CombineValues builds from the model value and the service user email.
                    ApplyFlags(AreStringsEqual(CombineValues(ReadValue(mDataModel), mWS_Params.User_email), sFilterAssignedToEmail), bShowActive, bShowResolved, bShowClosed, bShowToApprove);
                    SetCurrentCursor(GetWaitCursor());
                    RefreshView(ReadValue(mDataModel));
                }
                catch (Exception exception)
                {
                    // Errors whose message contains BRANCH_IS_DELETED get the connection-specific
                    // text; all others get the generic refresh error.
                    MessageBox.Show(exception.Message.Contains(BRANCH_IS_DELETED) ? GetLocalizedText(TEXT_REFRESH_ERROR_CONN) : GetLocalizedText(TEXT_REFRESH_ERROR), Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // The cursor is reset outside the try block, so the wait cursor is cleared whether the
            // refresh succeeded or failed.
            SetCurrentCursor(GetDefaultCursor());
            RebuildRecentProjectsMenu();
            iFilterFavoriteIdx = -1;

            // The selection is captured before FillIssueGrid replaces the rows, so it can be
            // restored afterwards.
            List<uint> iIssueIndex;
            if (_isTileView)
                iIssueIndex = GetSelectedTileIssueIndices();
            else
                iIssueIndex = GetSelectedIssueIndices();

            uint iProject = GetSelectedIssueIndex();

            FillIssueGrid();
            RefreshIssueView();
            SelectIssueByIssueIndex(iProject, true);
            RefreshIssueView(true);
            DisableAutoSync();

            // Earlier selections are restored only if at least one of them still has a row under
            // the new filter; otherwise the first row is selected.
            if (AnyIdHasRow(iIssueIndex))
                ShowIssueIndexes(iIssueIndex);
            else
                SelectIssueRow(0);

            UpdateIssueView(true);
        }

        /// <summary>
        /// Opens the filter dialog on copies of the current settings. Changes take effect only on
        /// OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult ShowFilterDialog()
        {
            if (issueFilterView == null)
            {
                // The dialog is created on first use and kept for later calls.
                issueFilterView = new IssueFilterView();
            }

            DialogResult iDialogResult = DialogResult.Cancel;

            bool hideInvisibleForAll = bHideInvisibleForAll,
                showActive = bShowActive,
                showResolved = bShowResolved,
                showClosed = bShowClosed,
                showToApprove = bShowToApprove;

            int iMilestone = iFilterMilestoneIndex, iFilterLabel = iFilterLabelIndex, iFilterArea = iFilterAreaIndex, iFilterType = iFilterTypeIndex, iFilterCustom1 = iFilterCustom1Index, iFilterCustom2 = iFilterCustom2Index;
            string sAssignedToEmail = sFilterAssignedToEmail, sCreatedByEmail = sFilterCreatedByEmail, sApprovalEmail = sFilterApprovalEmail;
            int iPriorityIdx = iFilterPriorityIdx;
            OperatorType priorityFilterOperator = filterPriorityOperator;
            int iDeadline = iFilterDeadline;
            OperatorType deadlineFilterOperator = filterDeadlineOperator;

            IDictionary<uint, string> dictionary = ToIndexedNames(GetItemAt2(mDataModel, (uint)iSelectedProjectIndex));

            // Every setting is passed by ref, so the dialog edits only these locals; Cancel or any
            // other non-OK result leaves the fields unchanged and is reported as Cancel.
            if (issueFilterView.ShowForm(iSelectedProjectIndex, mWS_Params.IsEnabled, dictionary, ref hideInvisibleForAll, ref showActive, ref showResolved, ref showClosed, ref showToApprove, ref iMilestone, ref iFilterLabel, ref iFilterArea, ref iFilterType, ref iFilterCustom1, ref iFilterCustom2, ref sAssignedToEmail, ref sCreatedByEmail, ref sApprovalEmail, ref iPriorityIdx, ref priorityFilterOperator, ref iDeadline, ref deadlineFilterOperator) != DialogResult.OK)
            {
                return iDialogResult;
            }

            iDialogResult = DialogResult.OK;

            SaveFilterSettings(hideInvisibleForAll, showActive, showResolved, showClosed, showToApprove, iMilestone, iFilterLabel, iFilterArea, iFilterType, iFilterCustom1, iFilterCustom2, sAssignedToEmail, sCreatedByEmail, sApprovalEmail, iPriorityIdx, priorityFilterOperator, iDeadline, deadlineFilterOperator);

            return iDialogResult;
        }

        /// <summary>
        /// Restores the default filter: active and resolved shown, closed and to-approve hidden,
        /// every index filter -1, email filters empty, priority -1 with Equals, and deadline 0 with
        /// LessThanOrEquals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetFilters()
        {
            SaveFilterSettings(false, true, true, false, false, -1, -1, -1, -1, -1, -1, string.Empty, string.Empty, string.Empty, -1, OperatorType.Equals, 0, OperatorType.LessThanOrEquals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnyIdIsActive(List<uint> mProjectIndex)
        {
            foreach (var item in mProjectIndex)
            {
                if (GetIssueByIndex(item).IsDeleted())
                    return true;
            }

            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnyIssueIsActive(List<NativeObject> mProjectIndex)
        {
            foreach (var item in mProjectIndex)
            {
                if (item.IsDeleted())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true on the first index that has a grid row. Each check scans the whole table,
        /// so the cost grows with indices times rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnyIdHasRow(List<uint> mProjectIndex)
        {
            foreach (var item in mProjectIndex)
            {
                if (RowExistsForIssue(item))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Scans dataTable row by row for a row whose index column, stored as a string, parses to
        /// the given value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RowExistsForIssue(uint _iProjectIdx)
        {
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Rows whose index cell is missing or is not a valid unsigned integer are skipped
                // rather than treated as a failure.
                if (!uint.TryParse(dataTable.Rows[i].Field<string>(ISSUE_COLUMNNAME_INDEX), out uint uiIndexOfIssue))
                    continue;

                if (uiIndexOfIssue == _iProjectIdx)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Puts the same string in both the filter label and its tooltip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateFilterInfo()
        {
            string sTooltip = (string)GetDefaultHandle();

            lblFilterInfo.Text = sTooltip;
            ToolTip1.SetToolTip(lblFilterInfo, sTooltip);

            // The bar is laid out again because the label text, and so its width, may have
            // changed.
            LayoutFilterBar();
        }

        #endregion Filter

    }
}
