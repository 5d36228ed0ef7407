/*
 * Loads the application's saved settings from a per-user registry key under
 * HKEY_CURRENT_USER\Software into the static fields of AppSettings. OpenAppKey opens that key,
 * creating it if it is absent. ReadSettings then reads each value through the GetValue overloads.
 * Unknown string values are replaced with defaults. When the stored version marker does not match
 * the expected one, layout values are ignored. Both recently-used lists are filled, and any
 * exception is passed to UnexpectedError.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using BCF;
using Microsoft.Win32;
namespace AppConfiguration {
internal partial class AppSettings {

  /// <summary>
  /// Opens Software for writing and then opens REG_KEY1 beneath it, also for writing. If REG_KEY1
  /// is missing it is created and opened again, so a writable handle comes back in both cases. The
  /// caller gets null only if the second open still fails.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  static RegistryKey OpenAppKey()
  {
    RegistryKey oRC = null;
    RegistryKey oAPPKEY;
    RegistryKey oBASE;
    oBASE = Registry.CurrentUser.OpenSubKey("Software", true);
    oAPPKEY = oBASE.OpenSubKey(REG_KEY1, true);
    if (oAPPKEY == null)
    {
      oBASE.CreateSubKey(REG_KEY1);
      oAPPKEY = oBASE.OpenSubKey(REG_KEY1, true);
    }

    if (oAPPKEY != null)
    {
      oRC = oAPPKEY;
    }
    // Only the parent key is closed here; the subkey being returned keeps its own handle.
    oBASE.Close();

    return oRC;
  }

  /// <summary>
  /// Each value falls back to a default when it is missing. If an exception occurs, the reads after
  /// it are skipped: fields set so far keep their new values and the rest keep their previous ones.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  static public void ReadSettings()
  {
    RegistryKey oAPPKEY;

    try
    {
      oAPPKEY = OpenAppKey();

      if (oAPPKEY != null)
      {
        sLastStartedVersion = GetValue(oAPPKEY, REG_VALUE_LAST_STARTED_VERSION, "");
        // When the lower-cased stored marker differs from sStartedVersionExpected, the stored
        // values are ignored and defaults are used for tile size, tile view, main window width and
        // all grid column widths.
        bool bResetAll = sLastStartedVersion.ToLower() != sStartedVersionExpected;

        sViewSetting = GetValue(oAPPKEY, REG_VALUE2, "Default");

        //clean impossible view settings
        switch (sViewSetting)
        {
          case "Compact":
          case "Default":
          case "Issues Only":
          case "Size to content":
          case "This PC Only":
          case "This PC And Cloud":
            break;
          default:
            sViewSetting = "Default";
            break;
        }


        sMinimizedState =
            GetValue(oAPPKEY, REG_VALUE3, "FULL");
        switch (sMinimizedState)
        {
          case "FULL":
          case "MINIMIZED":
            break;
          default:
            sMinimizedState = "FULL";
            break;
        }

        iZoomScreenPosX = GetValue(oAPPKEY, REG_VALUE4, 100);
        iZoomScreenPosY = GetValue(oAPPKEY, REG_VALUE5, 100);
        iZoomScreenSizeX = GetValue(oAPPKEY, REG_VALUE6, 300);
        iZoomScreenSizeY = GetValue(oAPPKEY, REG_VALUE7, 300);
        iMainScreenPosX = GetValue(oAPPKEY, REG_VALUE8, -1);
        iMainScreenPosY = GetValue(oAPPKEY, REG_VALUE9, -1);
        sLinkObjects = GetValue(oAPPKEY, REG_VALUE10, COMPONENT_OPTION_VISIBLE);

        // Flags are stored as integers, and only exactly 1 counts as true: a stored 0, 2 or -1
        // reads as false. A default of 1 makes a missing flag true.
        bSaveSelected = GetValue(oAPPKEY, REG_VALUE34, 1) == 1;

        sLastDirectoryUsed = GetValue(oAPPKEY, REG_VALUE19, 
          Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        bClashCreateComments = GetValue(oAPPKEY, REG_VALUE20, 1) == 1;
        bClashCreateViewpoints = GetValue(oAPPKEY, REG_VALUE21, 1) == 1;

        iTileSize = bResetAll ? DEFAULT_TILESIZE:GetValue(oAPPKEY, REG_VALUE24, DEFAULT_TILESIZE);

        _isTileView = bResetAll ? true : GetValue(oAPPKEY, REG_VALUE25, 1) == 1;
        sFirstName = GetValue(oAPPKEY, REG_VALUE28, "");
        sLastName = GetValue(oAPPKEY, REG_VALUE29, "");
        sRole = GetValue(oAPPKEY, REG_VALUE30, "");

        bSaveCameraAndSectionPlanesOnly = GetValue(oAPPKEY, REG_VALUE31, 0) == 1;
        bSaveSnapshotOnly = GetValue(oAPPKEY, REG_VALUE32, 0) == 1;

        
        showComponentColor = GetValue(oAPPKEY, REG_VALUE_COLOR_ENABLED, 1) == 1;
        AutoSyncEnabled = GetValue(oAPPKEY, REG_VALUE_AUTO_SYNC_ENABLED, 0) == 1;

        bAllowStatisticsTracking = GetValue(oAPPKEY, REG_VALUE33, 1) == 1;

        // Any value other than the selected or none option is normalised to the visible option.
        if (sLinkObjects != COMPONENT_OPTION_SELECTED && sLinkObjects != COMPONENT_OPTION_NONE)
        {
          sLinkObjects = COMPONENT_OPTION_VISIBLE;
        }

        // The default is set first and its name is used as the fallback string, so a missing value
        // parses back to FullZoom. Text that does not parse leaves FullZoom in place.
        zoomToMode = BCF_Manager.ZoomToMode.FullZoom;
        BCF_Manager.ZoomToMode zoomToModeObject;
        
        if (Enum.TryParse(GetValue(oAPPKEY, REG_VALUE_ZOOM_TO_MODE, 
          zoomToMode.ToString()), out zoomToModeObject))
        {
          zoomToMode = zoomToModeObject;
        }
        
        viewpointCaptureMode = BCF_Manager.ViewpointCaptureMode.OpenImage;
        BCF_Manager.ViewpointCaptureMode viewpointCaptureModeObject;

        if (Enum.TryParse(GetValue(oAPPKEY, REG_VALUE_VPCAPTURE_MODE,
          viewpointCaptureMode.ToString()), out viewpointCaptureModeObject))
        {
          viewpointCaptureMode = viewpointCaptureModeObject;
        }

        // The two recently-used lists are loaded after the scalar settings, from the same open
        // key.
        LoadRecentlyOpened(oAPPKEY);
        LoadRecentlyConnected(oAPPKEY);
        LoadConnectivity(oAPPKEY);

        mWS_Params.User_email = GetValue(oAPPKEY, REG_VALUE12, "");
        mWS_Params.User_email_OFFLINE = GetValue(oAPPKEY, REG_VALUE23, "");
        
        mWS_Params.RefreshToken =
            GetValue(oAPPKEY, REG_VALUE013, "");
        mWS_Params.WS_URL = GetValue(oAPPKEY, REG_VALUE14, "");

        sProxyServer = GetValue(oAPPKEY, REG_VALUE_PROXY_SERVER, "");
        iProxyPort = GetValue(oAPPKEY, REG_VALUE_PROXY_PORT, 8080);
        sProxyName = GetValue(oAPPKEY, REG_VALUE_PROXY_NAME, "");
        // The stored proxy password is passed through DecryptString before it is kept in
        // sProxyPass.
        sProxyPass = DecryptString(GetValue(oAPPKEY, REG_VALUE_PROXY_PASS, ""));


        // The value -999 marks that no explicit enabled flag was stored. In that case the proxy
        // counts as enabled whenever a non-blank server name exists; for example, server "proxy"
        // with no flag gives true.
        int useExplicitEnabledValue = GetValue(oAPPKEY, REG_VALUE_PROXY_ENABLED, -999);
        if (useExplicitEnabledValue == -999)
        {
          //detect settings
          bProxyEnabled = !string.IsNullOrWhiteSpace(sProxyServer);
        }
        else
        {
          bProxyEnabled = useExplicitEnabledValue == 1;
        }

        iMainWindowWidth = bResetAll ? DEFAULT_MAIN_WINDOW_WIDTH : GetValue(oAPPKEY, REG_VALUE_WINDOW_WIDTH, DEFAULT_MAIN_WINDOW_WIDTH);
        iMainWindowHeight = GetValue(oAPPKEY, REG_VALUE_WINDOW_HEIGHT, DEFAULT_MAIN_WINDOW_HEIGHT);

        iDgvIssues_HeaderWidth_IssueIndex = bResetAll ? DEFAULT_HEADERWIDTH_ISSUEINDEX : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_ISSUEINDEX, DEFAULT_HEADERWIDTH_ISSUEINDEX);
        iDgvIssues_HeaderWidth_Date = bResetAll ? DEFAULT_HEADERWIDTH_DATE : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_DATE, DEFAULT_HEADERWIDTH_DATE);
        iDgvIssues_HeaderWidth_Title = bResetAll ? DEFAULT_HEADERWIDTH_TITLE : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_TITLE, DEFAULT_HEADERWIDTH_TITLE);
        iDgvIssues_HeaderWidth_Assigned = bResetAll ? DEFAULT_HEADERWIDTH_ASSIGNED : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_ASSIGNED, DEFAULT_HEADERWIDTH_ASSIGNED);
        iDgvIssues_HeaderWidth_Status = bResetAll ? DEFAULT_HEADERWIDTH_STATUS : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_STATUS, DEFAULT_HEADERWIDTH_STATUS);
        iDgvIssues_HeaderWidth_Favorites = bResetAll ? DEFAULT_HEADERWIDTH_FAVORITES : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_FAVORITES, DEFAULT_HEADERWIDTH_FAVORITES);
        iDgvIssues_HeaderWidth_ToPublish = bResetAll ? DEFAULT_HEADERWIDTH_TOPUBLISH : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_TOPUBLISH, DEFAULT_HEADERWIDTH_TOPUBLISH);
        iDgvIssues_HeaderWidth_Author = bResetAll ? DEFAULT_HEADERWIDTH_AUTHOR : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_AUTHOR, DEFAULT_HEADERWIDTH_AUTHOR);

        iComments_HeaderWidth_CommentDate = bResetAll ? DEFAULT_HEADERWIDTH_COMMENTDATE : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_COMMENT_DATE, DEFAULT_HEADERWIDTH_COMMENTDATE);
        iComments_HeaderWidth_CommentText = bResetAll ? DEFAULT_HEADERWIDTH_COMMENTTEXT : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_COMMENT_TEXT, DEFAULT_HEADERWIDTH_COMMENTTEXT);
        iComments_HeaderWidth_CommentAuthor = bResetAll ? DEFAULT_HEADERWIDTH_COMMENTAUTHOR : GetValue(oAPPKEY, REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR, DEFAULT_HEADERWIDTH_COMMENTAUTHOR);
      }
    }
    catch (Exception error)
    {
      // Errors are reported rather than rethrown, so startup continues with whatever settings were
      // loaded.
      UnexpectedError(error);
    }
  }

  /// <summary>
  /// Calls the key's public GetValue(name, null) through reflection on its runtime type. A missing
  /// value returns the default; any other value is converted with ToString, so a stored DWORD 5
  /// becomes "5".
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  static string GetValue(object oAPPKEY, object sKEY, string sSTD_RC = "")
  {
    string oRC = sSTD_RC;
    object oLocalValue = oAPPKEY.GetType().InvokeMember("GetValue",
              BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance,
              null,
              oAPPKEY,
              new object[] { sKEY, null });
    if (oLocalValue != null)
    {
      try
      {
        oRC = oLocalValue.ToString();
      }
      catch (Exception error)
      {
        UnexpectedError(error);
      }
    }
    return oRC;
  }

  /// <summary>
  /// Calls with an int default bind to this overload. The unboxing cast only succeeds when the
  /// stored value is a boxed int. A string such as "5" throws InvalidCastException, which is
  /// reported, and the default is returned.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  static int GetValue(object oAPPKEY, object sKEY, int sSTD_RC = 0)
  {
    int oRC = sSTD_RC;
    object oLocalValue = oAPPKEY.GetType().InvokeMember("GetValue",
              BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.Instance,
              null,
              oAPPKEY,
              new object[] { sKEY, null });
    if (oLocalValue != null)
    {
      try
      {
        oRC = (int)oLocalValue;
      }
      catch (Exception error)
      {
        UnexpectedError(error);
      }
    }
    return oRC;
  }

  /// <summary>
  /// Obsolete entries are first removed from MruList. Then entries named with
  /// sApplicationPrefixSettings plus MRU1, MRU2 and so on are appended, up to MAX_MRU of them.
  /// Reading stops at the first missing or empty entry: with MRU1 and MRU2 set, MRU3 absent and
  /// MRU4 set, only two entries are loaded.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  static void LoadRecentlyOpened(object oAPPKEY)
  {
    bool bContinue;
    int iIndex;
    string sMRU_ShortName;
    RegistryMRU.ClearObsolete(MruList);
    bContinue = true;
    iIndex = 0;
    while (iIndex < MAX_MRU && bContinue)
    {
      // Value names are 1-based, so iIndex 0 reads MRU1.
      sMRU_ShortName = 
        GetValue(oAPPKEY, sApplicationPrefixSettings + "MRU" + (iIndex + 1).ToString(), "");
      bContinue = sMRU_ShortName != "";
      if (bContinue)
      {
        MruList.Add(sMRU_ShortName);
      }
      iIndex++;
    }
  }

  /// <summary>
  /// Uses the same stop-at-first-gap scheme with ConnectMRU1, ConnectMRU2 and so on, up to
  /// MAX_MRU_CONNECT entries, after obsolete entries are cleared from MRUs_Connect.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  static void LoadRecentlyConnected(object oAPPKEY)
  {
    bool bContinue;
    int iIndex;
    string sSERVICE;

    MruConnectEntry MRU;
    RegistryMRU_Connect.ClearObsolete(MRUs_Connect);
    bContinue = true;
    iIndex = 0;
    while (iIndex < MAX_MRU_CONNECT && bContinue)
    {
      sSERVICE = GetValue(oAPPKEY, sApplicationPrefixSettings + "ConnectMRU" +
        (iIndex + 1).ToString(), "");
      bContinue = sSERVICE != "";
      if (bContinue)
      {
        // Each entry is wrapped in a new MruConnectEntry, and only its sService is filled from the
        // registry.
        MRU = new MruConnectEntry();
        MRU.sService = sSERVICE;
        MRUs_Connect.Add(MRU);
      }
      iIndex++;
    }
  }

  
}
}
