/*
 * Drives issue editing from the main issue list, in grid or tile view. EditSelectedIssues,
 * AddCommentToSelectedIssues and EditIssueComment each open an IssueEditForm through
 * ConfigureIssue with the same snapshot and view handlers. When the dialog returns OK, they
 * reselect the returned issues and refresh the view. DiscardAndReloadIssues walks the project from
 * last to first, either resetting each issue or deleting it. uploadIssuesToServer collects the
 * issues that IsRecordHidden flags and passes each one to AppSettings.RefreshOrEvict behind a
 * progress bar. The methods share the project read from AppSettings.mDataModel, the
 * AppSettings._isTileView switch and the publishIssueProblems map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ActionCatalog;
using BCF_Manager.IssueModels;
using Commands;
using Configuration;
using DataAccess;
using IssueEditing;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Opens the edit dialog for the selected issues and refreshes the view afterwards
        /// </summary>
        internal void EditSelectedIssues()
        {
            // Captured before the dialog opens so the same rows can be updated, shown and
            // reselected after it closes.
            List<uint> _selectedIssueIndex; // list of selected issues in Grid or in Tiles
            List<NativeObject> selectedIssues;
            uint activeIssueIndex;
            try
            {
                string _title = GetExtractPath();
                // With no issues in the project there is nothing to edit; for a uint, "<= 0u"
                // means exactly zero.
                if (GetDocumentCount(ReadValue(AppSettings.mDataModel)) <= 0u)
                {
                    return;
                }

                _selectedIssueIndex = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
                selectedIssues = GetSelectedIssues(true);
                // When the web service is not enabled, editing more than one record at once is
                // refused with a message.
                if (!AppSettings.mWS_Params.IsEnabled && GetIssueRecordListCount(selectedIssues) > 1)
                {
                    ShowMessage(GetLocalizedText(AppSettings.TEXT_MULTI_EDIT_ONLINE), WrapIntValue(16166));
                    return;
                }
                // If AnyIssueIsActive reports true for the selection, the edit is abandoned
                // without a message.
                if (AnyIssueIsActive(selectedIssues))
                {
                    return;
                }

                IssueEditForm detailsDialog = new IssueEditForm();
                bool cancelled = false;
                // uint.MaxValue is passed as the comment index, where EditIssueComment passes a
                // real one. The list goes by ref, so every later step works on whatever list the
                // dialog leaves in selectedIssues.
                if (detailsDialog.ConfigureIssue(ref selectedIssues, uint.MaxValue, ref cancelled, AppSettings.IssueEditAction.EditIssue, _title, null,
                    new IssueEditForm.CreateSnapshotHandler(FileExists), new IssueEditForm.OkToSetViewHandler(ConfirmViewSwitch),
                    new IssueEditForm.SetViewHandler(SyncViewPointState), false, false) == DialogResult.OK)
                {
                    // Read before the rows are rebuilt so the same issue can be reselected once
                    // the view has been refreshed.
                    activeIssueIndex = GetSelectedIssueIndex();
                    RemovePublishProblems(selectedIssues);
                    SelectIssues(selectedIssues);
                    // Changes are synced only when CanSyncIssues allows it; the rows are updated
                    // either way.
                    if (CanSyncIssues())
                    {
                        SyncIssueChanges(selectedIssues, _selectedIssueIndex, false);
                    }
                    UpdateIssueRows(selectedIssues, _selectedIssueIndex);
                    RefreshIssueView();
                    SelectIssueByIssueIndex(activeIssueIndex, true);
                    ShowIssueIndexes(_selectedIssueIndex);
                    RefreshIssueView(true);
                    ReloadIssues(selectedIssues, _selectedIssueIndex, false, false, true, true);
                }
            }
            catch (Exception exception)
            {
                // Failures are handed to SaveAutoSyncSetting and not rethrown, so the caller never
                // sees them.
                SaveAutoSyncSetting(exception);
            }
        }

        /// <summary>
        /// Adds a comment to the currently selected issues
        /// </summary>
        private void AddCommentToSelectedIssues()
        {
            List<uint> _selectedIssueIndex; // list of selected issues in Grid or Tile view
            List<NativeObject> selectedIssues;
            bool cancelled;
            try
            {
                // The dialog is created before the empty-project check, so it exists even when the
                // method returns early.
                IssueEditForm issueCommentDialog = new IssueEditForm();
                string title = GetExtractPath();
                if (GetDocumentCount(ReadValue(AppSettings.mDataModel)) <= 0u)
                {
                    return;
                }

                _selectedIssueIndex = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
                selectedIssues = GetSelectedIssues(true);
                cancelled = false;
                if (AnyIssueIsActive(selectedIssues))
                {
                    return;
                }

                // Show the dialog
                if (issueCommentDialog.ConfigureIssue(ref selectedIssues, uint.MaxValue, ref cancelled, AppSettings.IssueEditAction.AddComment, title, null,
                    new IssueEditForm.CreateSnapshotHandler(FileExists), new IssueEditForm.OkToSetViewHandler(ConfirmViewSwitch),
                    new IssueEditForm.SetViewHandler(SyncViewPointState), false, false) == DialogResult.OK)
                {
                    // The analytics event is recorded only when the comment dialog returns OK.
                    TrackAnalyticsEvent(AppLabels.IssueComments, CommandLabels.AddComment);
                    SelectIssues(selectedIssues);
                    RebuildIssueList(true);
                    // Only a single selection is reselected and shown in the details panel. This
                    // check also keeps the [0] access from running on an empty list.
                    if (GetUintListCount(_selectedIssueIndex) == 1)
                    {
                        SelectIssueByIssueIndex(_selectedIssueIndex[0], true);
                        ShowIssueDetails(_selectedIssueIndex[0]);
                    }
                }
                // Focus returns to the details panel whether the dialog was confirmed or not.
                FocusControl2(ucIssueDetails);
            }
            catch (Exception exception)
            {
                SaveAutoSyncSetting(exception);
            }
        }

        /// <summary>
        /// Edits the selected comment of the issue at the given index
        /// </summary>
        private void EditIssueComment(uint issueIndex)
        {
            BcfProject project;
            List<NativeObject> selectedIssues; // list of selected issues 
            bool _cancelled;
            try
            {
                IssueEditForm editCommentDialog = new IssueEditForm();
                string title = GetExtractPath();
                // The project is cast once and used for both the count check and the entry lookup.
                project = (BcfProject)ReadValue(AppSettings.mDataModel);
                if (GetDocumentCount(project) <= 0u)
                {
                    return;
                }

                selectedIssues = new List<NativeObject>();
                _cancelled = false;
                // Only the issue at issueIndex is edited, whatever the grid selection is.
                // GetSelectedCommentIndex tells the dialog which of its comments to open.
                selectedIssues.Add((NativeObject)GetEntryAt(project, issueIndex));

                // Show the dialog
                if (editCommentDialog.ConfigureIssue(ref selectedIssues, GetSelectedCommentIndex(ucIssueDetails), ref _cancelled, AppSettings.IssueEditAction.EditComment, title, null,
                    new IssueEditForm.CreateSnapshotHandler(FileExists), new IssueEditForm.OkToSetViewHandler(ConfirmViewSwitch),
                    new IssueEditForm.SetViewHandler(SyncViewPointState), false, false) == DialogResult.OK)
                {
                    TrackAnalyticsEvent(AppLabels.IssueComments, CommandLabels.EditComment);
                    SelectIssues(selectedIssues);
                    RebuildIssueList(true);
                    RefreshIssueView(true);
                }
                FocusControl2(ucIssueDetails);
            }
            catch (Exception exception)
            {
                SaveAutoSyncSetting(exception);
            }
        }

        /// <summary>
        /// Discards changes by reloading the saved issues.
        /// </summary>
        public void DiscardAndReloadIssues()
        {
            try
            {
                BcfProject project = (BcfProject)ReadValue(AppSettings.mDataModel);
                uint _issueCount = GetDocumentCount(project);
                // The displayed count is taken before anything changes. It is compared afterwards
                // to decide whether the old selection can be restored.
                int issueCountDisplayedBefore = AppSettings._isTileView ? GetListItemCount(GetListItems(lvIssueTiles)) : GetGridRowCount(dgvIssues);
                List<uint> _selectedIssueIndex = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
                int _issCountDisplay;

                // Counts down with an unsigned index. After ic reaches 0, ic-- wraps to
                // uint.MaxValue, which fails "ic < _issueCount". For example, with 3 issues the
                // loop visits 2, 1, 0 and stops. With 0 issues the start value wraps too, so the
                // body never runs. Walking from the end means a deletion at ic can only affect
                // indices already visited.
                for (UInt32 ic = _issueCount - 1; ic < _issueCount; ic--)
                {
                    try
                    {
                        NativeObject _issue = (NativeObject)GetEntryAt(project, ic);

                        bool _isM4D = false;
                        // A throwing CanProceed is treated as false, so the issue takes the delete
                        // path.
                        try { _isM4D = CanProceed(_issue); } catch (Exception) { _isM4D = false; }
                        bool _isM4DAndExists = false;
                        // Both IsRecordActive and CanProceed must hold before IsEmptyValue decides
                        // whether the issue is kept.
                        if (IsRecordActive(_issue) & _isM4D)
                        {
                            _isM4DAndExists = IsEmptyValue(_issue);
                        }

                        // Discard the changes
                        UpdateIssueRow(_issue, ic);
                        // Kept issues only lose their publish problem entry, looked up by title.
                        // The others are deleted if the project still holds their index.
                        if (_isM4DAndExists)
                        {
                            try
                            {
                                // publishIssueProblems is keyed by the issue title, so the title
                                // is read for both the lookup and the removal.
                                if (publishIssueProblems.ContainsKey((string)ReadRecordTitle(_issue)))
                                {
                                    publishIssueProblems.Remove((string)ReadRecordTitle(_issue));
                                }
                            }
                            catch (Exception e)
                            {
                                SaveAutoSyncSetting(e);
                            }
                        }
                        else if (ContainsIndex(project, ic)) TryDeleteIssue(ic);
                    }
                    catch (Exception autoex)
                    {
                        // A failure on one issue is logged and the loop goes on to the next lower
                        // index.
                        SaveAutoSyncSetting(autoex);
                    }
                }

                FillIssueGrid();
                RefreshIssueView();
                _issCountDisplay = AppSettings._isTileView ? GetListItemCount(GetListItems(lvIssueTiles)) : GetGridRowCount(dgvIssues);
                // If the visible count did not change, the first previously selected issue is
                // reselected. Otherwise the selection falls back to the first row.
                if (issueCountDisplayedBefore == _issCountDisplay)
                {
                    SelectIssueByIssueIndex(_selectedIssueIndex[0], false);
                    ShowIssueIndexes(_selectedIssueIndex);
                }
                else
                {
                    SelectIssue(0);
                    SelectIssueRow(0);
                }
                RefreshIssueView(true);
                UpdateIssueView(true);
                RedrawControl(lvIssueTiles);
            }
            catch (Exception exception)
            {
                SaveAutoSyncSetting(exception);
            }
        }

        // Run over the issues, collect the ones waiting to be published and upload them
        bool uploadIssuesToServer()
        {
            // Starts true, so the method reports success when nothing is waiting to be published.
            bool b_Result = true;
            NativeObject cIssue;
            uint nbrIssues;
            List<uint> issIndex_WaitToPublish;

            try
            {
                BcfProject _project = (BcfProject)ReadValue(AppSettings.mDataModel);
                cIssue = null;
                nbrIssues = GetDocumentCount(_project);
                issIndex_WaitToPublish = new List<uint>();

                for (uint idx = 0; idx < nbrIssues; idx++)
                {
                    //get issue from data model using its index value
                    cIssue = (NativeObject)GetEntryAt(_project, idx);
                    // Missing entries are skipped rather than queued.
                    if (cIssue == null)
                    {
                        continue;
                    }
                    // Only issues for which IsRecordHidden is true are queued, by index, for
                    // upload.
                    if (IsRecordHidden(cIssue))
                    {
                        issIndex_WaitToPublish.Add(idx);
                    }
                }

                if (GetUintListCount(issIndex_WaitToPublish) > 0)
                {
                    // The whole control is disabled during the upload. The bar runs from 0 to the
                    // queue size in steps of 1: with 3 queued issues the maximum is 3 and each
                    // upload advances it by one.
                    SetControlEnabled(this, false);
                    SetControlVisible(pbIssuePublish, true);
                    SetProgressMinimum(pbIssuePublish, 0);
                    SetProgressMaximum(pbIssuePublish, GetUintListCount(issIndex_WaitToPublish));
                    SetProgressValue(pbIssuePublish, 0);
                    SetProgressStep(pbIssuePublish, 1);

                    // The non-short-circuit "&" still ends the loop after the first RefreshOrEvict
                    // that returns false, so the remaining issues are not attempted. When robot
                    // mode is active, RefreshOrEvict receives false as its last argument.
                    for (int cnt = 0; cnt < GetUintListCount(issIndex_WaitToPublish) & b_Result; cnt++)
                    {
                        cIssue = (NativeObject)GetEntryAt(_project, issIndex_WaitToPublish[cnt]);
                        b_Result = AppSettings.RefreshOrEvict(cIssue, publishIssueProblems, !_robotModeActive);
                        AdvanceProgress(pbIssuePublish);
                        RefreshControl(pbIssuePublish);
                    }

                    SetControlEnabled(this, true);
                    RefreshControl(pbIssuePublish);
                    SetControlVisible(pbIssuePublish, false);
                }
                // The view is refreshed even when no issue was queued.
                RefreshView(_project);
            }
            catch (Exception exception)
            {
                // In robot mode no message box is shown. Otherwise the text is chosen by whether
                // the exception message contains WrapIntValue(22214).
                if (!_robotModeActive) ShowMessageBox(ContainsText(GetExceptionMessage(exception), WrapIntValue(22214)) ?
                        GetLocalizedText(AppSettings.TEXT_REFRESH_ERROR_CONN) :
                        GetLocalizedText(AppSettings.TEXT_REFRESH_ERROR), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The control is re-enabled and the bar hidden here because the exception skipped
                // the cleanup in the success path.
                SetControlEnabled(this, true);
                SetControlVisible(pbIssuePublish, false);
                b_Result = false;
            }

            // The toolbar is updated after both success and failure, before the result is
            // returned.
            UpdateToolbarState();
            return b_Result;
        }

        /// <summary>
        /// Stores the window position, size and the issue column widths in the settings
        /// </summary>
        private void SaveWindowLayout()
        {
            Point location;
            // Position is read from the control itself, and X and Y go into separate settings.
            location = GetLocation(this);
            AppSettings.iMainScreenPosX = location.X;
            location = GetLocation(this);
            AppSettings.iMainScreenPosY = location.Y;
            AppSettings.iMainWindowWidth = GetControlWidth(this);
            AppSettings.iMainWindowHeight = GetControlHeight(this);
            // Each column is found by its name constant, so the saved widths stay tied to columns
            // and do not depend on the display order.
            AppSettings.iDgvIssues_HeaderWidth_IssueIndex = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_NR));
            AppSettings.iDgvIssues_HeaderWidth_Date = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_MODIFIEDON));
            AppSettings.iDgvIssues_HeaderWidth_Title = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_TITLE));
            AppSettings.iDgvIssues_HeaderWidth_Status = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_STATUS));
            AppSettings.iDgvIssues_HeaderWidth_Assigned = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_ASSIGNEDTO));
            AppSettings.iDgvIssues_HeaderWidth_Author = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_AUTHOR));
            AppSettings.iDgvIssues_HeaderWidth_Favorites = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_FAVORITES));
            AppSettings.iDgvIssues_HeaderWidth_ToPublish = GetColumnWidth(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_TOPUBLISH));
        }
    }
}
