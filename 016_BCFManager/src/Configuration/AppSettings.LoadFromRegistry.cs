/*
 * Loads the user's plugin settings from the current-user registry hive into static fields of
 * AppSettings. GetUserKey opens a parent key under HKEY_CURRENT_USER, makes sure a child key
 * exists and hands it to OpenSettingsRegistryKey. LoadPluginSettings then reads each value through
 * ReadRegistryString and ReadRegistryInt, which return a default when a value is missing or can't
 * be converted. Several string settings are limited to a fixed set of allowed values, and layout
 * values are reset to defaults when the last started version differs from the expected one. The
 * MRU loaders read numbered values in order and stop at the first gap.
 */
using System;
using Microsoft.Win32;
using BCF_Manager;

namespace Configuration
{
    partial class AppSettings
    {
        /// <summary>
        /// Returns null only when the parent key is absent; that key is never created here, while
        /// the child key under it is created on demand.
        /// </summary>
        static Microsoft.Win32.RegistryKey GetUserKey()
        {
            //HKEY_CURRENT_USER:        Contains the root of the configuration information for the user who is currently logged in. 

            Microsoft.Win32.RegistryKey keyCU = null;
            Microsoft.Win32.RegistryKey key = null;

            // Opened with write access because the child key may have to be created beneath it.
            keyCU = (Microsoft.Win32.RegistryKey)Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetResourceString(71130), true);

            if (keyCU == null)
            {
                return null;
            }

            //———Fetch the active subKey or Create new SubKeys
            key = (Microsoft.Win32.RegistryKey)keyCU.OpenSubKey(REG_KEY1, true);
            if (key == null)
            {
                // The handle returned by CreateSubKey is not kept, so the key is opened again
                // below; that reopen runs whether or not the key already existed.
                keyCU.CreateSubKey(REG_KEY1);
            }
            key = (Microsoft.Win32.RegistryKey)keyCU.OpenSubKey(REG_KEY1, true);

            return OpenSettingsRegistryKey(key);
        }

