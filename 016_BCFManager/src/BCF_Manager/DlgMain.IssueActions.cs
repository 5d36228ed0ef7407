/*
 * Handles the issue actions of the main control: it explains why publishing an issue failed,
 * approves or disapproves issues, deletes issues and comments, opens items with an external
 * handler, and reloads issues after a discard. The methods share the data model read through
 * ReadValue(Configuration.AppSettings.mDataModel), the publishIssueProblems dictionary keyed by
 * issue title, and the grid (dgvIssues) and tile (lvIssueTiles) views. Most steps catch their
 * exceptions and pass them to SaveAutoSyncSetting instead of letting them escape to the event
 * caller. Whenever the issue list changes, the code follows the same order: it rebuilds with
 * FillIssueGrid, calls RefreshIssueView, picks a selection, and then calls RefreshIssueView(true)
 * and UpdateIssueView(true).
 */
using BCF_Manager.IssueModels;
using ActionCatalog;
using DataAccess;
using Events;
using FavoriteItems;
using PRIVIVEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Resolves the publish state of one grid row. It returns true only on the path where the
        /// issue has no recorded publish problem, the web service settings are enabled and the
        /// issue is not hidden. On the problem path it shows a message or a dialog and still
        /// returns false. Any exception, including the one thrown deliberately below, also leads to
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HandlePublishFailure(int rowIndex)
        {
            bool lHandled = false;
            try
            {
                // A failed cast to BcfProject throws here, and the outer catch turns that into a
                // false result.
                BcfProject mm = (BcfProject)ReadValue(Configuration.AppSettings.mDataModel);
                uint count = GetDocumentCount(mm);
                // The row index is mapped to a model position. Rows whose position is out of range
                // are skipped. For example, with count 5, position 5 is skipped and position 4 is
                // handled.
                uint position = GetIssueIndex(rowIndex);
                if (count > 0 &&
                    position < count)
                {
                    NativeObject lIssue = (NativeObject)GetEntryAt(mm, position);
                    if (IsRecordActive(lIssue))
                    {
                        string lItemKey = (string)ReadRecordTitle(lIssue);
                        // Problems are keyed by the issue title string. The looked-up list is
                        // later passed by ref to the resolve dialog, which may change it.
                        if (publishIssueProblems.TryGetValue(lItemKey,
                            out var lItemProblems))
                        {
                            // If the issue record cannot be saved, nothing is shown and the method
                            // returns false, even when problems are recorded.
                            if (CanSaveIssueRecord(lIssue))
                            {
                                // The code returned for the issue's details selects which
                                // explanation is built. Codes that match no case leave the text
                                // empty, so no message box appears.
                                var lReloadResult = GetIssueList(GetIssueDetails(lIssue));
                                string lProblemText = string.Empty;
                                switch (lReloadResult)
                                {
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedAssignRightRevoked:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
                                        // The owner lookup is best effort. If any step throws, or
                                        // the issue is not flagged, lOwner stays empty and the
                                        // generic "assign unknown" text is used instead.
                                        string lOwner = string.Empty;
                                        try
                                        {
                                            if (IsIssueFlagged(lIssue))
                                            {
                                                uint lIdx = GetIssueIdentifier(lIssue);
                                                // The identifier taken from the issue selects the
                                                // model entry whose next value is read as the owner
                                                // name.
                                                lOwner = (string)ReadNextEntry(FetchEntry(ReadValue(Configuration.AppSettings.mDataModel), lIdx));
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // do nothing
                                        }

                                        if (string.IsNullOrEmpty(lOwner))
                                        {
                                            lProblemText = GetLocalizedText(Configuration.AppSettings.TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN);
                                        }
                                        else
                                        {
                                            lProblemText = Localization.GetText(Configuration.AppSettings.TEXT_PUBLISH_ERROR_ASSIGN, lOwner);
                                        }
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                                        // This exception goes to the outer catch, which passes it
                                        // to SaveAutoSyncSetting. No message box is shown and the
                                        // method returns false.
                                        throw new Exception((string)WrapIntValue(22488));
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedClosingRightRevoked:
                                        lProblemText = GetLocalizedText(Configuration.AppSettings.TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS);
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedEditRightRevoked:
                                        lProblemText = GetLocalizedText(Configuration.AppSettings.TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED);
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedModified:
                                        // Launch modified issue dialog
                                        ResolveIssueDialog lModifiedIssueDlg = new ResolveIssueDialog();
                                        // On a modified-issue conflict, the resolve dialog gets
                                        // this issue's problem list and the whole problem
                                        // dictionary, both by ref. Only an OK result changes
                                        // anything. lProblemText stays empty in this case, so no
                                        // extra message box follows.
                                        if (lModifiedIssueDlg.ShowResolveDialog(ref lItemProblems, ref publishIssueProblems) == DialogResult.OK)
                                        {
                                            // User accepts => Remove it from the list of problems
                                            publishIssueProblems.Remove(lItemKey);
                                            // The grid is rebuilt after the key is removed so the
                                            // resolved issue no longer shows its problem.
                                            // Selection is then reset to the first row of the
                                            // rebuilt list before the final refresh calls.
                                            FillIssueGrid();
                                            // Redisplay the current issue
                                            RefreshIssueView();
                                            SelectIssue(0);
                                            SelectIssueRow(0);
                                            RefreshIssueView(true);
                                            UpdateIssueView(true);
                                        }
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedProjectNotActive:
                                        lProblemText = GetLocalizedText(Configuration.AppSettings.TEXT_PROJECT_PUBLISH_ERROR_INACTIVE);
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea:
                                        // The area message fills the generic "not valid anymore"
                                        // template with the localized field label and the model
                                        // entry for the issue's priority index. The milestone,
                                        // type and visibility cases below follow the same pattern,
                                        // each with its own lookup and record reader.
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetLocalizedText(Configuration.AppSettings.TEXT_AREA),
                                                ResolveEntry(ReadValue(Configuration.AppSettings.mDataModel), GetIssuePriorityIndex(lIssue)));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels:
                                        lProblemText = GetLocalizedText(Configuration.AppSettings.TEXT_PUBLISH_ERROR_ISSUE_LABELS);
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone:
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetLocalizedText(Configuration.AppSettings.TEXT_MILESTONE),
                                                LookupEntry(ReadValue(Configuration.AppSettings.mDataModel), ReadRecordSize(lIssue)));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetLocalizedText(Configuration.AppSettings.TEXT_ISSUE_TYPE),
                                                FindEntry(ReadValue(Configuration.AppSettings.mDataModel), ReadRecordId(lIssue)));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetLocalizedText(Configuration.AppSettings.TEXT_VISIBILITY_TYPE),
                                                PeekEntry(ReadValue(Configuration.AppSettings.mDataModel), ReadRecordLength(lIssue)));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline:
                                        // Deadline has no value to name, so an empty string fills
                                        // the value slot of the template.
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetLocalizedText(Configuration.AppSettings.GUI_LBL_ISSUE_DEADLINE),
                                                "");
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1:
                                        // For custom select fields, the filtered collection turns
                                        // the issue's stored value for that field into a row, and
                                        // the row's item text becomes the value. The field label
                                        // comes from the node value of the same filter, which is
                                        // called a second time.
                                        var lDd1 = (NativeCollections.NativeCollectionBase)SelectByFilter(mm, FieldDefinitions.FieldIds.fieldIdCustomSelect1);
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetNodeValue(SelectByFilter(mm, FieldDefinitions.FieldIds.fieldIdCustomSelect1)),
                                                ReadItem(ReadRow(lDd1, ReadRecordByKey(lIssue, FieldDefinitions.FieldIds.fieldIdCustomSelect1))));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2:
                                        // This is the same lookup as custom select 1, made against
                                        // the second custom select field.
                                        var lDd2 = (NativeCollections.NativeCollectionBase)SelectByFilter(mm, FieldDefinitions.FieldIds.fieldIdCustomSelect2);
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetNodeValue(SelectByFilter(mm, FieldDefinitions.FieldIds.fieldIdCustomSelect2)),
                                                ReadItem(ReadRow(lDd2, ReadRecordByKey(lIssue, FieldDefinitions.FieldIds.fieldIdCustomSelect2))));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1:
                                        // Mandatory custom text fields have no stored value to
                                        // show, so the localized empty-text placeholder fills the
                                        // value slot.
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetNodeValue(SelectByFilter(mm, FieldDefinitions.FieldIds.fieldIdCustomText1)),
                                                GetLocalizedText(Configuration.AppSettings.GUI_EMPTY_TEXT));
                                        break;
                                    case IssueCodes.PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2:
                                        lProblemText =
                                            Localization.GetText(
                                                Configuration.AppSettings.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
                                                GetNodeValue(SelectByFilter(mm, FieldDefinitions.FieldIds.fieldIdCustomText2)),
                                                GetLocalizedText(Configuration.AppSettings.GUI_EMPTY_TEXT));
                                        break;
                                }
                                // A message box appears only when a case produced text. The
                                // modified, thrown and unmatched codes never reach it with text.
                                if (!string.IsNullOrEmpty(lProblemText))
                                {
                                    ShowMessageBox(lProblemText, sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            // This branch runs only when the issue's title has no recorded
                            // problem. rowIndex is used directly as the dataTable row, and also to
                            // find the model position through GetIssueIndex above.
                            if (Configuration.AppSettings.mWS_Params.IsEnabled == true &&
                                IsRecordHidden(lIssue) == false)
                            {
                                UpdateRowPublishState(ref lIssue, (DataRow)GetRowAt(GetTableRows(dataTable), rowIndex));
                                lHandled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception lException)
            {
                // Exceptions from anywhere in the method end here, so lHandled keeps the value it
                // had when the exception was thrown.
                SaveAutoSyncSetting(lException);
            }
            return lHandled;
        }

        /// <summary>
        /// Approve and disapprove differ only in the ApprovalChoice they pass. The menu is built
        /// from commandFactory, this control and the event's items, and the result is handed to
        /// BeginUrlRequest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnApproveCommand(object sender, FavoritesStatus e)
        {
            BeginUrlRequest(BuildIssueMenu(commandFactory, this, ApprovalChoice.Approve, e));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDisapproveCommand(object sender, FavoritesStatus e)
        {
            BeginUrlRequest(BuildIssueMenu(commandFactory, this, ApprovalChoice.Disapprove, e));
        }

        #region DELETE ISSUE methods
        /// <summary>
        /// Deletes the selected issue
        /// </summary>
        /// <param name="issueIndex">The issue id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryDeleteIssue(uint issueIndex)
        {
            // The result is true only if RemoveDocumentItem returns without throwing. The grid is
            // not refreshed here, so the caller has to rebuild the view after a successful delete.
            bool lDeleted = false;
            try
            {
                RemoveDocumentItem(ReadValue(Configuration.AppSettings.mDataModel), issueIndex);
                lDeleted = true;
            }
            catch (Exception lException)
            {
                // On failure, the exception is passed on and the user sees the "could not delete
                // issue" text. The method then returns false.
                SaveAutoSyncSetting(lException);
                ShowMessageBox(GetLocalizedText(Configuration.AppSettings.ERROR_TEXT_COULD_NOT_DELETE_ISSUE), sMessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return lDeleted;
        }
        #endregion

        #region DELETE COMMENT methods
        /// <summary>
        /// Deletes the selected comment in the selected issue
        /// </summary>
        /// <param name="commentId">The comment id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteComment(uint commentId)
        {
            // The comment is removed from the issue currently shown (_issueDataIssueIndex), not
            // from an issue passed in, and only after the user answers Yes.
            NativeObject lIssue = null;

            #region Delete comment
            if (ShowMessageBox(GetLocalizedText(Configuration.AppSettings.TEXT_DELETE_COMMENT_QUESTION), sMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // The analytics event is recorded before the removal, so it is counted even
                    // when the removal then fails.
                    TrackAnalyticsEvent(AppLabels.IssueComments, Commands.CommandLabels.RemoveComment);

                    // If no issue exists at the current index, the method does nothing and shows
                    // no message.
                    lIssue = GetIssueByIndex(_issueDataIssueIndex);

                    // Remove the comment from the issue
                    if (lIssue != null)
                    {
                        // SetIssueStatus is called with the comment id to drop the comment. The
                        // row, the displayed issue and the details panel are then refreshed in
                        // that order, so each one reflects the change.
                        SetIssueStatus(lIssue, commentId);
                        RefreshIssueRow(_issueDataIssueIndex, true);
                        DisplayIssue(_issueDataIssueIndex);
                        ReloadDetails(ucIssueDetails);

                        // Focus goes back to whichever issue view is visible: the tile list if
                        // shown, otherwise the grid.
                        if (IsControlVisible(lvIssueTiles))
                        {
                            FocusControl(lvIssueTiles);
                        }
                        else
                        {
                            FocusControl(dgvIssues);
                        }
                    }
                }
                catch (Exception lException)
                {
                    SaveAutoSyncSetting(lException);
                    // Any failure during removal or refresh shows the "could not delete comment"
                    // text after the exception is passed on.
                    ShowMessageBox(GetLocalizedText(Configuration.AppSettings.ERROR_TEXT_COULD_NOT_DELETE_COMMENT), sMessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            #endregion
        }
        #endregion

        #region On List View Registered Marker

        /// <summary>
        /// Opens each item from the event in an external handler. The target string joins the issue
        /// snapshot, a stored string and the language code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenItemsExternally(object sender, FavoritesStatus e)
        {
            TrackAnalyticsEvent(AppLabels.JaltaTra,
                Commands.CommandLabels.ViewInJaltaTra);

            // Each item has its own try block, so one failure does not stop the remaining items
            // from opening.
            foreach (var lItemData in e.ItemData)
            {
                try
                {
                    string lArguments = (string)GetLanguageCode();
                    ProcessStartInfo lProcessStartInfo = new ProcessStartInfo(
                        (string)ConcatThreeStrings(
                            GetIssueSnapshot(GetIssue(lItemData)),
                            WrapIntValue(22552),
                            lArguments));
                    // UseShellExecute lets the operating system shell choose the handler for the
                    // target string, so it does not have to be an executable path.
                    lProcessStartInfo.UseShellExecute = true;
                    StartProcess(lProcessStartInfo);
                }
                catch (Exception lException)
                {
                    SaveAutoSyncSetting(lException);
                }
            }
        }
        #endregion

        #region On List View Registered Viewpoint
        /// <summary>
        /// Reloads the issues named in the event and then tries to keep the user's selection. The
        /// selection and row count are captured before the reload so they can be compared
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadIssues(object sender, FavoritesStatus e)
        {
            List<uint> lSelectedIndices;
            int lRowCount;

            TrackAnalyticsEvent(AppLabels.JaltaTra, Commands.CommandLabels.DiscardAndReloadBCFM);

            // The tile flag decides which view supplies the selected indices and the row count.
            // The same flag is checked again after the rebuild so both counts come from the same
            // view.
            if (Configuration.AppSettings._isTileView)
            {
                lSelectedIndices = GetSelectedTileIssueIndices();
                lRowCount = GetListItemCount(GetListItems(lvIssueTiles));
            }
            else
            {
                lSelectedIndices = GetSelectedIssueIndices();
                lRowCount = GetGridRowCount(dgvIssues);
            }

            foreach (var lItemData in e.ItemData)
            {
                // The emptiness check runs before UpdateIssueRow, so it reflects the issue as it
                // was before the update. Only items found empty have their publish problem entry
                // dropped.
                bool lRemoveProblem = IsEmptyValue(GetIssue(lItemData));

                UpdateIssueRow((NativeObject)GetIssue(lItemData), GetIssueIndex(lItemData));

                if (lRemoveProblem)
                {
                    try
                    {
                        // Problem entries are keyed by title, the same key HandlePublishFailure
                        // uses. A failure here is passed on and the loop continues with the next
                        // item.
                        if (publishIssueProblems.ContainsKey((string)ReadRecordTitle(GetIssue(lItemData))))
                        {
                            publishIssueProblems.Remove((string)ReadRecordTitle(GetIssue(lItemData)));
                        }
                    }
                    catch (Exception lException)
                    {
                        SaveAutoSyncSetting(lException);
                    }
                }
            }

            // The view is rebuilt once after all items are processed, not once per item.
            FillIssueGrid();
            RefreshIssueView();

            int lCurrentRowCount;
            if (Configuration.AppSettings._isTileView)
            {
                lCurrentRowCount = GetListItemCount(GetListItems(lvIssueTiles));
            }
            else
            {
                lCurrentRowCount = GetGridRowCount(dgvIssues);
            }

            // If the reload changed the row count, the old selection may point at different rows,
            // so the first row is selected instead. For example, 10 rows before and 9 after
            // selects row 0, while 10 and 10 restores the previous selection through its first
            // index and shows all previously selected indexes.
            if (lRowCount != lCurrentRowCount)
            {
                SelectIssue(0);
                SelectIssueRow(0);
            }
            else
            {
                SelectIssueByIssueIndex(lSelectedIndices[0], false);
                ShowIssueIndexes(lSelectedIndices);
            }

            RefreshIssueView(true);
            UpdateIssueView(true);
            // The tile list is redrawn in both view modes.
            RedrawControl(lvIssueTiles);
        }
        #endregion
    }
}
