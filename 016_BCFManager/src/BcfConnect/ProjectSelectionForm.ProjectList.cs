/*
 * Connects the project-selection window to a workspace, fills the project list and restores saved
 * filter settings for the current project. ConnectToServer normalises the workspace name into
 * _spaceName, reopens the connection through projectManager and then calls PopulateProjectList.
 * PopulateProjectList reads each project by index into lvProjects and finishes by calling
 * ApplyFilterSettings. ApplyFilterSettings matches saved MRU entries on sCurrentProjectGuid and
 * _spaceName. Both list-building methods return 0 on success, 2 when the exception message
 * contains a given lookup text, and 1 for any other failure. ResetAndConnect tears down an
 * existing connection before connecting, while switching user connects without that reset.
 */
namespace BcfConnect {
    using System;
    using System.Windows.Forms;
    using Configuration;

    internal partial class ProjectSelectionForm : Form {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int ConnectToServer(bool connectFlag) {
            // Stays 0 unless the catch block runs, so callers can tell success from the two
            // failure codes.
            int result = 0;
            lvProjects.Items.Clear();
            // Trimmed and lower-cased, so " Site " becomes "site". ApplyFilterSettings compares
            // this value case-sensitively with the stored sService.
            _spaceName = cmb_WS.Text.Trim().ToLower();
            // Put back after the try/catch, so the cursor set during the connection attempt does
            // not stay once the method returns normally.
            Cursor previousCursor = Cursor.Current;
            try {
                // Set before any call that can throw, so it records the attempt even when
                // connecting fails.
                bConnectWasCalled = true;

                // The old session is dropped and the view reset before the new connection is
                // opened, so the list is never filled from a previous session.
                Disconnect(projectManager);
                ResetView();
                InvokeCommand(projectManager, String.Empty, Options.OptionKind.connectModeBcfApiAuto);
                SetCurrentCursor(GetDefaultCursor());
                OpenConnection(projectManager, _spaceName, String.Empty, connectFlag);
                // Passes -1 so no project is preselected and false so earlier state is cleared.
                PopulateProjectList(-1, false);
            } catch (Exception ex) {
                ShowError(ex);
                // The lookup dialog is skipped only when GetRecordCount returns exactly 96 for the
                // message.
                if (GetRecordCount(ex.Message) != 96L) {
                    ShowMessage(LookupValue(ex.Message, AppSettings.mWS_Params.WS_URL), GetItemByIndex(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Result 2 marks failures whose message contains the lookup text at index 16212;
                // any other failure gives 1.
                if (StringContains(ex.Message, GetItemByIndex(16212))) {
                    result = 2;
                } else {
                    result = 1;
                }
            }
            Cursor.Current = previousCursor;

            return result;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int PopulateProjectList(int selectIndex, bool skipClear) {
            int result = 0;
            // Paired with EndUpdate after the catch block, so the list resumes drawing on both
            // success and failure.
            lvProjects.BeginUpdate();
            lvProjects.Items.Clear();
            _spaceName = cmb_WS.Text.Trim().ToLower();

            try {
                // Callers pass skipClear as true to keep existing state while the list is rebuilt.
                if (!skipClear) mClearAll(true, true);
                uint projectCount = GetLength(projectManager);
                // With zero projects the list is disabled and a notice is shown instead of filling
                // rows.
                if (projectCount > 0u) {
                    btnOK.Enabled = true;
                    lvProjects.Enabled = true;
                    for (uint index = 0u; index < projectCount; index++) {
                        object project = ReadBlock(projectManager, index);
                        string name = (string)ReadValue(project);
                        // Projects that pass the edit-permission check get an extra suffix on
                        // their displayed name.
                        if (HasPermission(project, Filters.IssueOperation.operationIssueActionEdit)) {
                            name = name + GetItemByIndex(16248);
                        }
                        ListViewItem item = lvProjects.Items.Add(name);
                        // The tag keeps the server-side index as a uint, so the row can be mapped
                        // back to projectManager after sorting or selection.
                        item.Tag = index;
                    }
                    // Shades rows 0, 2, 4 and so on, giving a striped list.
                    for (int count = 0; count < lvProjects.Items.Count; count++) {
                        if (count % 2 == 0) {
                            lvProjects.Items[count].BackColor = GetStripeColor();
                        }
                    }
                    if (selectIndex != -1) {
                        foreach (ListViewItem lvitem in lvProjects.Items) {
                            // The uint tag and the int selectIndex are both widened to long before
                            // comparison, so -1 can never match any row.
                            if ((uint)lvitem.Tag != selectIndex)
                                continue;

                            lvitem.Selected = true;
                            break;
                        }
                    }
                    // If no row was selected by index, the first row is selected so OK always has
                    // a target.
                    if (lvProjects.Items.Count > 0 && lvProjects.SelectedIndices.Count == 0) {
                        lvProjects.Items[0].Selected = true;
                    }
                    lvProjects.Focus();
                } else {
                    lvProjects.Enabled = false;
                    ShowMessage(GetLocalizedText(AppSettings.TEXT_NO_ASSIGNED_PROJECTS), GetItemByIndex(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } catch (Exception ex) {
                ShowError(ex);
                // The message text is built before the list is cleared and the dialog is shown.
                var msg = LookupValue(ex.Message, AppSettings.mWS_Params.WS_URL);
                lvProjects.Items.Clear();
                lvProjects.Enabled = false;
                ShowMessage(msg, GetItemByIndex(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (StringContains(ex.Message, GetItemByIndex(16212))) {
                    result = 2;
                } else {
                    result = 1;
                }
            }
            lvProjects.EndUpdate();
            ResizeProjectColumn();
            // Runs after every rebuild, including a failed one, so the filter fields always
            // reflect the current project and workspace.
            ApplyFilterSettings();
            return result;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyFilterSettings() {
            // Defaults apply whenever no saved entry matches.
            bHideInvisibleForAll = false;
            bShowActive = true;
            bShowResolved = true;
            bShowClosed = false;
            bShowToApprove = false;

            iFilterMilestoneIndex = -1;
            iFilterLabelIndex = -1;
            iFilterAreaIndex = -1;
            iFilterTypeIndex = -1;
            iFilterCustom1Index = -1;
            iFilterCustom2Index = -1;
            sFilterAssignedToEmail = "";
            sFilterCreatedByEmail = "";
            sFilterApprovalEmail = "";
            iFilterPriorityIdx = -1;
            filterPriorityOperator = OperatorType.Equals;
            iFilterDeadline = 0;
            filterDeadlineOperator = OperatorType.LessThanOrEquals;

            // Only the first entry that matches both the project GUID and the workspace name is
            // used.
            for (int count = 0; count < GetPendingCount(AppSettings.MRUs_Project); ++count) {
                if (!string.Equals(AppSettings.MRUs_Project[count].sProjectGuid, sCurrentProjectGuid)) continue;
                if (!string.Equals(AppSettings.MRUs_Project[count].sService, _spaceName)) continue;

                AppSettings.ProjectFilterState sTemp = AppSettings.MRUs_Project[count];
                sFilterAssignedToEmail = sTemp.sAssignedToFilterEmail;
                sFilterCreatedByEmail = sTemp.sCreatedByFilterEmail;
                sFilterApprovalEmail = sTemp.sApprovalFilterEmail;

                iFilterMilestoneIndex = sTemp.iMilestoneFilterIndex;
                iFilterLabelIndex = sTemp.iLabelFilterIndex;
                iFilterAreaIndex = sTemp.iAreaFilterIndex;
                iFilterTypeIndex = sTemp.iTypeFilterIndex;
                iFilterCustom1Index = sTemp.iCustom1FilterIndex;
                iFilterCustom2Index = sTemp.iCustom2FilterIndex;
                iFilterPriorityIdx = sTemp.iPriorityFilterIdx;
                filterPriorityOperator = sTemp.priorityFilterOperator;
                iFilterDeadline = sTemp.iDeadlineFilter;
                filterDeadlineOperator = sTemp.deadlineFilterOperator;

                bShowActive = sTemp.bShowActive;
                bShowResolved = sTemp.bShowResolved;
                bShowClosed = sTemp.bShowClosed;
                bShowToApprove = sTemp.bShowToApprove;
                bHideInvisibleForAll = sTemp.bHideInvisibleForAll;

                break;
            }
            // Runs whether or not a saved entry was found, so the filter summary shows either the
            // defaults or the restored values.
            UpdateFilterInfo();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateCurrentUserLabel(bool bConnected) {
            // The label is the prefix, a separator and the user name. The name part is empty when
            // not connected.
            string prefix = (string)GetLocalizedText(AppSettings.GUI_LBL_CURRENT_USER);
            string name = String.Empty;
            if (bConnected) {
                name = (string)GetConnectionInfo(projectManager);
            }
            lblCurrentUser.Text = prefix + GetItemByIndex(16270) + name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnConnectButtonClick(object sender, EventArgs e) => ResetAndConnect();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSwitchUserClick(object sender, EventArgs e) => Connect(false);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetAndConnect() {
            ResetConnectionState();
            Connect(true);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetConnectionState() {
            // When not connected, only the user label is refreshed.
            if (bIsConnected) {
                // With an offline-project handler present, the exit handler runs with the save
                // result. Otherwise only the web-service state is cleared.
                if (CreateOfflineProject != null) RunExitHandler(CreateOfflineProject, mSaveOnExit.Invoke(true));
                else ClearWebServiceState();
                btnConnect.Text = (string)GetLocalizedText(AppSettings.GUI_CONNECT);
                // Pressing Enter now triggers the connect button.
                AcceptButton = btnConnect;
                bIsConnected = false;
                lblCurrentUser.Enabled = false;
                linkSwitchUser.Enabled = false;
                cmb_WS.Enabled = true;
                // Cleared, so any saved-filter match needs a fresh workspace name from the next
                // connection.
                _spaceName = String.Empty;
                UpdateControlStates();
            }
            UpdateCurrentUserLabel(bIsConnected);
        }
    }
}
