/*
 * Connects the project-selection dialog to the web service or disconnects it, saves filter
 * settings and tracks the selected project. Connect does one of two things: it resets an existing
 * connection, or it pushes credentials and the workspace URL into ServiceClient.SessionSettings,
 * gets a result code from TryConnect and, on success, reselects the previously connected project.
 * SaveFilterSettings copies the form's filter fields into static session settings, then into the
 * piCurrent project record, and marks that record for the MRU list. UpdateProjectSelectionState
 * keeps mSelectedProject, the current project name and GUID, and the OK and filter controls in
 * step with the list view selection.
 */
using System;
using System.Windows.Forms;

namespace ProjectSelection
{
    internal partial class ConnectForm : Form
    {
        private void Connect(bool switchUser)
        {
            // While connected, the same button disconnects: the state is reset and no new
            // connection is attempted.
            if (bIsConnected)
            {
                ResetConnectionState();
                return;
            }

            // A false result from mSaveOnExit(true) ends the attempt before any session state is
            // changed.
            if (!mSaveOnExit(true))
                return;

            // The current GUID is cleared before ApplySavedFilters, so filters are applied with no
            // project selected.
            sCurrentProjectGuid = "";
            ApplySavedFilters();
            // IsEnabled is set here, so the IsEnabled test in ResolveConnectionMode passes on this
            // path and TryConnect runs.
            ServiceClient.SessionSettings.mWS_Params.IsEnabled = true;
            LoadWebServiceParams();
            // Lets pending window messages run before the cursor changes and the connection
            // attempt blocks the UI thread.
            Application.DoEvents();

            // Result codes are handled as follows. 1 re-enables the switch-user link and stops. 0
            // and 2 refresh the connection history and list. Any other value returns with nothing
            // changed. Only 0 reaches the connected state below.
            int res = ResolveConnectionMode(switchUser);

            switch (res)
            {
                case 1:
                    linkSwitchUser.Enabled = true;
                    return;
                case 0:
                case 2:
                    UpdateConnectionHistory();
                    PopulateConnectionList();
                    Application.DoEvents();
                    break;
                default:
                    return;
            }

            // Code 2 still refreshed the list. Setting DialogResult to None keeps the dialog open,
            // and the user label is updated with true even though bIsConnected stays false.
            if (res != 0)
            {
                this.DialogResult = DialogResult.None;
                linkSwitchUser.Enabled = true;
                UpdateCurrentUserLabel(true);
                return;
            }

            workspaceComboBox.Enabled = false;

            // The offline email falls back to projectManager.UserEmail when it is blank or matches
            // the empty-username placeholder; both sides are trimmed before comparing.
            string userEmail = ServiceClient.SessionSettings.mWS_Params.User_email_OFFLINE.Trim();

            if (String.IsNullOrEmpty(userEmail) || userEmail == ServiceClient.SessionSettings.TEXT_SETTINGS_EMPTY_USERNAME.Trim())
                ServiceClient.SessionSettings.mWS_Params.User_email_OFFLINE = projectManager.UserEmail.Trim();

            // The button now reads as disconnect, and Enter triggers OK instead of Connect.
            btnConnect.Text = ServiceClient.SessionSettings.GUI_DISCONNECT;
            this.AcceptButton = btnOK;
            bIsConnected = true;
            lblCurrentUser.Enabled = true;
            linkSwitchUser.Enabled = true;

            // The previous project is restored only for MostRecentlyUsed or Normal connections,
            // and only when projects were loaded.
            if ((eConnectingType == ServiceClient.SessionSettings.ConnectionType.MostRecentlyUsed
                || eConnectingType == ServiceClient.SessionSettings.ConnectionType.Normal)
                && projectManager.Count > 0)
            {
                bool found = false;
                uint count = projectManager.Count;

                // Linear search by GUID; the first match wins, so duplicate GUIDs resolve to the
                // lowest index.
                for (uint i = 0; i < count; i++)
                {
                    ProjectData pi = projectManager[i];
                    if (previouslyConnectedProject.sProjectGuid == pi.sProjectGuid)
                    {
                        found = true;
                        mSelectedProject = (int)i;
                        break;
                    }
                }

                // If the GUID is not found, the index is taken from the first list item's Tag
                // without selecting that item, which needs lvProjects to hold at least one item.
                // If the GUID is found but no item's Tag matches, nothing is selected.
                if (found)
                {
                    // Each list item's Tag holds the project index boxed as uint, so it must be
                    // unboxed as uint before comparing.
                    foreach (ListViewItem lvi in lvProjects.Items)
                    {
                        if ((uint)lvi.Tag == mSelectedProject)
                        {
                            lvi.Selected = true;
                            break;
                        }
                    }
                }
                else
                    mSelectedProject = (int)(uint)lvProjects.Items[0].Tag;
            }

            // bIsConnected is always true at this point.
            UpdateCurrentUserLabel(bIsConnected);
        }

