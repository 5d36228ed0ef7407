/*
 * Connects to and disconnects from a web service from the project selection dialog, and saves the
 * chosen filters and connection details into the shared AppSettings state. Connect works as a
 * toggle: when already connected it only resets the state, and otherwise it pushes the current
 * service details into AppSettings.mWS_Params, runs ComputeConnectionState and acts on the integer
 * it returns. On a full connect it restores the previously used project from the project list.
 * CopyFiltersToCurrent copies the dialog's filter fields into AppSettings and then builds
 * AppSettings.piCurrent from those values and the live session. SyncWebServiceParams is the shared
 * step that copies the user, token and URL into mWS_Params.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Configuration;
using DataAccess;

namespace BcfConnect
{
    internal partial class ProjectSelectionForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Connect(bool switchUser)
        {
            // While connected, the same call disconnects through ResetConnectionState and skips
            // every step below.
            if (bIsConnected)
            {
                ResetConnectionState();
                return;
            }

            // If mSaveOnExit(true) returns false, the connect stops here before any connection
            // state is touched.
            if (!mSaveOnExit(true))
            {
                return;
            }

            // Clears the current project GUID, so no project stays current from before the new
            // connection.
            sCurrentProjectGuid = "";
            ApplyFilterSettings();
            // IsEnabled is set just before ComputeConnectionState reads it, so the server
            // connection is always attempted from here.
            AppSettings.mWS_Params.IsEnabled = true;
            SyncWebServiceParams();
            CommitPending();

            // Only 0 and 2 go on past the next check. 1 just enables the switch-user link, and any
            // other value returns with nothing changed.
            int pIndex = ComputeConnectionState(switchUser);

            if (pIndex != 0 && pIndex != 2)
            {
                if (pIndex == 1)
                {
                    linkSwitchUser.Enabled = true;
                }
                return;
            }

            SaveConnectionToMru();
            PopulateServiceList();
            CommitPending();

            // A result of 2 still saves the MRU and fills the service list, but stops short of the
            // connected state. The dialog stays open with DialogResult.None, and the user label is
            // shown as connected.
            if (pIndex != 0)
            {
                DialogResult = DialogResult.None;
                linkSwitchUser.Enabled = true;

                //update UI
                UpdateCurrentUserLabel(true);
                return;
            }

            cmb_WS.Enabled = false;

            // The offline email is filled from the connection info when it is blank or equals the
            // empty-username placeholder. The comparison ignores case and surrounding spaces, so "
            // User@X " counts as "user@x".
            string sEmail = AppSettings.mWS_Params.User_email_OFFLINE.Trim().ToLower();
            if (string.IsNullOrEmpty(sEmail) || sEmail == AppSettings.TEXT_SETTINGS_EMPTY_USERNAME.ToLower())
            {
                AppSettings.mWS_Params.User_email_OFFLINE = ((string)GetConnectionInfo(projectManager)).Trim().ToLower();
            }

            btnConnect.Text = (string)GetLocalizedText(AppSettings.GUI_DISCONNECT);
            AcceptButton = btnOK;
            bIsConnected = true;
            lblCurrentUser.Enabled = true;
            linkSwitchUser.Enabled = true;

            // Project restore runs only for MRU mode or the enum's default value.
            if (eConnectingType == AppSettings.ProjectSelectionMode.Mru || eConnectingType == default(AppSettings.ProjectSelectionMode))
            {
                bool bFound = false;
                uint iProjCount = GetLength(projectManager);
                if (iProjCount > 0)
                {
                    // Linear search of projectManager for the GUID of the previously connected
                    // project. mSelectedProject takes the matching index.
                    for (uint i = 0; i < iProjCount; i++)
                    {
                        BcfProject pi = (BcfProject)ReadBlock(projectManager, i);
                        if (previouslyConnectedProject.sProjectGuid == (string)GetDataSource(pi))
                        {
                            bFound = true;
                            mSelectedProject = (int)i;
                            break;
                        }
                    }

                    //set project selection if found
                    if (bFound)
                    {
                        foreach (ListViewItem lit in lvProjects.Items)
                        {
                            // List items carry the project index as a uint Tag. The item whose Tag
                            // equals the found index gets selected.
                            if ((uint)lit.Tag == mSelectedProject)
                            {
                                lit.Selected = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // If the previous project is not found, the selection falls back to the
                        // Tag of the first list item. No list item is selected in this case.
                        mSelectedProject = (int)(uint)lvProjects.Items[0].Tag;
                    }
                }
            }

            //update UI
            UpdateCurrentUserLabel(bIsConnected);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ComputeConnectionState(bool switchUser)
        {
            int rv = 0;
            Cursor.Current = Cursors.WaitCursor;
            if (AppSettings.mWS_Params.IsEnabled)
            {
                rv = ConnectToServer(switchUser);
            }
            Cursor.Current = Cursors.Default;
            return rv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveFiltersClicked(object sender, System.EventArgs e)
        {
            CopyFiltersToCurrent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyFiltersToCurrent()
        {
            AppSettings.bHideInvisibleForAll = bHideInvisibleForAll;
            AppSettings.bShowActive = bShowActive;
            AppSettings.bShowResolved = bShowResolved;
            AppSettings.bShowClosed = bShowClosed;
            AppSettings.bShowToApprove = bShowToApprove;
            AppSettings.iFilterMilestoneIndex = iFilterMilestoneIndex;
            AppSettings.iFilterLabelIndex = iFilterLabelIndex;
            AppSettings.iFilterAreaIndex = iFilterAreaIndex;
            AppSettings.iFilterTypeIndex = iFilterTypeIndex;
            AppSettings.iFilterCustom1Index = iFilterCustom1Index;
            AppSettings.iFilterCustom2Index = iFilterCustom2Index;
            AppSettings.sFilterAssignedToEmail = sFilterAssignedToEmail;
            AppSettings.sFilterCreatedByEmail = sFilterCreatedByEmail;
            AppSettings.sFilterApprovalEmail = sFilterApprovalEmail;
            AppSettings.iFilterPriorityIdx = iFilterPriorityIdx;
            AppSettings.filterPriorityOperator = filterPriorityOperator;
            AppSettings.iFilterDeadline = iFilterDeadline;
            AppSettings.filterDeadlineOperator = filterDeadlineOperator;

            // The first flag is true when the value FindValue returns equals the assigned-to
            // filter email. FindValue is given the selected project's block from mDataModel and
            // the connection info.
            ApplyFlags(
                (string)FindValue(ReadBlock(AppSettings.mDataModel, (uint)mSelectedProject), GetConnectionInfo(projectManager)) == AppSettings.sFilterAssignedToEmail,
                AppSettings.bShowActive,
                AppSettings.bShowResolved,
                AppSettings.bShowClosed,
                AppSettings.bShowToApprove);

            SyncWebServiceParams();
            SaveConnectionToMru();

            // Builds the current-project record from the service combo, the live session and the
            // filters just copied. iFilterFavoriteIdx is not set above, so it takes whatever value
            // AppSettings already holds.
            AppSettings.piCurrent.sService = cmb_WS.Text.Trim().ToLower();
            AppSettings.piCurrent.sUsername = (string)GetConnectionInfo(projectManager);
            AppSettings.piCurrent.sRefreshToken = (string)GetSessionToken(projectManager);
            AppSettings.piCurrent.sProjectName = sCurrentProjectName;
            AppSettings.piCurrent.sProjectGuid = sCurrentProjectGuid;
            AppSettings.piCurrent.bShowActive = AppSettings.bShowActive;
            AppSettings.piCurrent.bShowResolved = AppSettings.bShowResolved;
            AppSettings.piCurrent.bShowClosed = AppSettings.bShowClosed;
            AppSettings.piCurrent.bShowToApprove = AppSettings.bShowToApprove;
            AppSettings.piCurrent.bHideInvisibleForAll = AppSettings.bHideInvisibleForAll;
            AppSettings.piCurrent.iMilestoneFilterIndex = AppSettings.iFilterMilestoneIndex;
            AppSettings.piCurrent.iLabelFilterIndex = AppSettings.iFilterLabelIndex;
            AppSettings.piCurrent.iAreaFilterIndex = AppSettings.iFilterAreaIndex;
            AppSettings.piCurrent.iTypeFilterIndex = AppSettings.iFilterTypeIndex;
            AppSettings.piCurrent.iCustom1FilterIndex = AppSettings.iFilterCustom1Index;
            AppSettings.piCurrent.iCustom2FilterIndex = AppSettings.iFilterCustom2Index;
            AppSettings.piCurrent.sAssignedToFilterEmail = AppSettings.sFilterAssignedToEmail;
            AppSettings.piCurrent.sCreatedByFilterEmail = AppSettings.sFilterCreatedByEmail;
            AppSettings.piCurrent.sApprovalFilterEmail = AppSettings.sFilterApprovalEmail;
            AppSettings.piCurrent.iPriorityFilterIdx = AppSettings.iFilterPriorityIdx;
            AppSettings.piCurrent.priorityFilterOperator = AppSettings.filterPriorityOperator;
            AppSettings.piCurrent.iFilterFavoriteIdx = AppSettings.iFilterFavoriteIdx;
            AppSettings.piCurrent.iDeadlineFilter = AppSettings.iFilterDeadline;
            AppSettings.piCurrent.deadlineFilterOperator = AppSettings.filterDeadlineOperator;
            AppSettings.piCurrent.sSessionId = _sessionId;
            AppSettings.piCurrent.bIsBcfApiService = _isBcfApiService;

            // Marks the project MRU to be saved.
            AppSettings.bSaveToProjectMRU = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SyncWebServiceParams()
        {
            AppSettings.mWS_Params.User_email = (string)GetConnectionInfo(projectManager);
            AppSettings.mWS_Params.RefreshToken = (string)GetSessionToken(projectManager);
            AppSettings.mWS_Params.WS_URL = cmb_WS.Text.Trim().ToLower();
        }
    }
}
