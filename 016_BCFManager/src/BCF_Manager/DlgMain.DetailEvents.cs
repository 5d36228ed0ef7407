/*
 * Event handlers for the issue details panel of the partial DlgMain control: zooming to a selected
 * comment, opening the component viewer for an issue or comment viewpoint, counting component
 * states, editing a comment, supplying snapshot images from the extraction folder and saving the
 * notified users of the selected issues. Issues are located through GetIssueByIndex and
 * GetSelectedIssues. Both read the data model from AppSettings.mDataModel, and the selection
 * indices they use come from the tile view or the list view depending on AppSettings._isTileView.
 * The current issue is identified by _issueDataIssueIndex. A comment index of uint.MaxValue means
 * there is no specific comment. Most failures are caught and passed to SaveAutoSyncSetting instead
 * of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ActionCatalog;
using BCF_Manager.IssueModels;
using Bindings;
using Commands;
using Configuration;
using DataAccess;
using Entities;
using Filters;
using IfcComponentViewer;
using ImagePreview;
using Interop.Descriptors;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Selects the last document, so with 3 documents the index is 2. The count check comes
        /// first because subtracting 1 from a uint count of 0 would wrap to uint.MaxValue. The
        /// refresh, select and refresh sequence then brings the list and the details view up to
        /// date for that index.
        /// </summary>
        private void UpdateIssueState(BcfProject project)
        {
            if (GetDocumentCount(project) > 0)
            {
                uint issueIndex = GetDocumentCount(project) - 1;
                RefreshIssueView();
                SelectIssueByIssueIndex(issueIndex, true);
                SelectIssueByIndex(issueIndex);
                RefreshIssueView(true);
                UpdateIssueView(true);
            }
        }

        private void DownloadAllComponents(uint issueIndex, uint viewPointIndex)
        {
            DialogResult dlgResult;
            NativeProxy extDataRef = null;
            try
            {
                // If the issue lookup fails, GetIssueByIndex returns null, and the comment lookup
                // below may then throw. That exception is swallowed by the inner catch.
                NativeObject dataIssue = GetIssueByIndex(issueIndex);

                // The per-comment viewpoint is tried first. If that lookup throws or returns null,
                // the issue-level value is used instead.
                try
                {
                    extDataRef = (NativeProxy)GetCommentBodyDetail(GetIssueRecordAt(dataIssue, viewPointIndex));
                }
                catch (Exception) { }

                if (extDataRef == null)
                    extDataRef = (NativeProxy)GetIssueRecordValue(dataIssue);

                SetCurrentCursor(GetDefaultCursor());
            }
            catch (Exception err)
            {
                SaveAutoSyncSetting(err);
            }
            try
            {
                bool showViewer = true;
                // The question is asked only when there is a viewpoint and ConfirmComponentZoom
                // agrees. Yes sets the history step to the full length. No suppresses the viewer
                // entirely. Any other result leaves showViewer true.
                if (extDataRef != null && ConfirmComponentZoom(extDataRef))
                {
                    dlgResult = ShowMessageBox(PRIVIVEX.Localization.GetText(AppSettings.TEXT_DOWNLOAD_ALL_COMPONENTS, new object[] { GetHistoryLength(extDataRef) }), WrapIntValue(16166), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                        SetHistoryStep(extDataRef, GetHistoryLength(extDataRef));
                    else if (dlgResult == DialogResult.No)
                        showViewer = false;
                }
                if (showViewer)
                {
                    TrackAnalyticsEvent(AppLabels.IssueDetails, CommandLabels.ShowViewPointInfoDialog);
                    ComponentViewerForm viewer = new ComponentViewerForm();
                    viewer.SetViewpoint(ref extDataRef);
                }
            }
            catch (Exception err)
            {
                SaveAutoSyncSetting(err);
            }
        }

        /// <summary>
        /// Walks the viewpoint's component references and sorts them into counters. countAvailable,
        /// countUnresolved and countReady are zeroed here, but countLinked is not, so it adds to
        /// whatever value the caller passes in. A history length of 0 returns true with those three
        /// counters at zero.
        /// </summary>
        internal static bool TryCountComponents(ref NativeProxy viewPoint, ref uint countAvailable, ref uint countUnresolved, ref uint countLinked, ref uint countReady)
        {
            bool ret = true;
            uint lenght = GetHistoryLength(viewPoint);
            countAvailable = 0;
            countUnresolved = 0;
            countReady = 0;
            if (lenght > 0)
            {
                try
                {
                    // Resets the position before the do-while, which reads the current value first
                    // and then tests IsValid to decide whether to continue.
                    ClearHistory(viewPoint);
                    do
                    {
                        Native.Handles.NativeObject reference = (Native.Handles.NativeObject)GetCurrentValue(viewPoint);
                        try
                        {
                            if (reference != null)
                            {
                                bool isReady = CheckReadyState(reference);
                                bool isAvailable = IsAvailable(reference);
                                bool hasSource = !IsNullOrEmptyText(GetDataSource(reference));

                                // Available takes precedence over unresolved, but ready and linked
                                // are counted independently of it. A reference that is available
                                // and ready raises both countAvailable and countReady. A reference
                                // that is not available, not ready and has a data source raises
                                // only countLinked.
                                if (isAvailable)
                                    countAvailable++;
                                else if (!isReady && !hasSource)
                                    countUnresolved++;
                                if (isReady)
                                    countReady++;
                                // The non-short-circuit & gives the same result as && here because
                                // both operands are plain bools.
                                if (!isReady & hasSource)
                                    countLinked++;
                            }
                        }
                        catch (Exception err)
                        {
                            // A failure on one reference marks the result false but the loop goes
                            // on to the next one. A failure in the outer try is logged without
                            // changing ret.
                            SaveAutoSyncSetting(err);
                            ret = false;
                        }
                    } while (IsValid(viewPoint));
                }
                catch (Exception err)
                {
                    SaveAutoSyncSetting(err);
                }
            }
            return ret;
        }

        private void OnZoomToSelectedComment(object sender, EventArgs e)
        {
            // Listeners are notified before the selection check, so they hear about the event even
            // when no issue is selected.
            if (SelectionFromIssueChanged != null)
                RaiseEvent(SelectionFromIssueChanged, sender, e);

            if (!IsIssueSelected())
                return;

            uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);
            ZoomTo(_issueDataIssueIndex, commentIndex);
        }

        private void OnNavigateToIssue(object sender, EventArgs e)
        {
            ShowZoomSnapshot(_issueDataIssueIndex, uint.MaxValue);
        }

        private void OnDownloadAllComponentsClicked(object sender, EventArgs e)
        {
            DownloadAllComponents(_issueDataIssueIndex, uint.MaxValue);
        }

        private void OnEditCommentShowLargeSnapshot(object sender, EditCommentShowLargeSnapshotEventArgs e)
        {
            // The image is fetched again for display. The preview form is disposed as soon as
            // ShowImage returns.
            if (GetSnapshotImage(e) == null)
                return;

            using (ImagePreviewForm preview = new ImagePreviewForm())
            {
                ShowImage(preview, GetSnapshotImage(e));
            }
        }

        private void OnShowIssuesSection(object sender, EventArgs e)
        {
            ApplySection(IssueSection.IssuesSection, false);
        }

        private void OnEditCommentRequested(object sender, EventArgs e)
        {
            // Editing requires a selected issue and a specific comment. The uint.MaxValue index
            // means no comment is chosen.
            if (!IsIssueSelected())
                return;
            if (GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue)
                return;
            try
            {
                NativeObject dataIssue = GetIssueByIndex(_issueDataIssueIndex);
                NativeWrapper comment = (NativeWrapper)GetIssueRecordAt(dataIssue, GetSelectedCommentIndex(ucIssueDetails));
                NativeDescriptor commentBody = (NativeDescriptor)GetCommentBodyText(comment);

                if (commentBody == null)
                    return;
                // The edit continues only if the comment body's wrapped items equal the data
                // model's property bag value and the edit operation is permitted on the comment.
                if (IsNotEqualString(GetWrappedItems(commentBody), GetPropertyBagValue(AppSettings.mDataModel)))
                    return;
                if (!CommentBodyMatches(comment, IssueOperation.operationCommentActionEdit))
                    return;

                // The comment index is captured before the issues are synced or reloaded and
                // restored afterwards, so the same comment stays selected.
                uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);
                ApplyCommentText(comment, GetCommentText(ucEditComment));
                SetIssueRecordFlag(dataIssue, true);
                TrackAnalyticsEvent(AppLabels.IssueComments, CommandLabels.EditComment);

                List<NativeObject> List_DataIssue = GetSelectedIssues(true);
                List<uint> lstIssueIndices;

                if (AppSettings._isTileView)
                    lstIssueIndices = GetSelectedTileIssueIndices();
                else
                    lstIssueIndices = GetSelectedIssueIndices();

                // When syncing is possible, the change is pushed through SyncIssueChanges.
                // Otherwise the issues are reloaded locally and the toolbar is refreshed to match.
                if (CanSyncIssues())
                {
                    SyncIssueChanges(List_DataIssue, lstIssueIndices, false);
                }
                else
                {
                    ReloadIssues(List_DataIssue, lstIssueIndices, false, false, true, false);
                    UpdateToolbarState();
                }

                SetSelectedCommentIndex(ucIssueDetails, commentIndex);
                ApplySection(IssueSection.IssuesSection, false);
            }
            catch (Exception err)
            {
                SaveAutoSyncSetting(err);
            }
        }

        private void OnDownloadRequested(object sender, EventArgs e)
        {
            if (!IsIssueSelected())
                return;
            if (GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue)
                return;

            DownloadAllComponents(_issueDataIssueIndex, GetSelectedCommentIndex(ucIssueDetails));
        }

        private void OnEditCommentTakeSnapshot(object sender, EditCommentTakeSnapshotEventArgs e)
        {
            // Another handler may already have supplied the image, in which case nothing is
            // loaded.
            if (GetIsHandled(e))
                return;

            string extractPath = GetExtractPath();
            if (!FileExists(extractPath))
                return;
            // Both the extraction folder and the snapshot file inside it must exist. Otherwise the
            // event is left unhandled.
            if (!CheckFileExists(ConcatStrings(extractPath, AppSettings.FILE_SNAPSHOT)))
                return;

            try
            {
                using (FileStream stream = new FileStream((string)ConcatStrings(extractPath, AppSettings.FILE_SNAPSHOT), FileMode.Open, FileAccess.Read))
                {
                    // The loaded image is copied into a new Bitmap so the result no longer depends
                    // on the stream or the loaded image, which are both disposed at the end of
                    // these using blocks.
                    using (System.Drawing.Image loaded = (System.Drawing.Image)LoadImageFromStream(stream))
                        SetSnapshotImage(e, new System.Drawing.Bitmap(loaded));
                    // Handled is set only after the image has been assigned. A failure leaves it
                    // false and shows an error message instead.
                    SetIsHandled(e, true);
                }
            }
            catch (Exception err)
            {
                SaveAutoSyncSetting(err);
                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_CREATING_SNAPSHOT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void SaveNotifiedUsers(object sender, EventArgs e)
        {
            List<NativeObject> lstIssue;
            List<uint> lstIssueIndices;
            bool modified = false;

            lstIssue = GetSelectedIssues(true);
            if (GetIssueRecordListCount(lstIssue) == 0)
                return;

            // The chosen user indices are copied once and then applied to every selected issue.
            List<uint> lstUserIndices = new List<uint>(ucSelectNotifiedUsers.NotifiableUserIndices);
            foreach (NativeObject dataIssue in lstIssue)
            {
                // Only issues that allow both adding and removing notified users are changed.
                // Others are skipped silently.
                if (ContainsEntry(dataIssue, IssueOperation.operationIssueCreateNotifiedUser)
                    && ContainsEntry(dataIssue, IssueOperation.operationIssueRemoveNotifiedUser))
                {
                    // An existing non-empty list is cleared first, so the result replaces the
                    // previous notified users instead of merging with them.
                    if (GetTotalCount(dataIssue) > 0)
                    {
                        ResetState(dataIssue);
                        modified = true;
                    }
                    foreach (uint userIndex in lstUserIndices)
                    {
                        try
                        {
                            SelectIndex(dataIssue, userIndex);
                            // modified is set only when SelectIndex succeeds. A failing user is
                            // logged and skipped.
                            modified = true;
                        }
                        catch (Exception err)
                        {
                            SaveAutoSyncSetting(err);
                        }
                    }
                    if (GetTotalCount(dataIssue) > 0)
                    {
                        TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.NotifyIsUsed);
                    }
                }
            }

            // When no issue was changed, the selection is left as it is and nothing is reloaded.
            if (!modified)
                return;

            if (AppSettings._isTileView)
                lstIssueIndices = GetSelectedTileIssueIndices();
            else
                lstIssueIndices = GetSelectedIssueIndices();

            SelectIssues(lstIssue);
            ReloadIssues(lstIssue, lstIssueIndices, false, false, false, true);
        }

        /// <summary>
        /// Returns null when the index lookup throws, after logging the error. Callers receive null
        /// rather than an exception.
        /// </summary>
        private NativeObject GetIssueByIndex(uint indexElement)
        {
            NativeObject dataIssue = null;
            try
            {
                dataIssue = (NativeObject)GetEntryAt(ReadValue(AppSettings.mDataModel), indexElement);
            }
            catch (Exception err)
            {
                SaveAutoSyncSetting(err);
            }
            return dataIssue;
        }

        private List<NativeObject> GetSelectedIssues(bool includedClosed = true)
        {
            List<NativeObject> lstIssues = new List<NativeObject>();
            try
            {
                BcfProject issueEditor = (BcfProject)ReadValue(AppSettings.mDataModel);
                List<uint> lstIssuesIndices = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
                // An empty selection, or one with more indices than the project has issues, yields
                // an empty list.
                if ((lstIssuesIndices.Count > 0) && (lstIssuesIndices.Count <= issueEditor.GetNumberOfIssues()))
                {
                    foreach (uint uiIssueIndex in lstIssuesIndices)
                    {
                        NativeObject dataIssue = issueEditor.GetIssueByIndex(uiIssueIndex);
                        // Issues whose GetStatus() returns 2 are left out only when includedClosed
                        // is false.
                        if (includedClosed || dataIssue.GetStatus() != 2)
                            lstIssues.Add(dataIssue);
                    }
                }
            }
            catch (Exception err)
            {
                // On failure, the issues collected up to that point are returned rather than the
                // exception.
                AppSettings.HandleIgnoredException(err);
            }
            return lstIssues;
        }
    }
}
