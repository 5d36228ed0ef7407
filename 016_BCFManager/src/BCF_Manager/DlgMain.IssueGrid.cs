/*
 * Sorts the issue grid, maps issue indices to row positions, toggles publishing and looks up issue
 * text. A right-button press on the grid opens the column menu. Any other press picks a sort
 * column and direction and updates the header glyphs. It then re-sorts the DataTable through its
 * DefaultView, rebuilds the index maps and restores the selection. The shared fields newColumn,
 * direction, previousSortedColumn, dataTable and bIssuesLoading carry this state between the
 * handlers. The text helpers catch any exception, write it to debug output and return an empty
 * string.
 */
using ActionCatalog;
using AppInterface;
using BCF_Manager.IssueModels;
using Commands;
using Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Clicking the same column repeatedly alternates direction: Ascending, then Descending,
        /// then Ascending again, because a Descending column falls to the final else branch.
        /// </summary>
        private void OnIssueGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ctxIssueGridColumnSelect.Show(Cursor.Position);

                return;
            }

            newColumn = dgvIssues.Columns[e.ColumnIndex];

            oldColumn = previousSortedColumn;

            // With no earlier sorted column, the first sort is always Ascending, even on the
            // column already shown as sorted.
            if (oldColumn == null)
            {
                direction = ListSortDirection.Ascending;
            }
            else if (oldColumn == newColumn && direction == ListSortDirection.Ascending)
            {
                direction = ListSortDirection.Descending;
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            // Switching to the favourites column starts it Descending; clicking it again then
            // gives Ascending through the else branch.
            if (previousSortedColumn != newColumn && newColumn.Name == AppSettings.ISSUE_COLUMNNAME_FAVORITES)
            {
                direction = ListSortDirection.Descending;
            }

            previousSortedColumn = newColumn;

            ApplySortGlyphs();

            // The selection is captured as issue indices before the re-sort, because row positions
            // change when the table is rebuilt and issue indices do not.
            List<uint> processedIssues = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
            uint selectedIssueIndex = GetSelectedIssueIndex();

            RefreshIssueView();

            SelectIssueByIssueIndex(selectedIssueIndex, true);
            ShowIssueIndexes(processedIssues);
            RefreshIssueView(true);
            UpdateIssueView(true);
        }

        /// <summary>
        /// Leaves previousSortedColumn untouched, so a first click on the number column still sorts
        /// Ascending.
        /// </summary>
        private void InitializeSortState()
        {
            newColumn = dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_NR];
            direction = ListSortDirection.Ascending;

            ApplySortGlyphs();
        }

        /// <summary>
        /// Only the current sort column shows a glyph; every other column is cleared.
        /// </summary>
        private void ApplySortGlyphs()
        {
            foreach (DataGridViewColumn gridViewColumn in dgvIssues.Columns)
            {
                if (newColumn == gridViewColumn)
                    gridViewColumn.HeaderCell.SortGlyphDirection = (direction == ListSortDirection.Ascending) ? SortOrder.Ascending : SortOrder.Descending;
                else
                    gridViewColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// bIssuesLoading is held true while the table is rebuilt, so CommitPendingEdits and
        /// OnIssueGridCellClick ignore the events raised meanwhile.
        /// </summary>
        private void RefreshIssueView()
        {
            bIssuesLoading = true;

            // The suffix is appended to a column name to form the Sort expression, for example a
            // column name followed by " ASC".
            string sortDirection = (direction == ListSortDirection.Ascending) ? " ASC" : " DESC";

            DataView dataView = dataTable.DefaultView;

            // With no sort column, the view falls back to the issue number and scrolls back to the
            // first row when there is one.
            if (newColumn == null)
            {
                dataView.Sort = AppSettings.ISSUE_COLUMNNAME_NR + sortDirection;

                if (dgvIssues.Rows.Count > 0)
                {
                    dgvIssues.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            else if (AppSettings.ISSUE_COLUMNNAME_NR == newColumn.Name)
            {
                dataView.Sort = AppSettings.ISSUE_COLUMNNAME_NR + sortDirection;
            }
            else if (AppSettings.ISSUE_COLUMNNAME_DEADLINE == newColumn.Name)
            {
                // Deadline and modified-on are sorted by separate sort columns rather than by the
                // displayed column.
                dataView.Sort = AppSettings.ISSUE_SORT_COLUMNNAME_DEADLINE + sortDirection;
            }
            else if (AppSettings.ISSUE_COLUMNNAME_MODIFIEDON == newColumn.Name)
            {
                dataView.Sort = AppSettings.ISSUE_SORT_COLUMNNAME_MODIFIEDON + sortDirection;
            }
            else if (AppSettings.ISSUE_COLUMNNAME_FAVORITES == newColumn.Name)
            {
                // The sort key is the favourites column, with the issue number as the tie-breaker
                // within each group.
                dataView.Sort = AppSettings.ISSUE_COLUMNNAME_FAVORITES + sortDirection + ", " + AppSettings.ISSUE_COLUMNNAME_NR + " ASC";
            }
            else
            {
                // Any other column sorts by its grid column name, so that name must also exist as
                // a DataTable column or setting Sort throws.
                dataView.Sort = newColumn.Name + sortDirection;
            }

            // ToTable copies the rows in sorted order, so row positions in the new table match the
            // displayed order that the maps are built from.
            dataTable = dataView.ToTable();

            RebuildIndexMaps();

            // Cached tiles belong to the old row order and are dropped.
            ClearTileCache();

            bIssuesLoading = false;
        }

        /// <summary>
        /// Builds both directions of the issue-index to row-position map. For example, rows whose
        /// index cells read 5, 2 and 9 give 5→0, 2→1 and 9→2, and the reverse map gives 0→5, 1→2
        /// and 2→9.
        /// </summary>
        private void RebuildIndexMaps()
        {
            _dictIssueIndexToItemIndex.Clear();
            _dictItemIndexToIssueIndex.Clear();

            uint issueIndex = uint.MaxValue;
            int rowIndex = 0;
            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                if (uint.TryParse(row[AppSettings.ISSUE_COLUMNNAME_INDEX].ToString(), out issueIndex))
                {
                    _dictIssueIndexToItemIndex[issueIndex] = rowIndex;
                    _dictItemIndexToIssueIndex[rowIndex] = issueIndex;
                    rowIndex++;
                }
                else
                {
                    // A row whose index cell does not parse as uint stops the rebuild, leaving the
                    // maps only partly filled.
                    throw new Exception();
                }
            }
        }

        /// <summary>
        /// Commits a dirty cell at once instead of waiting for the cell to lose focus, but never
        /// while the issues are being reloaded.
        /// </summary>
        private void CommitPendingEdits(object c, EventArgs e)
        {
            if (this.dgvIssues.IsCurrentCellDirty && bIssuesLoading == false)
            {
                this.dgvIssues.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OnIssueGridCellClick(object c, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row, so only clicks on data cells in the publish
                // column are handled.
                if (e.RowIndex != -1 && e.ColumnIndex == dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH].Index && bIssuesLoading == false)
                {
                    HandlePublishFailure(e.RowIndex);
                }
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception);
            }
        }

        /// <summary>
        /// Returns the owner's name when the issue has an owner, otherwise the unassigned label.
        /// </summary>
        private string GetIssueDisplayText(NativeObject issue)
        {
            if (issue.HasOwner())
            {
                uint projectUserIndex = issue.GetOwnerIndex();

                return GetDataModelText(projectUserIndex);
            }
            else
            {
                return AppSettings.GUI_UNASSIGNED;
            }
        }

        private string GetIssueTextSafe(NativeObject issue)
        {
            string name = string.Empty;

            try
            {
                // If the lookup returns something other than a string, the cast throws and the
                // empty name is returned.
                name = (string)ReadNextEntry(GetIssueOwner(issue));
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp);
            }

            return name;
        }

        private string GetDataModelValue(NativeObject issue)
        {
            string name = string.Empty;

            try
            {
                name = (string)ResolveEntry(GetCurrentProject(), issue.GetArea());
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp);
            }

            return name;
        }

        /// <summary>
        /// Looks up the user by index in the current project; GetIssueDisplayText and
        /// GetIssueTextByKey both go through it.
        /// </summary>
        private string GetDataModelText(uint usertIndex)
        {
            string name = string.Empty;

            try
            {
                name = (string)ReadNextEntry(FetchEntry(GetCurrentProject(), usertIndex));
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp);
            }

            return name;
        }

        private string GetIssueTextByKey(NativeObject issue)
        {
            string name = string.Empty;

            try
            {
                uint userIndex = issue.GetCreatorIndex();
                name = GetDataModelText(userIndex);
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp);
            }

            return name;
        }

        /// <summary>
        /// Joins the label texts with commas, for example "A,B,C"; an issue with no labels gives an
        /// empty string.
        /// </summary>
        private string BuildIssueIndexList(NativeObject issue)
        {
            var issueProject = AppSettings.mDataModel;

            string issueOidsParam = string.Empty;
            try
            {
                uint numberOids = issue.GetNumberOfLabels();

                var issueOids = Enumerable
                    .Range(0, (int)numberOids)
                    .Select((nr) =>
                    {
                        // ToArray runs every lookup inside the try, so a single failing label
                        // empties the whole result.
                        return (string)LoadEntry(GetCurrentProject(), issue.GetLabelByIndex((uint)nr));
                    }).ToArray();

                issueOidsParam = string.Join(",", issueOids);
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp);
            }
            return issueOidsParam;
        }

        private string BuildIssueLabelList(NativeObject issue)
        {
            string res = string.Empty;

            try
            {
                // The enumeration is lazy and is only evaluated by string.Join, which is still
                // inside the try.
                var issueLinks = Enumerable.Range(0, (int)issue.GetNumberOfApprovers())
                    .Select((nr) =>
                    {
                        return ReadNextEntry(issue.GetApproverByIndex((uint)nr).m_pUser);
                    })
                    .Select(title => title.ToString());

                res = string.Join(",", issueLinks);
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp);
            }
            return res;
        }

        /// <summary>
        /// Flips the issue's publish flag and sets the row icon to the new state. An issue that was
        /// included goes on hold. An issue that becomes included shows NoPublish when the web
        /// service is disabled and AllowToPublish otherwise.
        /// </summary>
        private void UpdateRowPublishState(ref NativeObject issue, DataRow itemData)
        {
            bool toPublish = issue.IsIncludedInPublish();

            // toPublish still holds the old value after this call, so the branches below act on
            // the state that was replaced.
            issue.IncludeInPublish(!toPublish);

            if (toPublish)
            {
                TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.PutOnHold);

                itemData.SetField(AppSettings.ISSUE_COLUMNNAME_TOPUBLISH,
                    ImageLookup.IconScaling.LoadIconBitmap("PutOnHold"));

                return;
            }

            // When the web service is disabled, the flag stays set but no analytics event is sent.
            if (!AppSettings.mWS_Params.IsEnabled)
            {
                itemData.SetField(AppSettings.ISSUE_COLUMNNAME_TOPUBLISH,
                    ImageLookup.IconScaling.LoadIconBitmap("NoPublish"));

                return;
            }

            TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.AllowToPublish);

            itemData.SetField(AppSettings.ISSUE_COLUMNNAME_TOPUBLISH,
                ImageLookup.IconScaling.LoadIconBitmap("AllowToPublish"));
        }
    }
}