        public static void LoadPluginSettings()
        {
            try
            {
                Microsoft.Win32.RegistryKey key = GetUserKey();
                if (key != null)
                {
                    sLastStartedVersion = ReadRegistryString(key, REG_VALUE_LAST_STARTED_VERSION, "");

                    // The stored version is lowercased before comparison, and a missing value is
                    // read as an empty string. The result decides below whether layout values are
                    // read or reset.
                    bool bIsPluginVersionChanged = !VersionsEqual(sLastStartedVersion.ToLower(), sStartedVersionExpected);

               
                    sViewSetting = ReadRegistryString(key, REG_VALUE2, (string)GetResourceString(71150));
                    // Only the listed values are accepted; any other stored text falls back to the
                    // same default that is used when the value is absent.
                    if (sViewSetting != GetResourceString(71200) &&
                    sViewSetting != GetResourceString(71222) &&
                   sViewSetting != GetResourceString(71248) &&
                   sViewSetting != GetResourceString(71264) &&
                   sViewSetting != GetResourceString(71302))
                    {
                        sViewSetting = (string)GetResourceString(71150);
                    }


                    sMinimizedState = ReadRegistryString(key, REG_VALUE3, (string)GetResourceString(17098));
                    // Same check as above: an unrecognised minimized state is replaced by the
                    // default.
                    if (sMinimizedState != GetResourceString(33932) && sMinimizedState != GetResourceString(22250))
                    {
                        sMinimizedState = (string)GetResourceString(17098);
                    }

                    iZoomScreenPosX = ReadRegistryInt(key, REG_VALUE4, 100);
                    iZoomScreenPosY = ReadRegistryInt(key, REG_VALUE5, 100);
                    iZoomScreenSizeX = ReadRegistryInt(key, REG_VALUE6, 300);
                    iZoomScreenSizeY = ReadRegistryInt(key, REG_VALUE7, 300);

                    iMainScreenPosX = ReadRegistryInt(key, REG_VALUE8, -1);
                    iMainScreenPosY = ReadRegistryInt(key, REG_VALUE9, -1);

                    sLinkObjects = ReadRegistryString(key, REG_VALUE10, COMPONENT_OPTION_VISIBLE);
                    // Flags are stored as integers, and only exactly 1 counts as true, so a stored
                    // 2 reads as false; the default of 1 makes the option on when the value is
                    // absent.
                    bSaveSelected = ReadRegistryInt(key, REG_VALUE34, 1) == 1; 

                    sLastDirectoryUsed = ReadRegistryString(key, REG_VALUE19, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

                    bClashCreateComments = ReadRegistryInt(key, REG_VALUE20, 1) == 1;
                    bClashCreateViewpoints = ReadRegistryInt(key, REG_VALUE21, 1) == 1;

                    // After a version change the stored tile size and tile view are ignored and
                    // defaults are used; the registry values themselves are not altered here.
                    iTileSize = bIsPluginVersionChanged ? DEFAULT_TILESIZE : ReadRegistryInt(key, REG_VALUE24, DEFAULT_TILESIZE);
                    _isTileView = bIsPluginVersionChanged ? true : ReadRegistryInt(key, REG_VALUE25, 1) == 1;


                    sFirstName = ReadRegistryString(key, REG_VALUE28, "");
                    sLastName = ReadRegistryString(key, REG_VALUE29, "");
                    sRole = ReadRegistryString(key, REG_VALUE30, "");

                    bSaveCameraAndSectionPlanesOnly = ReadRegistryInt(key, REG_VALUE31, 0) == 1;
                    bSaveSnapshotOnly = ReadRegistryInt(key, REG_VALUE32, 0) == 1;
                    showComponentColor = ReadRegistryInt(key, REG_VALUE_COLOR_ENABLED, 1) == 1;
                    isAutoSyncEnabled = ReadRegistryInt(key, REG_VALUE_AUTO_SYNC_ENABLED, 0) == 1;
                    bAllowStatisticsTracking = ReadRegistryInt(key, REG_VALUE33, 1) == 1;
                   

                    // Checked after the other reads: anything but the selected or none option
                    // becomes visible, which also covers a value that was never stored.
                    if (sLinkObjects != COMPONENT_OPTION_SELECTED && sLinkObjects != COMPONENT_OPTION_NONE)
                    {
                        sLinkObjects = COMPONENT_OPTION_VISIBLE; // Visible
                    }

                    // The default is assigned first so that its name also serves as the read
                    // default, and it stays in place when TryParse fails on stored text.
                    zoomToMode = ZoomToMode.FullZoom;
                    ZoomToMode zoomMode;
                    string savedZoomToMode = ReadRegistryString(key, REG_VALUE_ZOOM_TO_MODE, zoomToMode.ToString());
                    if (Enum.TryParse<ZoomToMode>(savedZoomToMode,  out zoomMode))
                    {
                        zoomToMode = zoomMode;
                    }

                    // Same pattern as the zoom mode: the capture mode stays OpenImage unless the
                    // stored text parses as a ViewpointCaptureMode.
                    viewpointCaptureMode = ViewpointCaptureMode.OpenImage;
                    ViewpointCaptureMode viewpointMode;
                    string savedViewpointCapture = ReadRegistryString(key, REG_VALUE_VPCAPTURE_MODE, viewpointCaptureMode.ToString());
                    if (Enum.TryParse<ViewpointCaptureMode>(savedViewpointCapture, out viewpointMode))
                    {
                        viewpointCaptureMode = viewpointMode;
                    }



                    // Each loader clears its list before reading, so calling this method twice
                    // does not duplicate entries.
                    LoadMruList(key);
                    LoadMruConnectList(key);
                    LoadPreSaveChecks(key);

                    mWS_Params.User_email = ReadRegistryString(key, REG_VALUE12, "");
                    mWS_Params.User_email_OFFLINE = ReadRegistryString(key, REG_VALUE23, "");
                    mWS_Params.RefreshToken = ReadRegistryString(key, REG_VALUE013, "");
                    mWS_Params.WS_URL = ReadRegistryString(key, REG_VALUE14, "");

                    sProxyServer = ReadRegistryString(key, REG_VALUE_PROXY_SERVER, "");
                    iProxyPort = ReadRegistryInt(key, REG_VALUE_PROXY_PORT, 8080);
                    sProxyName = ReadRegistryString(key, REG_VALUE_PROXY_NAME, "");
                    // The stored password is passed through Encryption.DecryptString; when nothing
                    // is stored, an empty string is passed in.
                    sProxyPass = Encryption.DecryptString(ReadRegistryString(key, REG_VALUE_PROXY_PASS, ""));
                    // -999 marks an absent value so it can be told apart from a stored 0. When
                    // absent, the proxy counts as enabled exactly when a non-empty server name was
                    // read, so an old setup with a server but no flag reads as enabled.
                    int getProxyEnabledDatabaseValue = ReadRegistryInt(key, REG_VALUE_PROXY_ENABLED, -999);
                    if (getProxyEnabledDatabaseValue != -999)
                    {
                        bProxyEnabled = getProxyEnabledDatabaseValue == 1;
                    }
                    else
                    {
                        bProxyEnabled = !string.IsNullOrEmpty(sProxyServer);
                    }


                    iMainWindowWidth = bIsPluginVersionChanged ? DEFAULT_MAIN_WINDOW_WIDTH : ReadRegistryInt(key, REG_VALUE_WINDOW_WIDTH, DEFAULT_MAIN_WINDOW_WIDTH);
                    // The window height is always read from the registry, whether or not the
                    // version changed.
                    iMainWindowHeight = ReadRegistryInt(key, REG_VALUE_WINDOW_HEIGHT, DEFAULT_MAIN_WINDOW_HEIGHT);
                    iDgvIssues_HeaderWidth_IssueIndex = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_ISSUEINDEX : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_ISSUEINDEX, DEFAULT_HEADERWIDTH_ISSUEINDEX);
                    iDgvIssues_HeaderWidth_Date = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_DATE : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_DATE, DEFAULT_HEADERWIDTH_DATE);
                    iDgvIssues_HeaderWidth_Title = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_TITLE : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_TITLE, DEFAULT_HEADERWIDTH_TITLE);
                    iDgvIssues_HeaderWidth_Assigned = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_ASSIGNED : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_ASSIGNED, DEFAULT_HEADERWIDTH_ASSIGNED);
                    iDgvIssues_HeaderWidth_Status = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_STATUS : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_STATUS, DEFAULT_HEADERWIDTH_STATUS);
                    iDgvIssues_HeaderWidth_Favorites = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_FAVORITES : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_FAVORITES, DEFAULT_HEADERWIDTH_FAVORITES);
                    iDgvIssues_HeaderWidth_ToPublish = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_TOPUBLISH : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_TOPUBLISH, DEFAULT_HEADERWIDTH_TOPUBLISH);
                    iDgvIssues_HeaderWidth_Author = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_AUTHOR : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_AUTHOR, DEFAULT_HEADERWIDTH_AUTHOR);
                    iComments_HeaderWidth_CommentDate = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_COMMENTDATE : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_COMMENT_DATE, DEFAULT_HEADERWIDTH_COMMENTDATE);
                    iComments_HeaderWidth_CommentText = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_COMMENTTEXT : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_COMMENT_TEXT, DEFAULT_HEADERWIDTH_COMMENTTEXT);
                    iComments_HeaderWidth_CommentAuthor = bIsPluginVersionChanged ? DEFAULT_HEADERWIDTH_COMMENTAUTHOR : ReadRegistryInt(key, REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR, DEFAULT_HEADERWIDTH_COMMENTAUTHOR);

                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so fields assigned before the failure
                // keep their new values and the rest keep their previous ones.
                LogException(e);
            }
        }

        /// <summary>
        /// The key is cast to RegistryKey outside the try block, so a wrong key type throws to the
        /// caller. A stored value of any type is turned into text with ToString, so a DWORD 5 gives
        /// "5", while a multi-string value gives its array type name.
        /// </summary>
        static string ReadRegistryString(object key, object RegValueName, string sDefaultValue = "")
        {
            string str = sDefaultValue;

            object PSobj = null;
            PSobj = ((Microsoft.Win32.RegistryKey)key).GetValue((string)RegValueName, null);


            if (PSobj != null)
            {
                try
                {
                    str = PSobj.ToString();
                }
                catch (Exception e)
                {
                    LogException(e);
                }

            }

            return str;
        }



        /// <summary>
        /// The unboxing cast only succeeds for a DWORD value. A string "5" or a QWORD (a boxed
        /// long) throws InvalidCastException, which is logged before the default is returned.
        /// </summary>
        static int ReadRegistryInt(object key, object RegValueName, int iDefault = 0)
        {
            int i = iDefault;
            object PSobj = null;
            PSobj = ((Microsoft.Win32.RegistryKey)key).GetValue((string)RegValueName, null);

            if (PSobj != null)
            {
                try
                {
                    i = (int)PSobj;  // Conversion...
                }
                catch (Exception e)
                {
                    LogException(e);
                }
            }
            return i;
        }


        /// <summary>
        /// Value names are the settings prefix, a resource string and a 1-based index. Reading
        /// stops at the first missing or empty entry, so if entries 1, 2 and 4 exist, only 1 and 2
        /// are loaded.
        /// </summary>
        static void LoadMruList(object key)
        {
            bool bResult = true;
            int i = 0;

            MRUs.Clear();

            // The loop also ends after MAX_MRU entries, even when more numbered values are stored.
            while ((i < MAX_MRU) & bResult)
            {
                string sFileName = ReadRegistryString(key, sApplicationPrefixSettings + GetResourceString(71324) + (i + 1).ToString(), "");
                bResult = sFileName != "";
                if (bResult)
                {
                    MRUs.Add(sFileName);
                }
                i++;
            }
        }

        /// <summary>
        /// Follows the same numbering and stop-at-first-gap rule as LoadMruList, up to
        /// MAX_MRU_CONNECT entries.
        /// </summary>
        static void LoadMruConnectList(object key)
        {
            bool bResult = true;
            int i = 0;

            MRUs_Connect.Clear();

            while ((i < MAX_MRU_CONNECT) & bResult)
            {
                string sServerURI = ReadRegistryString(key, sApplicationPrefixSettings + GetResourceString(71334) + (i + 1).ToString(), "");

                bResult = sServerURI != "";
                if (bResult)
                {
                    // Each server URI becomes a new ConnectEntry in which only sService is set.
                    ConnectEntry r = new ConnectEntry();
                    r.sService = sServerURI;
                    MRUs_Connect.Add(r);
                }
                i++;
            }

        }
    }
}