        /// <summary>
        /// Returns 0 without calling TryConnect when the web service is disabled; the wait cursor
        /// covers only the TryConnect call.
        /// </summary>
        private int ResolveConnectionMode(bool switchUser)
        {
            int result = 0;

            Cursor.Current = Cursors.WaitCursor;

            if (ServiceClient.SessionSettings.mWS_Params.IsEnabled)
                result = TryConnect(switchUser);

            Cursor.Current = Cursors.Default;
            return result;
        }

        /// <summary>
        /// Handler for the save action; all the work is in SaveFilterSettings.
        /// </summary>
        private void HandleSaveClick(object sender, EventArgs e)
        {
            SaveFilterSettings();
        }

        /// <summary>
        /// The order matters: static filter fields first, then UpdateFilterInfo, then web params
        /// and history, then piCurrent. Several piCurrent fields are read back from the session
        /// values just written, so they hold the same values as the form fields.
        /// </summary>
        private void SaveFilterSettings()
        {
            ServiceClient.SessionSettings.bHideInvisibleForAll = bHideInvisibleForAll;
            ServiceClient.SessionSettings.bShowActive = bShowActive;
            ServiceClient.SessionSettings.bShowResolved = bShowResolved;
            ServiceClient.SessionSettings.bShowClosed = bShowClosed;
            ServiceClient.SessionSettings.bShowToApprove = bShowToApprove;
            ServiceClient.SessionSettings.iFilterMilestoneIndex = iFilterMilestoneIndex;
            ServiceClient.SessionSettings.iFilterLabelIndex = iFilterLabelIndex;
            ServiceClient.SessionSettings.iFilterAreaIndex = iFilterAreaIndex;
            ServiceClient.SessionSettings.iFilterTypeIndex = iFilterTypeIndex;
            ServiceClient.SessionSettings.iFilterCustom1Index = iFilterCustom1Index;
            ServiceClient.SessionSettings.iFilterCustom2Index = iFilterCustom2Index;
            ServiceClient.SessionSettings.sFilterAssignedToEmail = sFilterAssignedToEmail;
            ServiceClient.SessionSettings.sFilterCreatedByEmail = sFilterCreatedByEmail;
            ServiceClient.SessionSettings.sFilterApprovalEmail = sFilterApprovalEmail;
            ServiceClient.SessionSettings.iFilterPriorityIdx = iFilterPriorityIdx;
            ServiceClient.SessionSettings.filterPriorityOperator = filterPriorityOperator;
            ServiceClient.SessionSettings.iFilterDeadline = iFilterDeadline;
            ServiceClient.SessionSettings.filterDeadlineOperator = filterDeadlineOperator;

            // The first argument is true when the selected project's user email equals the
            // assigned-to filter email. mSelectedProject must be a valid index into mDataModel.
            ServiceClient.SessionSettings.UpdateFilterInfo(
                ServiceClient.SessionSettings.mDataModel[(uint)mSelectedProject].GetUserEmail(projectManager.UserEmail) == ServiceClient.SessionSettings.sFilterAssignedToEmail,
                ServiceClient.SessionSettings.bShowActive,
                ServiceClient.SessionSettings.bShowResolved,
                ServiceClient.SessionSettings.bShowClosed,
                ServiceClient.SessionSettings.bShowToApprove);

            LoadWebServiceParams();
            UpdateConnectionHistory();

            ServiceClient.SessionSettings.piCurrent.sService = workspaceComboBox.Text.Trim();
            ServiceClient.SessionSettings.piCurrent.sUsername = projectManager.UserEmail;
            ServiceClient.SessionSettings.piCurrent.sRefreshToken = projectManager.RefreshToken;
            ServiceClient.SessionSettings.piCurrent.sProjectName = sCurrentProjectName;
            ServiceClient.SessionSettings.piCurrent.sProjectGuid = sCurrentProjectGuid;
            ServiceClient.SessionSettings.piCurrent.bShowActive = bShowActive;
            ServiceClient.SessionSettings.piCurrent.bShowResolved = bShowResolved;
            ServiceClient.SessionSettings.piCurrent.bShowClosed = bShowClosed;
            ServiceClient.SessionSettings.piCurrent.bShowToApprove = bShowToApprove;
            ServiceClient.SessionSettings.piCurrent.bHideInvisibleForAll = ServiceClient.SessionSettings.bHideInvisibleForAll;
            ServiceClient.SessionSettings.piCurrent.iMilestoneFilterIndex = iFilterMilestoneIndex;
            ServiceClient.SessionSettings.piCurrent.iLabelFilterIndex = iFilterLabelIndex;
            ServiceClient.SessionSettings.piCurrent.iAreaFilterIndex = iFilterAreaIndex;
            ServiceClient.SessionSettings.piCurrent.iTypeFilterIndex = iFilterTypeIndex;
            ServiceClient.SessionSettings.piCurrent.iCustom1FilterIndex = iFilterCustom1Index;
            ServiceClient.SessionSettings.piCurrent.iCustom2FilterIndex = ServiceClient.SessionSettings.iFilterCustom2Index;
            ServiceClient.SessionSettings.piCurrent.sAssignedToFilterEmail = ServiceClient.SessionSettings.sFilterAssignedToEmail;
            ServiceClient.SessionSettings.piCurrent.sCreatedByFilterEmail = ServiceClient.SessionSettings.sFilterCreatedByEmail;
            ServiceClient.SessionSettings.piCurrent.sApprovalFilterEmail = ServiceClient.SessionSettings.sFilterApprovalEmail;
            ServiceClient.SessionSettings.piCurrent.iPriorityFilterIdx = ServiceClient.SessionSettings.iFilterPriorityIdx;
            ServiceClient.SessionSettings.piCurrent.priorityFilterOperator = ServiceClient.SessionSettings.filterPriorityOperator;
            // The favorite filter index is not set by this form; the existing session value is
            // copied through.
            ServiceClient.SessionSettings.piCurrent.iFilterFavoriteIdx = ServiceClient.SessionSettings.iFilterFavoriteIdx;
            ServiceClient.SessionSettings.piCurrent.iDeadlineFilter = ServiceClient.SessionSettings.iFilterDeadline;
            ServiceClient.SessionSettings.piCurrent.deadlineFilterOperator = ServiceClient.SessionSettings.filterDeadlineOperator;
            ServiceClient.SessionSettings.piCurrent.sSessionId = _sessionId;
            ServiceClient.SessionSettings.piCurrent.bIsBcfApiService = _isBcfApiService;

            // Marks piCurrent for saving to the project MRU.
            ServiceClient.SessionSettings.bSaveToProjectMRU = true;
        }

