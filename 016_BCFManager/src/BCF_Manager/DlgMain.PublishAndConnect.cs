/*
 * Handlers for the issue grid and tile list that publish, hold or release issues, connect to a
 * server, start a new offline project and close the current one. The three batch handlers walk the
 * items in the event data, change each issue through AppSettings, redraw its row and then restore
 * a selection. RebuildIssueView and PublishIssues save the selected indices and row count first,
 * and fall back to the first row if the count changed. Connecting and closing both end by starting
 * a URL request through commandFactory, and closing raises the disconnected event only after the
 * offline project is loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActionCatalog;
using BCF_Manager.IssueModels;
using Commands;
using Configuration;
using Events;
using FavoriteItems;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region dataGridViewIssues

        /// <summary>
        /// Updates the changed issues and restores the selection in table or tiles
        /// </summary>
        /// <param name="c">Sender</param>
        /// <param name="e">Eventdata</param>
        private void RebuildIssueView(object c, FavoritesStatus e)
        {
            // The saved selection comes from whichever view is active: the tile list when
            // _isTileView is set, otherwise the data grid.
            List<uint> selectedIdx = ((AppSettings._isTileView) ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices());
            // The row count before the changes is kept so the code can later tell whether the
            // saved indices still point at the same issues.
            int issueCount = ((AppSettings._isTileView) ? GetListItemCount(GetListItems(lvIssueTiles)) : GetGridRowCount(dgvIssues));

            // Each item is handled separately, so an exception for one issue goes to
            // SaveAutoSyncSetting and the loop goes on with the next.
            foreach (FavoriteItem itm in e.ItemData)
            {
                try
                {
                    AppSettings.TryPublishProject(GetIssue(itm), publishIssueProblems);
                    // The row is updated at the issue's own index, so the other rows keep their
                    // positions until the grid is refilled.
                    UpdateIssueRow((NativeObject)GetIssue(itm), GetIssueIndex(itm));
                }
                catch (Exception err)
                {
                    SaveAutoSyncSetting(err);
                }
            }
            FillIssueGrid();
            RefreshIssueView();

            // If the count changed, for example from 12 rows to 11, the saved indices may point at
            // other issues, so the first row is selected instead.
            if (issueCount != ((AppSettings._isTileView) ? GetListItemCount(GetListItems(lvIssueTiles)) : GetGridRowCount(dgvIssues)))
            {
                SelectIssue(0);
                SelectIssueRow(0);
            }
            else
            {
                // The first saved index becomes the current issue, and ShowIssueIndexes then marks
                // every saved index.
                SelectIssueByIssueIndex(selectedIdx[0], false);
                ShowIssueIndexes(selectedIdx);
            }
            // The calls with true come after the selection is restored, and the tile list is
            // redrawn last so the tiles show the new state.
            RefreshIssueView(true);
            UpdateIssueView(true);
            RedrawControl(lvIssueTiles);
        }

        /// <summary>
        /// Publishes the given issues and restores the selection in table or tiles
        /// </summary>
        /// <param name="c">Sender</param>
        /// <param name="e">Eventdata</param>
        private void PublishIssues(object c, FavoritesStatus e)
        {
            // The event is logged before any issue is touched, so it is recorded even if every
            // refresh fails.
            TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.PublishNow);

            List<uint> selectedIdx = ((AppSettings._isTileView) ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices());
            int issueCount = ((AppSettings._isTileView) ? GetListItemCount(GetListItems(lvIssueTiles)) : GetGridRowCount(dgvIssues));

            foreach (FavoriteItem itm in e.ItemData)
            {
                try
                {
                    try
                    {
                        // An exception here shows a message box, and its text depends on whether
                        // the exception message contains the wrapped value. Anything thrown while
                        // that message is built or shown is caught by the outer catch.
                        AppSettings.RefreshOrEvict(GetIssue(itm), publishIssueProblems, true);
                        UpdateIssueRow((NativeObject)GetIssue(itm), GetIssueIndex(itm));
                    }
                    catch (Exception err)
                    {
                        ShowMessageBox(ContainsText(GetExceptionMessage(err), WrapIntValue(22214)) ? GetLocalizedText(AppSettings.TEXT_REFRESH_ERROR_CONN) : GetLocalizedText(AppSettings.TEXT_REFRESH_ERROR), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception err)
                {
                    SaveAutoSyncSetting(err);
                }
            }
            // The data model is read back into the view before the grid is refilled, so the grid
            // is built from the refreshed data.
            RefreshView(ReadValue(AppSettings.mDataModel));
            FillIssueGrid();
            RefreshIssueView();

            if (issueCount != ((AppSettings._isTileView) ? GetListItemCount(GetListItems(lvIssueTiles)) : GetGridRowCount(dgvIssues)))
            {
                SelectIssue(0);
                SelectIssueRow(0);
            }
            else
            {
                SelectIssueByIssueIndex(selectedIdx[0], false);
                ShowIssueIndexes(selectedIdx);
            }
            RefreshIssueView(true);
            UpdateIssueView(true);
            RedrawControl(lvIssueTiles);
        }

        /// <summary>
        /// Puts the given issues on hold and selects them again
        /// </summary>
        /// <param name="c">Sender</param>
        /// <param name="e">Eventdata</param>
        private void PutIssuesOnHold(object c, FavoritesStatus e)
        {
            TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.PutOnHold);

            // Each index is added before the try block, so issues whose flag update fails are
            // still selected again afterwards.
            List<uint> changedIdx = new List<uint>();
            foreach (FavoriteItem itm in e.ItemData)
            {
                changedIdx.Add(GetIssueIndex(itm));
                try
                {
                    // Passing false puts the issue on hold; AllowIssuesToPublish passes true to
                    // the same call.
                    SetIssueRecordFlag(GetIssue(itm), false);
                    UpdateIssueRow((NativeObject)GetIssue(itm), GetIssueIndex(itm));
                }
                catch (Exception err)
                {
                    SaveAutoSyncSetting(err);
                }
            }
            RefreshIssueView();
            // The first changed issue becomes the selected one, so this needs at least one item in
            // the event data.
            SelectIssueByIssueIndex(changedIdx[0], false);
            ShowIssueIndexes(changedIdx);
            RefreshIssueView(true);
            UpdateIssueView(true);
            RedrawControl(lvIssueTiles);
        }

        /// <summary>
        /// Allows the given issues to be published and selects them again
        /// </summary>
        /// <param name="c">Sender</param>
        /// <param name="e">Eventdata</param>
        private void AllowIssuesToPublish(object c, FavoritesStatus e)
        {
            TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.AllowToPublish);

            List<uint> changedIdx = new List<uint>();
            foreach (FavoriteItem itm in e.ItemData)
            {
                changedIdx.Add(GetIssueIndex(itm));
                try
                {
                    SetIssueRecordFlag(GetIssue(itm), true);
                    UpdateIssueRow((NativeObject)GetIssue(itm), GetIssueIndex(itm));
                }
                catch (Exception err)
                {
                    SaveAutoSyncSetting(err);
                }
            }
            // Unlike PutIssuesOnHold, the selection from before the refresh is restored, with true
            // as the second argument, and the changed issues are only marked.
            uint currentIdx = GetSelectedIssueIndex();
            RefreshIssueView();
            SelectIssueByIssueIndex(currentIdx, true);
            ShowIssueIndexes(changedIdx);
            RefreshIssueView(true);
            UpdateIssueView(true);
            RedrawControl(lvIssueTiles);
        }

        /// <summary>
        /// Event Handling, clalled by mouse-selection in datagridview of issues
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Eventdata</param>
        private void OnIssueCellClick2(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header give RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            // Subscribers are told about the new selection before any zoom, so they act on the
            // same issue the zoom uses.
            if (SelectionFromIssueChanged != null)
                SelectionFromIssueChanged(sender, e);
            if (ShouldZoomToSelection())
                ZoomTo(GetFirstSelectedIssueIndex(), uint.MaxValue);
        }

        /// <summary>
        /// Handle key events in isse data-table
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void OnIssueKeyDown2(object sender, KeyEventArgs e)
        {
            // Only Return is handled; SuppressKeyPress keeps the grid from also doing its own
            // Enter handling, such as moving to the next row.
            if (e.KeyCode == Keys.Return)
            {
                if (SelectionFromIssueChanged != null)
                    SelectionFromIssueChanged(sender, e);
                if (ShouldZoomToSelection())
                    ZoomTo(GetFirstSelectedIssueIndex(), uint.MaxValue);
                e.SuppressKeyPress = true;
            }
        }


        /// <summary>
        /// Handle sorting events
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventData</param>
        private void OnIssueSortCompare(Object sender, DataGridViewSortCompareEventArgs e)
        {
            // Only the to-publish column gets a custom compare. For every other column Handled
            // stays false and the grid sorts as usual.
            if (e.Column.Name == AppSettings.ISSUE_COLUMNNAME_TOPUBLISH)
            {
                e.SortResult = CompareSortValues(e.CellValue1.ToString(), e.CellValue2.ToString());
                e.Handled = true;
            }
        }
        #endregion
        #region methodes

        /// <summary>
        /// Perform action when a connection is requested
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void OnConnectRequested(object sender, EventArgs e)
        {
            // The analytics label depends on whether robot mode is active.
            TrackAnalyticsEvent((_robotModeActive) ? AppLabels.Nightshift : AppLabels.JaltaTra, CommandLabels.Connect);
            ResetIssueViews(false);
            // The favorites menu is enabled only when the dialog succeeds, but auto-sync is turned
            // off either way.
            if (ConnectToServer(AppSettings.ProjectSelectionMode.Manual, false, default(AppSettings.ProjectFilterState)))
                UpdateFavoriteMenuItems(true);
            DisableAutoSync();
        }

        /// <summary>
        /// Add a Project to the selected model
        /// </summary>
        /// <param name="t">Source of the project</param>
        /// <returns>true, if the action was successful</returns>
        private bool ConnectToServer(AppSettings.ProjectSelectionMode t = AppSettings.ProjectSelectionMode.Manual, bool forceRobotMode = false, AppSettings.ProjectFilterState f = default(AppSettings.ProjectFilterState))
        {
            // When HasPendingChanges returns false, no dialog is shown and false is returned.
            if (!HasPendingChanges())
                return false;
            bool success = ShowProjectDialog(t, forceRobotMode, f);
            // The recent-projects menu and the URL request run whatever the dialog returned.
            RebuildRecentProjectsMenu();
            BeginUrlRequest(ProcessOwner(commandFactory, this));
            return success;
        }

        /// <summary>
        /// Uses the same HasPendingChanges guard, then closes the current project with a save
        /// prompt and resets the grid, viewpoint buttons and column menu for the empty offline
        /// project.
        /// </summary>
        private void OnNewProjectRequested(object sender, EventArgs e)
        {
            if (!HasPendingChanges())
                return;
            TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.NewOfflineProject);
            CloseProject(true);
            FillIssueGrid();
            RefreshIssueView(true);
            DisableViewpointButtons();
            ApplyColumnMenuState(GetCurrentProject());
        }

        /// <summary>
        /// Closes the current project, optionally after asking to save it
        /// </summary>
        /// <param name="askForSave">true, if the project shall be saved before closing</param>
        private void CloseProject(bool askForSave = false)
        {
            // If the save prompt returns false, closing stops here and nothing is reset.
            if (askForSave && !SaveOnExit(true))
                return;

            // The connection is turned off and refreshed, and pending data is flushed to the
            // current data model before the offline project replaces it.
            AppSettings.mWS_Params.IsEnabled = false;
            RefreshConnection();
            FlushPending(AppSettings.mDataModel);
            LoadOfflineProject();
            // The file name is cleared so the open dialog does not offer the old file.
            openFileDialog.FileName = string.Empty;
            AppSettings.ResetFilters(false);
            UpdateFilterInfo();
            // Disconnected is raised after the filters are reset and the offline project is
            // loaded, so handlers see the new state.
            RaiseDisconnected(this, EventArgs.Empty);
            UpdateFavoriteMenuItems(false);
            BeginUrlRequest(BuildTreeNode(commandFactory, this));
        }

        #endregion

        #region helper
        
        /// <summary>
        /// Checks, if no suspend was set by eventhandling. This will be set when current cell handling is done previously
        /// </summary>
        private void OnSelectionChanged(Object c, EventArgs e)
        {
            // While suspended, selection changes raised during cell handling are skipped, so the
            // views are not rebuilt in the middle of that handling.
            if (dgvIssues_SelectionChangedSuspend.IsSuspended)
                return;

            RefreshIssueViews();
        }

        #endregion
    }
}
