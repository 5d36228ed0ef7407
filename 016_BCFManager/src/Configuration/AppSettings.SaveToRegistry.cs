/*
 * Saves the application's settings under a per-user registry key and rebuilds the saved project
 * filter list from numbered registry values. SaveSettingsToRegistry opens or creates the key chain
 * and writes each setting as a single value. It then hands the same writable key to helpers that
 * write the MRUs, MRUs_Connect and project filter lists as values with suffixes "1", "2", and so
 * on. LoadProjectFilters reads such numbered values back into MRUs_Project, one ProjectFilterState
 * per suffix, until it reaches a suffix whose service string is missing.
 */
using System;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace Configuration
{
    partial class AppSettings
    {

        /// <summary>
        /// Rebuilds MRUs_Project from values whose names end in suffix 1, 2, and so on, reading at
        /// most MAX_MRU_PROJECT entries. The list ends at the first suffix whose service value is
        /// empty or absent. For example, if suffixes 1 and 2 hold a service and 3 does not, exactly
        /// two states are added, and a later suffix 4 is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LoadProjectFilters(object c)
        {
            // Clearing first makes a reload replace the list instead of appending to it.
            MRUs_Project.Clear();
            bool hasEntry = true;
            for (int index = 0; index < MAX_MRU_PROJECT && hasEntry; index++)
            {
                // Suffixes are one-based: index 0 reads the values ending in "1".
                string suffix = (index + 1).ToString();
                string text = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(71360) + suffix, "");
                // An absent value comes back as the "" default, so missing and empty end the list
                // the same way; the break keeps that empty state out of the list.
                hasEntry = text != "";
                if (!hasEntry)
                    break;

                ProjectFilterState state = default(ProjectFilterState);
                state.sService = text;
                state.sUsername = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(71402) + suffix, "");
                state.sRefreshToken = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(71446) + suffix, "");
                state.sProjectName = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(71498) + suffix, "");
                state.sProjectGuid = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(71548) + suffix, "");
                // Only a stored value of exactly 1 counts as true, so 2 reads as false here,
                // unlike the "> 0" test used for the BCF API flag below.
                state.bShowActive = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71598) + suffix, 0) == 1;
                state.bShowResolved = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71648) + suffix, 0) == 1;
                state.bShowClosed = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71702) + suffix, 0) == 1;
                state.bShowToApprove = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71752) + suffix, 0) == 1;
                state.bHideInvisibleForAll = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71810) + suffix, 0) == 1;
                // Filter indexes default to -1 when the value is absent.
                state.iAreaFilterIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71882) + suffix, -1);
                state.iMilestoneFilterIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71930) + suffix, -1);
                state.iLabelFilterIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(71988) + suffix, -1);
                state.iTypeFilterIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72038) + suffix, -1);
                state.iCustom1FilterIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72086) + suffix, -1);
                state.iCustom2FilterIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72140) + suffix, -1);
                state.sAssignedToFilterEmail = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(72194) + suffix, "");
                state.sCreatedByFilterEmail = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(72244) + suffix, "");
                state.sApprovalFilterEmail = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(72292) + suffix, "");
                state.iPriorityFilterIdx = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72336) + suffix, -1);

                text = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(72392) + suffix, "");
                OperatorType priorityOperator;
                // The operator is stored as text; empty or unrecognised text falls back to
                // GREATER.
                state.priorityFilterOperator = Enum.TryParse(text, out priorityOperator) ? priorityOperator : OperatorType.GREATER;

                int favoriteIndex = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72454) + suffix, -1);
                // Only 0, 1 and 2 are kept as favorite indexes; anything else, for example 5 or
                // the absent default, becomes -1.
                if (favoriteIndex != 0 && favoriteIndex != 1 && favoriteIndex != 2)
                    favoriteIndex = -1;
                state.iFilterFavoriteIdx = favoriteIndex;

                // Unlike the other filter indexes, the deadline filter defaults to 0.
                state.iDeadlineFilter = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72510) + suffix, 0);

                text = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(72554) + suffix, "");
                OperatorType deadlineOperator;
                // The deadline operator falls back to NOT_EQUAL, not GREATER as the priority
                // operator does.
                state.deadlineFilterOperator = Enum.TryParse(text, out deadlineOperator) ? deadlineOperator : OperatorType.NOT_EQUAL;

                state.sSessionId = ReadRegistryString(c, sApplicationPrefixSettings + GetResourceString(72616) + suffix, "");
                // Any positive stored number counts as true here, so 2 reads as true.
                state.bIsBcfApiService = ReadRegistryInt(c, sApplicationPrefixSettings + GetResourceString(72664) + suffix, 0) > 0;

                MRUs_Project.Add(state);
            }
        }

        /// <summary>
        /// Writes every setting in order inside one try block, so an exception stops the remaining
        /// writes and is only logged. Values written before the failure stay in the registry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveSettingsToRegistry()
        {
            try
            {
                // OpenSubKey returns null when the key does not exist, so the next call would
                // throw into the catch below and nothing would be written.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(GetResourceString(71130), true);
                // CreateSubKey opens the subkey if it exists or creates it if not, so the
                // OpenSubKey calls that follow can request write access to a key that is known to
                // exist.
                rk.CreateSubKey(REG_KEY1);
                RegistryKey rk_Company = rk.OpenSubKey(REG_KEY1, true);
                rk_Company.CreateSubKey(REG_KEY_JALTATRA);
                RegistryKey rk_product = rk_Company.OpenSubKey(REG_KEY_JALTATRA, true);
                rk_product.SetValue(REG_VALUE_LAST_STARTED_VERSION, sStartedVersionExpected);
                rk_product.SetValue(REG_VALUE2, sViewSetting);
                rk_product.SetValue(REG_VALUE3, sMinimizedState);
                rk_product.SetValue(REG_VALUE4, iZoomScreenPosX);
                rk_product.SetValue(REG_VALUE5, iZoomScreenPosY);
                rk_product.SetValue(REG_VALUE6, iZoomScreenSizeX);
                rk_product.SetValue(REG_VALUE7, iZoomScreenSizeY);
                rk_product.SetValue(REG_VALUE8, iMainScreenPosX);
                rk_product.SetValue(REG_VALUE9, iMainScreenPosY);
                rk_product.SetValue(REG_VALUE10, sLinkObjects);
                rk_product.SetValue(REG_VALUE12, mWS_Params.User_email);
                rk_product.SetValue(REG_VALUE23, mWS_Params.User_email_OFFLINE);
                rk_product.SetValue(REG_VALUE013, mWS_Params.RefreshToken);
                rk_product.SetValue(REG_VALUE14, mWS_Params.WS_URL);
                rk_product.SetValue(REG_VALUE19, sLastDirectoryUsed);
                // Booleans are written as 1 or 0 integers, which matches the "== 1" tests used
                // when values are read.
                rk_product.SetValue(REG_VALUE20, bClashCreateComments ? 1 : 0);
                rk_product.SetValue(REG_VALUE21, bClashCreateViewpoints ? 1 : 0);
                rk_product.SetValue(REG_VALUE24, iTileSize);
                rk_product.SetValue(REG_VALUE25, _isTileView ? 1 : 0);
                rk_product.SetValue(REG_VALUE26, sLanguage);
                rk_product.SetValue(REG_VALUE28, sFirstName);
                rk_product.SetValue(REG_VALUE29, sLastName);
                rk_product.SetValue(REG_VALUE30, sRole);
                rk_product.SetValue(REG_VALUE31, bSaveCameraAndSectionPlanesOnly ? 1 : 0);
                rk_product.SetValue(REG_VALUE32, bSaveSnapshotOnly ? 1 : 0);
                rk_product.SetValue(REG_VALUE34, bSaveSelected ? 1 : 0);
                rk_product.SetValue(REG_VALUE_COLOR_ENABLED, showComponentColor ? 1 : 0);
                rk_product.SetValue(REG_VALUE_AUTO_SYNC_ENABLED, GetAutoSyncEnabled() ? 1 : 0);
                rk_product.SetValue(REG_VALUE33, bAllowStatisticsTracking ? 1 : 0);
                rk_product.SetValue(REG_VALUE_PROXY_SERVER, sProxyServer);
                rk_product.SetValue(REG_VALUE_PROXY_PORT, iProxyPort);
                rk_product.SetValue(REG_VALUE_PROXY_NAME, sProxyName);
                // The proxy password passes through EncryptPassword before it is stored.
                rk_product.SetValue(REG_VALUE_PROXY_PASS, EncryptPassword(sProxyPass));
                rk_product.SetValue(REG_VALUE_PROXY_ENABLED, bProxyEnabled ? 1 : 0);
                rk_product.SetValue(REG_VALUE_WINDOW_WIDTH, iMainWindowWidth);
                rk_product.SetValue(REG_VALUE_WINDOW_HEIGHT, iMainWindowHeight);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_ISSUEINDEX, iDgvIssues_HeaderWidth_IssueIndex);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_DATE, iDgvIssues_HeaderWidth_Date);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_TITLE, iDgvIssues_HeaderWidth_Title);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_STATUS, iDgvIssues_HeaderWidth_Status);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_ASSIGNED, iDgvIssues_HeaderWidth_Assigned);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_FAVORITES, iDgvIssues_HeaderWidth_Favorites);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_TOPUBLISH, iDgvIssues_HeaderWidth_ToPublish);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_AUTHOR, iDgvIssues_HeaderWidth_Author);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_DATE, iComments_HeaderWidth_CommentDate);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_TEXT, iComments_HeaderWidth_CommentText);
                rk_product.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR, iComments_HeaderWidth_CommentAuthor);
                // Both modes are stored by their enum name rather than their numeric value.
                rk_product.SetValue(REG_VALUE_ZOOM_TO_MODE, zoomToMode.ToString());
                rk_product.SetValue(REG_VALUE_VPCAPTURE_MODE, viewpointCaptureMode.ToString());
                // Each list helper gets the same writable product key and runs only after all
                // single values are written.
                SaveMruProjects(rk_product);
                SaveMruConnections(rk_product);
                SaveProjectFilters(rk_product);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Deletes every slot from 1 to MAX_MRU and then writes the current MRUs. Clearing first
        /// stops stale higher-numbered entries from surviving when the list has shrunk. For
        /// example, if five entries were saved before and three are saved now, slots 4 and 5 are
        /// removed. Passing false to DeleteValue makes slots that are already absent be skipped
        /// without an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SaveMruProjects(object c)
        {
            // The parameter is typed object but must be a RegistryKey, or this cast throws.
            RegistryKey key = (RegistryKey)c;
            for (int index = 0; index < MAX_MRU; index++)
                key.DeleteValue(sApplicationPrefixSettings + GetResourceString(71324) + (index + 1).ToString(), false);
            for (int index = 0; index < MRUs.Count; index++)
                key.SetValue(sApplicationPrefixSettings + GetResourceString(71324) + (index + 1).ToString(), MRUs[index]);
        }

        /// <summary>
        /// Uses the same clear-then-write pattern over MAX_MRU_CONNECT slots. Only the sService
        /// field of each connection is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SaveMruConnections(object c)
        {
            RegistryKey key = (RegistryKey)c;
            for (int index = 0; index < MAX_MRU_CONNECT; index++)
                key.DeleteValue(sApplicationPrefixSettings + GetResourceString(71334) + (index + 1).ToString(), false);
            for (int index = 0; index < MRUs_Connect.Count; index++)
                key.SetValue(sApplicationPrefixSettings + GetResourceString(71334) + (index + 1).ToString(), MRUs_Connect[index].sService);
        }
    }
}
