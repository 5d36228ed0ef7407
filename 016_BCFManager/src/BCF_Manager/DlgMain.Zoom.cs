/*
 * Zoom and selection handling for the issue manager control. ZoomTo resolves a viewpoint for an
 * issue, either from a chosen comment or the issue's default, and dispatches to a 2D or 3D zoom by
 * the view type looked up in the data model. ConfirmComponentZoom decides whether a full 3D zoom
 * should ask before loading many components. SyncViewPointState captures the current 2D or 3D view
 * into a viewpoint object. RefreshIssueViews and UpdateIssueDetails push the current selection
 * into the child controls and viewpoint buttons. Failures are passed to SaveAutoSyncSetting rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AppInterface;
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;
using Entities;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// commentIndex of uint.MaxValue means "no comment chosen", which selects the issue's
        /// default viewpoint instead of a comment's viewpoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomTo(NativeObject issue, uint commentIndex, bool animateZoomTo)
        {
            bool bUseDefaultViewpoint = false;
            // Runs before the model check, so the zoom message state is refreshed even when there
            // is no model to zoom in.
            UpdateZoomMessageVisibility();
            if (commentIndex == uint.MaxValue)
            {
                bUseDefaultViewpoint = true;
            }
            if (!App_Interface.hasModel)
            {
                return;
            }

            // Modifier keys are sampled before any dialog is shown, so the value passed to
            // ApplyZoom3D reflects the keys held when the zoom was requested.
            bool bControlPressed = (GetModifierKeys() & Keys.Control) == Keys.Control;
            SetCurrentCursor(GetWaitCursor());

            if (issue == null)
            {
                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_NO_VIEWPOINT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (GetIssueRecordCount(issue) <= 0u)
            {
                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_NO_VIEWPOINT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                NativeProxy viewpoint = null;
                if (bUseDefaultViewpoint)
                {
                    try
                    {
                        // ProcessIssueNode runs only if a default viewpoint lookup did not throw;
                        // any exception from either call ends the zoom with the
                        // no-default-viewpoint message.
                        viewpoint = FindViewpointForIssue(issue);
                        ProcessIssueNode(issue);
                    }
                    catch (Exception ex)
                    {
                        SaveAutoSyncSetting(ex);
                        ShowMessageBox(GetLocalizedText(AppSettings.TEXT_NO_DEFAULT_VIEWPOINT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    // A comment without its own viewpoint falls back to the issue's default
                    // viewpoint rather than failing.
                    viewpoint = ReadEntry(issue, commentIndex);
                    if (viewpoint == null)
                    {
                        viewpoint = FindViewpointForIssue(issue);
                    }
                }

                if (viewpoint == null)
                {
                    ShowMessageBox(GetLocalizedText(AppSettings.TEXT_NO_VIEWPOINT), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The viewpoint's history position indexes the data model entry whose string is
                // the view type; that string alone picks the 2D branch, the 3D branch, or the
                // wrong-view-data message.
                uint position = GetHistoryPosition(viewpoint);
                string viewType = (string)GetDocumentItem(ReadValue(AppSettings.mDataModel), position);
                if (AreStringsEqual(viewType, WrapIntValue(22104)))
                {
                    ApplyZoom2D(ResolveService(viewpoint), GetServiceDefault());
                }
                else if (AreStringsEqual(viewType, WrapIntValue(22122)) || AreStringsEqual(viewType, WrapIntValue(22148)))
                {
                    bool bZoom = true;
                    // ConfirmComponentZoom is only evaluated when bFullZoom is true because of
                    // short-circuit evaluation; this matters since it can itself change the
                    // viewpoint's history step.
                    bool bFullZoom = AppSettings.zoomToMode == ZoomToMode.FullZoom;
                    if (bFullZoom && ConfirmComponentZoom(viewpoint))
                    {
                        // The question text joins three strings: a count line built with
                        // GetHistoryLength(viewpoint), a separator string, and a hint naming the
                        // localized "No" label.
                        DialogResult result = ShowMessageBox(ConcatThreeStrings(PRIVIVEX.Localization.GetText(AppSettings.TEXT_DOWNLOAD_ALL_COMPONENTS, new object[] { GetHistoryLength(viewpoint) }), WrapIntValue(22172), PRIVIVEX.Localization.GetText(AppSettings.TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO, new object[] { GetLocalizedText(AppSettings.GUI_NO) })), WrapIntValue(16166), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Cancel skips the zoom entirely; No resets the history step to 0 and
                        // still zooms; Yes zooms with the history step unchanged.
                        if (result == DialogResult.Cancel)
                        {
                            bZoom = false;
                        }
                        else if (result == DialogResult.No)
                        {
                            try
                            {
                                SetHistoryStep(viewpoint, 0u);
                            }
                            catch (Exception ex)
                            {
                                // A failed reset to step 0 is only recorded; the zoom still goes
                                // ahead with bZoom true.
                                SaveAutoSyncSetting(ex);
                            }
                        }
                    }
                    if (bZoom)
                    {
                        ApplyZoom3D(ResolveService(viewpoint), GetServiceDefault(), bFullZoom, bControlPressed);
                    }
                }
                else
                {
                    ShowMessageBox(GetLocalizedText(AppSettings.TEXT_WRONG_VIEW_DATA), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            SetCurrentCursor(GetDefaultCursor());
            SetToolStripItemVisible(tsButton_VPZoomMessage, bZoomMessageVisible);
        }

        /// <summary>
        /// Returns true only when all of these hold: the WS parameters are enabled, the history
        /// index is below the history length, CanHistoryMove is false, and the length exceeds
        /// uiNrComponentsToZoomToAskQuestion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ConfirmComponentZoom(NativeProxy c)
        {
            if (!AppSettings.mWS_Params.IsEnabled)
            {
                return false;
            }
            uint cCount = GetHistoryLength(c);
            if (GetHistoryIndex(c) >= cCount)
            {
                return false;
            }
            if (CanHistoryMove(c))
            {
                return false;
            }
            // Small sets are handled here without a question. With a threshold of 50 and a length
            // of 30, the step is set to 30 and false is returned. With a length of 80, true is
            // returned and ZoomTo asks the user.
            if (cCount <= AppSettings.uiNrComponentsToZoomToAskQuestion)
            {
                SetHistoryStep(c, cCount);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only makes sure sUnzipPath exists as a directory; an exception is recorded and the
        /// method returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnzipSupportFiles()
        {
            try
            {
                EnsureDirectory(AppSettings.sUnzipPath);
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
        }

        /// <summary>
        /// bSwitch selects a 3D capture (true) or a 2D capture (false). With a null target nothing
        /// is written and false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SyncViewPointState(bool bSwitch, NativeProxy oToTransparent, bool bParts)
        {
            bool bResult = false;
            if (oToTransparent == null)
            {
                return bResult;
            }

            if (bSwitch)
            {
                // The whole control is disabled while the 3D view is captured and is re-enabled
                // afterwards, also after an exception, because the catch block does not return.
                SetControlEnabled(this, false);
                SetCurrentCursor(GetWaitCursor());
                try
                {
                    ViewPoint viewPoint = new ViewPoint();
                    // The result mirrors ApplyView3D, but the viewpoint is written to
                    // oToTransparent even when that call returns false.
                    if (ApplyView3D(viewPoint, GetServiceDefault()))
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                    BcfExport.ViewPointConverter.WriteViewPoint(viewPoint, ref oToTransparent);
                }
                catch (Exception ex)
                {
                    SaveAutoSyncSetting(ex);
                    bResult = false;
                }
                SetCurrentCursor(GetDefaultCursor());
                SetControlEnabled(this, true);
            }
            else
            {
                // The 2D path has no try block and reports true unconditionally; an exception from
                // ApplyView2D or WriteViewPoint propagates to the caller.
                ViewPoint viewPoint2 = new ViewPoint();
                ApplyView2D(viewPoint2, GetServiceDefault());
                BcfExport.ViewPointConverter.WriteViewPoint(viewPoint2, ref oToTransparent);
                bResult = true;
            }
            return bResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshIssueViews()
        {
            // While issues are loading, every dependent control is cleared and the viewpoint
            // buttons are disabled instead of reading a selection that may not be complete yet.
            if (bIssuesLoading)
            {
                ucIssueDetails.Issues = null;
                ucIssuesTitle.Issues = null;
                ucQuickEditIssues.Issues = null;
                SetQuickIssueInfoIssue(ucQuickIssueInfo, null);
                SetQuickCommentEnabled(ucQuickComment, false);
                ucSelectNotifiedUsers.Issues = null;
                UpdateSelectNotifiedUserState(false);
                DisableViewpointButtons();
                RedrawControl(lvIssueTiles);
                return;
            }

            SetCurrentCursor(GetWaitCursor());
            try
            {
                // Selection comes from the tile list or the grid depending on _isTileView, and the
                // same source is used again for the detail indices and row indices below.
                List<uint> selectedIssues = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
                // Quick comment needs at least one selected issue, while quick issue info is
                // enabled only for exactly one.
                SetQuickCommentEnabled(ucQuickComment, GetUintListCount(selectedIssues) > 0);
                SetControlEnabled2(ucQuickIssueInfo, GetUintListCount(selectedIssues) == 1);
                if (GetUintListCount(selectedIssues) > 0)
                {
                    uint focusedIssue = GetFirstSelectedIssueIndex();
                    List<uint> _issueIndicesDetails = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
                    List<int> selectedRowIndices = AppSettings._isTileView ? GetSelectedTileIndices() : GetSelectedRowIndices();
                    List<NativeObject> selectedIssueList = GetSelectedIssues(true);
                    SendIssueUpdates(selectedIssueList, _issueIndicesDetails);
                    ucIssueDetails.Issues = selectedIssueList;
                    // With several issues selected, the details control is switched to its summary
                    // page.
                    if (GetIssueRecordListCount(selectedIssueList) > 1)
                        SetActiveDetailPage(ucIssueDetails, UcIssueDetails.DetailPage.SummaryPage);
                    ucIssuesTitle.Issues = selectedIssueList;
                    ucQuickEditIssues.Issues = selectedIssueList;
                    SetQuickIssueInfoIssue(ucQuickIssueInfo, GetIssueRecordListCount(selectedIssueList) == 1 ? selectedIssueList[0] : null);
                    ucSelectNotifiedUsers.Issues = selectedIssueList;

                    if (focusedIssue != uint.MaxValue)
                    {
                        // selectedIssueList[i] is paired with selectedRowIndices[i], so both lists
                        // must come from the same selection in the same order for the cell update
                        // to hit the right row.
                        for (int i = 0; i < GetIssueRecordListCount(selectedIssueList); i++)
                        {
                            if (IsRecordValid(selectedIssueList[i]))
                            {
                                SetRowCellValue(GetRowAt(GetTableRows(dataTable), selectedRowIndices[i]), WrapIntValue(21918), bool.TrueString);
                            }
                        }
                    }
                }
                else
                {
                    SendIssueUpdates(null, null);
                    ucIssueDetails.Issues = null;
                    ucIssuesTitle.Issues = null;
                    ucQuickEditIssues.Issues = null;
                    SetQuickIssueInfoIssue(ucQuickIssueInfo, null);
                    ucSelectNotifiedUsers.Issues = null;
                }

                UpdateSelectNotifiedUserState(GetUintListCount(selectedIssues) > 0);

                // The quick comment is cleared on every refresh, whether or not the selection
                // changed.
                ClearQuickComment(ucQuickComment);
                // Highlighting and viewpoint buttons apply only to a single selection; with zero
                // or several issues the viewpoint buttons are disabled.
                if (GetUintListCount(selectedIssues) == 1)
                {
                    uint focusedIssue = GetFirstSelectedIssueIndex();

                    if (focusedIssue != uint.MaxValue)
                    {
                        NativeObject issue = GetIssueByIndex(focusedIssue);
                        ProcessIssueNode(issue);

                        HighlightIssue(focusedIssue, true);
                        UpdateViewpointButtons(focusedIssue);
                    }
                }
                else
                {
                    DisableViewpointButtons();
                }

                List<string> strUuIdList = new List<string>();
                foreach (uint item in selectedIssues)
                {
                    NativeObject selectedIssue = GetIssueByIndex(item);
                    if (selectedIssue != null)
                    {
                        strUuIdList.Add((string)ReadRecordTitle(selectedIssue));
                    }
                }
                RefreshAllIssues();
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
            // Cursor restore and tile redraw sit outside the try, so they run after both success
            // and a recorded exception.
            SetCurrentCursor(GetDefaultCursor());
            RedrawControl(lvIssueTiles);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateIssueDetails()
        {
            // Skipped while issues or their comments are still loading, so the edit comment,
            // buttons and focus are left as they are.
            if (bIssuesLoading)
            {
                return;
            }
            if (GetIsCommentsLoading(ucIssueDetails))
            {
                return;
            }

            try
            {
                NativeWrapper activeViewpoint = null;
                // uint.MaxValue means no comment is selected in the details control; in that case
                // activeViewpoint stays null.
                uint _detailIssueIndex = GetSelectedCommentIndex(ucIssueDetails);
                if (_detailIssueIndex != uint.MaxValue)
                {
                    NativeProxy detailIssue = FindEntry(_issueDataIssueIndex, _detailIssueIndex);
                    if (detailIssue != null)
                    {
                        LoadAttachmentData(detailIssue);
                    }
                    // A comment's viewpoint is taken only when exactly one issue is shown; with
                    // several issues the edit comment receives null.
                    if (ucIssueDetails.Issues != null && GetIssueRecordTotal(ucIssueDetails.Issues) == 1)
                    {
                        activeViewpoint = (NativeWrapper)GetIssueRecordAt(ucIssueDetails.Issues[0], _detailIssueIndex);
                    }
                }

                SetEditComment(ucEditComment, activeViewpoint);
                UpdateViewpointButtons(_issueDataIssueIndex);

                // Focus goes to the comments section when a comment is selected. Otherwise it goes
                // to the tile list if that is visible, and to the grid if not.
                if (_detailIssueIndex != uint.MaxValue)
                {
                    ApplySection(IssueSection.CommentsSection, false);
                }
                else if (IsControlVisible(lvIssueTiles))
                {
                    FocusControl(lvIssueTiles);
                }
                else
                {
                    FocusControl(dgvIssues);
                }
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
        }
    }
}
