/*
 * Connects a project manager to the workspace chosen in the combo box, fills the project list view
 * with the projects it reports, and restores that project's saved filter settings. TryConnect
 * resets and connects the manager, then calls LoadProjects, which rebuilds the list and ends by
 * calling ApplySavedFilters and so RefreshFilterInfo. Both TryConnect and LoadProjects return 0 on
 * success, 2 when the exception message equals the licence-cancelled constant, and 1 for any other
 * caught failure. _spaceName is read from the combo box by each of them and cleared by
 * ResetConnectionState, which the reconnect path runs before connecting again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NCh1yELmCvJEoGSHupD;
using ProjectCore;
using ServiceClient;
using AppInterface;
using System.Diagnostics;
using System.Windows.Forms; 

namespace ProjectSelection
{
    internal partial class ConnectForm : Form
    {
        #region events

        /// <summary>
        /// c is passed through as forceLogin. LoadProjects catches its own exceptions and shows its
        /// own message, and its result is discarded here, so a failed load still makes this method
        /// return 0.
        /// </summary>
        private int TryConnect(bool c)
        {
            int e = 0;

            this.lvProjects.Items.Clear();
            _spaceName = (string)workspaceComboBox.SelectedItem;

            try
            {
                // The flag is set before any call that can throw. Disconnecting and resetting
                // first keeps data from an earlier session out of the new list.
                bConnectWasCalled = true;
                projectManager.Disconnect();
                projectManager.ResetData();
                projectManager.ConnectMode = sDJDjpNEh9poBC9sb4.ConnectMode.connectModeBcfApiAuto;
                Cursor.Current = Cursors.WaitCursor;

                projectManager.Connect(URL: "", spaceName: _spaceName, forceLogin: c);
                // -1 asks for no preselected project, and false lets LoadProjects invoke
                // mClearAll.
                LoadProjects(-1, false);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
                // The key lookup with "as" yields null when the exception carries no URL entry or
                // it is not a string, and that value becomes the message text.
                string sUrl = ex.Data[SessionSettings.mWS_Params.WS_URL] as string;

                // A cancelled login shows no box and returns 2; every other failure shows the box
                // and returns 1.
                if (ex.Message != LIC_ERROR.LIC_ERR_CANCELLED)
                {
                    MessageBox.Show(sUrl, Properties.Resources.MSG_TITLE_CONNECTION_FAILED, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (ex.Message == LIC_ERROR.LIC_ERR_CANCELLED)
                {
                    e = 2;
                } else
                {
                    e = 1;
                }
            }

            // Reached on both paths because the catch does not rethrow, so the wait cursor is
            // always restored.
            Cursor.Current = Cursors.Default;
            return e;
        }

        /// <summary>
        /// c is a manager project index to select, or -1 for none; e set to true skips mClearAll.
        /// The return codes match TryConnect.
        /// </summary>
        private int LoadProjects(int c, bool e)
        {
            int g = 0;

            // Attempt to get new data and repopulate the grid
            this.lvProjects.BeginUpdate();
            // This clear and the matching EndUpdate sit around the try/catch, so they run whether
            // the load succeeds or a caught exception occurs.
            this.lvProjects.Items.Clear(); // Clear the list first
            _spaceName = (string)workspaceComboBox.SelectedItem;
            try
            {
                if (!e)
                {
                    this.mClearAll.Invoke(true, true);
                }
                uint iNumberOfProjects = projectManager.GetNumProjects();
                
                if (iNumberOfProjects > 0)
                {
                    // We have projects - so we can enable the OK button and the project list
                    this.btnOK.Enabled = true;
                    this.lvProjects.Enabled = true;

                    // Loop through the projects, and add their details to the List View
                    for (uint i = 0; i < iNumberOfProjects; i++)
                    {                       
                        // Indexes run from 0 to GetNumProjects() - 1; with 3 projects, i takes 0,
                        // 1 and 2.
                        var iProject = projectManager.GetProject(i);
                        string sTempProjectName = (string)iProject.ProjectName;

                        // Projects whose permission equals the edit issue action get the
                        // approved-only suffix on their shown name.
                        if (iProject.Permissions == SYxGutRrQlu1leybaBG.IssueAction.operationIssueActionEdit)
                        {
                            sTempProjectName += Properties.Resources.TEXT_APPROVED_ONLY;
                        }
                        // Tag holds the boxed uint manager index, so an item keeps pointing at its
                        // project after the list is sorted.
                        lvProjects.Items.Add(new ListViewItem(sTempProjectName) { Tag = i });

                    }

                    // Alternate colour the rows to make them easier to read.
                    for (int iIndex = 0; iIndex < this.lvProjects.Items.Count; iIndex++)
                    {
                        // Colours rows 0, 2, 4 and so on, in insertion order.
                        if (iIndex % 2 == 0)
                        {
                            this.lvProjects.Items[iIndex].BackColor = DEF_PROJ_COLOUR;
                        }
                    }

                    // Do we want to select the last project?
                    if (c!= -1) 
                    {
                        // Select the item of interest
                        foreach (ListViewItem item in lvProjects.Items)
                        {
                            // The unboxing cast must match the uint stored in Tag. With c = 3, the
                            // item tagged 3 is selected wherever it sits.
                            if (c == (UInt32)item.Tag)
                            {
                                item.Selected = true;
                                break;
                            }
                        }        
                       
                    }

                    // No project is selected, select the first project
                    if ((lvProjects.Items.Count > 0) &&
                        (lvProjects.SelectedItems.Count == 0))
                    {
                        // Fallback when c is -1 or matched no tag: the first inserted project is
                        // selected.
                        lvProjects.Items[0].Selected = true;
                    }

                    // Sorting follows the list view's own sort settings and runs after selection,
                    // so the selection moves with its item.
                    lvProjects.Sort();
                }
                else
                {
                    // Disable the project list as there are no projects to show  
                    lvProjects.Enabled = false;

                    // Dispay a message stating that there are no projects            
                    MessageBox.Show(AppInterface.Properties.Resources.TEXT_NO_ASSIGNED_PROJECTS, Properties.Resources.MSG_TITLE_CONNECTION_FAILED, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
                object oErrorUrl = ex.Data[SessionSettings.mWS_Params.WS_URL];
                this.lvProjects.Items.Clear();
               
                this.lvProjects.Enabled = false;

                // Unlike TryConnect, the message box is shown here even for a cancelled login,
                // after the list is emptied and disabled.
                MessageBox.Show(oErrorUrl as string, Properties.Resources.MSG_TITLE_CONNECTION_FAILED, MessageBoxButtons.OK, MessageBoxIcon.Information);
                               
                if (ex.Message == LIC_ERROR.LIC_ERR_CANCELLED)
                {
                    g = 2;
                } else
                {
                    g = 1;
                }
            }
            this.lvProjects.EndUpdate();

            // Runs after both success and failure, so the filters are always reset and reapplied.
            ResizeProjectColumn();
            ApplySavedFilters();
            return g;
        }

        /// <summary>
        /// Resets every filter field to its default, then copies the values from the first MRU
        /// entry whose service equals _spaceName and whose project GUID equals sCurrentProjectGuid.
        /// With no match, the defaults stay and RefreshFilterInfo still runs.
        /// </summary>
        private void ApplySavedFilters()
        {
            // Start from the default filter settings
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

            // Cycle through the array - load the filter data for the active project
            SessionSettings.ConnectedProjectInfo selectedProject;

            for (var index = 0; index < SessionSettings.MRUs_Project.Length; index++)
            {
                selectedProject = SessionSettings.MRUs_Project[index];

                // An entry for the same project GUID under another workspace is skipped, so
                // settings never cross workspaces.
                if (selectedProject.sService != _spaceName)
                {
                    continue;
                }

                if (selectedProject.sProjectGuid == sCurrentProjectGuid)
                {
                    // We have the option for this project - load its filter settings
                    bHideInvisibleForAll = selectedProject.bHideInvisibleForAll;
                    bShowActive = selectedProject.bShowActive;
                    bShowResolved = selectedProject.bShowResolved;
                    bShowClosed = selectedProject.bShowClosed;
                    bShowToApprove = selectedProject.bShowToApprove;
                    iFilterMilestoneIndex = selectedProject.iMilestoneFilterIndex;
                    iFilterLabelIndex = selectedProject.iLabelFilterIndex;
                    iFilterAreaIndex = selectedProject.iAreaFilterIndex;
                    iFilterTypeIndex = selectedProject.iTypeFilterIndex;
                    iFilterCustom1Index = selectedProject.iCustom1FilterIndex;
                    iFilterCustom2Index = selectedProject.iCustom2FilterIndex;
                    sFilterAssignedToEmail = selectedProject.sAssignedToFilterEmail;
                    sFilterCreatedByEmail = selectedProject.sCreatedByFilterEmail;
                    sFilterApprovalEmail = selectedProject.sApprovalFilterEmail;
                    iFilterPriorityIdx = selectedProject.iPriorityFilterIdx;
                    filterPriorityOperator = selectedProject.priorityFilterOperator;
                    iFilterDeadline = selectedProject.iDeadlineFilter;
                    filterDeadlineOperator = selectedProject.deadlineFilterOperator;

                    // Only the first matching entry is used; later duplicates are ignored.
                    break;
                }
            }

            RefreshFilterInfo();
        }
        #endregion

        /// <summary>
        /// With c false the label ends in ": " with no name, because sCurrentUser stays empty.
        /// </summary>
        private void UpdateCurrentUserLabel(bool c)
        {
            // Update the user connection details
            string sTempText = (string)AppInterface.Properties.Resources.GUI_LBL_CURRENT_USER;
            string sCurrentUser = string.Empty;

            if (c)
            {
                sCurrentUser = (string)projectManager.UserName;
            }

            this.lblCurrentUser.Text = sTempText + ": " + sCurrentUser;
        }

        #region events

        private void OnReconnectClick(object sender, EventArgs e)
        {
            // Resets the connection first, then calls Connect with true, where the connect button
            // passes false.
            ReconnectOffline();
        }
        private void OnConnectClick(object sender, EventArgs e)
        {
            Connect(false);
        }
        #endregion

        private void ReconnectOffline()
        {
            ResetConnectionState();
            Connect(true);
        }

        /// <summary>
        /// Acts only while bIsConnected is true. Either way bIsConnected is false on reaching the
        /// final call, so the label always ends up with no user name.
        /// </summary>
        private void ResetConnectionState()
        {
            // Only disconnect if there is an active connection, and update the interface to reflect the change in connected status
            if (bIsConnected)
            {
                if (this.CreateOfflineProject != null)
                {
                    // mSaveOnExit is invoked first and its result is handed to
                    // CreateOfflineProject; DisconnectProject runs only when no handler is
                    // attached.
                    this.CreateOfflineProject.Invoke(mSaveOnExit.Invoke(true));
                }
                else
                {
                    DisconnectProject();
                }

                this.btnConnect.Text = AppInterface.Properties.Resources.GUI_CONNECT;
                // Makes Enter trigger the connect button again.
                this.AcceptButton = this.btnConnect;
                bIsConnected = false;

                // Update the user connection details
                lblCurrentUser.Enabled = false;

                // Disable the "Switch User" link
                linkSwitchUser.Enabled = false;

                workspaceComboBox.Enabled = true;
                // The workspace is cleared and the combo box re-enabled so a workspace can be
                // chosen before the next connect.
                _spaceName = string.Empty;
                UpdateConnectionLayout();
            }

            UpdateCurrentUserLabel(bIsConnected);
        }
    }
}
