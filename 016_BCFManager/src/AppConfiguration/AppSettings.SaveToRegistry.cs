/*
 * Writes the current application settings as values under a per-user registry key and reads the
 * saved list of recent projects, with their issue filter settings, back into memory.
 * SaveSettingsToRegistry opens a base key under HKEY_CURRENT_USER, opens or creates two nested sub
 * keys below it, and writes each setting there. It then passes that same key to helpers that store
 * the recent projects, connections and project entries. The recent-list savers first delete every
 * numbered slot up to their maximum and then write the current entries from slot 1 upward, so
 * slots left from a longer earlier list are removed. LoadRecentProjects reads numbered slots from
 * 1 and stops at the first slot whose service value is empty.
 */
#region

using Microsoft.Win32;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

#endregion

namespace AppConfiguration
{
    internal partial class AppSettings
    {
        /// <summary>
        /// Registry writes take effect one by one, so if an exception is thrown partway through,
        /// the values written before it stay stored and the rest keep their old contents.
        /// </summary>
        public static void SaveSettingsToRegistry()
        {
            try
            {
                // Open the settings key, creating the sub keys when needed.
                RegistryKey key1 = Registry.CurrentUser.OpenSubKey(GetResourceString(70902), true);
                // OpenSubKey returns null when the sub key is absent, so the ?? falls back to
                // CreateSubKey; the writable flag on OpenSubKey is what allows the SetValue calls
                // below.
                RegistryKey key2 = key1.OpenSubKey(REG_KEY1, true)
                                   ?? key1.CreateSubKey(REG_KEY1);
                RegistryKey key3 = key2.OpenSubKey(REG_KEY_JALTATRA, true)
                                   ?? key2.CreateSubKey(REG_KEY_JALTATRA);

                // SetValue picks the registry kind from the .NET type: int fields become DWORD
                // values and strings become string values.
                key3.SetValue(REG_VALUE_LAST_STARTED_VERSION, sStartedVersionExpected);
                key3.SetValue(REG_VALUE2, sViewSetting);
                key3.SetValue(REG_VALUE3, sMinimizedState);
                key3.SetValue(REG_VALUE4, iZoomScreenPosX);
                key3.SetValue(REG_VALUE5, iZoomScreenPosY);
                key3.SetValue(REG_VALUE6, iZoomScreenSizeX);
                key3.SetValue(REG_VALUE7, iZoomScreenSizeY);
                key3.SetValue(REG_VALUE8, iMainScreenPosX);
                key3.SetValue(REG_VALUE9, iMainScreenPosY);
                key3.SetValue(REG_VALUE10, sLinkObjects);
                key3.SetValue(REG_VALUE12, mWS_Params.User_email);
                key3.SetValue(REG_VALUE23, mWS_Params.User_email_OFFLINE);
                key3.SetValue(REG_VALUE013, mWS_Params.RefreshToken);
                key3.SetValue(REG_VALUE14, mWS_Params.WS_URL);
                key3.SetValue(REG_VALUE19, sLastDirectoryUsed);
                // Booleans are stored as 1 or 0 so a reader can compare the stored number with 1,
                // as LoadRecentProjects does for its flags.
                key3.SetValue(REG_VALUE20, bClashCreateComments ? 1 : 0);
                key3.SetValue(REG_VALUE21, bClashCreateViewpoints ? 1 : 0);
                key3.SetValue(REG_VALUE24, iTileSize);
                key3.SetValue(REG_VALUE25, _isTileView ? 1 : 0);
                key3.SetValue(REG_VALUE26, sLanguage);
                key3.SetValue(REG_VALUE28, sFirstName);
                key3.SetValue(REG_VALUE29, sLastName);
                key3.SetValue(REG_VALUE30, sRole);
                key3.SetValue(REG_VALUE31, bSaveCameraAndSectionPlanesOnly ? 1 : 0);
                key3.SetValue(REG_VALUE32, bSaveSnapshotOnly ? 1 : 0);
                key3.SetValue(REG_VALUE34, bSaveSelected ? 1 : 0);
                key3.SetValue(REG_VALUE_COLOR_ENABLED, showComponentColor ? 1 : 0);
                key3.SetValue(REG_VALUE_AUTO_SYNC_ENABLED, autoSyncEnabled ? 1 : 0);
                key3.SetValue(REG_VALUE33, bAllowStatisticsTracking ? 1 : 0);
                key3.SetValue(REG_VALUE_PROXY_SERVER, sProxyServer);
                key3.SetValue(REG_VALUE_PROXY_PORT, iProxyPort);
                key3.SetValue(REG_VALUE_PROXY_NAME, sProxyName);
                // Only the proxy password goes through Encrypt before storage; every other value
                // here is written as it is held in memory.
                key3.SetValue(REG_VALUE_PROXY_PASS, Encrypt(sProxyPass));
                key3.SetValue(REG_VALUE_PROXY_ENABLED, bProxyEnabled ? 1 : 0);
                key3.SetValue(REG_VALUE_WINDOW_WIDTH, iMainWindowWidth);
                key3.SetValue(REG_VALUE_WINDOW_HEIGHT, iMainWindowHeight);
                key3.SetValue(REG_VALUE_HEADERWIDTH_ISSUEINDEX, iDgvIssues_HeaderWidth_IssueIndex);
                key3.SetValue(REG_VALUE_HEADERWIDTH_DATE, iDgvIssues_HeaderWidth_Date);
                key3.SetValue(REG_VALUE_HEADERWIDTH_TITLE, iDgvIssues_HeaderWidth_Title);
                key3.SetValue(REG_VALUE_HEADERWIDTH_STATUS, iDgvIssues_HeaderWidth_Status);
                key3.SetValue(REG_VALUE_HEADERWIDTH_ASSIGNED, iDgvIssues_HeaderWidth_Assigned);
                key3.SetValue(REG_VALUE_HEADERWIDTH_FAVORITES, iDgvIssues_HeaderWidth_Favorites);
                key3.SetValue(REG_VALUE_HEADERWIDTH_TOPUBLISH, iDgvIssues_HeaderWidth_ToPublish);
                key3.SetValue(REG_VALUE_HEADERWIDTH_AUTHOR, iDgvIssues_HeaderWidth_Author);
                key3.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_DATE, iComments_HeaderWidth_CommentDate);
                key3.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_TEXT, iComments_HeaderWidth_CommentText);
                key3.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR, iComments_HeaderWidth_CommentAuthor);
                // Enum settings are stored by their name text, so a reader can parse them back by
                // name, as LoadRecentProjects does for its operator values.
                key3.SetValue(REG_VALUE_ZOOM_TO_MODE, zoomToMode.ToString());
                key3.SetValue(REG_VALUE_VPCAPTURE_MODE, viewpointCaptureMode.ToString());
                // The list helpers run last and share key3; an exception in one skips the helpers
                // after it, and the catch below handles it.
                SaveRecentProjects(key3);
                SaveRecentConnections(key3);
                SaveRecentProjectEntries(key3);
            }
            catch (Exception e)
            {
                // The failure is only logged: it is not rethrown, and the caller gets no signal
                // that the save was incomplete.
                SharedUtils.uLog.LogMessage("setSetting: exception register save " + e.Message);
            }
        }


        // Load the MRU projects with their filter settings from the registry
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadRecentProjects(RegistryKey regKey)
        {
            int i;
            bool bFound = true;
            string sIndex;
            string sValue;
            int iValue;
            OperatorType op;
            IssueFilterState project;

            // Clearing first keeps repeated loads from appending duplicates.
            MRUs_Project.Clear();

            // The loop ends at the first gap. For example, with slots 1, 2 and 4 filled, slot 3
            // reads empty, bFound becomes false and the loop stops, so only slots 1 and 2 are
            // loaded.
            for (i = 0; i < MAX_MRU_PROJECT && bFound; i++)
            {
                // Registry slot names are 1-based, so i = 0 reads slot "1".
                sIndex = (i + 1).ToString();
                // Each value name is built from the settings prefix, a resource string and the
                // slot index, matching the way the save helpers name their slots.
                sValue = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71132), sIndex), "");
                bFound = sValue != "";
                if (!bFound)
                    continue;

                // Each slot starts from a default value before its fields are filled in.
                project = default(IssueFilterState);
                project.sService = sValue;
                project.sUsername = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71174), sIndex), "");
                project.sRefreshToken = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71218), sIndex), "");
                project.sProjectName = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71270), sIndex), "");
                project.sProjectGuid = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71320), sIndex), "");
                // A flag counts as set only when the stored number is exactly 1; a missing value
                // (default 0) or any other number gives false.
                project.bShowActive = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71370), sIndex), 0) == 1;
                project.bShowResolved = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71420), sIndex), 0) == 1;
                project.bShowClosed = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71474), sIndex), 0) == 1;
                project.bShowToApprove = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71524), sIndex), 0) == 1;
                project.bHideInvisibleForAll = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71582), sIndex), 0) == 1;
                // Filter indices fall back to -1 when the value is missing.
                project.iAreaFilterIndex = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71654), sIndex), -1);
                project.iMilestoneFilterIndex = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71702), sIndex), -1);
                project.iLabelFilterIndex = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71760), sIndex), -1);
                project.iTypeFilterIndex = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71810), sIndex), -1);
                project.iCustom1FilterIndex = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71858), sIndex), -1);
                project.iCustom2FilterIndex = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71912), sIndex), -1);
                project.sAssignedToFilterEmail = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71966), sIndex), "");
                project.sCreatedByFilterEmail = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72016), sIndex), "");
                project.sApprovalFilterEmail = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72064), sIndex), "");
                project.iPriorityFilterIdx = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72108), sIndex), -1);

                sValue = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72164), sIndex), "");
                // The operator is parsed from its stored name; an empty or unknown name falls back
                // to Equal.
                project.priorityFilterOperator = Enum.TryParse(sValue, out op) ? op : OperatorType.Equal;

                // Only the known favorite filter values are accepted
                iValue = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72226), sIndex), -1);
                // For example, a stored 2 is kept, while a stored 3 or a missing value becomes -1.
                project.iFilterFavoriteIdx = (iValue == 0 || iValue == 1 || iValue == 2) ? iValue : -1;

                // The stored number, or 0 when it is missing, is converted by ToDeadlineFilter.
                project.iDeadlineFilter = ToDeadlineFilter(ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72282), sIndex), 0));

                sValue = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72326), sIndex), "");
                // An unparsable deadline operator falls back to GreaterThan, unlike the priority
                // operator, which falls back to Equal.
                project.deadlineFilterOperator = Enum.TryParse(sValue, out op) ? op : OperatorType.GreaterThan;

                project.sSessionId = ReadRegistryString(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72388), sIndex), "");
                // Any positive number counts as true here, unlike the flags above, which require
                // exactly 1.
                project.bIsBcfApiService = ReadRegistryInt(regKey, BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(72436), sIndex), 0) > 0;

                // Entries are appended in slot order, so list index 0 holds slot 1.
                MRUs_Project.Add(project);
            }
        }


        // Save the MRU connections to the registry
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SaveRecentConnections(RegistryKey regKey)
        {
            int n;
            int i;

            // DeleteValue with false does not throw when a slot is already absent, so every slot
            // up to MAX_MRU_CONNECT can be cleared blindly.
            for (n = 0; n < MAX_MRU_CONNECT; n++)
            {
                regKey.DeleteValue(BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71106), (n + 1).ToString()), false);
            }

            for (i = 0; i < MRUs_Connect.Count; i++)
            {
                // Only the service text of each connection is stored, in slots numbered from 1.
                regKey.SetValue(BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71106), (i + 1).ToString()), MRUs_Connect[i].sService);
            }
        }


        /// <summary>
        /// NoInlining keeps this helper as its own method at run time instead of being merged into
        /// its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private static void SaveRecentProjects(RegistryKey regKey)
        {
            int n;
            int i;

            // Save the MRU projects
            for (n = 0; n < MAX_MRU; n++)
            {
                // This uses the same clear-then-write pattern as the connections, bounded by
                // MAX_MRU and using a different resource string for the slot names.
                regKey.DeleteValue(BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71096), (n + 1).ToString()), false);
            }

            for (i = 0; i < MruList.Count; i++)
            {
                // For example, three entries are written to slots 1 to 3, and slots 4 up to
                // MAX_MRU stay deleted from the loop above.
                regKey.SetValue(BuildLanguagePath(sApplicationPrefixSettings, GetResourceString(71096), (i + 1).ToString()), MruList[i]);
            }
        }
    }
}
