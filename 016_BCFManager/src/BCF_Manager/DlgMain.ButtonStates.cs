/*
 * Decides which issue and viewpoint toolbar buttons are shown and enabled, based on the issue
 * model that Configuration.AppSettings.mDataModel points to and on the current tile or row
 * selection. Refresh methods read the project, check each selected issue's permissions and active
 * state, and set the Add, Import, Edit and Delete buttons. The viewpoint methods look at the
 * selected issue and comment, and they release the viewpoint toolbar sink before changing it and
 * reattach it afterwards. On failure, most paths disable the affected buttons or pass the
 * exception to SaveAutoSyncSetting. The lookup helpers return null rather than throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataAccess;
using Bindings;
using Entities;
using Interop.Descriptors;
using Interop.Streams;
using BCF_Manager.IssueModels;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Model data access

        /// <summary>
        /// Returns true when the web-service parameters are disabled and the project has at least
        /// one entry, or when any entry is hidden, or when reading the model throws. A project with
        /// no entries returns false whether the service is enabled or not.
        /// </summary>
        private bool ValidateIssues(BcfProject project)
        {
#pragma warning disable S1067
#pragma warning disable S2589
#pragma warning disable S2583
#pragma warning disable S2053

            bool bResult = false;

            try
            {
                uint cntIss = GetDocumentCount(project);

                if (!Configuration.AppSettings.mWS_Params.IsEnabled && cntIss > 0)
                {
                    return true;
                }

                // Stops at the first hidden entry: with five entries where entry 2 is hidden,
                // entries 3 and 4 are never read.
                for (uint i = 0; i < cntIss; i++)
                {
                    if (IsRecordHidden(GetEntryAt(project, i)))
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            catch (System.Exception)
            {
                // A failed read counts the same as finding a hidden entry.
                bResult = true;
            }

            return bResult;

#pragma warning restore S1067
#pragma warning restore S2589
#pragma warning restore S2583
#pragma warning restore S2053
        }

        /// <summary>
        /// Returns true as soon as one entry is active, and also when reading the model throws; it
        /// returns false only after every entry has been checked without a match.
        /// </summary>
        private bool HasActiveRecord(BcfProject project)
        {

            #pragma warning disable S1067
#pragma warning disable S2589
#pragma warning disable S2583


            try
            {
                uint xCnt = GetDocumentCount(project);

                for (uint x = 0; x < xCnt; x++)
                {
                    if (IsRecordActive(GetEntryAt(project, x)))
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
                return true;
            }

            return false;

#pragma warning restore S1067
#pragma warning restore S2589
#pragma warning restore S2583
        }

        /// <summary>
        /// In tile view the tile selection is counted, otherwise the grid rows; exactly one
        /// selected item counts as a single selection.
        /// </summary>
        private bool IsSingleSelection()
        {
            if (Configuration.AppSettings._isTileView)
            {
                return GetSelectedTileCount() == 1;
            }

            return (CountSelectedRows() == 1);
        }

        /// <summary>
        /// Sets the large-view, info, make-default and zoom buttons for the issue at issueIndex.
        /// The sink is released first and attached last, so the toolbar is not listening while its
        /// items change.
        /// </summary>
        private void UpdateViewpointButtons(uint issueIndex)
        {
            ReleaseSink(tsViewpointManagement);

            try
            {
                NativeObject selectedIssue = (NativeObject)GetEntryAt(ReadValue(Configuration.AppSettings.mDataModel), issueIndex);

                uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);

                bool bHasViewpoint = false;
                bool bHasComment = false;

                // uint.MaxValue from GetSelectedCommentIndex is treated as "no comment selected".
                // The issue's own record then decides whether a viewpoint exists, and make-default
                // stays hidden because bHasComment stays false.
                if (commentIndex == uint.MaxValue)
                {
                    bHasViewpoint = CheckIssueRecord(selectedIssue);
                }
                else
                {
                    bHasViewpoint = HasCommentBody(GetIssueRecordAt(selectedIssue, commentIndex));
                    bHasComment = true;
                }

                SetToolStripItemVisible(tsButton_VPLargeView, bHasViewpoint);
                SetToolStripItemEnabled(tsButton_VPLargeView, bHasViewpoint);
                SetToolStripItemVisible(tsButton_VPViewpointInfo, bHasViewpoint);
                SetToolStripItemEnabled(tsButton_VPViewpointInfo, bHasViewpoint);
                SetToolStripItemEnabled(tsButton_VPMakeDefault, bHasComment & bHasViewpoint);
                SetToolStripItemVisible(tsButton_VPMakeDefault, bHasComment & bHasViewpoint);
                // Zoom-to is always enabled here but only visible when a viewpoint exists, so a
                // hidden button can still be enabled.
                SetToolStripItemEnabled(tsSplitButton_VPZoomTo, true);
                SetToolStripItemVisible(tsSplitButton_VPZoomTo, bHasViewpoint);
            }
            catch (System.Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }

            // This runs even after an exception above, so the capture, edit-image and delete
            // buttons are always recomputed before the sink is reattached.
            UpdateViewpointCommandStates();

            AttachSink(tsViewpointManagement);
        }

        /// <summary>
        /// Hides and disables the four viewpoint buttons that UpdateViewpointButtons manages. The
        /// command buttons are then recomputed after the sink is reattached.
        /// </summary>
        private void DisableViewpointButtons()
        {
            ReleaseSink(tsViewpointManagement);

            SetToolStripItemEnabled(tsButton_VPLargeView, false);
            SetToolStripItemEnabled(tsButton_VPViewpointInfo, false);
            SetToolStripItemEnabled(tsButton_VPMakeDefault, false);
            SetToolStripItemEnabled(tsSplitButton_VPZoomTo, false);
            SetToolStripItemVisible(tsButton_VPLargeView, false);
            SetToolStripItemVisible(tsButton_VPViewpointInfo, false);
            SetToolStripItemVisible(tsButton_VPMakeDefault, false);
            SetToolStripItemVisible(tsSplitButton_VPZoomTo, false);

            AttachSink(tsViewpointManagement);

            UpdateViewpointCommandStates();
        }

        private void UpdateViewpointCommandStates()
        {
            NativeWrapper ucCommentDetails;
            NativeDescriptor commentDescriptor;
            NativeProxy viewpointCmd;
            NativeStream vp;

            bool bHaveSnapshot = false;
            // Editing viewpoints needs three things: exactly one selected item, a selected
            // comment, and the comments section active. The non-short-circuit & evaluates every
            // operand even when the first is false.
            bool bAllowChange = IsSingleSelection() & !(GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue) & (mActiveSection == IssueSection.CommentsSection);

            if (bAllowChange)
            {
                try
                {
                    uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);

                    ucCommentDetails = (NativeWrapper)GetIssueRecordAt(GetIssueByIndex(_issueDataIssueIndex), commentIndex);
                    commentDescriptor = (NativeDescriptor)GetCommentBodyText(ucCommentDetails);

                    // The selection also needs the comment text to match the property bag value of
                    // the data model, and the comment to allow the edit action; either mismatch
                    // clears bAllowChange.
                    bAllowChange &= AreStringsEqual(commentDescriptor?.GetComment(), GetPropertyBagValue(Configuration.AppSettings.mDataModel)) & CommentBodyMatches(ucCommentDetails, Filters.IssueOperation.operationCommentActionEdit);

                    if (ucCommentDetails != null && ucCommentDetails.HasViewPoint())
                    {
                        viewpointCmd = (NativeProxy)GetCommentBodyDetail(ucCommentDetails);

                        vp = null;
                        if (viewpointCmd != null && viewpointCmd.HasSnapshot())
                        {
                            vp = (NativeStream)GetHistoryCurrent(viewpointCmd);
                        }

                        if (vp != null)
                        {
                            // A snapshot counts as present when the current history stream has
                            // data or is already at its end.
                            bHaveSnapshot = vp.HasData() || vp.IsAtEnd();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    SaveAutoSyncSetting(ex);
                    // Any failure while inspecting the comment hides the capture, edit-image and
                    // delete buttons.
                    bAllowChange = false;
                }
            }

            // Capture, edit-image and delete are visible whenever a change is allowed; edit-image
            // and delete are also enabled only when a snapshot exists.
            SetToolStripItemVisible(tsSplitButton_VPCaptureViewpoint, bAllowChange);
            SetToolStripItemVisible(tsButton_VPEditImage, bAllowChange);
            SetToolStripItemEnabled(tsButton_VPEditImage, bAllowChange & bHaveSnapshot);
            SetToolStripItemVisible(tsButton_VPDelete, bAllowChange);
            SetToolStripItemEnabled(tsButton_VPDelete, bAllowChange & bHaveSnapshot);
        }

        private void SetEditIssueEnabled(bool enabled)
        {
            SetToolStripItemEnabled(tsButton_EditIssue, enabled);
        }

        /// <summary>
        /// Uses the tile selection's issue indices; if the model cannot be read or cast to
        /// BcfProject, all issue buttons are disabled.
        /// </summary>
        private void RefreshSelectedIssues()
        {
            try
            {
                BcfProject project = (BcfProject)ReadValue(Configuration.AppSettings.mDataModel);
                UpdateIssueButtons(project, GetSelectedTileIssueIndices());
            }
            catch (System.Exception)
            {
                DisableIssueButtons();
            }
        }

        /// <summary>
        /// Same as RefreshSelectedIssues, but takes its indices from GetSelectedIssueIndices.
        /// </summary>
        private void RefreshAllIssues()
        {
            try
            {
                BcfProject project = (BcfProject)ReadValue(Configuration.AppSettings.mDataModel);
                UpdateIssueButtons(project, GetSelectedIssueIndices());
            }
            catch (System.Exception)
            {
                DisableIssueButtons();
            }
        }

        private void DisableIssueButtons()
        {
            SetToolStripItemEnabled(tsButton_EditIssue, false);
            SetToolStripItemEnabled(tsButton_DeleteIssue, false);
            SetToolStripItemEnabled(tsButton_AddIssue, false);
            SetToolStripItemEnabled(tsButton_ImportIssues, false);
        }

        /// <summary>
        /// Chooses the index source that matches the current view mode, tiles or rows.
        /// </summary>
        private void RefreshIssueList()
        {
            if (Configuration.AppSettings._isTileView)
            {
                RefreshSelectedIssues();
            }
            else
            {
                RefreshAllIssues();
            }
        }

        /// <summary>
        /// Add and Import share one permission check. Edit needs a non-empty selection with no
        /// active issue, and Delete also needs every selected issue to be removable. Example: for
        /// indices {3, 5} where issue 5 cannot be removed and neither is active, Edit is enabled
        /// and Delete disabled.
        /// </summary>
        private void UpdateIssueButtons(BcfProject project, List<uint> issueIndices)
        {
            try
            {
                tsButton_AddIssue.Enabled = project.IsOperationAllowed(Filters.IssueOperation.operationProjectCreateIssue);
                tsButton_ImportIssues.Enabled = tsButton_AddIssue.Enabled;

                bool enable = false;
                bool deleteEnable = false;

                // An empty index list leaves both enable and deleteEnable false, so Edit and
                // Delete are disabled.
                if (issueIndices.Count > 0)
                {
                    enable = true;
                    deleteEnable = true;
                    foreach (uint it in issueIndices)
                    {
                        if (!project.CanRemoveIssueByIndex(it))
                        {
                            deleteEnable = false;
                            break;
                        }
                    }

                    // An active issue among the selection blocks both Edit and Delete, even when
                    // every issue is removable.
                    if (AnyIdIsActive(issueIndices))
                    {
                        enable = false;
                        deleteEnable = false;
                    }

                    tsButton_EditIssue.Enabled = enable;
                }
                else
                {
                    tsButton_EditIssue.Enabled = enable;
                }

                tsButton_DeleteIssue.Enabled = deleteEnable;
            }
            catch (System.Exception)
            {
                // A failure in any project call disables all four issue buttons, including Add and
                // Import set earlier in this method.
                DisableIssueButtons();
            }
        }

        /// <summary>
        /// Sets the Filter, Publish and Save buttons from the project and the web-service setting;
        /// Save needs at least one entry and the project's save action.
        /// </summary>
        private void UpdateToolbarState()
        {
            try
            {
                try
                {
                    BcfProject project = (BcfProject)ReadValue(Configuration.AppSettings.mDataModel);
                    bool bAllowChange = (GetDocumentCount(project) != 0u);

                    SetToolStripItemEnabled(tsDropDownButton_Filter, Configuration.AppSettings.mWS_Params.IsEnabled);

                    SetToolStripItemEnabled(tsSplitButton_Publish, Configuration.AppSettings.mWS_Params.IsEnabled);
                    // The Publish icon depends on the button's state: when enabled, it shows one
                    // of two icons depending on whether a document is loaded; when disabled, it
                    // always shows the second icon.
                    if (IsToolStripItemEnabled(tsSplitButton_Publish))
                    {

                        SetToolStripItemImage(tsSplitButton_Publish, IsDocumentLoaded(project) ? (IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22074))) : (IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21308))));
                    }
                    else
                    {
                        SetToolStripItemImage(tsSplitButton_Publish, (IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21308))));
                    }

                    SetToolStripItemEnabled(tsButton_Save, bAllowChange && ContainsDocumentFilter(project, Filters.IssueOperation.operationProjectActionSave));
                }
                catch (System.Exception)
                {
                    // If reading the project or setting an item fails, Filter, Publish and Save
                    // are all disabled together.
                    SetToolStripItemEnabled(tsDropDownButton_Filter, false);
                    SetToolStripItemEnabled(tsSplitButton_Publish, false);
                    SetToolStripItemEnabled(tsButton_Save, false);
                }
            }
            catch (System.Exception ex)
            {
                // The outer handler only sees exceptions that escape the inner catch block and
                // passes them to SaveAutoSyncSetting.
                SaveAutoSyncSetting(ex);
            }
        }

        /// <summary>
        /// Returns the issue's viewpoint proxy only when the issue is non-null and CheckIssueRecord
        /// accepts it; a failed read or cast also yields null.
        /// </summary>
        private NativeProxy FindViewpointForIssue(NativeObject issue)
        {
            NativeProxy viewpointCmd = null;
            if (issue != null && CheckIssueRecord(issue))
            {
                try
                {
                    viewpointCmd = (NativeProxy)GetIssueRecordValue(issue);
                }
                catch (System.Exception)
                {
                }
            }

            return viewpointCmd;
        }

        /// <summary>
        /// commentIndex is checked against the project's entry count and then used as the entry
        /// index. An empty project, an index at or past the count, a null entry, or any exception
        /// all return null.
        /// </summary>
        private NativeProxy FindViewpointForIndex(uint commentIndex)
        {
            NativeObject issueDataIssue = null;
            NativeProxy viewpointCmd = null;
            try
            {
                BcfProject project = (BcfProject)ReadValue(Configuration.AppSettings.mDataModel);

#pragma warning disable S1067
#pragma warning disable S2589
#pragma warning disable S2583
#pragma warning disable S2053

                uint i = GetDocumentCount(project);
                // For an unsigned count this test is true only when the count is zero.
                if (i <= 0)
                {
                    return viewpointCmd; // No issues.
                }

                if (commentIndex >= i)
                {
                    return viewpointCmd;
                }

                issueDataIssue = (NativeObject)GetEntryAt(project, commentIndex);

                if (issueDataIssue == null)
                {
                    return viewpointCmd;
                }

                viewpointCmd = (NativeProxy)GetIssueRecordValue(issueDataIssue);
               
#pragma warning restore S1067
#pragma warning restore S2589
#pragma warning restore S2583
#pragma warning restore S2053
            }
            catch (System.Exception)
            {
            }

            return viewpointCmd;
        }


        /// <summary>
        /// 0xFFFFFFFF means no issue and returns without zooming; otherwise the issue is looked up
        /// by index and passed to the object overload.
        /// </summary>
        private void ZoomTo(uint issueIndex, uint commentIndex)
        {
            NativeObject issue = null;

            if (issueIndex == 0xFFFFFFFF)
            {
                return;
            }

            ReadValue(Configuration.AppSettings.mDataModel);
            issue = GetIssueByIndex(issueIndex);
            ZoomTo(issue, commentIndex);
        }

        /// <summary>
        /// Forwards to the three-argument overload with true as its last argument.
        /// </summary>
        private void ZoomTo(NativeObject issue, uint commentIndex)
        {
            ZoomTo(issue, commentIndex, true);
        }

        #endregion Model data access
    }
}
