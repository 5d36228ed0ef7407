/*
 * Selects issues and reads the selection back in either the grid (dgvIssues) or the tile list
 * (lvIssueTiles), translating between issue indices and view item indices through the two
 * dictionaries _dictIssueIndexToItemIndex and _dictItemIndexToIssueIndex. Callers holding issue
 * indices go through GetItemIndex or ToItemIndices, then through the grid or tile selection path
 * chosen by AppSettings._isTileView. The readers convert selected rows or tiles back to issue
 * indices. uint.MaxValue means "no issue" and -1 means "no item". The multi-select methods return
 * early when the requested set already matches the current selection, so reapplying the same
 * selection does not reset the view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BCF_Manager.IssueModels;
using Configuration;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Select from Associated View

        /// <summary>
        /// Takes a view item index that has already been translated, so, unlike
        /// SelectIssueByIssueIndex, it skips the dictionary lookup. The grid path always scrolls to
        /// centre the row.
        /// </summary>
        private void SelectIssue(int itemIndex)
        {
            if (!AppSettings._isTileView)
            {
                SelectRowAndScroll(itemIndex, true);
            }
            else
            {
                ScrollToListViewItem(itemIndex);
            }
        }

        /// <summary>
        /// This Method should ALWAYS be called on the UI thread
        /// </summary>
        /// <param name="selectedIssueIndex"></param>
        /// <param name="updateVisible"></param>
        private void SelectIssueByIssueIndex(uint selectedIssueIndex, bool updateVisible = true)
        {
            // uint.MaxValue is the "no issue" sentinel that GetIssueIndex and
            // GetFirstSelectedIssueIndex return, so a failed lookup upstream does nothing here.
            if (selectedIssueIndex == uint.MaxValue)
            {
                return;
            }
            // An issue missing from the map yields -1, which both SelectRowAndScroll and
            // ScrollToListViewItem reject, so unknown issues are ignored.
            int itemIndex = GetItemIndex(selectedIssueIndex);

            if (!AppSettings._isTileView)
            {
                SelectRowAndScroll(itemIndex, updateVisible);
            }
            else
            {
                ScrollToListViewItem(itemIndex);
            }
        }
        #endregion

        #region Scroll To

        /// <summary>
        /// Focuses the tile and scrolls it into view
        /// </summary>
        /// <param name="viewItemIndex"></param>
        private void ScrollToListViewItem(int viewItemIndex)
        {
            if (viewItemIndex < 0)
            {
                return;
            }

            // The upper bound comes from the data table's row count, not from
            // lvIssueTiles.Items.Count, so this relies on the tile list holding one item per table
            // row.
            if (viewItemIndex >= dataTable.Rows.Count)
            {
                return;
            }

            // Only focus is moved here; the item's Selected state is left unchanged.
            lvIssueTiles.Items[viewItemIndex].Focused = true;
            lvIssueTiles.Items[viewItemIndex].EnsureVisible();
        }

        /// <summary>
        /// Makes the row current and, if requested, scrolls it to the middle of the view
        /// </summary>
        /// <param name="dataRowIndex"></param>
        /// <param name="updateVisible"></param>
        private void SelectRowAndScroll(int dataRowIndex, bool updateVisible = true)
        {
            if (dataRowIndex < 0 || dataRowIndex >= dataTable.Rows.Count)
            {
                return;
            }

            // Define the column to scroll to
            DataGridViewColumn targetColumn = dgvIssues.Columns.Cast<DataGridViewColumn>()
                .Where(column => column.Visible)
                .OrderBy(column => column.DisplayIndex)
                .FirstOrDefault();

            if (targetColumn != null)
            {
                dgvIssues.CurrentCell = dgvIssues.Rows[dataRowIndex].Cells[targetColumn.Index];
            }

            if (updateVisible)
            {
                // Calculate the scroll position to show the selected row in the middle
                int desiredScrollPositionUp = dgvIssues.DisplayedRowCount(false) / 2;

                // Scroll the DataGridView to the scroll position
                dgvIssues.FirstDisplayedScrollingRowIndex = Math.Max(0, dataRowIndex - desiredScrollPositionUp);
            }
        }
        #endregion

        #region MultiSelect
        private void SelectSingleRow(int rowIndex)
        {
            // Returns before ResetIssueGrid when that single row is already the only selected one,
            // so the grid is not cleared and reselected for nothing.
            if (AreRowsSelected(new List<int>(1) { rowIndex }))
            {
                return;
            }

            ResetIssueGrid();

            if (dgvIssues.RowCount <= 0)
            {
                return;
            }

            // An out-of-range index, including the -1 that GetItemIndex returns for an unmapped
            // issue, falls back to selecting the first row rather than leaving nothing selected.
            if (rowIndex < 0 || rowIndex >= dgvIssues.RowCount)
            {
                rowIndex = 0;
            }

            DataGridViewRow row = dgvIssues.Rows[rowIndex];
            row.Selected = true;
        }

        private void MultiSelectDataViewRows(List<int> issueIndexes)
        {                                               
            if(AreRowsSelected(issueIndexes))
            {
                return;
            }

            ResetIssueGrid();
                        
            // With an empty grid the reset still happens but no selection event is raised.
            if(dgvIssues.RowCount > 0)
            {
                BoundsSetter.SuspendRedraw(dgvIssues);
                // The rows are selected while redraw and the grid's selection-changed handling are
                // suspended, and OnSelectionChanged is then called once explicitly. The resume
                // calls must stay paired with these suspends, in reverse order.
                dgvIssues_SelectionChangedSuspend.Suspend();

                foreach (int rowIndex in issueIndexes)
                {
                    // Indices outside the grid are skipped silently, so a partly stale list still
                    // selects the valid rows.
                    if(rowIndex < 0 || rowIndex >= dgvIssues.RowCount)
                    {
                        continue;
                    }
                    DataGridViewRow row = dgvIssues.Rows[rowIndex];                    
                    row.Selected = true;
                }
                dgvIssues_SelectionChangedSuspend.Resume();
                BoundsSetter.ResumeRedraw(dgvIssues);
        
                OnSelectionChanged(dgvIssues, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This is simply to check to see if the multi-select has already been done
        /// </summary>
        /// <param name="issueIndexes"></param>
        /// <returns></returns>
        private bool AreRowsSelected(List<int> issueIndexes)
        {
            // Check to see if we already match
            if(dgvIssues.SelectedRows.Count != issueIndexes.Count)
            {
                // The count check compares against the full list length, including entries that
                // the loop below skips as out of range.
                return false;
            }

            foreach(int rowIndex in issueIndexes)
            {
                if(rowIndex < 0 ||  rowIndex >= dgvIssues.RowCount)
                {
                    continue;
                }

                if(!dgvIssues.Rows[rowIndex].Selected)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// simply a check to see if the multiselect has already been performed
        /// </summary>
        /// <param name="issueIndexes"></param>
        /// <returns></returns>
        private bool AreTilesSelected(List<int> issueIndexes)
        {

            // Check to see if we already match
            if(lvIssueTiles.SelectedIndices.Count != issueIndexes.Count)
            {
                // Same matching rule as AreRowsSelected but against the tile list's selected
                // indices; out-of-range entries still count toward the length.
                return false;
            }

            foreach(int index in issueIndexes)
            {
                if(index < 0 ||  index >= lvIssueTiles.Items.Count)
                {
                    continue;
                }

                if(!lvIssueTiles.Items[index].Selected)
                {
                    return false;
                }
            }
            return true;
        }

        private void SelectOnlyIssue(uint issueIndex)
        {
            // An unmapped issue gives -1, which SelectSingleRow turns into a selection of row 0.
            SelectSingleRow(GetItemIndex(issueIndex));
        }

        private void SelectIssues2(List<uint> issueIndexes)
        {
            // Issues without a mapped item are dropped by ToItemIndices before the selection, so
            // the grid may end up with fewer selected rows than the issues passed in.
            MultiSelectDataViewRows(ToItemIndices(issueIndexes));
        }

        private void SelectTileItem(int index)
        {
            // The selection is made between WireTileEvents/RefreshTiles and BindTileEvents. The
            // empty catch keeps an exception during selection from skipping the BindTileEvents
            // call below.
            WireTileEvents();
            RefreshTiles();

            try
            {
                if (lvIssueTiles.Items.Count > 0)
                {
                    // As in SelectSingleRow, an out-of-range index such as -1 from an unmapped
                    // issue selects the first tile.
                    if (index < 0 || index >= lvIssueTiles.Items.Count)
                    {
                        index = 0;
                    }

                    ListViewItem item = lvIssueTiles.Items[index];
                    if (item != null)
                    {
                        item.Selected = true;
                        item.Focused = true;
                        item.EnsureVisible();
                    }
                }
            }
            catch (Exception)
            {
            }

            BindTileEvents();
        }

        private void MultiSelectTileView(List<int> itemIndexes)
        {                        
            if (AreTilesSelected(itemIndexes))
            {
                return;
            }

            // The already-matching check runs before the tile events and refresh are touched, so
            // an unchanged selection leaves the list alone.
            WireTileEvents();
            RefreshTiles();

            try
            {
                if(lvIssueTiles.Items.Count > 0)
                {                                                
                    // The item count is read once before the loop; indices at or beyond it are
                    // skipped.
                    int numTile = lvIssueTiles.Items.Count;
                    foreach (int index in itemIndexes)
                    {
                        if(index < 0 || index >= numTile)
                        {
                            continue;
                        }
                        ListViewItem item = lvIssueTiles.Items[index];
                        item.Selected = true;

                    }
                }
            }
            catch (Exception)
            {
            }
																			
            BindTileEvents();            
        }

        /// <summary>
        /// Selects the tile that corresponds to the issue.
        /// </summary>
        /// <param name="issueIndex"></param>
        private void SelectTileByIssueIndex(uint issueIndex)
        {
            SelectTileItem(GetItemIndex(issueIndex));
        }

        /// <summary>
        /// Finds the individual ListViewItems that correspond to the respective issues
        /// and selects them.
        /// </summary>
        /// <param name="issueIndexes"></param>
        private void SelectTileIssues(List<uint> issueIndexes)
        {
            MultiSelectTileView(ToItemIndices(issueIndexes));
        }

        #endregion

        #region Find Corresponding Items or Rows
        /// <summary>
        /// Returns uint.MaxValue for an item index with no mapped issue, which matches the sentinel
        /// that SelectIssueByIssueIndex checks for.
        /// </summary>
        private uint GetIssueIndex(int itemIndex)
        {
            uint issueValue;

            if (_dictItemIndexToIssueIndex.ContainsKey(itemIndex))
            {
                issueValue = _dictItemIndexToIssueIndex[itemIndex];
            }
            else
            {
                issueValue = uint.MaxValue;
            }
            return issueValue;
        }

        /// <summary>
        /// Returns -1 for an issue with no view item, for example one not currently listed in the
        /// view.
        /// </summary>
        private int GetItemIndex(uint issueIndex)
        {
            int viewItemIndex;
            if (_dictIssueIndexToItemIndex.ContainsKey(issueIndex))
            {
                viewItemIndex = _dictIssueIndexToItemIndex[issueIndex];
            }
            else
            {
                viewItemIndex = -1;
            }
            return viewItemIndex;
        }

        /// <summary>
        /// Keeps the input order and drops unmapped issues; for example, issues [5, 7, 9] where 7
        /// is unmapped give two item indices.
        /// </summary>
        private List<int> ToItemIndices(List<uint> issueIndexes)
        {
            List<int> itemIndexes = new List<int>();

            foreach (uint issue in issueIndexes)
            {
                if (_dictIssueIndexToItemIndex.ContainsKey(issue))
                {
                    itemIndexes.Add(_dictIssueIndexToItemIndex[issue]);
                }
            }

            return itemIndexes;
        }

        #endregion

        #region Return Issues

        private int CountSelectedRows()
        {
            return dgvIssues.SelectedRows.Count;
        }

        /// <summary>
        /// Returns the issue index of the first selected row.
        /// </summary>        
        private uint GetFirstSelectedIssueIndex()
        {
            // Stays uint.MaxValue when the grid is empty, nothing is selected, or the first
            // selected row has no mapped issue.
            uint issueIndex = uint.MaxValue;
            if (dgvIssues.Rows.Count > 0 && dgvIssues.SelectedRows.Count > 0)
            {
                // Get the Issue that the row corresponds to
                // Since we might be sorting, the row index is no longer the issue index
                int itemIndex = dgvIssues.SelectedRows[0].Index;

                if (_dictItemIndexToIssueIndex.ContainsKey(itemIndex))
                {
                    issueIndex = _dictItemIndexToIssueIndex[itemIndex];
                }
            }
            return issueIndex;
        }

        /// <summary>
        /// Returns the list of issue indexes of the selected rows.
        /// </summary>        
        private List<uint> GetSelectedIssueIndices()
        {
            // Rows without a mapped issue are left out, so the result can be shorter than
            // SelectedRows.Count. Entries follow the order in which SelectedRows enumerates them.
            List<uint> items = new List<uint>();

            if (dgvIssues.Rows.Count > 0 && dgvIssues.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvIssues.SelectedRows)
                {
                    int itemIndex = row.Index;
                    if (_dictItemIndexToIssueIndex.ContainsKey(itemIndex))
                    {
                        items.Add(_dictItemIndexToIssueIndex[itemIndex]);
                    }
                }
            }
            return items;
        }

        private int GetFirstSelectedRowIndex()
        {
            // Returns the raw grid row index without issue translation, or -1 when nothing is
            // selected.
            int rowIndex = -1;
            if (dgvIssues.Rows.Count > 0 && dgvIssues.SelectedRows.Count > 0)
            {
                rowIndex = dgvIssues.SelectedRows[0].Index;
            }
            return rowIndex;
        }

        private List<int> GetSelectedRowIndices()
        {
            List<int> rowIndexes = new List<int>();

            if (dgvIssues.Rows.Count > 0 && dgvIssues.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvIssues.SelectedRows)
                {
                    rowIndexes.Add(row.Index);
                }
            }
            return rowIndexes;
        }

        private int GetSelectedTileCount()
        {
            int count = lvIssueTiles.SelectedIndices.Count;

            // When the list reports no selected indices, the count falls back to the inclusive
            // virtual range; for example, start 4 and end 9 give 9 - 4 + 1 = 6.
            if (count == 0 && _hasVirtualSelection)
            {
                count = _virtualEndIndex - _virtualStartIndex + 1;
            }
            return count;
        }

        private List<int> GetSelectedTileIndices()
        {
            List<int> indexes = new List<int>();

            if (lvIssueTiles.SelectedIndices.Count > 0)
            {
                foreach (int i in lvIssueTiles.SelectedIndices)
                {
                    indexes.Add(i);
                }
            }
            else if (_hasVirtualSelection)
            {
                // The virtual range is inclusive at both ends, matching the count formula in
                // GetSelectedTileCount.
                for (int i = _virtualStartIndex; i <= _virtualEndIndex; i++)
                {
                    indexes.Add(i);
                }
            }

            return indexes;
        }

        private uint GetFirstSelectedTileIssueIndex()
        {
            uint index = uint.MaxValue;
            if (lvIssueTiles.SelectedIndices.Count > 0)
            {
                int itemIndex = lvIssueTiles.SelectedIndices[0];
                // Reads the issue index from the item's IssueRowState tag rather than from
                // _dictItemIndexToIssueIndex, so it requires every tile's Tag to hold an
                // IssueRowState.
                index = ((IssueRowState)lvIssueTiles.Items[itemIndex].Tag).IssueIndex;
            }
            return index;
        }

        /// <summary>
        /// Returns list of selected issue indexes from either virtual selection (lazy-loaded) or actual ListViewItems.
        /// Priority: virtual selection takes precedence when SelectedIndices.Count is 0 but virtual selection exists.
        /// </summary>
        private List<uint> GetSelectedTileIssueIndices()
        {
            List<uint> items = new List<uint>();

            // Priority: 1) Actual selection (rendered items), 2) Virtual selection
            if (lvIssueTiles.SelectedIndices.Count > 0)
            {
                // Use SelectedIndices directly - works for rendered items
                foreach (int i in lvIssueTiles.SelectedIndices)
                {
                    // The indexer is used directly, so every selected item index must be a key in
                    // _dictItemIndexToIssueIndex.
                    items.Add(_dictItemIndexToIssueIndex[i]);
                }
            }
            else if (_hasVirtualSelection)
            {
                // Use lazy-loading-safe virtual selection range
                for (int i = _virtualStartIndex; i <= _virtualEndIndex; i++)
                {
                    // Every index in the virtual range must also be a key in the map, even when
                    // the items for that range have not been created in the list.
                    items.Add(_dictItemIndexToIssueIndex[i]);
                }
            }

            return items;
        }

        /// <summary>
        /// Returns the IssueIndex of every item in the Tile View.
        /// </summary>
        /// <returns></returns>
        private List<uint> GetAllTileIssueIndices()
        {
            List<uint> items = new List<uint>();

            for(int curItemIndex = 0; curItemIndex < lvIssueTiles.Items.Count; curItemIndex++)
            {
                // Walks item indices 0 to Count - 1 in order, so the map must hold an entry for
                // each of them.
                items.Add(_dictItemIndexToIssueIndex[curItemIndex]);
            }
            return items;
        }
        #endregion

        private string GetUnzipPath()
        {
            return AppSettings.sUnzipPath;
        }

        private string GetExtractPath()
        {
            string path = GetUnzipPath();
            // A null or empty unzip path is returned as is, with no suffix added.
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            // The suffix comes from WrapIntValue and is appended directly, so any separator it
            // needs must already be part of the returned value.
            return path + WrapIntValue(20470);
        }

        private void ProcessIssueNode(NativeObject issueNode)
        {
            // A null node is ignored, so ImportRecord only ever receives a non-null node.
            if (issueNode != null)
            {
                ImportRecord(issueNode);
            }
        }
        
    }

}
