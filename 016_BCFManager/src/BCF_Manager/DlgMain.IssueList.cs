/*
 * Builds the issue list, which shows either as the grid dgvIssues or the tile list lvIssueTiles,
 * and backs both with the single DataTable dataTable. SetupIssueList creates the table's columns
 * once from the grid's columns. FillIssueGrid builds a filter from AppSettings, asks
 * ApplyIssueFilter for the matching issue indexes, empties both views and the table, and writes
 * one row per match through SaveIssueRecord. It then sizes both views to the table's row count.
 * ReloadIssues chains fill, refresh and selection, and most view methods branch on
 * AppSettings._isTileView, sharing bIssuesLoading, _jumpToItem and _dictIssueIndexToItemIndex.
 */
using ActionCatalog;
using BCF_Manager.IssueModels;
using Commands;
using Configuration;
using DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /////////////////////////////////////
        /// Private methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupIssueList()
        {
            // Guard so the table columns are added only once; adding a column name that already
            // exists makes DataColumnCollection.Add throw DuplicateNameException.
            if (!bSetupIssuelistDone)
            {
                // Columns are copied in collection order, so the table columns follow the grid
                // columns and each is named after its grid column's DataPropertyName.
                List<DataGridViewColumn> list = new List<DataGridViewColumn>();

                foreach (DataGridViewColumn column in dgvIssues.Columns)
                {
                    list.Add(column);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    // Only grid columns whose cell value type matches this one name get a typed
                    // table column; Add with just a name creates a string column.
                    if (list[i].CellTemplate.ValueType.FullName == (string)WrapIntValue(22030))
                    {
                        dataTable.Columns.Add(list[i].DataPropertyName, Type.GetTypeFromHandle(GetTypeHandleFromToken(16777442)));
                    }
                    else
                    {
                        dataTable.Columns.Add(list[i].DataPropertyName);
                    }
                }

                // These three columns exist only in the table, with no grid column behind them.
                dataTable.Columns.Add((string)WrapIntValue(19090));
                dataTable.Columns.Add(new DataColumn((string)WrapIntValue(21918), Type.GetTypeFromHandle(GetTypeHandleFromToken(16777221))));
                // Rows that never set this column take bool.FalseString as their value.
                dataTable.Columns[(string)WrapIntValue(21918)].DefaultValue = bool.FalseString;
                dataTable.Columns.Add(new DataColumn(AppSettings.ISSUE_SORT_COLUMNNAME_DEADLINE, Type.GetTypeFromHandle(GetTypeHandleFromToken(16777526))));
                bSetupIssuelistDone = true;
            }
        }

        /// <summary>
        /// Rebuilds the list and selects the first row; it returns the number of table rows, or 0
        /// if filling threw before it returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ReloadIssues(bool trackEvent = true)
        {
            int num = 0;
            // Order matters: the table is filled first, then the view is refreshed, then row 0 is
            // selected, and then the view is refreshed again so it shows that selection. Any
            // exception ends the sequence silently.
            try
            {
                num = FillIssueGrid();
                RefreshIssueView();
                SelectIssue(0);
                SelectIssueRow(0);
                RefreshIssueView(true);
                UpdateIssueView(true);
            }
            catch (Exception)
            {
            }

            // The analytics event is sent even when the reload failed inside the try.
            if (trackEvent)
            {
                TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.ReloadIssue);
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FillIssueGrid()
        {
            // The flag stays true while the table is rebuilt and is cleared after the try, whether
            // or not it failed.
            bIssuesLoading = true;
            try
            {
                BcfProject project = (BcfProject)ReadValue(AppSettings.mDataModel);
                // The filter is rebuilt from the persisted AppSettings on every fill.
                IssueFilterValues issueFilterValue = new IssueFilterValues();
                SetFilterShowActive(issueFilterValue, AppSettings.bShowActive);
                SetFilterShowResolved(issueFilterValue, AppSettings.bShowResolved);
                SetFilterShowClosed(issueFilterValue, AppSettings.bShowClosed);
                SetFilterShowToApprove(issueFilterValue, AppSettings.bShowToApprove);
                SetFilterHideInvisibleForAll(issueFilterValue, AppSettings.bHideInvisibleForAll);
                SetFilterAreaIndex(issueFilterValue, AppSettings.iFilterAreaIndex);
                SetFilterMilestoneIndex(issueFilterValue, AppSettings.iFilterMilestoneIndex);
                SetFilterLabelIndex(issueFilterValue, AppSettings.iFilterLabelIndex);
                SetFilterTypeIndex(issueFilterValue, AppSettings.iFilterTypeIndex);
                SetFilterCustom1Index(issueFilterValue, AppSettings.iFilterCustom1Index);
                SetFilterCustom2Index(issueFilterValue, AppSettings.iFilterCustom2Index);
                SetFilterPriorityIndex(issueFilterValue, AppSettings.iFilterPriorityIdx);
                SetFilterPriorityOperator(issueFilterValue, AppSettings.filterPriorityOperator);
                SetFilterDeadline(issueFilterValue, (uint)AppSettings.iFilterDeadline);
                SetFilterDeadlineOperator(issueFilterValue, AppSettings.filterDeadlineOperator);
                SetFilterAssignedToEmail(issueFilterValue, AppSettings.sFilterAssignedToEmail);
                SetFilterCreatedByEmail(issueFilterValue, AppSettings.sFilterCreatedByEmail);
                SetFilterApprovalEmail(issueFilterValue, AppSettings.sFilterApprovalEmail);
                SetFilterFavoriteSet(issueFilterValue, (uint)AppSettings.iFilterFavoriteIdx);
                // Text filtering is off unless bFilterOnText is set; comments are searched only
                // when text filtering is on and _skipSearchingComments is false.
                SetFilterSearchText(issueFilterValue, bFilterOnText ? FilterText : "");
                SetFilterSearchComments(issueFilterValue, bFilterOnText ? !_skipSearchingComments : false);
                IssueIndexVector matchingIssueIndexes = new IssueIndexVector();
                // Fills matchingIssueIndexes with the project-level indexes of the issues in
                // project iSelectedProjectIndex that pass the filter.
                ApplyIssueFilter(iSelectedProjectIndex, issueFilterValue, matchingIssueIndexes);
                // Both views drop to zero rows before the table rows are cleared, so neither still
                // holds row indexes into the table while it is emptied.
                dgvIssues.ClearSelection();
                dgvIssues.RowCount = 0;
                dgvIssues.Rows.Clear();
                lvIssueTiles.VirtualListSize = 0;
                dataTable.Rows.Clear();
                // Clears any pending jump, so the next refresh does not reselect
                // _issueIndexToJumpTo unless it is requested again.
                _jumpToItem = false;

                uint issueFilterCount = (uint)matchingIssueIndexes.Count;

                // With no matches, loading and RebuildIndexMaps are skipped here.
                if (issueFilterCount > 0)
                {
                    // BeginLoadData suspends notifications, index upkeep and constraints until
                    // EndLoadData, which keeps the bulk insert cheap.
                    dataTable.BeginLoadData();
                    for (uint uiTemporaryIssueIndex = 0; uiTemporaryIssueIndex < issueFilterCount; uiTemporaryIssueIndex++)
                    {
                        // Table rows follow the match order: matches {4, 9} give row 0 for issue 4
                        // and row 1 for issue 9.
                        uint iIssueIndex = matchingIssueIndexes[(int)uiTemporaryIssueIndex];

                        // A per-issue try passes one failing issue's exception to
                        // SaveAutoSyncSetting and still loads the rest.
                        try
                        {
                            NativeObject issue = (NativeObject)GetEntryAt(project, iIssueIndex);
                            SaveIssueRecord(issue, iIssueIndex, IsValidItem(issue));
                        }
                        catch (Exception ex)
                        {
                            SaveAutoSyncSetting(ex);
                        }
                    }
                    dataTable.EndLoadData();
                    RebuildIndexMaps();
                }
            }
            catch (Exception)
            {
            }
            bIssuesLoading = false;

            try
            {
                // The views are sized from the table even after a failure, so if 3 rows were added
                // before an exception, both views show 3.
                lvIssueTiles.VirtualListSize = dataTable.Rows.Count;
                dgvIssues.RowCount = dataTable.Rows.Count;
            }
            catch (Exception)
            {
            }
            return dataTable.Rows.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NativeObject GetIssueAt(int rowIndex)
        {
            // Rows past the end of the table yield null.
            if (rowIndex >= dataTable.Rows.Count)
            {
                return null;
            }

            DataRow item = dataTable.Rows[rowIndex];
            // The issue index is stored in the row as text and is parsed back; text that does not
            // parse yields null.
            string uiIssueIdx = item[AppSettings.ISSUE_COLUMNNAME_INDEX].ToString();
            uint iIssueIdx = uint.MaxValue;
            if (uint.TryParse(uiIssueIdx, out iIssueIdx))
            {
                // Looks the issue up in GetCurrentProject, not in the model that FillIssueGrid
                // read.
                return (NativeObject)GetEntryAt(GetCurrentProject(), iIssueIdx);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshIssueView(bool updateView = true)
        {
            // Tile view and grid view each have their own refresh; both end in UpdateIssueView.
            if (AppSettings._isTileView)
            {
                SyncTileSelection();
            }
            else
            {
                FormatIssueRows();
            }
            UpdateIssueView(updateView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FormatIssueRows()
        {
            int num = 0;
            try
            {
                // A pending jump selects only the grid row mapped from _issueIndexToJumpTo, so a
                // map {12→3} selects row 3 and deselects every other row. If the issue is not in
                // the map, the selection is left as it is.
                if (_jumpToItem)
                {
                    int rowIndex = -1;
                    if (_dictIssueIndexToItemIndex.TryGetValue(_issueIndexToJumpTo, out rowIndex))
                    {
                        for (int i = 0; i < dgvIssues.RowCount; i++)
                        {
                            dgvIssues.Rows[i].Selected = i == rowIndex;
                        }
                    }
                }
                RefreshAllIssues();
                UpdateToolbarState();
                FocusControl(dgvIssues);
                ReloadIssueDetails(ucIssueDetails);
            }
            catch (Exception ex)
            {
                // After an exception the loading flag is reset and the steps below still run.
                bIssuesLoading = false;
                SaveAutoSyncSetting(ex);
            }
            UpdateFilterInfo();
            ((DataGridViewImageColumn)dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH]).DefaultCellStyle.NullValue = null;
            ((DataGridViewImageColumn)dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_FAVORITES]).DefaultCellStyle.NullValue = null;
            RedrawControl(dgvIssues);
            FocusControl(dgvIssues);
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncTileSelection()
        {
            try
            {
                // Same jump handling as the grid, except the matched tile is also focused and
                // scrolled into view.
                if (_jumpToItem)
                {
                    int itemIndex = -1;
                    if (_dictIssueIndexToItemIndex.TryGetValue(_issueIndexToJumpTo, out itemIndex))
                    {
                        for (int j = 0; j < lvIssueTiles.Items.Count; j++)
                        {
                            if (j != itemIndex)
                            {
                                lvIssueTiles.Items[j].Selected = false;
                            }
                            else
                            {
                                lvIssueTiles.Items[j].Selected = true;
                                lvIssueTiles.Items[j].Focused = true;
                                lvIssueTiles.Items[j].EnsureVisible();
                            }
                        }
                    }
                }
                RefreshSelectedIssues();
                UpdateToolbarState();
            }
            catch (Exception ex)
            {
                bIssuesLoading = false;
                SaveAutoSyncSetting(ex);
            }
            UpdateFilterInfo();
            RedrawControl(lvIssueTiles);
            FocusControl(lvIssueTiles);
            // Unlike the grid path, issue details reload here even when the try failed.
            ReloadIssueDetails(ucIssueDetails);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedIndex()
        {
            // Returns -1 when the grid has no current row or the tile list has no focused item.
            // The grid uses CurrentRow, which can differ from the selected rows.
            int result = -1;
            if (!AppSettings._isTileView)
            {
                if (dgvIssues.CurrentRow != null)
                {
                    result = dgvIssues.CurrentRow.Index;
                }
            }
            else if (lvIssueTiles.FocusedItem != null)
            {
                result = lvIssueTiles.FocusedItem.Index;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetSelectedIssueIndex()
        {
            // uint.MaxValue means nothing is selected; otherwise GetIssueIndex maps the view row
            // back to the issue's index in the project.
            uint result = uint.MaxValue;
            int num = GetSelectedIndex();
            if (0 > num)
            {
                return result;
            }
            return GetIssueIndex(num);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectIssueRow(int rowIndex)
        {
            // Selects by row position in the active view.
            if (AppSettings._isTileView)
            {
                SelectTileItem(rowIndex);
            }
            else
            {
                SelectSingleRow(rowIndex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectIssueByIndex(uint issueIndex)
        {
            // Selects by project issue index, not by row position.
            if (AppSettings._isTileView)
            {
                SelectTileByIssueIndex(issueIndex);
            }
            else
            {
                SelectOnlyIssue(issueIndex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowIssueIndexes(List<uint> issueIndexes)
        {
            // Passes the list of issue indexes to the selection method of the active view.
            if (AppSettings._isTileView)
            {
                SelectTileIssues(issueIndexes);
            }
            else
            {
                SelectIssues2(issueIndexes);
            }
        }
    }
}
