/*
 * Sets every static setting of AppSettings once, the first time the type is touched. It first
 * works out two application prefixes from GetRegistryPrefix. From those it builds storage paths
 * under the user's roaming AppData folder and registry value names. It then fills hundreds of
 * user-interface strings by numeric resource id and sets numeric defaults for windows, columns,
 * filters and component limits. Order matters throughout, because later fields are built from
 * earlier ones, such as PersistentSettingsPath from the application prefix and the working window
 * sizes from the DEFAULT_ constants. The last step rejects a settings prefix that begins with any
 * of six forbidden values by showing a message box and throwing, which leaves the whole type
 * unusable.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AppConfiguration
{
    internal partial class AppSettings
    {
        /// <summary>
        /// The runtime runs this body once, after any static field initializers and before the
        /// first access to a static member of AppSettings. An exception that escapes it is
        /// rethrown, wrapped in TypeInitializationException, at that first access and again at
        /// every later one in the same application domain. So any failing helper call below
        /// disables the whole settings class, not just one field. That includes a bad cast, an
        /// invalid regex pattern or the forbidden-prefix check at the end.
        /// </summary>
        static AppSettings()
        {
            // Called before any other helper in this body, so every resource lookup,
            // registry-prefix read and path helper below runs after it has finished.
            InitializeDependencies();
            // The cast is a plain reference cast of the helper's object result. A null passes
            // through as null, but a value of any other type throws InvalidCastException and
            // aborts type initialization. The same holds for every (string) cast in this
            // constructor.
            sWSToken = (string)GetAppToken();
            // GetRegistryPrefix is read twice and turned into two different prefixes. This one,
            // via UnwrapValue, becomes the last folder segment of PersistentSettingsPath. The next
            // one, via ConvertValue, is prepended to most registry value names and is the one
            // checked against the forbidden list at the end.
            sApplicationPrefixApplication = (string)UnwrapValue(GetRegistryPrefix());
            sApplicationPrefixSettings = (string)ConvertValue(GetRegistryPrefix());
            // Two nested CombinePaths calls join AppData, a resource-named folder and the
            // application prefix, in that order. This must come after the assignment of
            // sApplicationPrefixApplication above, because a static string field read before it is
            // assigned is still null. The folder resource 39190 is also read by REG_KEY1 further
            // down, so this folder name and that registry key name are the same string.
            PersistentSettingsPath = (string)CombinePaths(CombinePaths(GetSpecialFolderPath(Environment.SpecialFolder.ApplicationData), GetResourceString(39190)), sApplicationPrefixApplication);
            // Reading BrandingInfo.AppInfo runs that type's own static initialization if it has
            // not run yet, so an exception there also fails this constructor.
            sDisplayVersion = BrandingInfo.AppInfo.sDisplayVersion;
            sDisplayCopyRight = BrandingInfo.AppInfo.sDisplayCopyRight;
            // Midnight on 1 January 1970, the Unix epoch. This DateTime constructor gives
            // DateTimeKind.Unspecified, so code that converts timestamps against it decides for
            // itself whether the value is treated as UTC or local time.
            Epoch = new DateTime(1970, 1, 1);
            // Six resource strings that the settings prefix may not begin with. The check against
            // them is the final step of this constructor and runs only after every other field
            // below has been assigned.
            sForbiddenApplicationPrefixes = new string[]
            {
                (string)GetResourceString(39204),
                (string)GetResourceString(39212),
                (string)GetResourceString(39222),
                (string)GetResourceString(39240),
                (string)GetResourceString(39250),
                (string)GetResourceString(39268)
            };
            bMandatoryStarCloserToLabel = true;
            // Assignments in a static constructor run after static field initializers, so these
            // explicit nulls and the other literal defaults here override any initializer declared
            // on the fields.
            mDataModel = null;
            issueFilterView = null;
            // Starts as an empty string rather than null, alongside the expected-version value
            // read from a resource two steps below.
            sLastStartedVersion = "";
            // Built like most registry names below: the settings prefix followed by a resource
            // suffix. A different prefix therefore gives a different value name for the same
            // setting.
            REG_VALUE_LAST_STARTED_VERSION = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(39282));
            sStartedVersionExpected = (string)GetResourceString(39322);
            TEXT_EMPTY_JALTATRA_ADDRESS = (string)GetResourceString(39332);
            TEXT_WEBSITE_LIC1 = (string)GetResourceString(39372);
            // Both help fields read resource 39404, so TEXT_WEBSITE_HELP and
            // TEXT_WEBSITE_HELP_ONLINE_OFFLINE hold the same text.
            TEXT_WEBSITE_HELP = (string)GetResourceString(39404);
            TEXT_WEBSITE_HELP_ONLINE_OFFLINE = (string)GetResourceString(39404);
            TEXT_JOIN_JALTATRA_CREATE_ACCOUNT = (string)GetResourceString(39424);
            TEXT_URL_JALTATRA_COM = (string)GetResourceString(39438);
            TEXT_JALTATRA_FORGOT_PASSWORD = (string)GetResourceString(39494);
            TEXT_NOT_CONNECTED_MESSAGE_FROM_DM = (string)GetResourceString(39590);
            TEXT_URL_NEWVERSION_INFO_ZOOM = (string)GetResourceString(39620);
            TEXT_URL_NEWVERSION_INFO_BCFM = (string)GetResourceString(39748);
            JALTATRA_INSTALLER = (string)GetResourceString(39876);
            sViewSetting = (string)GetResourceString(39918);
            sMinimizedState = (string)GetResourceString(17132);
            sLinkObjects = "";
            WINDOWS_LF = (string)GetResourceString(15878);
            NORMAL_LF = (string)GetResourceString(22008);
            // Sorting starts with bSortAscending false. Saving selected components and asking
            // before saving many components both start enabled.
            bSortAscending = false;
            bSaveSelected = true;
            bAskSaveManyComponents = true;
            // The main window position starts at -1 on both axes, the only negative position
            // default here. The zoom window starts at 100,100 with a 300 by 300 size.
            iMainScreenPosX = -1;
            iMainScreenPosY = -1;
            iZoomScreenPosX = 100;
            iZoomScreenPosY = 100;
            iZoomScreenSizeX = 300;
            iZoomScreenSizeY = 300;
            // iTileSize starts at 1, the same value as DEFAULT_TILESIZE set later. It equals none
            // of the three sizes that follow (125, 150 and 234), so it is not itself one of those
            // sizes.
            iTileSize = 1;
            iTileSizeSmall = 125;
            iTileSizeMedium = 150;
            iTileSizeLarge = 234;
            // Component-count thresholds. The save warning limit, 5000, is one fifth of the save
            // upper limit, 25000, which also equals the zoom question threshold. For example, 6000
            // components exceed the warning limit but stay under both 25000 limits. The list
            // display cap of 10000 and uiMaxNrComponentCount of 1000 are separate bounds with
            // their own values.
            uiNrComponentsToSaveWarnLimit = 5000;
            uiNrComponentsToSaveUpperLimit = 25000;
            uiNrComponentsToZoomToAskQuestion = 25000;
            uiNrMaxComponentsToShowInList = 10000;
            uiMaxNrComponentCount = 1000;
            // Viewpoint optimisation starts off and the too-large-viewpoint counter starts at 0.
            // The L suffix on the category count makes that literal a long with value 100.
            optimizeViewpoint = false;
            tooLargeViewpoints = 0;
            iMaxTryElementCategoryCount = 100L;
            saveComponentColorSV = false;
            // Appending the test name and folder name to the title and showing component colours
            // start on. Both colour-saving flags, saveComponentColor and saveComponentColorSV,
            // start off.
            appendTestnameToTitle = true;
            appendFoldernameToTitle = true;
            showComponentColor = true;
            saveComponentColor = false;
            // Robot mode, auto sync and tile view all start off. The two underscore-named backing
            // fields are set here like the public-style names.
            robotModeActive = false;
            _isAutoSyncEnabled = false;
            _isTileView = false;
            // Enum defaults from the BCF_Manager namespace: zoom-to starts as FullZoom and
            // viewpoint capture starts as OpenImage. Their registry names are
            // REG_VALUE_ZOOM_TO_MODE and REG_VALUE_VPCAPTURE_MODE, built further down with the
            // settings prefix.
            zoomToMode = BCF_Manager.ZoomToMode.FullZoom;
            viewpointCaptureMode = BCF_Manager.ViewpointCaptureMode.OpenImage;
            // The default language is a resource string, while the folder that holds language
            // files comes from GetLanguageFilesFolder. customLanguagePath below is a separate
            // AppData location.
            sLanguage = (string)GetResourceString(12462);
            sLanguagePath = (string)GetLanguageFilesFolder();
            // Statistics tracking starts false, so it stays off until something turns it on.
            bAllowStatisticsTracking = false;
            sLastDirectoryUsed = "";
            // Creating comments and viewpoints on clash import both start on. The
            // camera-and-section-planes-only mode and the snapshot-only mode both start off.
            bClashCreateComments = true;
            bClashCreateViewpoints = true;
            bSaveCameraAndSectionPlanesOnly = false;
            bSaveSnapshotOnly = false;
            // First name, last name and role start as empty strings, never null.
            sFirstName = "";
            sLastName = "";
            sRole = "";
            // runningApp must be assigned before sUnzipPath, which passes it as the last argument
            // to BuildLanguagePath after AppData and a resource folder name.
            runningApp = (string)GetApplicationName();
            sUnzipPath = (string)BuildLanguagePath(GetSpecialFolderPath(Environment.SpecialFolder.ApplicationData), GetResourceString(39946), runningApp);
            // Built with ConcatStrings, the helper that also joins registry prefixes to suffixes,
            // instead of the CombinePaths used for the paths around it. Any separator between the
            // AppData folder and the resource part therefore depends on that helper and on the
            // resource text.
            sSnapshotTempPath = (string)ConcatStrings(GetSpecialFolderPath(Environment.SpecialFolder.ApplicationData), GetResourceString(39988));
            // The license file path is a resource string taken as is. It is not placed under a
            // special folder here.
            sLicensefilePath = (string)GetResourceString(40040);
            // The license manager path is built beside the running assembly: GetCurrentAssembly,
            // then its location, then that location's directory, then resource 20516.
            // FILENAME_LICENSE_CHECKER reads the same resource 20516 further down.
            sLicenseManagerPath = (string)CombinePaths(GetDirectoryOfPath(GetAssemblyLocation(GetCurrentAssembly())), GetResourceString(20516));
            // Environment.SpecialFolder.System resolves to the Windows system directory, so this
            // path points into that folder rather than into the application's own directory.
            sLicenseModulePathSys32 = (string)CombinePaths(GetSpecialFolderPath(Environment.SpecialFolder.System), GetResourceString(40136));
            // Calls GetRegistryPrefix and UnwrapValue again instead of reading
            // sApplicationPrefixApplication, so it gets the same prefix only if those helpers
            // return the same result on each call. JoinFourStrings joins AppData, a resource
            // folder, that prefix and a resource tail.
            customLanguagePath = (string)JoinFourStrings(GetSpecialFolderPath(Environment.SpecialFolder.ApplicationData), GetResourceString(40182), UnwrapValue(GetRegistryPrefix()), GetResourceString(20306));
            // The recent-files list is capped at 10 entries through MAX_MRU, with an item text
            // width of 70. The project list has the same cap of 10 and the connection list has a
            // cap of 5.
            MAX_MRU = 10;
            MRU_TEXT_WIDTH = 70;
            // CLASH_TEST_SELECT_ALL_INDEX and iLastTestSelected are both -1, so before any test is
            // picked the last-selected value equals the select-all index.
            CLASH_TEST_SELECT_ALL_INDEX = -1;
            // The recent-file list, the zoom message list and both later MRU lists are created
            // empty here. They are therefore non-null from the first access to the type.
            MruList = new List<string>();
            lastAssignedToId = 0u;
            iLastTestSelected = -1;
            lZoomMessages = new List<ZoomMessage>();
            MAX_MRU_PROJECT = 10;
            MRUs_Project = new List<IssueFilterState>();
            // default(IssueFilterState) gives null if IssueFilterState is a class, and a value
            // with all fields zeroed if it is a struct. piCurrent starts with nothing beyond those
            // defaults.
            piCurrent = default(IssueFilterState);
            bSaveToProjectMRU = false;
            MAX_MRU_CONNECT = 5;
            MRUs_Connect = new List<MruConnectEntry>();
            // The current project GUID and space start as empty strings, not null.
            sCurrentProjectGuid = "";
            sCurrentSpace = "";
            FILE_SNAPSHOT = (string)GetResourceString(40200);
            // REG_KEY1 reads resource 39190, the same folder name used inside
            // PersistentSettingsPath above.
            REG_KEY1 = (string)GetResourceString(39190);
            REG_KEY_BCF = (string)GetResourceString(40228);
            REG_KEY_JALTATRA = (string)GetResourceString(16152);
            // REG_VALUE1 through REG_VALUE26 are each the settings prefix followed by a resource
            // suffix. Changing the prefix therefore renames every one of these values at once.
            REG_VALUE1 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(32600));
            REG_VALUE2 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40254));
            REG_VALUE3 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40280));
            REG_VALUE4 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40302));
            REG_VALUE5 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40334));
            REG_VALUE6 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40366));
            REG_VALUE7 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40400));
            REG_VALUE8 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40434));
            REG_VALUE9 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40466));
            REG_VALUE10 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40498));
            REG_VALUE11 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40524));
            REG_VALUE12 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(31690));
            REG_VALUE013 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40548));
            REG_VALUE14 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40576));
            REG_VALUE15 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40586));
            REG_VALUE16 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40610));
            REG_VALUE17 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40634));
            REG_VALUE18 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40662));
            REG_VALUE19 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40686));
            REG_VALUE20 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40724));
            REG_VALUE21 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40766));
            REG_VALUE22 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40812));
            REG_VALUE23 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40844));
            REG_VALUE24 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40872));
            REG_VALUE25 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40892));
            REG_VALUE26 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40912));
            // REG_VALUE28 to REG_VALUE32 are plain resource strings without the settings prefix,
            // so their names stay the same whatever the prefix is. From REG_VALUE33 onward the
            // prefix is prepended again.
            REG_VALUE28 = (string)GetResourceString(40932);
            REG_VALUE29 = (string)GetResourceString(40962);
            REG_VALUE30 = (string)GetResourceString(40990);
            REG_VALUE31 = (string)GetResourceString(41010);
            REG_VALUE32 = (string)GetResourceString(41074);
            REG_VALUE33 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41110));
            REG_VALUE34 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41160));
            REG_VALUE35 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41188));
            // The colour and auto-sync registry names are prefixed, while their in-memory flags
            // showComponentColor and _isAutoSyncEnabled were set earlier.
            REG_VALUE_COLOR_ENABLED = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41228));
            REG_VALUE_AUTO_SYNC_ENABLED = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41256));
            // Proxy defaults: no server, port 80, empty user name and password, and both the
            // enabled and use flags false.
            sProxyServer = "";
            iProxyPort = 80;
            sProxyName = "";
            sProxyPass = "";
            bProxyEnabled = false;
            bProxyUse = false;
            // The proxy registry names are plain resource strings without the settings prefix,
            // unlike the zoom and capture mode names just after them.
            REG_VALUE_PROXY_SERVER = (string)GetResourceString(41290);
            REG_VALUE_PROXY_PORT = (string)GetResourceString(41316);
            REG_VALUE_PROXY_NAME = (string)GetResourceString(41338);
            REG_VALUE_PROXY_PASS = (string)GetResourceString(41368);
            REG_VALUE_PROXY_ENABLED = (string)GetResourceString(41398);
            REG_VALUE_ZOOM_TO_MODE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41426));
            REG_VALUE_VPCAPTURE_MODE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41450));
            // Default window size is 528 by 800, followed by default column widths. These
            // constants must be assigned before the working fields below copy them. A static int
            // read before it is assigned is still 0.
            DEFAULT_MAIN_WINDOW_WIDTH = 528;
            DEFAULT_MAIN_WINDOW_HEIGHT = 800;
            DEFAULT_HEADERWIDTH_ISSUEINDEX = 25;
            DEFAULT_HEADERWIDTH_DATE = 65;
            DEFAULT_HEADERWIDTH_TITLE = 175;
            DEFAULT_HEADERWIDTH_ASSIGNED = 115;
            DEFAULT_HEADERWIDTH_STATUS = 55;
            DEFAULT_HEADERWIDTH_FAVORITES = 50;
            DEFAULT_HEADERWIDTH_TOPUBLISH = 60;
            DEFAULT_HEADERWIDTH_AUTHOR = 115;
            DEFAULT_HEADERWIDTH_COMMENTDATE = 85;
            DEFAULT_HEADERWIDTH_COMMENTTEXT = 316;
            DEFAULT_HEADERWIDTH_COMMENTAUTHOR = 115;
            // Column identifiers for the issue list, one resource string each.
            // ISSUE_SORT_COLUMNNAME_DEADLINE is a separate entry, so the deadline sort name need
            // not equal ISSUE_COLUMNNAME_DEADLINE.
            JALTATRA_URL = (string)GetResourceString(41480);
            ISSUE_COLUMNNAME_NR = (string)GetResourceString(24986);
            ISSUE_COLUMNNAME_MODIFIEDON = (string)GetResourceString(25030);
            ISSUE_COLUMNNAME_TITLE = (string)GetResourceString(25078);
            ISSUE_COLUMNNAME_ASSIGNEDTO = (string)GetResourceString(25128);
            ISSUE_COLUMNNAME_STATUS = (string)GetResourceString(25178);
            ISSUE_COLUMNNAME_AUTHOR = (string)GetResourceString(25220);
            ISSUE_COLUMNNAME_AREA = (string)GetResourceString(25342);
            ISSUE_COLUMNNAME_TYPE = (string)GetResourceString(25376);
            ISSUE_COLUMNNAME_LABELS = (string)GetResourceString(25426);
            ISSUE_COLUMNNAME_MILESTONE = (string)GetResourceString(25486);
            ISSUE_COLUMNNAME_DEADLINE = (string)GetResourceString(25550);
            ISSUE_COLUMNNAME_PRIORITY = (string)GetResourceString(25612);
            ISSUE_COLUMNNAME_VISIBLEFOR = (string)GetResourceString(25678);
            ISSUE_COLUMNNAME_APPROVAL = (string)GetResourceString(25744);
            ISSUE_COLUMNNAME_CUSTOMSELECT1 = (string)GetResourceString(25806);
            ISSUE_COLUMNNAME_CUSTOMSELECT2 = (string)GetResourceString(25878);
            ISSUE_COLUMNNAME_FAVORITES = (string)GetResourceString(22518);
            ISSUE_COLUMNNAME_TOPUBLISH = (string)GetResourceString(22486);
            ISSUE_COLUMNNAME_INDEX = (string)GetResourceString(25976);
            ISSUE_SORT_COLUMNNAME_DEADLINE = (string)GetResourceString(41512);
            // FILENAME_LICENSE_CHECKER reads resource 20516, the same file name that was appended
            // to the assembly directory for sLicenseManagerPath.
            FILENAME_LICENSE_CHECKER = (string)GetResourceString(20516);
            // License defaults are an empty key, a minimum version of 200 and an end date of 31
            // December 1999. With these values, any current date compares as later than
            // LICENSE_END_DATE.
            LICENSE_KEY = "";
            LICENSE_VERSION_MINIMUM = 200;
            LICENSE_END_DATE = new DateTime(1999, 12, 31);
            // All four date layouts are resource strings. DATE_CURRENT_CULTURE_FORMAT is also read
            // from the resource table and is not taken from the current culture here.
            DATE_CURRENT_CULTURE_FORMAT = (string)GetResourceString(41550);
            DATE_DMY_FORMAT = (string)GetResourceString(41556);
            DATETIME_DMY_FORMAT = (string)GetResourceString(41580);
            DATETIME_YMD_FORMAT = (string)GetResourceString(41622);
            NO_DEADLINE = (string)GetResourceString(41670);
            EMPTY_IFC_GUID = (string)GetResourceString(41694);
            // Component option keys: visible, hidden, auto, selected and none. The display texts
            // are the TEXT_COMPONENT_OPTION_ fields further down, which read different resource
            // ids.
            COMPONENT_OPTION_VISIBLE = (string)GetResourceString(19484);
            COMPONENT_OPTION_HIDDEN = (string)GetResourceString(41742);
            COMPONENT_OPTION_AUTO = (string)GetResourceString(41758);
            COMPONENT_OPTION_SELECTED = (string)GetResourceString(19502);
            COMPONENT_OPTION_NONE = (string)GetResourceString(36010);
            UNASSIGNED = (string)GetResourceString(41770);
            // DEFAULT_TILESIZE is 1, the same value iTileSize was given earlier.
            DEFAULT_TILESIZE = 1;
            TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED = (string)GetResourceString(41794);
            // The working window size copies the defaults assigned above. If those DEFAULT_
            // assignments moved below this point, both copies would be 0.
            iMainWindowWidth = DEFAULT_MAIN_WINDOW_WIDTH;
            iMainWindowHeight = DEFAULT_MAIN_WINDOW_HEIGHT;
            // Registry names for the stored window width and height, prefixed like the other
            // per-prefix settings.
            REG_VALUE_WINDOW_WIDTH = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41868));
            REG_VALUE_WINDOW_HEIGHT = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41902));
            // The issue-list widths start at their defaults. The eight values add up to 660: 25,
            // 65, 175, 115, 55, 50, 60 and 115.
            iDgvIssues_HeaderWidth_IssueIndex = DEFAULT_HEADERWIDTH_ISSUEINDEX;
            iDgvIssues_HeaderWidth_Date = DEFAULT_HEADERWIDTH_DATE;
            iDgvIssues_HeaderWidth_Title = DEFAULT_HEADERWIDTH_TITLE;
            iDgvIssues_HeaderWidth_Assigned = DEFAULT_HEADERWIDTH_ASSIGNED;
            iDgvIssues_HeaderWidth_Status = DEFAULT_HEADERWIDTH_STATUS;
            iDgvIssues_HeaderWidth_Favorites = DEFAULT_HEADERWIDTH_FAVORITES;
            iDgvIssues_HeaderWidth_ToPublish = DEFAULT_HEADERWIDTH_TOPUBLISH;
            iDgvIssues_HeaderWidth_Author = DEFAULT_HEADERWIDTH_AUTHOR;
            // One prefixed registry name for each issue-list width field above. The status and
            // assigned names are built in the opposite order to their width fields, which does not
            // change their values.
            REG_VALUE_HEADERWIDTH_ISSUEINDEX = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41938));
            REG_VALUE_HEADERWIDTH_DATE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41974));
            REG_VALUE_HEADERWIDTH_TITLE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41998));
            REG_VALUE_HEADERWIDTH_STATUS = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42024));
            REG_VALUE_HEADERWIDTH_ASSIGNED = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42052));
            REG_VALUE_HEADERWIDTH_FAVORITES = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42084));
            REG_VALUE_HEADERWIDTH_TOPUBLISH = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42118));
            REG_VALUE_HEADERWIDTH_AUTHOR = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42152));
            // The comment-list widths start at 85, 316 and 115, which add up to 516, and have
            // their own three prefixed registry names.
            iComments_HeaderWidth_CommentDate = DEFAULT_HEADERWIDTH_COMMENTDATE;
            iComments_HeaderWidth_CommentText = DEFAULT_HEADERWIDTH_COMMENTTEXT;
            iComments_HeaderWidth_CommentAuthor = DEFAULT_HEADERWIDTH_COMMENTAUTHOR;
            REG_VALUE_HEADERWIDTH_COMMENT_DATE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42180));
            REG_VALUE_HEADERWIDTH_COMMENT_TEXT = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42218));
            REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42256));
            // From here to the role and template texts, each field is a display string read by its
            // own resource id. The wording lives in the resource table, so changing a text means
            // changing that entry, not this assignment.
            TEXT_SETTINGS_EMPTY_USERNAME = (string)GetResourceString(42298);
            TEXT_QUOTE = (string)GetResourceString(42314);
            TEXT_NO_3D_CAMERA = (string)GetResourceString(42338);
            TEXT_2D_CANT_ZOOM = (string)GetResourceString(42376);
            TEXT_SELECT_PROJECT = (string)GetResourceString(42414);
            GUI_EDIT = (string)GetResourceString(42456);
            GUI_EDIT_COMMENT = (string)GetResourceString(42476);
            GUI_VIEW_COMMENT = (string)GetResourceString(42512);
            GUI_ADD_COMMENT = (string)GetResourceString(42548);
            TEXT_NO_COMMENT = (string)GetResourceString(42582);
            GUI_VIEW_IDS = (string)GetResourceString(42616);
            // There are two separate sets of status strings. STATUS_ACTIVE, STATUS_RESOLVED and
            // STATUS_CLOSED form one set, and ST_ACTIVE, ST_CLOSED, ST_RESOLVED and ST_APPROVED
            // form the other. Each reads a different resource id, so the sets can differ.
            STATUS_ACTIVE = (string)GetResourceString(42644);
            STATUS_RESOLVED = (string)GetResourceString(42674);
            STATUS_CLOSED = (string)GetResourceString(42708);
            ST_ACTIVE = (string)GetResourceString(42738);
            ST_CLOSED = (string)GetResourceString(34858);
            ST_RESOLVED = (string)GetResourceString(34886);
            ST_APPROVED = (string)GetResourceString(42754);
            // Filter description fragments, one resource each, covering status, type, priority,
            // assignee, milestone, area, creator, label and deadline.
            TEXT_FILTERINFO_OR = (string)GetResourceString(42774);
            TEXT_FILTERINFO_ACTIVE = (string)GetResourceString(42814);
            TEXT_FILTERINFO_RESOLVED = (string)GetResourceString(42862);
            TEXT_FILTERINFO_CLOSED = (string)GetResourceString(42914);
            ISSUE_FILTER_OF_TYPE = (string)GetResourceString(42962);
            ISSUE_FILTER_WITH_PRIORITY = (string)GetResourceString(43006);
            ISSUE_FILTER_ASSIGNED_TO = (string)GetResourceString(43062);
            ISSUE_FILTER_IN_MILESTONE = (string)GetResourceString(43114);
            ISSUE_FILTER_AND_AREA = (string)GetResourceString(43168);
            ISSUE_FILTER_IN_AREA = (string)GetResourceString(43214);
            ISSUE_FILTER_CREATED_BY = (string)GetResourceString(43258);
            ISSUE_FILTER_WITH_LABEL = (string)GetResourceString(43308);
            ISSUE_FILTER_BEFORE_DEADLINE = (string)GetResourceString(43358);
            GUI_MENU_OVERWRITE_PUBLISH = (string)GetResourceString(43418);
            GUI_MENU_PUT_ON_HOLD = (string)GetResourceString(43474);
            GUI_MENU_ALLOW_PUBLISH = (string)GetResourceString(43518);
            GUI_MENU_PUBLISH_NOW = (string)GetResourceString(43566);
            GUI_MENU_DISCARD_RELOAD = (string)GetResourceString(43610);
            GUI_MENU_RELOAD = (string)GetResourceString(43660);
            GUI_MENU_NO_OPTIONS = (string)GetResourceString(43694);
            ISSUE_FILTER_OR_STATUS = (string)GetResourceString(43736);
            ISSUE_FILTER_STATUS_ISSUES = (string)GetResourceString(43784);
            ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM = (string)GetResourceString(43840);
            TEXT_FILTERINFO_ALL_ISSUES = (string)GetResourceString(43926);
            TEXT_FILTERINFO_HIDE = (string)GetResourceString(43982);
            TEXT_VISIBLE_FOR_ALL = (string)GetResourceString(44026);
            TEXT_VISIBLE_FOR_YOU = (string)GetResourceString(44070);
            // Labels for the settings dialog: e-mail, password, server address, port, user name,
            // test button and proxy fields.
            STNG_EMAIL = (string)GetResourceString(44114);
            STNG_EMAIL_NOTE = (string)GetResourceString(44138);
            STNG_PASSWORD = (string)GetResourceString(44172);
            STNG_ADDRESS = (string)GetResourceString(44202);
            STNG_PORT = (string)GetResourceString(44230);
            STNG_USERNAME = (string)GetResourceString(44252);
            STNG_TEST = (string)GetResourceString(44282);
            STNG_PROXY_NOTE = (string)GetResourceString(44304);
            STNG_PROXY_SERVER = (string)GetResourceString(44338);
            STNG_ENABLE_PROXY_SERVER = (string)GetResourceString(44376);
            GUI_LBL_PROJECTION_MODE = (string)GetResourceString(44428);
            GUI_LBL_COORDINATE_BASE = (string)GetResourceString(44478);
            GUI_STNG_GROUP_ZOOMTO = (string)GetResourceString(44528);
            GUI_STNG_GROUP_ZOOMTO_VIEWPOINT = (string)GetResourceString(44574);
            GUI_VIEWPOINT_SURVERYPOINT = (string)GetResourceString(44640);
            GUI_VIEWPOINT_PROJECTBASEPOINT = (string)GetResourceString(44696);
            GUI_VIEWPOINT_SHAREDCOORDS = (string)GetResourceString(44760);
            GUI_LBL_STAY_ORTHO = (string)GetResourceString(44816);
            GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION = (string)GetResourceString(44856);
            GUI_STNG_VIEW = (string)GetResourceString(44940);
            GUI_LBL_VIEW_EXTENSION = (string)GetResourceString(44970);
            GUI_LBL_VIEW_EXPLANATION = (string)GetResourceString(45018);
            GUI_TLTP_TEST_CONNECTION = (string)GetResourceString(45070);
            GUI_DISCARD_AND_RELOAD_PROJECT = (string)GetResourceString(45122);
            GUI_TLTP_DISCARD_AND_RELOAD_PROJECT = (string)GetResourceString(45186);
            GUI_MENU_TOGGLE_AUTO_SYNC = (string)GetResourceString(45260);
            GUI_TLTP_MENU_TOGGLE_AUTO_SYNC = (string)GetResourceString(45314);
            GUI_GRP_LANGUAGE = (string)GetResourceString(45378);
            GUI_LBL_LANGUAGE = (string)GetResourceString(45408);
            GUI_GRP_SYSTEM = (string)GetResourceString(45456);
            GUI_LBL_ALLOWSTATISTICSTRACKING = (string)GetResourceString(45482);
            GUI_LBL_PROJECT = (string)GetResourceString(45558);
            GUI_LBL_PROJECTS = (string)GetResourceString(45592);
            GUI_FORGOT_PASSWORD = (string)GetResourceString(45628);
            GUI_CONNECT = (string)GetResourceString(45670);
            GUI_DISCONNECT = (string)GetResourceString(45696);
            GUI_CONNECT2 = (string)GetResourceString(45728);
            GUI_LBL_REMEMBER_ME = (string)GetResourceString(45756);
            GUI_LOG_IN = (string)GetResourceString(45798);
            GUI_LBL_SAVE_CONNECTION_TO_BCP_FILE = (string)GetResourceString(45822);
            GUI_LBL_CREATE_ACCOUNT = (string)GetResourceString(45896);
            GUI_LBL_CURRENT_USER = (string)GetResourceString(45944);
            GUI_LBL_SWITCH_USER = (string)GetResourceString(45988);
            GUI_INFO = (string)GetResourceString(46030);
            LA_OK_ACTIVATE_BTN = (string)GetResourceString(46050);
            LA_MESSAGE_TOKEN_BLOCKED = (string)GetResourceString(46090);
            // License information, about-box labels and the license warning and error messages.
            // There is one resource per license outcome named in each field.
            TEXT_LICENSE_INFO1 = (string)GetResourceString(46142);
            TEXT_LICENSE_INFO2 = (string)GetResourceString(46182);
            TEXT_LICENSE_INFO4 = (string)GetResourceString(46222);
            INFO_LBL_API = (string)GetResourceString(46262);
            INFO_LBL_WS = (string)GetResourceString(46290);
            INFO_LBL_DB = (string)GetResourceString(46316);
            TEXT_NOT_CONNECTED = (string)GetResourceString(46342);
            INFO_VERSION_BUILD = (string)GetResourceString(46382);
            GUI_SETTINGS = (string)GetResourceString(46422);
            TEXT_LICENSE_WARNING_WILL_EXPIRE = (string)GetResourceString(46450);
            TEXT_LICENSE_WARNING_EXPIRED = (string)GetResourceString(46518);
            TEXT_LICENSE_INVALID_VERSION = (string)GetResourceString(46578);
            TEXT_LICENSE_INVALID_PC = (string)GetResourceString(46638);
            TEXT_LICENSE_CANT_VALIDATE = (string)GetResourceString(46688);
            TEXT_LICENSE_CANT_VALIDATE_USER = (string)GetResourceString(46744);
            TEXT_NO_LICENSE_MESSAGE = (string)GetResourceString(46810);
            TEXT_NO_LICENSE_BUTTON1 = (string)GetResourceString(46860);
            TEXT_NO_LICENSE_BUTTON2 = (string)GetResourceString(46910);
            TEXT_NO_LICENSE_BUTTON2A = (string)GetResourceString(46960);
            // Labels for the issue editor: conflict handling, publish, approve and reject,
            // deadline variants, visibility, assignment, viewpoint and the required-field hint.
            GUI_UPDATE_ISSUE = (string)GetResourceString(47012);
            GUI_CONFLICT = (string)GetResourceString(47048);
            GUI_VIEW_IN_BC = (string)GetResourceString(47076);
            GUI_ISSUE_CHANGED = (string)GetResourceString(47108);
            GUI_CHOOSE_ACTION = (string)GetResourceString(47146);
            GUI_SAVE_CHANGES = (string)GetResourceString(47184);
            GUI_DISCARD_RELOAD_CHANGES = (string)GetResourceString(47220);
            GUI_MENU_DISCARD = (string)GetResourceString(47276);
            GUI_PUBLISH = (string)GetResourceString(47312);
            GUI_HELP = (string)GetResourceString(47338);
            GUI_SAVE = (string)GetResourceString(47358);
            GUI_APPROVE = (string)GetResourceString(47378);
            GUI_REJECT = (string)GetResourceString(47404);
            GUI_LBL_ISSUE_TITLE = (string)GetResourceString(47428);
            GUI_LBL_ISSUE_TITLE_PREFIX = (string)GetResourceString(47470);
            GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP = (string)GetResourceString(47526);
            GUI_LBL_ISSUE_DEADLINE = (string)GetResourceString(47598);
            GUI_LBL_ISSUE_DEADLINE_ON = (string)GetResourceString(47646);
            GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER = (string)GetResourceString(47700);
            GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE = (string)GetResourceString(47774);
            GUI_LBL_ISSUE_APPROVAL = (string)GetResourceString(47850);
            GUI_LBL_ISSUE_VISIBILITY = (string)GetResourceString(47898);
            GUI_LBL_ISSUE_DESCRIPTION = (string)GetResourceString(47950);
            GUI_LBL_ISSUE_ASSIGN = (string)GetResourceString(48004);
            GUI_LBL_ISSUE_VIEWPOINT = (string)GetResourceString(48048);
            GUI_REACTIVATE = (string)GetResourceString(48098);
            GUI_REOPEN = (string)GetResourceString(48130);
            GUI_RESOLVE = (string)GetResourceString(48154);
            GUI_RESOLVE_CLOSE = (string)GetResourceString(48180);
            GUI_LBL_INDICATE_REQUIRED = (string)GetResourceString(48218);
            GUI_LBL_NO_ISSUE_SELECTED = (string)GetResourceString(48272);
            GUI_LBL_QUICKED_ISSUE_TITLE = (string)GetResourceString(48326);
            GUI_LBL_QUICKED_MULTIISSUE_TITLE = (string)GetResourceString(48384);
            GUI_ACTIVATE_ISSUE = (string)GetResourceString(48452);
            GUI_LBL_QUICK_COMMENT = (string)GetResourceString(48492);
            GUI_LBL_COMMENT = (string)GetResourceString(48538);
            GUI_LBL_NOTIFIERS = (string)GetResourceString(48572);
            GUI_LBL_SELECT_USERS_TO_NOTIFY = (string)GetResourceString(48610);
            GUI_LBL_VARIOUS_USERS_TO_NOTIFY = (string)GetResourceString(48674);
            GUI_LBL_COMPONENT_CHOOSE = (string)GetResourceString(48740);
            GUI_LBL_SAVE_SELECTED = (string)GetResourceString(48792);
            GUI_LBL_SAVE_COLORED = (string)GetResourceString(48838);
            TEXT_SELECT_DESELECT = (string)GetResourceString(48882);
            TEXT_RECIPIENTS = (string)GetResourceString(48926);
            TEXT_LABELS = (string)GetResourceString(48960);
            TEXT_APPROVERS = (string)GetResourceString(48986);
            // Tooltips for viewpoint image actions and texts for the issue filter dialog,
            // including the priority "equal and higher" and "equal and lower" variants.
            GUI_TLTP_TAKE_SCREENSHOT = (string)GetResourceString(49018);
            GUI_TLTP_OPEN_IMAGE = (string)GetResourceString(49070);
            GUI_TLTP_PASTE_IMAGE = (string)GetResourceString(49112);
            GUI_TLTP_EDIT_IMAGE = (string)GetResourceString(49156);
            GUI_TLTP_DELETE_VIEWPOINT = (string)GetResourceString(49198);
            GUI_TLTP_OVERRIDE_DEFAULT_VP = (string)GetResourceString(49252);
            GUI_ISSUE_FILTER = (string)GetResourceString(49312);
            GUI_RESET = (string)GetResourceString(49348);
            GUI_DELETE = (string)GetResourceString(49370);
            GUI_LBL_SAVE_ISSUE_FILTER = (string)GetResourceString(49394);
            GUI_LBL_SAVED_FILTERS = (string)GetResourceString(49448);
            GUI_LBL_SAVE_FILTER = (string)GetResourceString(49494);
            GUI_FILTER_ACTIVE = (string)GetResourceString(49536);
            GUI_FILTER_RESOLVED = (string)GetResourceString(49574);
            GUI_FILTER_CLOSED = (string)GetResourceString(49616);
            GUI_FILTER_NOT_VISIBLE_FOR_ALL = (string)GetResourceString(49654);
            GUI_FILTER_SHOW_IN_LIST = (string)GetResourceString(49718);
            GUI_FILTER_TO_APPROVE = (string)GetResourceString(49768);
            GUI_LBL_ISSUE_TYPE = (string)GetResourceString(49814);
            GUI_LBL_ISSUE_PRIORITY = (string)GetResourceString(49854);
            GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER = (string)GetResourceString(49902);
            GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER = (string)GetResourceString(49984);
            GUI_LBL_ISSUE_AREA = (string)GetResourceString(50064);
            GUI_LBL_ISSUE_ASSIGNED = (string)GetResourceString(50104);
            GUI_LBL_ISSUE_MILESTONE = (string)GetResourceString(50152);
            GUI_LBL_ISSUE_BEFORE_DEADLINE = (string)GetResourceString(50202);
            GUI_LBL_ISSUE_LABEL = (string)GetResourceString(50264);
            ISSUE_LBL_LABELS_TITLE = (string)GetResourceString(50306);
            GUI_LBL_ISSUE_CREATOR = (string)GetResourceString(50354);
            GUI_VIEWPOINT_INFO = (string)GetResourceString(50400);
            GUI_COLUMN_IFC_GUID = (string)GetResourceString(50440);
            GUI_COLUMN_VISIBLE = (string)GetResourceString(50482);
            GUI_COLUMN_SELECTED = (string)GetResourceString(50522);
            GUI_COLUMN_COLOR = (string)GetResourceString(50564);
            GUI_COLUMN_IFC_TYPE = (string)GetResourceString(50600);
            GUI_CHECK_COMPONENTS = (string)GetResourceString(50642);
            GUI_LBL_IFC_GUID_COPY = (string)GetResourceString(50686);
            GUI_LBL_REVIT_ID_COPY = (string)GetResourceString(50732);
            GUI_COLUMN_NR = (string)GetResourceString(50778);
            GUI_COLUMN_MODIFIED = (string)GetResourceString(50808);
            GUI_COLUMN_TITLE = (string)GetResourceString(50850);
            GUI_COLUMN_ASSIGNED = (string)GetResourceString(50886);
            GUI_COLUMN_STATUS = (string)GetResourceString(50928);
            GUI_COLUMN_ACTION = (string)GetResourceString(50966);
            GUI_COLUMN_FAVORITES = (string)GetResourceString(51004);
            GUI_COLUMN_CREATED = (string)GetResourceString(51048);
            GUI_COLUMN_COMMENT = (string)GetResourceString(51088);
            GUI_COLUMN_AUTHOR = (string)GetResourceString(51128);
            GUI_COLUMN_SNAPSHOT = (string)GetResourceString(51166);
            // Red, yellow and green favourites each have a show, set and reset menu text, plus a
            // filter text. That makes twelve resources in matching triples.
            GUI_MENU_SHOW_RED_FAVORITES = (string)GetResourceString(51208);
            GUI_MENU_SHOW_YELLOW_FAVORITES = (string)GetResourceString(51266);
            GUI_MENU_SHOW_GREEN_FAVORITES = (string)GetResourceString(51330);
            GUI_MENU_SET_RED_FAVORITE = (string)GetResourceString(51392);
            GUI_MENU_SET_YELLOW_FAVORITE = (string)GetResourceString(51446);
            GUI_MENU_SET_GREEN_FAVORITE = (string)GetResourceString(51506);
            GUI_MENU_RESET_RED_FAVORITE = (string)GetResourceString(51564);
            GUI_MENU_RESET_YELLOW_FAVORITE = (string)GetResourceString(51622);
            GUI_MENU_RESET_GREEN_FAVORITE = (string)GetResourceString(51686);
            GUI_FILTER_RED_FAVORITES = (string)GetResourceString(51748);
            GUI_FILTER_YELLOW_FAVORITES = (string)GetResourceString(51800);
            GUI_FILTER_GREEN_FAVORITES = (string)GetResourceString(51858);
            TEXT_NOT_CHECKED = (string)GetResourceString(51914);
            TEXT_COMPONENT_NOT_FOUND = (string)GetResourceString(51950);
            // Lower-case texts come in _LC_S and _LC_P pairs for components, clipping planes,
            // annotations and lines. Visible, selected and colored each have a single text.
            TEXT_COMPONENT_LC_S = (string)GetResourceString(52002);
            TEXT_COMPONENT_LC_P = (string)GetResourceString(52044);
            TEXT_CLIPPING_PLANE_LC_S = (string)GetResourceString(52086);
            TEXT_CLIPPING_PLANE_LC_P = (string)GetResourceString(52138);
            TEXT_ANNOTATION_LC_S = (string)GetResourceString(52190);
            TEXT_ANNOTATION_LC_P = (string)GetResourceString(52234);
            TEXT_LINE_LC_S = (string)GetResourceString(52278);
            TEXT_LINE_LC_P = (string)GetResourceString(52310);
            TEXT_VISIBLE_LC = (string)GetResourceString(52342);
            TEXT_SELECTED_LC = (string)GetResourceString(52376);
            TEXT_COLORED_LC = (string)GetResourceString(52412);
            GUI_BIG_SNAPSHOT = (string)GetResourceString(52446);
            GUI_EDIT_ISSUE = (string)GetResourceString(52482);
            GUI_EDIT_N_ISSUES = (string)GetResourceString(52514);
            GUI_VIEW_ISSUE = (string)GetResourceString(52552);
            GUI_RESOLVE_ISSUE = (string)GetResourceString(52584);
            GUI_CLOSE_ISSUE = (string)GetResourceString(52622);
            GUI_REACTIVATE_ISSUE = (string)GetResourceString(52656);
            GUI_REOPEN_ISSUE = (string)GetResourceString(52700);
            TEXT_STATUS_CHANGED_NOT_PUBLISHED = (string)GetResourceString(52736);
            GUI_LBL_OFFLINE_PROJECT = (string)GetResourceString(52806);
            GUI_ADD_ISSUE = (string)GetResourceString(52856);
            TEXT_NEW_ISSUE_ERROR = (string)GetResourceString(52886);
            GUI_LIST = (string)GetResourceString(52930);
            GUI_SMALL = (string)GetResourceString(52950);
            GUI_MEDIUM = (string)GetResourceString(52972);
            GUI_LARGE = (string)GetResourceString(52996);
            TEXT_BCF_MANAGER_NOT_UP_TO_DATE = (string)GetResourceString(53018);
            TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION = (string)GetResourceString(53084);
            TEXT_SAVE_ISSUES_ERROR = (string)GetResourceString(53162);
            // Shared button captions and generic words, read once here for use across dialogs.
            GUI_OK = (string)GetResourceString(53210);
            GUI_IMPORT = (string)GetResourceString(53226);
            GUI_ALL = (string)GetResourceString(53250);
            GUI_YES = (string)GetResourceString(53268);
            GUI_NO = (string)GetResourceString(53286);
            GUI_CANCEL = (string)GetResourceString(53302);
            GUI_CLOSE = (string)GetResourceString(53326);
            GUI_MOREINFO = (string)GetResourceString(53348);
            GUI_INSTALL = (string)GetResourceString(53376);
            GUI_NEXT = (string)GetResourceString(53402);
            GUI_UNASSIGNED = (string)GetResourceString(53422);
            GUI_OFFLINE = (string)GetResourceString(53454);
            TEXT_ERROR_CREATING_SNAPSHOT = (string)GetResourceString(53480);
            ERROR_TEXT_COULD_NOT_OPEN_PROJECT = (string)GetResourceString(53540);
            TEXT_DELETE_ISSUE_QUESTION = (string)GetResourceString(53610);
            TEXT_DELETE_ISSUES_QUESTION = (string)GetResourceString(53666);
            ERROR_TEXT_COULD_NOT_DELETE_ISSUE = (string)GetResourceString(53724);
            TEXT_DELETE_COMMENT_QUESTION = (string)GetResourceString(53794);
            ERROR_TEXT_COULD_NOT_DELETE_COMMENT = (string)GetResourceString(53854);
            TEXT_CONNECT_TEXT_OK = (string)GetResourceString(53928);
            TEXT_CONNECT_PROXY_TEXT_OK = (string)GetResourceString(53972);
            TEXT_COULD_NOT_CONNECT_AUTH_1 = (string)GetResourceString(54028);
            TEXT_PROJECT_PUBLISH_ERROR_CONN = (string)GetResourceString(54090);
            TEXT_PROJECT_PUBLISH_ERROR_MODIFIED = (string)GetResourceString(54156);
            TEXT_PROJECT_PUBLISH_ERROR_INACTIVE = (string)GetResourceString(54230);
            TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED = (string)GetResourceString(54304);
            TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED = (string)GetResourceString(54388);
            TEXT_PUBLISH_ERROR_ASSIGN = (string)GetResourceString(54484);
            TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN = (string)GetResourceString(54538);
            TEXT_AREA = (string)GetResourceString(54608);
            TEXT_MILESTONE = (string)GetResourceString(54630);
            TEXT_ISSUE_TYPE = (string)GetResourceString(54662);
            TEXT_VISIBILITY_TYPE = (string)GetResourceString(54696);
            TEXT_CUSTOM_FIELD = (string)GetResourceString(54740);
            GUI_LBL_CUSTOM_ONE = (string)GetResourceString(54778);
            GUI_LBL_CUSTOM_TWO = (string)GetResourceString(54818);
            GUI_LBL_CUSTOM_THREE = (string)GetResourceString(54858);
            GUI_LBL_CUSTOM_FOUR = (string)GetResourceString(54902);
            GUI_COMMENTS = (string)GetResourceString(54944);
            GUI_LBL_DETAILS = (string)GetResourceString(54972);
            GUI_FIELD_VALUE_VARIES = (string)GetResourceString(55006);
            GUI_ISSUE_COLUMN_MENU_HEADER = (string)GetResourceString(55054);
            GUI_ISSUE_COLUMN_MENU_RESETITEM = (string)GetResourceString(55114);
            GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS = (string)GetResourceString(55180);
            TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE = (string)GetResourceString(55254);
            TEXT_PUBLISH_ERROR_ISSUE_LABELS = (string)GetResourceString(55330);
            TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS = (string)GetResourceString(55396);
            TEXT_PUBLISH_ERROR_SINGLE_ISSUE = (string)GetResourceString(55474);
            TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN = (string)GetResourceString(55540);
            TEXT_REFRESH_ERROR = (string)GetResourceString(55616);
            TEXT_REFRESH_ERROR_CONN = (string)GetResourceString(55656);
            TEXT_RECENT_JALTATRA_PROJECTS = (string)GetResourceString(55706);
            TEXT_RECENT_BCF_FILES = (string)GetResourceString(55770);
            TEXT_RELOAD_ERROR_SINGLE_ISSUE = (string)GetResourceString(55816);
            TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN = (string)GetResourceString(55880);
            TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED = (string)GetResourceString(55954);
            TEXT_MULTI_EDIT_ONLINE = (string)GetResourceString(56038);
            GUI_EMPTY_TEXT = (string)GetResourceString(56086);
            TEXT_LICENSE_MANAGER_START_ERROR = (string)GetResourceString(56118);
            TEXT_NEW_VIEWPOINT_ERROR = (string)GetResourceString(56186);
            TEXT_SAVE_CHANGES_LOST = (string)GetResourceString(56238);
            TEXT_QUESTION_CONTINUE = (string)GetResourceString(56286);
            TEXT_SAVE_CHANGES_ONLINE = (string)GetResourceString(56334);
            TEXT_SAVE_CHANGES_OFFLINE = (string)GetResourceString(56386);
            TEXT_ALL_ELEMENTS_TO_VIEWPOINT = (string)GetResourceString(56440);
            TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT = (string)GetResourceString(56504);
            TEXT_DOWNLOAD_ALL_COMPONENTS = (string)GetResourceString(56578);
            TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO = (string)GetResourceString(56638);
            TEXT_WRONG_VIEW_DATA = (string)GetResourceString(56718);
            TEXT_2D_EMPTY_VIEWNAME = (string)GetResourceString(56762);
            TEXT_NO_VIEWPOINT = (string)GetResourceString(56810);
            TEXT_NO_DEFAULT_VIEWPOINT = (string)GetResourceString(56848);
            GUI_IMPORT_BCF_FILE = (string)GetResourceString(56902);
            GUI_EXPORT_BCF_FILE = (string)GetResourceString(56944);
            GUI_EXPORT_BCF_UNAVAILABLE = (string)GetResourceString(56986);
            GUI_TLTP_ADD_NEW_ISSUE = (string)GetResourceString(57042);
            GUI_TLTP_DELETE_SELECTED_ISSUE = (string)GetResourceString(57090);
            GUI_TLTP_DELETE_SELECTED_COMMENT = (string)GetResourceString(57154);
            GUI_TLTP_CONNECT = (string)GetResourceString(57222);
            GUI_SYNC_PROJECT = (string)GetResourceString(57258);
            GUI_TLTP_SHOW_FILTER_DIALOG = (string)GetResourceString(57294);
            GUI_TLTP_OPEN_INFO = (string)GetResourceString(57352);
            GUI_TLTP_OPEN_SETTINGS = (string)GetResourceString(57392);
            GUI_TLTP_OPEN_HELP = (string)GetResourceString(57440);
            GUI_TLTP_SHOW_BCF_OPTIONS = (string)GetResourceString(57480);
            GUI_TLTP_SEARCH_ISSUE = (string)GetResourceString(57534);
            GUI_TLTP_FILTER_INFO = (string)GetResourceString(57580);
            GUI_TLTP_ZOOM_INFO = (string)GetResourceString(57624);
            GUI_TLTP_QUICK_ZOOM = (string)GetResourceString(57664);
            GUI_TLTP_FILTER_MILESTONE = (string)GetResourceString(57706);
            GUI_TLTP_FILTER_AREA = (string)GetResourceString(57760);
            GUI_TLTP_FILTER_LABEL = (string)GetResourceString(57804);
            GUI_TLTP_FILTER_TYPE = (string)GetResourceString(57850);
            GUI_TLTP_FILTER_ASSIGNED = (string)GetResourceString(57894);
            GUI_TLTP_FILTER_CREATOR = (string)GetResourceString(57946);
            GUI_TLTP_FILTER_PRIORITY = (string)GetResourceString(57996);
            GUI_TLTP_NO_CHANGES = (string)GetResourceString(58048);
            // Error texts for projects, files, snapshots and connections, each its own resource
            // id.
            TEXT_ERROR_INTERNAL = (string)GetResourceString(58090);
            TEXT_NO_ASSIGNED_PROJECTS = (string)GetResourceString(58132);
            TEXT_ERROR_OPENING_ONLINE_PROJECT = (string)GetResourceString(58186);
            TEXT_ERROR_CREATING_OFFLINE_PROJECT = (string)GetResourceString(58256);
            TEXT_PROJECT_READONLY = (string)GetResourceString(58330);
            TEXT_ERROR_NO_ASSIGNABLE_USERS = (string)GetResourceString(58376);
            TEXT_OPEN_FILE_INVALID = (string)GetResourceString(58440);
            TEXT_OPEN_FILE_MOVED_OR_DELETED = (string)GetResourceString(58488);
            TEXT_CREATE_UNZIP_FOLDER_FAILED = (string)GetResourceString(58554);
            TEXT_OPEN_FILE_ISSUE_FAILED = (string)GetResourceString(58620);
            TEXT_OPEN_FILE_ISSUES_FAILED = (string)GetResourceString(58678);
            GUI_TLTP_DOUBLECLICK_TO_EDIT = (string)GetResourceString(58738);
            GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO = (string)GetResourceString(58798);
            GUI_TLTP_RESIZE_CLICK = (string)GetResourceString(58864);
            GUI_TLTP_ZOOM_SNAPSHOT = (string)GetResourceString(58910);
            GUI_TLTP_ADD_NEW_COMMENT = (string)GetResourceString(58958);
            TEXT_ERROR_CREATING_SNAPSHOT2 = (string)GetResourceString(59010);
            TEXT_ERROR_EDITING_SNAPSHOT = (string)GetResourceString(59072);
            TEXT_ERROR_LOADING_SNAPSHOT = (string)GetResourceString(59130);
            TEXT_ERROR_READING_SNAPSHOT = (string)GetResourceString(59188);
            TEXT_ERROR_PASTING_SNAPSHOT = (string)GetResourceString(59246);
            TEXT_FILTER_IMAGE_FILES = (string)GetResourceString(59304);
            FILTER_IMAGE_FILES = (string)GetResourceString(59354);
            ERROR_JALTATRA_CONNECT_JOIN = (string)GetResourceString(59444);
            ERROR_JALTATRA_CONNECT = (string)GetResourceString(59504);
            ERROR_JALTATRA_CONNECT_GENERIC = (string)GetResourceString(59554);
            ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND = (string)GetResourceString(59620);
            ERROR_JALTATRA_AUTHENTICATION = (string)GetResourceString(59704);
            ERROR_JALTATRA_AUTHENTICATION_JOIN = (string)GetResourceString(59768);
            ERROR_JALTATRA_CONNECT_INTERFACE = (string)GetResourceString(59842);
            ERROR_JALTATRA_INVALID_TOKEN = (string)GetResourceString(59912);
            ERROR_JALTATRA_NO_SERVER = (string)GetResourceString(59974);
            ERROR_JALTATRA_INVALID_SERVER = (string)GetResourceString(60028);
            ERROR_JALTATRA_UNRECOGNIZED = (string)GetResourceString(60092);
            ERROR_JALTATRA_CLIENT_CONFIG = (string)GetResourceString(60152);
            ERROR_DATAMODEL_UNKNOWN = (string)GetResourceString(60214);
            ERROR_UNKNOWN = (string)GetResourceString(60264);
            // Display texts for the component options whose keys are the COMPONENT_OPTION_ fields
            // above.
            TEXT_COMPONENT_OPTION_VISIBLE = (string)GetResourceString(60294);
            TEXT_COMPONENT_OPTION_HIDDEN = (string)GetResourceString(60356);
            TEXT_COMPONENT_OPTION_AUTO = (string)GetResourceString(60416);
            TEXT_COMPONENT_OPTION_SELECTED = (string)GetResourceString(60472);
            TEXT_COMPONENT_OPTION_NONE = (string)GetResourceString(60536);
            GUI_ADDVP_TTIP_TEXT = (string)GetResourceString(60592);
            GUI_ZOOMTO_TTIP_TEXT = (string)GetResourceString(60634);
            GUI_ADDVP_LBL_PASTEIMAGE = (string)GetResourceString(60678);
            GUI_ADDVP_LBL_OPENIMAGE = (string)GetResourceString(60730);
            GUI_ADDVP_LBL_CAMERAONLY = (string)GetResourceString(60780);
            GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN = (string)GetResourceString(60832);
            GUI_ADDVP_LBL_VISIBLECOMPS = (string)GetResourceString(60898);
            GUI_ADDVP_LBL_HIDDENCOMPS = (string)GetResourceString(60954);
            GUI_ADDVP_LBL_SELECTEDCOMPS = (string)GetResourceString(61008);
            GUI_ADDVP_LBL_SAVESELECTION = (string)GetResourceString(61066);
            GUI_ADDVP_LBL_SAVECOLOROVERRIDE = (string)GetResourceString(61124);
            // Labels and tooltips for the three zoom-to choices. The default zoomToMode set
            // earlier is FullZoom.
            GUI_ZOOMTO_LBL_SMART = (string)GetResourceString(61190);
            GUI_ZOOMTO_LBL_FULL = (string)GetResourceString(61234);
            GUI_ZOOMTO_LBL_QUICK = (string)GetResourceString(61276);
            GUI_ADDVP_TTIP_CAMERAONLY = (string)GetResourceString(61320);
            GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN = (string)GetResourceString(61374);
            GUI_ADDVP_TTIP_VISIBLECOMPS = (string)GetResourceString(61442);
            GUI_ADDVP_TTIP_HIDDENCOMPS = (string)GetResourceString(61500);
            GUI_ADDVP_TTIP_SELECTEDCOMPS = (string)GetResourceString(61556);
            GUI_ADDVP_TTIP_SAVESELECTION = (string)GetResourceString(61616);
            GUI_ADDVP_TTIP_SAVECOLOROVERRIDE = (string)GetResourceString(61676);
            GUI_ZOOMTO_TTIP_SMART = (string)GetResourceString(61744);
            GUI_ZOOMTO_TTIP_FULL = (string)GetResourceString(61790);
            GUI_ZOOMTO_TTIP_QUICK = (string)GetResourceString(61834);
            TEXT_STATUS = (string)GetResourceString(61880);
            TEXT_LIST_MESSAGE_TO_APPROVE = (string)GetResourceString(61906);
            TEXT_LIST_MESSAGE_APPROVED = (string)GetResourceString(61966);
            TEXT_LIST_MESSAGE_DISAPPROVED = (string)GetResourceString(62022);
            COMPONENTS_NOT_ALL_FOUND = (string)GetResourceString(62084);
            COMPONENTS_NONE_FOUND = (string)GetResourceString(62136);
            GUI_TLTP_COMPONENT_COLOR = (string)GetResourceString(62182);
            GUI_TLTP_SHOW_VIEWPOINT_INFO = (string)GetResourceString(62234);
            TEXT_ONLY_3D = (string)GetResourceString(62294);
            GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW = (string)GetResourceString(62322);
            TEXT_VIEWPOINT_INFO_NO_VIEWPOINT = (string)GetResourceString(62402);
            TEXT_VIEWPOINT_INFO_NO_CAMERA = (string)GetResourceString(62470);
            TEXT_VIEWPOINT_INFO_ORTHO_CAM = (string)GetResourceString(62532);
            TEXT_VIEWPOINT_INFO_PERSP_CAM = (string)GetResourceString(62594);
            TEXT_VIEWPOINT_INFO_2D = (string)GetResourceString(62656);
            TEXT_SWITCH_ORTHO_TO_PERS = (string)GetResourceString(62704);
            TEXT_SWITCH_PERS_TO_ORTHO = (string)GetResourceString(62758);
            TEXT_COLORED_COMPONENTS_AS_SELECTED = (string)GetResourceString(62812);
            TEXT_COMPONENTS_NOT_FOUND = (string)GetResourceString(62886);
            GUI_LBL_ISSUE_DESCRIPTION_PREFIX = (string)GetResourceString(62940);
            GUI_LBL_CREATE_COMMENTS = (string)GetResourceString(63008);
            GUI_LBL_CREATE_VIEWPOINTS = (string)GetResourceString(63058);
            // Messages for a language change and for importing a language file, including the
            // three texts for reviewing keys.
            TEXT_LANGUAGE_HAS_CHANGED = (string)GetResourceString(63112);
            TEXT_LANGUAGE_HAS_CHANGED_HOST = (string)GetResourceString(63182);
            SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST = (string)GetResourceString(63246);
            SETTINGS_IMPORT_LANGUAGE_INVALID_FILE = (string)GetResourceString(63334);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE = (string)GetResourceString(63412);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING = (string)GetResourceString(63500);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND = (string)GetResourceString(63592);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE = (string)GetResourceString(63688);
            GUI_CLEAR_MENU = (string)GetResourceString(63784);
            GUI_CLASH = (string)GetResourceString(63816);
            GUI_CLASHES = (string)GetResourceString(63838);
            GUI_CLASH_IMPORT_TITLE_ISSUE = (string)GetResourceString(63864);
            GUI_CLASH_IMPORT_TITLE_N_ISSUES = (string)GetResourceString(63924);
            GUI_CLASH_IMPORT_NOTE = (string)GetResourceString(63990);
            GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME = (string)GetResourceString(64036);
            GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP = (string)GetResourceString(64120);
            GUI_CONFLICT_IMPORT_RULE_NAME = (string)GetResourceString(64220);
            GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP = (string)GetResourceString(64282);
            GUI_CLASH_IMPORT_COMPONENTS_NAMES = (string)GetResourceString(64360);
            GUI_CLASH_IMPORT_STOREY = (string)GetResourceString(64430);
            GUI_CLASH_IMPORT_NEAREST_GRID = (string)GetResourceString(64480);
            GUI_CLASH_IMPORT_NEAREST_SPACE = (string)GetResourceString(64542);
            GUI_CLASH_IMPORT_GENERATE = (string)GetResourceString(64606);
            GUI_ISSUES = (string)GetResourceString(64660);
            GUI_IDS_PALETTE_DISCONNECTED = (string)GetResourceString(64684);
            GUI_IDS_PALETTE_HEADER = (string)GetResourceString(64744);
            GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT = (string)GetResourceString(64792);
            GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION = (string)GetResourceString(64882);
            GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE = (string)GetResourceString(64966);
            GUI_LBL_IDS_TEXT_IS_FILTERED = (string)GetResourceString(65050);
            GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT = (string)GetResourceString(65110);
            GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS = (string)GetResourceString(65186);
            GUI_LBL_IDS_TEXT_IS_UNFILTERED = (string)GetResourceString(65282);
            // Text templates for facets. Each applicability entry has a requirements counterpart
            // except ALL_ELEMENTS, which exists only for applicability.
            // TEMPLATE_IDS_REQUIREMENTS_START exists only for requirements.
            TEMPLATE_IDS_LABEL_DESCRIPTION = (string)GetResourceString(65346);
            TEMPLATE_IDS_LABEL_APPLICABILITY = (string)GetResourceString(65410);
            TEMPLATE_IDS_LABEL_REQUIREMENTS = (string)GetResourceString(65478);
            TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS = (string)GetResourceString(65544);
            TEMPLATE_IDS_APPLICABILITY_ENTITY = (string)GetResourceString(65626);
            TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE = (string)GetResourceString(65696);
            TEMPLATE_IDS_APPLICABILITY_OPERATOR = (string)GetResourceString(65798);
            TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE = (string)GetResourceString(65872);
            TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE = (string)GetResourceString(65948);
            TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE = (string)GetResourceString(66036);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET = (string)GetResourceString(66142);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY = (string)GetResourceString(66224);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE = (string)GetResourceString(66298);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE = (string)GetResourceString(66384);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION = (string)GetResourceString(66488);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM = (string)GetResourceString(66574);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE = (string)GetResourceString(66674);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE = (string)GetResourceString(66772);
            TEMPLATE_IDS_APPLICABILITY_MATERIAL = (string)GetResourceString(66888);
            TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE = (string)GetResourceString(66962);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES = (string)GetResourceString(67066);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP = (string)GetResourceString(67158);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL = (string)GetResourceString(67240);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS = (string)GetResourceString(67326);
            TEMPLATE_IDS_REQUIREMENTS_OPERATOR = (string)GetResourceString(67408);
            TEMPLATE_IDS_REQUIREMENTS_START = (string)GetResourceString(67480);
            TEMPLATE_IDS_REQUIREMENTS_ENTITY = (string)GetResourceString(67546);
            TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE = (string)GetResourceString(67614);
            TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE = (string)GetResourceString(67714);
            TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE = (string)GetResourceString(67788);
            TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE = (string)GetResourceString(67874);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY = (string)GetResourceString(67978);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET = (string)GetResourceString(68050);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE = (string)GetResourceString(68130);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE = (string)GetResourceString(68214);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM = (string)GetResourceString(68316);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE = (string)GetResourceString(68414);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE = (string)GetResourceString(68510);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION = (string)GetResourceString(68624);
            TEMPLATE_IDS_REQUIREMENTS_MATERIAL = (string)GetResourceString(68708);
            TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE = (string)GetResourceString(68780);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES = (string)GetResourceString(68882);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP = (string)GetResourceString(68972);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL = (string)GetResourceString(69052);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS = (string)GetResourceString(69136);
            // Operator words used inside the templates, plus one text for a facet kind that has no
            // template.
            TEMPLATE_IDS_OPERATOR_IS = (string)GetResourceString(69216);
            TEMPLATE_IDS_OPERATOR_IS_DEFINED = (string)GetResourceString(69268);
            TEMPLATE_IDS_OPERATOR_ONE_OF = (string)GetResourceString(69336);
            TEMPLATE_IDS_UNSUPPORTED_FACET = (string)GetResourceString(69396);
            UI_UPDATE_ISSUES = (string)GetResourceString(69460);
            UI_SELECTED_ISSUES_ONLY = (string)GetResourceString(69496);
            UI_CLOSE_ISSUES_WHERE_ALL_CLASHES_ARE_SOLVED = (string)GetResourceString(69546);
            UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES = (string)GetResourceString(69638);
            GUI_UPDATE = (string)GetResourceString(69710);
            TEXT_DLL_LOAD_FAILURE = (string)GetResourceString(69734);
            GUI_VERIFY_EMAIL = (string)GetResourceString(69780);
            GUI_VERIFY_EMAIL_EXPLANATION = (string)GetResourceString(69816);
            GUI_FIRSTNAME = (string)GetResourceString(69876);
            GUI_LASTNAME = (string)GetResourceString(69906);
            GUI_ROLE = (string)GetResourceString(69934);
            // Role choices: a prompt and eight roles, followed by the invalid e-mail message.
            USERINFO_SELECT_ROLE = (string)GetResourceString(69954);
            USERINFO_ROLE_DIRECTOR = (string)GetResourceString(69998);
            USERINFO_ROLE_PROJECT_LEADER = (string)GetResourceString(70046);
            USERINFO_ROLE_BIM_MANAGER = (string)GetResourceString(70106);
            USERINFO_ROLE_BIM_MODELER = (string)GetResourceString(70160);
            USERINFO_ROLE_DESIGNER = (string)GetResourceString(70214);
            USERINFO_ROLE_ENGINEER = (string)GetResourceString(70262);
            USERINFO_ROLE_STUDENT = (string)GetResourceString(70310);
            USERINFO_ROLE_OTHER = (string)GetResourceString(70356);
            USERINFO_INVALID_EMAIL = (string)GetResourceString(70398);
            LICENSE_CHECKER_MISSING_MESSAGE = (string)GetResourceString(70446);
            TEXT_NO_CLASH_ISSUE_MESSAGE = (string)GetResourceString(70512);
            // Four team-member role texts, followed by the box tooltip.
            UI_TMR_PROJECT_LEADER = (string)GetResourceString(70570);
            UI_TMR_EDITOR = (string)GetResourceString(70616);
            UI_TMR_VIEWER = (string)GetResourceString(70646);
            UI_TMR_REVIEWER = (string)GetResourceString(70676);
            GUI_TLTP_BOX = (string)GetResourceString(70710);
            // Zoom message ranks. The 2D view and the components-not-found messages both have rank
            // 1, so they tie. Components not found in linked files have rank 2, clipping planes 3,
            // colored components 4 and the projection switch 5.
            ZOOMMESSAGE_ORDER_2D_VIEW = 1;
            ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND = 1;
            ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND_LINKED_FILES = 2;
            ZOOMMESSAGE_ORDER_CLIPPINGPLANES = 3;
            ZOOMMESSAGE_ORDER_COLORED_COMPONENTS = 4;
            ZOOMMESSAGE_ORDER_PROJECTION_SWITCH = 5;
            BC_DEADLINE_PASSED = 3u;
            BC_TIMESTAMP_FORMAT_USER_LOCAL = 6u;
            // uint.MaxValue, 4294967295, cannot be a zero-based index of a .NET array or list,
            // whose lengths fit in an int. Both the issue index and the comment index therefore
            // start outside every valid index.
            iIssueIdx = uint.MaxValue;
            iCommentIdx = uint.MaxValue;
            // 24 × 60 × 60 = 86400 seconds.
            iSecondsInADay = 86400;
            // The license message flag and every status filter flag start false, including the
            // flags for hiding invisible issues and showing issues to approve.
            bLicenseMessageShown = false;
            bHideInvisibleForAll = false;
            bShowActive = false;
            bShowResolved = false;
            bShowClosed = false;
            bShowToApprove = false;
            // Each index filter starts at -1, below every zero-based index. The priority operator
            // starts as Equals, the deadline operator as LessThanOrEquals, and the deadline filter
            // value as 0.
            iFilterAreaIndex = -1;
            iFilterMilestoneIndex = -1;
            iFilterLabelIndex = -1;
            iFilterTypeIndex = -1;
            iFilterCustom1Index = -1;
            iFilterCustom2Index = -1;
            iFilterPriorityIdx = -1;
            filterPriorityOperator = OperatorType.Equals;
            iFilterFavoriteIdx = -1;
            iFilterDeadline = 0;
            filterDeadlineOperator = OperatorType.LessThanOrEquals;
            // The assignee, creator and approver e-mail filters start as string.Empty.
            sFilterAssignedToEmail = string.Empty;
            sFilterCreatedByEmail = string.Empty;
            sFilterApprovalEmail = string.Empty;
            // The license starts as not checked and not valid, and the web-service parameters
            // start as a fresh WebServiceParams object.
            bLicenseCheckedAndValid = false;
            mWS_Params = new WebServiceParams();
            // RegexOptions.Compiled builds the matching code here, once, during type
            // initialization. Singleline makes '.' also match newline characters, so a match can
            // span multi-line input. A pattern that fails to parse throws ArgumentException here
            // and fails type initialization.
            srxExceptionCode = new Regex((string)GetResourceString(70738), RegexOptions.Compiled | RegexOptions.Singleline);

            // The prefix and each forbidden entry are both lowercased before StartsWithText, so
            // the test ignores letter case. For example, a prefix "ABcd" would match a forbidden
            // entry "ab".
            string lowerPrefix = (string)ToLowerText(sApplicationPrefixSettings);
            // The loop walks the six entries in order and stops at the first match, because the
            // throw leaves the constructor.
            foreach (string forbiddenPrefix in sForbiddenApplicationPrefixes)
            {
                if (StartsWithText(lowerPrefix, ToLowerText(forbiddenPrefix)))
                {
                    // The box is shown first, so the user sees the text even though the exception
                    // only surfaces, wrapped in TypeInitializationException, wherever AppSettings
                    // was first touched. MessageBoxIcon.Hand is the stop icon. The caption is
                    // REG_KEY_BCF, and resource 70788 is both the box text and the exception
                    // message.
                    ShowMessage(GetResourceString(70788), REG_KEY_BCF, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Every field above is already assigned at this point, but the type still
                    // counts as failed. Each later access to AppSettings throws
                    // TypeInitializationException again.
                    throw new Exception((string)GetResourceString(70788));
                }
            }
        }
    }
}
