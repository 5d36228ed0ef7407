/*
 * Opens a saved project favorite and makes it the current project. It first clears the issue views
 * and stops early if the favorite lacks a service, name or GUID, or if the pending save is not
 * confirmed. RefreshCredentials then returns the project's index, and a negative index takes the
 * failure path. On success, the favorite's connection and filter settings are copied into the
 * shared AppSettings statics, ApplyTopicFilters may adjust them, and any adjusted values or a new
 * refresh token are written back into the favorite's recent-projects entry. Every path ends by
 * calling DisableAutoSync.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Configuration;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// fShowWarnings does not control the error message; that depends on _robotModeActive.
        /// Instead, fShowWarnings controls whether the recent-projects list is searched, updated
        /// and reordered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AfterSelectProject(AppSettings.ProjectFilterState fav, bool fShowWarnings = true)
        {
            // The views are reset before any checks, so even a rejected favorite leaves them
            // empty.
            ResetIssueViews(true);

            // An incomplete favorite or a cancelled save ends the selection
            if (IsNullOrEmptyText(fav.sService) || IsNullOrEmptyText(fav.sProjectName) || IsNullOrEmptyText(fav.sProjectGuid) || !SaveOnExit(true))
            {
                DisableAutoSync();
                return;
            }

            RefreshProjectView(false, true);
            // Filters are reset before the favorite's own filter values are assigned below, so no
            // filter from the previous project survives.
            AppSettings.ResetFilters(true);

            // The token is captured before RefreshCredentials, which takes fav by ref and may
            // replace it. A null token becomes empty here so the later comparison always has a
            // string.
            string oldRefreshToken = fav.sRefreshToken ?? string.Empty;
            // Any negative result means the project could not be opened. A result of -2 skips the
            // message box, and every other negative value shows it unless robot mode is active.
            int projectIndex = RefreshCredentials(ref fav);

            if (projectIndex <= -1)
            {
                if (projectIndex != -2)
                {
                    // The default cursor is shown while the modal message is up, and the previous
                    // cursor is restored afterwards.
                    System.Windows.Forms.Cursor oldCursor = (System.Windows.Forms.Cursor)GetControlCursor(this);
                    SetControlCursor(this, GetDefaultCursor());
                    if (!_robotModeActive)
                    {
                        ShowMessageBox(PRIVIVEX.Localization.GetText(AppSettings.ERROR_TEXT_COULD_NOT_OPEN_PROJECT, new object[] { fav.sProjectName, fav.sService }), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    SetControlCursor(this, oldCursor);
                }

                // The project is closed, and the grid, view, viewpoint buttons and column menu are
                // refreshed so they reflect having no project open.
                CloseProject(false);
                FillIssueGrid();
                RefreshIssueView(true);
                DisableViewpointButtons();
                ApplyColumnMenuState(GetCurrentProject());
                DisableAutoSync();
                return;
            }

            // Locate project in MRU list by GUID
            int selectedIndex = -1;
            // When fShowWarnings is false, or no entry has the GUID, selectedIndex stays -1, and
            // both write-backs below are skipped.
            if (fShowWarnings)
            {
                for (int i = 0; i < GetEntryCount2(AppSettings.MRUs_Project); i++)
                {
                    if (AreStringsEqual(AppSettings.MRUs_Project[i].sProjectGuid, fav.sProjectGuid))
                    {
                        selectedIndex = i;
                        break;
                    }
                }
            }

            // Apply favorite settings (UI + filters)
            AppSettings.mWS_Params.User_email = fav.sUsername;
            // This is the token as left by RefreshCredentials, which may differ from
            // oldRefreshToken.
            AppSettings.mWS_Params.RefreshToken = fav.sRefreshToken;
            AppSettings.mWS_Params.WS_URL = fav.sService;
            AppSettings.bHideInvisibleForAll = fav.bHideInvisibleForAll;
            AppSettings.bShowActive = fav.bShowActive;
            AppSettings.bShowResolved = fav.bShowResolved;
            AppSettings.bShowClosed = fav.bShowClosed;
            AppSettings.bShowToApprove = fav.bShowToApprove;

            AppSettings.iFilterMilestoneIndex = fav.iMilestoneFilterIndex;
            AppSettings.iFilterLabelIndex = fav.iLabelFilterIndex;
            AppSettings.iFilterAreaIndex = fav.iAreaFilterIndex;
            AppSettings.iFilterTypeIndex = fav.iTypeFilterIndex;
            AppSettings.iFilterCustom1Index = fav.iCustom1FilterIndex;
            AppSettings.iFilterCustom2Index = fav.iCustom2FilterIndex;
            AppSettings.sFilterAssignedToEmail = fav.sAssignedToFilterEmail;
            AppSettings.sFilterCreatedByEmail = fav.sCreatedByFilterEmail;
            AppSettings.sFilterApprovalEmail = fav.sApprovalFilterEmail;
            AppSettings.iFilterPriorityIdx = fav.iPriorityFilterIdx;
            AppSettings.filterPriorityOperator = fav.priorityFilterOperator;
            AppSettings.iFilterFavoriteIdx = fav.iFilterFavoriteIdx;
            AppSettings.iFilterDeadline = fav.iDeadlineFilter;
            AppSettings.filterDeadlineOperator = fav.deadlineFilterOperator;

            // Only the topic, person, priority and deadline filters are copied back; the
            // visibility flags and iFilterFavoriteIdx are not.
            if (!ApplyTopicFilters(projectIndex))
            {
                // Filters were adjusted: store the effective values back into the favorite
                fav.iMilestoneFilterIndex = AppSettings.iFilterMilestoneIndex;
                fav.iLabelFilterIndex = AppSettings.iFilterLabelIndex;
                fav.iAreaFilterIndex = AppSettings.iFilterAreaIndex;
                fav.iTypeFilterIndex = AppSettings.iFilterTypeIndex;
                fav.iCustom1FilterIndex = AppSettings.iFilterCustom1Index;
                fav.iCustom2FilterIndex = AppSettings.iFilterCustom2Index;
                fav.sAssignedToFilterEmail = AppSettings.sFilterAssignedToEmail;
                fav.sCreatedByFilterEmail = AppSettings.sFilterCreatedByEmail;
                fav.sApprovalFilterEmail = AppSettings.sFilterApprovalEmail;
                fav.iPriorityFilterIdx = AppSettings.iFilterPriorityIdx;
                fav.priorityFilterOperator = AppSettings.filterPriorityOperator;
                fav.iDeadlineFilter = AppSettings.iFilterDeadline;
                fav.deadlineFilterOperator = AppSettings.filterDeadlineOperator;

                if (fShowWarnings && selectedIndex >= 0)
                {
                    AppSettings.MRUs_Project[selectedIndex] = fav;
                }
            }

            // Save favorite into MRU slot when the refresh token changed
            if (fShowWarnings && selectedIndex >= 0 && IsNotEqualString(oldRefreshToken, fav.sRefreshToken))
            {
                AppSettings.MRUs_Project[selectedIndex] = fav;
            }

            AppSettings.mWS_Params.IsEnabled = true;
            // The first flag is true when the value combined from the project's data-model entry
            // and the user email equals the assigned-to filter email. The other flags are the
            // status filters just applied.
            ApplyFlags(AreStringsEqual(CombineValues(GetItemAt2(AppSettings.mDataModel, (uint)projectIndex), AppSettings.mWS_Params.User_email), AppSettings.sFilterAssignedToEmail), AppSettings.bShowActive, AppSettings.bShowResolved, AppSettings.bShowClosed, AppSettings.bShowToApprove);
            ResetSessionState();
            SetPublishColumnChecked(true);
            AppSettings.sCurrentProjectGuid = fav.sProjectGuid;
            AppSettings.sCurrentSpace = fav.sService;

            if (fShowWarnings)
            {
                // selectedIndex can be -1 here if the GUID was not found in the list.
                PromoteRecentProject(selectedIndex);
            }
            RebuildRecentProjectsMenu();

            // remember explorer selection
            iSelectedProjectIndex = projectIndex;
            OpenProject(projectIndex);
            UpdateFavoriteMenuItems(true);
            BeginUrlRequest(ProcessOwner(commandFactory, this));
            // Auto-sync is also disabled on the success path.
            DisableAutoSync();
        }
    }
}
