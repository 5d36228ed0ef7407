/*
 * Validates the saved topic filters against a project, reconnects to a service to find a project's
 * position in the shared data model, and looks up stored refresh tokens and session ids in the
 * recent-projects list. All of these methods read or write the static state on AppSettings, mainly
 * the filter fields, AppSettings.mDataModel and AppSettings.MRUs_Project. A filter that fails its
 * check is reset in place, so any later filtering sees the cleared value. RefreshCredentials must
 * flush, reset and load the data model before it connects, and it only searches for the project
 * after the connection succeeds.
 */
using System;
using System.Windows.Forms;
using AppInterface;
using Microsoft.Win32;
using Configuration;
using DataAccess;
using NativeCollections;

namespace BCF_Manager
{
    //******************************************************************************
    //
    // M E T H O D S
    //
    //******************************************************************************
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Returns true only when no filter had to be cleared. Each active filter (an index above
        /// -1 or a non-empty email) is checked against the chosen project, and a failed check sets
        /// that field back to -1 or an empty string and makes the result false.
        /// </summary>
        private bool ApplyTopicFilters(int iItemID)
        {
            bool status = true;

            BcfProject selectedProject = (BcfProject)GetItemAt2(AppSettings.mDataModel, (uint)iItemID);
            BcfProject currentProject = null;
            // If reading the current value fails, the exception is swallowed and currentProject
            // stays null, so the selected project is used.
            try
            {
                currentProject = (BcfProject)ReadValue(AppSettings.mDataModel);
            }
            catch (Exception)
            {
            }

            BcfProject project;
            // The current instance is used only when its record link matches the selected item's
            // link; otherwise the checks run against the item at iItemID.
            if ((currentProject != null) && AreStringsEqual(ReadRecordLink(selectedProject), ReadRecordLink(currentProject)))
            {
                project = currentProject;
            }
            else
            {
                project = selectedProject;
            }

            if (AppSettings.iFilterMilestoneIndex > -1)
            {
                // notFound becomes false only when the check returns true, so an exception also
                // clears the filter.
                bool notFound = true;
                try
                {
                    if (ExistsKey(project, (UInt32)AppSettings.iFilterMilestoneIndex))
                    {
                        notFound = false;
                    }
                }
                catch (Exception)
                {
                }
                if (notFound)
                {
                    AppSettings.iFilterMilestoneIndex = -1;
                    status = false;
                }
            }

            if (AppSettings.iFilterLabelIndex > -1)
            {
                // Same pattern as the milestone check, with IsEntryLocked deciding whether the
                // label filter is kept.
                bool notFound = true;
                try
                {
                    if (IsEntryLocked(project, (UInt32)AppSettings.iFilterLabelIndex))
                    {
                        notFound = false;
                    }
                }
                catch (Exception)
                {
                }
                if (notFound)
                {
                    AppSettings.iFilterLabelIndex = -1;
                    status = false;
                }
            }

            if (AppSettings.iFilterAreaIndex > -1)
            {
                // Same pattern again, with IsEntryActive deciding whether the area filter is kept.
                bool notFound = true;
                try
                {
                    if (IsEntryActive(project, (UInt32)AppSettings.iFilterAreaIndex))
                    {
                        notFound = false;
                    }
                }
                catch (Exception)
                {
                }
                if (notFound)
                {
                    AppSettings.iFilterAreaIndex = -1;
                    status = false;
                }
            }

            if (AppSettings.iFilterTypeIndex > -1)
            {
                // Same pattern again, with HasEntry deciding whether the type filter is kept.
                bool notFound = true;
                try
                {
                    if (HasEntry(project, (UInt32)AppSettings.iFilterTypeIndex))
                    {
                        notFound = false;
                    }
                }
                catch (Exception)
                {
                }
                if (notFound)
                {
                    AppSettings.iFilterTypeIndex = -1;
                    status = false;
                }
            }

            if (AppSettings.iFilterCustom1Index > -1)
            {
                // The index is valid only if it is below the row count and its row passes IsReady,
                // except that index 0 needs no IsReady check. For example, with 3 rows, index 2
                // stays only if IsReady is true for row 2, and index 3 is cleared.
                bool invalid = true;
                try
                {
                    NativeCollectionBase customSelect;
                    customSelect = (NativeCollectionBase)SelectByFilter(project, FieldDefinitions.FieldIds.fieldIdCustomSelect1);
                    UInt32 index = (UInt32)AppSettings.iFilterCustom1Index;
                    if (GetRowCount(customSelect) > index)
                    {
                        if (IsReady(ReadRow(customSelect, index)) || (AppSettings.iFilterCustom1Index == 0))
                        {
                            invalid = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
                if (invalid)
                {
                    AppSettings.iFilterCustom1Index = -1;
                    status = false;
                }
            }

            if (AppSettings.iFilterCustom2Index > -1)
            {
                // Same rule as the first custom select, applied to the second custom field.
                bool invalid = true;
                try
                {
                    NativeCollectionBase customSelect;
                    customSelect = (NativeCollectionBase)SelectByFilter(project, FieldDefinitions.FieldIds.fieldIdCustomSelect2);
                    UInt32 index = (UInt32)AppSettings.iFilterCustom2Index;
                    if (GetRowCount(customSelect) > index)
                    {
                        if (IsReady(ReadRow(customSelect, index)) || (AppSettings.iFilterCustom2Index == 0))
                        {
                            invalid = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
                if (invalid)
                {
                    AppSettings.iFilterCustom2Index = -1;
                    status = false;
                }
            }

            // Email filters count as valid when FindItemName does not throw, and its return value
            // is not used. The UNASSIGNED marker is never looked up, so it is always kept.
            if (!string.IsNullOrEmpty(AppSettings.sFilterAssignedToEmail))
            {
                try
                {
                    if (AppSettings.sFilterAssignedToEmail != AppSettings.UNASSIGNED)
                    {
                        AppSettings.FindItemName(project, AppSettings.sFilterAssignedToEmail, true);
                    }
                }
                catch (Exception)
                {
                    AppSettings.sFilterAssignedToEmail = String.Empty;
                    status = false;
                }
            }

            if (!string.IsNullOrEmpty(AppSettings.sFilterCreatedByEmail))
            {
                try
                {
                    // The created-by email is looked up with no exemption, so a lookup failure
                    // clears it.
                    AppSettings.FindItemName(project, AppSettings.sFilterCreatedByEmail, true);
                }
                catch (Exception)
                {
                    AppSettings.sFilterCreatedByEmail = String.Empty;
                    status = false;
                }
            }

            if (!string.IsNullOrEmpty(AppSettings.sFilterApprovalEmail))
            {
                try
                {
                    AppSettings.FindItemName(project, AppSettings.sFilterApprovalEmail, true);
                }
                catch (Exception)
                {
                    AppSettings.sFilterApprovalEmail = String.Empty;
                    status = false;
                }
            }

            // Unlike the other index checks, a failure here passes the exception to
            // SaveAutoSyncSetting before the priority filter is cleared.
            if (AppSettings.iFilterPriorityIdx > -1)
            {
                bool notFound = true;
                try
                {
                    if (RemoveEntry(project, (UInt32)AppSettings.iFilterPriorityIdx))
                    {
                        notFound = false;
                    }
                }
                catch (Exception exc)
                {
                    SaveAutoSyncSetting(exc);
                }
                if (notFound)
                {
                    AppSettings.iFilterPriorityIdx = -1;
                    status = false;
                }
            }

            return (status);
        }


        /// <summary>
        /// Returns the data-model index of the project whose record link matches sProjectGuid, -1
        /// if the connection succeeded but nothing matched, or -2 on any exception. A changed
        /// refresh token is written back into theProject, and ref lets the caller's variable see
        /// the change.
        /// </summary>
        private int RefreshCredentials(ref AppSettings.ProjectFilterState theProject)
        {
            int projectIdx = -1;

            // The cursor is captured before the try and restored after the catch, so it is put
            // back on both the success and the failure path.
            Cursor previousCursor = (Cursor)GetCurrentCursor();
            try
            {
                // The model is flushed, the session is reset and the model is loaded with an empty
                // name and automatic BCF API mode before ConnectToServer runs.
                FlushPending(AppSettings.mDataModel);
                ResetSession();
                LoadItem(AppSettings.mDataModel, "", Options.OptionKind.connectModeBcfApiAuto);
                SetCurrentCursor(GetDefaultCursor());

                string refreshToken;

                // A null stored token is turned into an empty string before it is passed on.
                if (string.IsNullOrEmpty(theProject.sRefreshToken))
                {
                    refreshToken = string.Empty;
                }
                else
                {
                    refreshToken = theProject.sRefreshToken;
                }

                ConnectToServer(AppSettings.mDataModel, theProject.sService, refreshToken, false);

                // The token is compared only when a non-blank one was sent, and a null session
                // value is treated as an empty string in that comparison.
                if (!IsBlankText(refreshToken))
                {
                    string newRefreshToken = (string)(GetCurrentSession(AppSettings.mDataModel) ?? string.Empty);
                    if (newRefreshToken != refreshToken)
                    {
                        theProject.sRefreshToken = newRefreshToken;
                    }
                }

                UInt32 cntProjects = GetPropertyBagCount(AppSettings.mDataModel);
                // This is a linear scan where the first matching record link wins, leaving -1 if
                // none matches.
                for (UInt32 idx = 0; idx < cntProjects; idx++)
                {
                    if (AreStringsEqual(ReadRecordLink(GetItemAt2(AppSettings.mDataModel, idx)), theProject.sProjectGuid))
                    {
                        projectIdx = (int)idx;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                SaveAutoSyncSetting(exc);
                // The message box appears only when CountItems on the exception message does not
                // return 96 and robot mode is off. The -2 result is set in every case.
                if (CountItems(GetExceptionMessage(exc)) != 96L)
                {
                    string message = (string)ResolveImage(GetExceptionMessage(exc), theProject.sService);
                    if (!_robotModeActive)
                    {
                        ShowMessageBox(message, WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                projectIdx = -2;
            }
            SetCurrentCursor(previousCursor);

            return (projectIdx);
        }

        /// <summary>
        /// Returns the refresh token of the first recent project with a matching username and
        /// service that is not a BCF API service, or an empty string if none is found. Entries
        /// whose token is empty are skipped, so a later entry can still supply one.
        /// </summary>
        private string FindRefreshToken(string theService, string theUserName)
        {
            string sRefreshToken = string.Empty;

            foreach (AppSettings.ProjectFilterState project in AppSettings.MRUs_Project)
            {
                if (project.sUsername == theUserName)
                {
                    if (project.sService == theService)
                    {
                        if (!project.bIsBcfApiService)
                        {
                            if (string.IsNullOrEmpty(project.sRefreshToken))
                            {
                                continue;
                            }

                            sRefreshToken = project.sRefreshToken;
                            break;
                        }
                    }
                }
            }

            return (sRefreshToken);
        }

        /// <summary>
        /// Returns the stored session id of the first matching recent project that is a BCF API
        /// service, or an empty string if none is found. It only looks up an existing value and
        /// builds nothing new.
        /// </summary>
        private string GenerateCookie(string theService, string theUserName)
        {
            String sSessionId = string.Empty;

            foreach (AppSettings.ProjectFilterState project in AppSettings.MRUs_Project)
            {
                if (project.sUsername == theUserName)
                {
                    if (project.sService == theService)
                    {
                        if (project.bIsBcfApiService)
                        {
                            // An entry with an empty session id is skipped, so the search goes on
                            // to later matching entries.
                            if (string.IsNullOrEmpty(project.sSessionId))
                            {
                                continue;
                            }

                            sSessionId = project.sSessionId;
                            break;
                        }
                    }
                }
            }

            return (sSessionId);
        }

    }
}