        /// <summary>
        /// Keeps the service parameters in line with the current user, token and trimmed workspace
        /// text; runs before each connect and each save.
        /// </summary>
        private void LoadWebServiceParams()
        {
            ServiceClient.SessionSettings.mWS_Params.User_email = projectManager.UserEmail;
            ServiceClient.SessionSettings.mWS_Params.RefreshToken = projectManager.RefreshToken;
            ServiceClient.SessionSettings.mWS_Params.WS_URL = workspaceComboBox.Text.Trim();
        }

        private void UpdateProjectSelectionState(object sender, EventArgs e)
        {
            if (lvProjects.SelectedItems.Count != 0)
            {
                // Tag is unboxed to uint and used as the index into mDataModel for the project
                // name and GUID.
                mSelectedProject = (int)(uint)lvProjects.SelectedItems[0].Tag;
                btnOK.Enabled = true;

                sCurrentProjectName = ServiceClient.SessionSettings.mDataModel[(uint)mSelectedProject].sProjectName;
                sCurrentProjectGuid = ServiceClient.SessionSettings.mDataModel[(uint)mSelectedProject].sProjectGuid;

                btnFilter.Enabled = true;
                lblFilterInfo.Visible = true;
            }
            else
            {
                // Only the GUID is cleared when nothing is selected; sCurrentProjectName keeps its
                // last value.
                btnOK.Enabled = false;
                sCurrentProjectGuid = "";
                btnFilter.Enabled = false;
                lblFilterInfo.Visible = false;
            }

            // Filters are reapplied on every selection change, including deselection with an empty
            // GUID.
            ApplySavedFilters();
        }
    }
}
