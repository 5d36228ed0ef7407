/*
 * Lets the user pick a project through a selection dialog, loads the chosen project into the issue
 * grid, and keeps grid rows and publish flags in step with changed issues. ShowProjectDialog
 * passes the shared data model and the selected-project index to the dialog by reference, then
 * opens whatever index the dialog left behind. OpenProject and EditIssue read the project from the
 * data model and run the same grid refresh sequence. On any exception they blank both preview
 * panes and show an error message. The row helpers depend on _dictIssueIndexToItemIndex mapping a
 * data-model index to a row of dataTable, and they skip issues missing from that map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.Integration;
using System.Runtime.CompilerServices;
using BCF_Manager.IssueModels;
using DataAccess;
using Configuration;
using ActionCatalog;
using Commands;
using BcfConnect;
using Bindings;
using Interop.Streams;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Returns true only when the dialog ends with OK. Both AppSettings.mDataModel and
        /// iSelectedProjectIndex go in by ref, so the OK branch opens the index as the dialog
        /// changed it. The three callbacks let the dialog refresh the view, save, or close the
        /// project while it is still open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowProjectDialog(AppSettings.ProjectSelectionMode type = AppSettings.ProjectSelectionMode.Manual, bool bSwitch = false, AppSettings.ProjectFilterState _projectFilterState = default)
        {
            ProjectSelectionForm projectForm = new ProjectSelectionForm(bSwitch);

            if (projectForm.ShowConnectDialog(ref AppSettings.mDataModel, ref iSelectedProjectIndex, type, _projectFilterState,
                new ProjectSelectionForm.ClearAllCallback(RefreshProjectView), new ProjectSelectionForm.SaveOnExitCallback(SaveOnExit), new ProjectSelectionForm.ExitDialog(CloseProject)) == DialogResult.OK)
            {
                // This runs before the bSwitch check, so the project MRU list is saved in switch
                // mode as well.
                SaveProjectMru();

                if (!bSwitch)
                {
                    OpenProject(iSelectedProjectIndex);
                    SetPublishColumnChecked(true);
                }

                return true;
            }

            // project was removed in the dialog and no web services are used
            if (WasConnectCalled(projectForm) && !AppSettings.mWS_Params.IsEnabled)
            {
                CloseProject(false);
                FillIssueGrid();
                RefreshIssueView(true);
                DisableViewpointButtons();
                ApplyColumnMenuState(GetCurrentProject());
            }

            return false;
        }

        /// <summary>
        /// Records the analytics event first, then hands a new about form and the shared data model
        /// to ValidateConnection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInfoButtonClick(object sender, EventArgs e)
        {
            TrackAnalyticsEvent(AppLabels.Miscellaneous, CommandLabels.Info);
            ValidateConnection(new AboutDialogs.AboutForm(), AppSettings.mDataModel);
        }

        /// <summary>
        /// Skips null and inactive issues. This method only ever sets the flag to true and never
        /// clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyIssueSelection(NativeObject _issue)
        {
            if (_issue != null && IsRecordActive(_issue))
            {
                SetIssueRecordFlag(_issue, true);
            }
        }

        /// <summary>
        /// Only non-null issues with pending changes are included in publish. Other issues keep
        /// whatever state they already had.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectIssues(List<NativeObject> bcfIssues)
        {
            foreach (NativeObject bcfIssue in bcfIssues)
            {
                if (bcfIssue != null && bcfIssue.HasChanges())
                {
                    bcfIssue.IncludeInPublish(true);
                }
            }
        }

        /// <summary>
        /// Uses the same null and HasChanges filter as SelectIssues, so recorded problems are
        /// dropped only for the issues that would be published.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemovePublishProblems(List<NativeObject> bcfIssues)
        {
            foreach (NativeObject bcfIssue in bcfIssues)
            {
                // Problems are keyed by issue GUID. The ContainsKey check makes the Remove a
                // no-op for issues with no recorded problem.
                if (bcfIssue != null && bcfIssue.HasChanges() && publishIssueProblems.ContainsKey(bcfIssue.GetGuid()))
                {
                    _ = publishIssueProblems.Remove(bcfIssue.GetGuid());
                }
            }
        }

        /// <summary>
        /// The row is created from dataTable's schema and filled before it is added. If
        /// AssembleIssueRow throws, the table is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddIssueRow(NativeObject bcfIssue, uint dataModelIndex)
        {
            DataRow row;

            row = dataTable.NewRow();
            AssembleIssueRow(row, bcfIssue, dataModelIndex);
            dataTable.Rows.Add(row);
        }

        /// <summary>
        /// Refreshes a row in place only when the issue is already mapped to a row. An unmapped
        /// issue gets no new row. Unlike UpdateIssueRows, this does not check HasChanges or
        /// recolour the row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateIssueRow(NativeObject bcfIssue, uint dataModelIndex)
        {
            DataRow row = default;

            // issue is already in filtered issues
            if (_dictIssueIndexToItemIndex.ContainsKey(dataModelIndex))
            {
                row = dataTable.Rows[_dictIssueIndexToItemIndex[dataModelIndex]];
                AssembleIssueRow(row, bcfIssue, dataModelIndex);
            }
        }

        /// <summary>
        /// The two lists are parallel, and dataModelIndizes must be at least as long as bcfIssues.
        /// For example, issues [A, null, B] with indices [4, 7, 9] and the map {4→0} refresh and
        /// recolour only row 0. The null entry is skipped, and B is skipped because 9 is not
        /// mapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateIssueRows(List<NativeObject> bcfIssues, List<uint> dataModelIndizes)
        {
            for (int i = 0, l = bcfIssues.Count; i < l; i++)
            {
                if (bcfIssues[i] != null && bcfIssues[i].HasChanges() && _dictIssueIndexToItemIndex.ContainsKey(dataModelIndizes[i]))
                {
                    DataRow row = dataTable.Rows[_dictIssueIndexToItemIndex[dataModelIndizes[i]]];
                    AssembleIssueRow(row, bcfIssues[i], dataModelIndizes[i]);
                    // The colour is applied after the row is rebuilt, so it reflects the issue's
                    // current state.
                    BackColorRow(bcfIssues[i], row);
                }
            }
        }

        #region file operations
        /// <summary>
        /// A negative index means no project, and only the preview panes are cleared. An index at
        /// or beyond the data model's count loads nothing, but the connected event still fires and
        /// the cursor is restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenProject(int iProject)
        {
            uint iProjectCount = default;
            BcfProject bcfProject = default;
            string orgLabelText, sUser;

            try
            {
                if (iProject > -1)
                {
                    SetCurrentCursor(GetWaitCursor());

                    iProjectCount = GetPropertyBagCount(AppSettings.mDataModel);

                    if (iProject < iProjectCount)
                    {
                        // Publish problems from the previously open project are cleared before the
                        // new one is read.
                        ClearRecordDictionary(publishIssueProblems);
                        RemovePropertyBagEntry(AppSettings.mDataModel, (uint)iProject);

                        // The project is read from the data model only after the index has been
                        // passed to RemovePropertyBagEntry.
                        bcfProject = (BcfProject)ReadValue(AppSettings.mDataModel);

                        SetControlText(lblProjectTitle, GetSelectedValue(bcfProject));

                        sUser = (string)WrapValue(AppSettings.mWS_Params.User_email);

                        // The tooltip joins the stripped service URL, the project value,
                        // User_email and, if not blank, the wrapped email. The same
                        // WrapIntValue(22256) result separates each part, so parts U, P, E and S
                        // become U x P x E x S.
                        orgLabelText = AppSettings.mWS_Params.WS_URL;
                        StripBaseUrl(ref orgLabelText);
                        orgLabelText = (string)ConcatThreeStrings(orgLabelText, WrapIntValue(22256), GetSelectedValue(bcfProject));
                        orgLabelText = (string)ConcatThreeStrings(orgLabelText, WrapIntValue(22256), AppSettings.mWS_Params.User_email);

                        if (!IsBlankText(sUser))
                        {
                            orgLabelText = (string)ConcatThreeStrings(orgLabelText, WrapIntValue(22256), sUser);
                        }

                        SetControlToolTip(ToolTip1, lblProjectTitle, orgLabelText);

                        // After the grid is filled, the first issue and row are selected before
                        // the full refresh and view update run.
                        FillIssueGrid();
                        RefreshIssueView();
                        SelectIssue(0);
                        ResetIssueGrid();
                        SelectIssueRow(0);
                        RefreshIssueView(true);
                        UpdateIssueView(true);
                        ApplyColumnMenuState(GetCurrentProject());

                        // The read-only notice appears only after the grid has loaded, so the
                        // project still opens.
                        if (ContainsDocumentFilter(bcfProject, Filters.IssueOperation.operationIssueActionEdit))
                        {
                            ShowMessageBox(GetLocalizedText(AppSettings.TEXT_PROJECT_READONLY), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    InvokeOnConnected(this, EventArgs.Empty);
                    SetCurrentCursor(GetDefaultCursor());
                }
                else
                {
                    WriteEmptyPortholeToPane();
                    WriteEmptyPortholeToImage();
                }
            }
            catch (Exception e)
            {
                // The exception goes to SaveAutoSyncSetting before the panes are blanked and the
                // error is shown.
                SaveAutoSyncSetting(e);
                WriteEmptyPortholeToPane();
                WriteEmptyPortholeToImage();
                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_OPENING_ONLINE_PROJECT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Works like OpenProject, but the flags choose a mode. With no auto-open, the index goes
        /// to RemovePropertyBagEntry and the whole UI refreshes. With auto-open outside a thread,
        /// the index goes to ProcessIndex and the label, grid and toolbar are left alone. With
        /// auto-open inside a thread, neither index call is made but the UI refreshes. This path
        /// never calls ResetIssueGrid and never appends the wrapped email to the tooltip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool EditIssue(int iProject, bool bAutoOpenIssue = false, bool InsideThread = false)
        {
            bool Result = false;
            uint iProjectCount = default;
            BcfProject bcfProject = default;
            string orgLabelText;

            try
            {
                if (iProject > -1)
                {
                    SetCurrentCursor(GetWaitCursor());

                    iProjectCount = GetPropertyBagCount(AppSettings.mDataModel);

                    if (iProject < iProjectCount)
                    {
                        // Result is set before any loading, so an in-range index returns true even
                        // if a later step throws.
                        Result = true;

                        ClearRecordDictionary(publishIssueProblems);

                        // Only the no-auto-open mode passes the index through
                        // RemovePropertyBagEntry. Auto-open inside a thread skips both index
                        // calls.
                        if (!bAutoOpenIssue)
                        {
                            RemovePropertyBagEntry(AppSettings.mDataModel, (uint)iProject);
                        }
                        else if (!InsideThread)
                        {
                            ProcessIndex(AppSettings.mDataModel, (uint)iProject);
                        }

                        bcfProject = (BcfProject)ReadValue(AppSettings.mDataModel);

                        // The label, tooltip and grid update whenever the UI is in play, meaning
                        // no auto-open or inside a thread.
                        if (!bAutoOpenIssue || InsideThread)
                        {
                            orgLabelText = AppSettings.mWS_Params.WS_URL;
                            StripBaseUrl(ref orgLabelText);
                            orgLabelText = (string)ConcatThreeStrings(orgLabelText, WrapIntValue(22256), GetSelectedValue(bcfProject));
                            orgLabelText = (string)ConcatThreeStrings(orgLabelText, WrapIntValue(22256), AppSettings.mWS_Params.User_email);

                            SetControlText(lblProjectTitle, GetSelectedValue(bcfProject));
                            SetControlToolTip(ToolTip1, lblProjectTitle, orgLabelText);

                            FillIssueGrid();
                            RefreshIssueView();
                            SelectIssue(0);
                            SelectIssueRow(0);
                            RefreshIssueView(true);
                            UpdateIssueView(true);
                            ApplyColumnMenuState(GetCurrentProject());

                            if (ContainsDocumentFilter(bcfProject, Filters.IssueOperation.operationIssueActionEdit))
                            {
                                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_PROJECT_READONLY), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    InvokeOnConnected(this, EventArgs.Empty);
                    SetCurrentCursor(GetDefaultCursor());
                }
                else
                {
                    WriteEmptyPortholeToPane();
                    WriteEmptyPortholeToImage();
                }
            }
            catch (Exception e)
            {
                SaveAutoSyncSetting(e);
                WriteEmptyPortholeToPane();
                WriteEmptyPortholeToImage();
                ShowMessageBox(GetLocalizedText(AppSettings.TEXT_ERROR_OPENING_ONLINE_PROJECT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // This sits outside the try, so the toolbar updates even after a caught exception,
            // except in auto-open mode outside a thread.
            if (!bAutoOpenIssue || InsideThread)
            {
                UpdateToolbarState();
            }

            return Result;
        }

        /// <summary>
        /// Returns false for a null proxy, a proxy that is not connected, or a null current stream.
        /// Otherwise it returns true when one of the two read branches runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool LoadAttachmentData(NativeProxy nativeProxy)
        {
            bool Result = false;
            NativeStream webResponse = default;
            byte[] respBytes = default;
            uint respBytesLength;
            byte[] respBytesHandle = default;
            uint respBytesHandleLength;

            if (nativeProxy != null)
            {
                webResponse = null;

                if (IsConnected(nativeProxy))
                {
                    webResponse = (NativeStream)GetHistoryCurrent(nativeProxy);
                }

                if (webResponse != null)
                {
                    // The data branch is checked first. The stream-end branch is tried only when
                    // HasData is false.
                    if (HasData(webResponse))
                    {
                        // The buffer is sized from GetDataLength before ReadBytes fills it with
                        // that many bytes.
                        respBytesLength = GetDataLength(webResponse);
                        respBytes = new byte[(int)respBytesLength];
                        ReadBytes(webResponse, respBytes, respBytesLength);
                        UpdateZoomMessageVisibility();

                        Result = true;
                    }
                    else if (IsStreamEnd(webResponse))
                    {
                        // At stream end, the buffer is sized from GetBufferLength and passed to
                        // WriteBytes instead of ReadBytes.
                        respBytesHandleLength = GetBufferLength(webResponse);
                        respBytesHandle = new byte[(int)respBytesHandleLength];
                        WriteBytes(webResponse, respBytesHandle, respBytesHandleLength);
                        UpdateZoomMessageVisibility();

                        Result = true;
                    }
                }
            }

            return Result;
        }
        #endregion
    }

}
