/*
 * Sets up the static state of AppSettings once, when the type is first used and before any other
 * code can read its static members. Text values are looked up by number through GetResourceString.
 * Folder paths join special-folder locations with a prefix taken from GetRegistryPrefix. Numbers,
 * flags, lists and filter state get fixed starting values. Later lines read fields set earlier:
 * the settings prefix feeds the registry value names, runningApp feeds the unzip path, and the
 * DEFAULT_ widths feed the live widths. Once all fields are set, the settings prefix is checked
 * against a forbidden list, and a match stops initialization with an exception.
 */
namespace Configuration {
    internal partial class AppSettings {
        /// <summary>
        /// Tells the JIT never to inline this method. It does not change when the runtime calls a
        /// type initializer, which is once, before the first access to any static member of
        /// AppSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AppSettings() {
            // Runs first. Until its own line runs, a static of this class that a helper reads
            // still holds its default: null for strings and references, 0 for numbers, false for
            // flags. The same holds for every helper call in the constructor, so moving a line
            // upward can change what the helpers see.
            sWSToken = (string)GetAppToken();
            // GetRegistryPrefix is called again on the next line rather than reused. The two
            // results pass through different helpers, ConvertValue here and ConvertResult next, so
            // the application prefix and the settings prefix are separate values that need not
            // match.
            sApplicationPrefixApplication = (string)ConvertValue(GetRegistryPrefix());
            // sApplicationPrefixSettings must be set before every registry value name below that
            // starts with it, and before the forbidden-prefix check at the end. If this line moved
            // below those assignments, they would concatenate a null prefix.
            sApplicationPrefixSettings = (string)ConvertResult(GetRegistryPrefix());
            // The nested CombinePaths calls join three parts in this order: the roaming
            // ApplicationData folder, resource 39354, and the application prefix assigned two
            // lines up. REG_KEY1 further down loads the same resource number, 39354, so both start
            // from the same text.
            PersistentSettingsPath = (string)CombinePaths(CombinePaths(GetSpecialFolderPath(System.Environment.SpecialFolder.ApplicationData), GetResourceString(39354)), sApplicationPrefixApplication);
            // Copies the version strings held by ApplicationBranding.VersionInfo at this moment.
            // Reading them first runs that type's own initialization if it has not run yet. A
            // later reassignment in VersionInfo does not reach these copies.
            sDisplayVersion = ApplicationBranding.VersionInfo.sDisplayVersion;
            sDisplayCopyRight = ApplicationBranding.VersionInfo.sDisplayCopyRight;
            // Built with the year-month-day constructor, so the time is midnight and Kind is
            // DateTimeKind.Unspecified. DateTime subtraction ignores Kind, so a time zone
            // conversion has to happen before subtracting. Example: new DateTime(1970, 1, 2) minus
            // Epoch is 86400 seconds, the same value as iSecondsInADay set near the end.
            Epoch = new System.DateTime(1970, 1, 1);
            // Holds six resource strings. Nothing reads the array until the loop at the end of the
            // constructor, after every other field is set. Adding an entry here is enough to
            // extend that check.
            sForbiddenApplicationPrefixes = new string[] { (string)GetResourceString(39368), (string)GetResourceString(39376), (string)GetResourceString(39386), (string)GetResourceString(39404), (string)GetResourceString(39414), (string)GetResourceString(39432) };
            bMandatoryStarCloserToLabel = true;
            // Both fields start as null and this constructor never fills them, so readers must
            // allow for null until other code assigns them.
            mDataModel = null;
            issueFilterView = null;
            // The last started version starts as an empty string. Its registry value name is the
            // settings prefix followed by resource 39446, so the name depends on the prefix
            // assigned earlier.
            sLastStartedVersion = "";
            REG_VALUE_LAST_STARTED_VERSION = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(39446));
            sStartedVersionExpected = (string)GetResourceString(39486);
            TEXT_EMPTY_JALTATRA_ADDRESS = (string)GetResourceString(39496);
            TEXT_WEBSITE_LIC1 = (string)GetResourceString(39536);
            // TEXT_WEBSITE_HELP and TEXT_WEBSITE_HELP_ONLINE_OFFLINE load the same resource
            // number, 39568, so they start equal. They are still separate fields, and reassigning
            // one later leaves the other unchanged.
            TEXT_WEBSITE_HELP = (string)GetResourceString(39568);
            TEXT_WEBSITE_HELP_ONLINE_OFFLINE = (string)GetResourceString(39568);
            TEXT_JOIN_JALTATRA_CREATE_ACCOUNT = (string)GetResourceString(39588);
            TEXT_URL_JALTATRA_COM = (string)GetResourceString(39602);
            TEXT_JALTATRA_FORGOT_PASSWORD = (string)GetResourceString(39658);
            TEXT_NOT_CONNECTED_MESSAGE_FROM_DM = (string)GetResourceString(39754);
            TEXT_URL_NEWVERSION_INFO_ZOOM = (string)GetResourceString(39784);
            TEXT_URL_NEWVERSION_INFO_BCFM = (string)GetResourceString(39912);
            JALTATRA_INSTALLER = (string)GetResourceString(40040);
            sViewSetting = (string)GetResourceString(40082);
            sMinimizedState = (string)GetResourceString(17098);
            sLinkObjects = "";
            // Both line-break strings come from resources, so their exact contents depend on those
            // entries and not on anything written here.
            WINDOWS_LF = (string)GetResourceString(15844);
            NORMAL_LF = (string)GetResourceString(22172);
            // Starting choices: the sort flag is off, and the two save-related flags are on.
            bSortAscending = false;
            bSaveSelected = true;
            bAskSaveManyComponents = true;
            // The main window position starts at -1, -1, while the zoom window starts at 100, 100
            // with a size of 300 by 300. These are only the values at type initialization.
            iMainScreenPosX = -1;
            iMainScreenPosY = -1;
            iZoomScreenPosX = 100;
            iZoomScreenPosY = 100;
            iZoomScreenSizeX = 300;
            iZoomScreenSizeY = 300;
            // iTileSize starts at 1, the same number DEFAULT_TILESIZE gets much further down. It
            // is a separate literal, though, so changing DEFAULT_TILESIZE does not change this
            // starting value. The three named sizes rise from 125 to 150 to 234.
            iTileSize = 1;
            iTileSizeSmall = 125;
            iTileSizeMedium = 150;
            iTileSizeLarge = 234;
            // The upper limit, 25000, is five times the warning limit of 5000. The zoom question
            // threshold uses the same 25000. The list cap of 10000 and uiMaxNrComponentCount of
            // 1000 sit below it.
            uiNrComponentsToSaveWarnLimit = 5000;
            uiNrComponentsToSaveUpperLimit = 25000;
            uiNrComponentsToZoomToAskQuestion = 25000;
            uiNrMaxComponentsToShowInList = 10000;
            uiMaxNrComponentCount = 1000;
            optimizeViewpoint = false;
            // The counter starts at zero and the viewpoint optimization flag starts off.
            tooLargeViewpoints = 0;
            // The L suffix makes the literal a long with the value 100.
            iMaxTryElementCategoryCount = 100L;
            saveComponentColorSV = false;
            // Both title flags start on, so the test name and the folder name are both enabled in
            // the starting state.
            appendTestnameToTitle = true;
            appendFoldernameToTitle = true;
            // Color display starts on, while both color-saving flags, saveComponentColor and
            // saveComponentColorSV, start off.
            showComponentColor = true;
            saveComponentColor = false;
            // The robot mode, auto sync and tile view flags all start off. The last two are
            // underscore-prefixed fields, so any property wrapping them sees false on first read.
            robotModeActive = false;
            _isAutoSyncEnabled = false;
            _isTileView = false;
            // Both modes are members of enums in the BCF_Manager namespace, and these are their
            // starting selections.
            zoomToMode = BCF_Manager.ZoomToMode.FullZoom;
            viewpointCaptureMode = BCF_Manager.ViewpointCaptureMode.OpenImage;
            // The language text comes from resource 12428, and the path comes from
            // GetLanguageFilesPath. customLanguagePath, built below, is a separate path under
            // ApplicationData.
            sLanguage = (string)GetResourceString(12428);
            sLanguagePath = (string)GetLanguageFilesPath();
            // Statistics tracking starts off and the last used directory starts as an empty
            // string.
            bAllowStatisticsTracking = false;
            sLastDirectoryUsed = "";
            // Both clash import options start on. Both save-only options start off, so a viewpoint
            // save is not limited to the camera and section planes or to the snapshot in the
            // starting state.
            bClashCreateComments = true;
            bClashCreateViewpoints = true;
            bSaveCameraAndSectionPlanesOnly = false;
            bSaveSnapshotOnly = false;
            // The user's name and role fields start as empty strings.
            sFirstName = "";
            sLastName = "";
            sRole = "";
            // runningApp must be set before sUnzipPath on the next line, because that path ends
            // with it.
            runningApp = (string)GetApplicationName();
            // Unlike PersistentSettingsPath, this path and the snapshot path below are joined with
            // ConcatThreeStrings and ConcatStrings rather than CombinePaths. Any separator between
            // the parts therefore depends on those helpers and the resource parts.
            sUnzipPath = (string)ConcatThreeStrings(GetSpecialFolderPath(System.Environment.SpecialFolder.ApplicationData), GetResourceString(40110), runningApp);
            sSnapshotTempPath = (string)ConcatStrings(GetSpecialFolderPath(System.Environment.SpecialFolder.ApplicationData), GetResourceString(40152));
            sLicensefilePath = (string)GetResourceString(40204);
            // Takes the directory part of the location GetAssemblyLocation reports for
            // GetCurrentAssembly, then combines it with resource 20680. FILENAME_LICENSE_CHECKER
            // loads the same resource number further down.
            sLicenseManagerPath = (string)CombinePaths(GetDirectoryOfPath(GetAssemblyLocation(GetCurrentAssembly())), GetResourceString(20680));
            // Environment.SpecialFolder.System is the Windows system directory. Resource 40300 is
            // combined onto it.
            sLicenseModulePathSys32 = (string)CombinePaths(GetSpecialFolderPath(System.Environment.SpecialFolder.System), GetResourceString(40300));
            // Joins four parts: ApplicationData, resource 40346, ConvertValue(GetRegistryPrefix())
            // and resource 20470. The prefix part repeats the expression used for
            // sApplicationPrefixApplication instead of reading that field, so GetRegistryPrefix
            // runs a third time here.
            customLanguagePath = (string)ConcatFourStrings(GetSpecialFolderPath(System.Environment.SpecialFolder.ApplicationData), GetResourceString(40346), ConvertValue(GetRegistryPrefix()), GetResourceString(20470));
            // Recent-file limits: ten file entries, each with a text width of 70, and ten project
            // entries. The connection list set below holds half as many, five.
            MAX_MRU = 10;
            MRU_TEXT_WIDTH = 70;
            // CLASH_TEST_SELECT_ALL_INDEX and iLastTestSelected are both -1. The last selected
            // test therefore starts equal to the select-all index.
            CLASH_TEST_SELECT_ALL_INDEX = -1;
            // Each recent list starts empty and is a new instance owned by this class.
            MRUs = new System.Collections.Generic.List<string>();
            // The last assigned id starts at zero. The uint literal 0U matches the unsigned ids
            // used elsewhere in this constructor.
            lastAssignedToId = 0U;
            iLastTestSelected = -1;
            // The zoom message list starts empty. The ZOOMMESSAGE_ORDER values near the end of the
            // constructor are separate numbers and do not fill it.
            lZoomMessages = new System.Collections.Generic.List<AppSettings.ZoomMessage>();
            MAX_MRU_PROJECT = 10;
            MRUs_Project = new System.Collections.Generic.List<AppSettings.ProjectFilterState>();
            // default(ProjectFilterState) is null if that type is a class, or a value with all
            // fields zeroed if it is a struct.
            piCurrent = default(AppSettings.ProjectFilterState);
            // The project recent-list saving flag starts off.
            bSaveToProjectMRU = false;
            MAX_MRU_CONNECT = 5;
            MRUs_Connect = new System.Collections.Generic.List<AppSettings.ConnectEntry>();
            // No project guid or space is selected at start: both are empty strings.
            sCurrentProjectGuid = "";
            sCurrentSpace = "";
            // The registry key names and the snapshot file name come straight from resources, with
            // no prefix.
            FILE_SNAPSHOT = (string)GetResourceString(40364);
            REG_KEY1 = (string)GetResourceString(39354);
            REG_KEY_BCF = (string)GetResourceString(40392);
            REG_KEY_JALTATRA = (string)GetResourceString(16118);
            // From here, each REG_VALUE name is the settings prefix followed by a resource string.
            // Changing sApplicationPrefixSettings therefore renames every one of them together.
            // REG_VALUE013 keeps its leading zero exactly as written.
            REG_VALUE1 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(32764));
            REG_VALUE2 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40418));
            REG_VALUE3 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40444));
            REG_VALUE4 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40466));
            REG_VALUE5 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40498));
            REG_VALUE6 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40530));
            REG_VALUE7 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40564));
            REG_VALUE8 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40598));
            REG_VALUE9 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40630));
            REG_VALUE10 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40662));
            REG_VALUE11 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40688));
            REG_VALUE12 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(31854));
            REG_VALUE013 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40712));
            REG_VALUE14 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40740));
            REG_VALUE15 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40750));
            REG_VALUE16 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40774));
            REG_VALUE17 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40798));
            REG_VALUE18 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40826));
            REG_VALUE19 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40850));
            REG_VALUE20 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40888));
            REG_VALUE21 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40930));
            REG_VALUE22 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(40976));
            REG_VALUE23 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41008));
            REG_VALUE24 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41036));
            REG_VALUE25 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41056));
            REG_VALUE26 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41076));
            // REG_VALUE28 to REG_VALUE32 use the resource text alone, without the settings prefix,
            // so their names stay the same whatever GetRegistryPrefix returns.
            REG_VALUE28 = (string)GetResourceString(41096);
            REG_VALUE29 = (string)GetResourceString(41126);
            REG_VALUE30 = (string)GetResourceString(41154);
            REG_VALUE31 = (string)GetResourceString(41174);
            REG_VALUE32 = (string)GetResourceString(41238);
            // These three, and the color and auto-sync names after them, go back to being prefixed
            // with sApplicationPrefixSettings.
            REG_VALUE33 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41274));
            REG_VALUE34 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41324));
            REG_VALUE35 = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41352));
            REG_VALUE_COLOR_ENABLED = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41392));
            REG_VALUE_AUTO_SYNC_ENABLED = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41420));
            // Proxy settings start empty and disabled: no server, name or password, both flags
            // false, and port 80.
            sProxyServer = "";
            iProxyPort = 80;
            sProxyName = "";
            sProxyPass = "";
            bProxyEnabled = false;
            bProxyUse = false;
            // The five proxy registry value names are not prefixed, unlike the zoom and capture
            // mode names just below them.
            REG_VALUE_PROXY_SERVER = (string)GetResourceString(41454);
            REG_VALUE_PROXY_PORT = (string)GetResourceString(41480);
            REG_VALUE_PROXY_NAME = (string)GetResourceString(41502);
            REG_VALUE_PROXY_PASS = (string)GetResourceString(41532);
            REG_VALUE_PROXY_ENABLED = (string)GetResourceString(41562);
            REG_VALUE_ZOOM_TO_MODE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41590));
            REG_VALUE_VPCAPTURE_MODE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(41614));
            // The default main window size is 528 by 800. iMainWindowWidth and iMainWindowHeight
            // copy these values further down.
            DEFAULT_MAIN_WINDOW_WIDTH = 528;
            DEFAULT_MAIN_WINDOW_HEIGHT = 800;
            // The eight issue column defaults add up to 660: 25 + 65 + 175 + 115 + 55 + 50 + 60 +
            // 115. Assigned and author share 115, as does the comment author default below.
            DEFAULT_HEADERWIDTH_ISSUEINDEX = 25;
            DEFAULT_HEADERWIDTH_DATE = 65;
            DEFAULT_HEADERWIDTH_TITLE = 175;
            DEFAULT_HEADERWIDTH_ASSIGNED = 115;
            DEFAULT_HEADERWIDTH_STATUS = 55;
            DEFAULT_HEADERWIDTH_FAVORITES = 50;
            DEFAULT_HEADERWIDTH_TOPUBLISH = 60;
            DEFAULT_HEADERWIDTH_AUTHOR = 115;
            // The three comment column defaults add up to 85 + 316 + 115 = 516, which is 12 less
            // than the default window width of 528.
            DEFAULT_HEADERWIDTH_COMMENTDATE = 85;
            DEFAULT_HEADERWIDTH_COMMENTTEXT = 316;
            DEFAULT_HEADERWIDTH_COMMENTAUTHOR = 115;
            JALTATRA_URL = (string)GetResourceString(41644);
            // Nineteen issue column names, each loaded by its own resource number.
            // ISSUE_SORT_COLUMNNAME_DEADLINE, just after them, uses a different resource than
            // ISSUE_COLUMNNAME_DEADLINE, so the two names can differ.
            ISSUE_COLUMNNAME_NR = (string)GetResourceString(25150);
            ISSUE_COLUMNNAME_MODIFIEDON = (string)GetResourceString(25194);
            ISSUE_COLUMNNAME_TITLE = (string)GetResourceString(25242);
            ISSUE_COLUMNNAME_ASSIGNEDTO = (string)GetResourceString(25292);
            ISSUE_COLUMNNAME_STATUS = (string)GetResourceString(25342);
            ISSUE_COLUMNNAME_AUTHOR = (string)GetResourceString(25384);
            ISSUE_COLUMNNAME_AREA = (string)GetResourceString(25506);
            ISSUE_COLUMNNAME_TYPE = (string)GetResourceString(25540);
            ISSUE_COLUMNNAME_LABELS = (string)GetResourceString(25590);
            ISSUE_COLUMNNAME_MILESTONE = (string)GetResourceString(25650);
            ISSUE_COLUMNNAME_DEADLINE = (string)GetResourceString(25714);
            ISSUE_COLUMNNAME_PRIORITY = (string)GetResourceString(25776);
            ISSUE_COLUMNNAME_VISIBLEFOR = (string)GetResourceString(25842);
            ISSUE_COLUMNNAME_APPROVAL = (string)GetResourceString(25908);
            ISSUE_COLUMNNAME_CUSTOMSELECT1 = (string)GetResourceString(25970);
            ISSUE_COLUMNNAME_CUSTOMSELECT2 = (string)GetResourceString(26042);
            ISSUE_COLUMNNAME_FAVORITES = (string)GetResourceString(22682);
            ISSUE_COLUMNNAME_TOPUBLISH = (string)GetResourceString(22650);
            ISSUE_COLUMNNAME_INDEX = (string)GetResourceString(26140);
            ISSUE_SORT_COLUMNNAME_DEADLINE = (string)GetResourceString(41676);
            // Uses the same resource number, 20680, as the file part of sLicenseManagerPath.
            FILENAME_LICENSE_CHECKER = (string)GetResourceString(20680);
            // The license key starts empty and the minimum license version is 200.
            LICENSE_KEY = "";
            LICENSE_VERSION_MINIMUM = 200;
            // Midnight at the start of 31 December 1999, with Kind Unspecified. Any date from
            // 2000-01-01 onward compares as later than this value.
            LICENSE_END_DATE = new System.DateTime(1999, 12, 31);
            // Date and date-time format strings come from resources, so the formats applied
            // elsewhere follow those entries.
            DATE_CURRENT_CULTURE_FORMAT = (string)GetResourceString(41714);
            DATE_DMY_FORMAT = (string)GetResourceString(41720);
            DATETIME_DMY_FORMAT = (string)GetResourceString(41744);
            DATETIME_YMD_FORMAT = (string)GetResourceString(41786);
            NO_DEADLINE = (string)GetResourceString(41834);
            EMPTY_IFC_GUID = (string)GetResourceString(41858);
            // These five option strings are separate resources from the TEXT_COMPONENT_OPTION_
            // strings loaded further down.
            COMPONENT_OPTION_VISIBLE = (string)GetResourceString(19434);
            COMPONENT_OPTION_HIDDEN = (string)GetResourceString(41906);
            COMPONENT_OPTION_AUTO = (string)GetResourceString(41922);
            COMPONENT_OPTION_SELECTED = (string)GetResourceString(19452);
            COMPONENT_OPTION_NONE = (string)GetResourceString(36174);
            UNASSIGNED = (string)GetResourceString(41934);
            DEFAULT_TILESIZE = 1;
            TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED = (string)GetResourceString(41958);
            // Copies the DEFAULT_ size values assigned above. If these lines were moved above
            // those assignments, they would copy 0, the value an unassigned numeric static holds,
            // and the window would start with no size.
            iMainWindowWidth = DEFAULT_MAIN_WINDOW_WIDTH;
            iMainWindowHeight = DEFAULT_MAIN_WINDOW_HEIGHT;
            // Both window size registry names carry the settings prefix.
            REG_VALUE_WINDOW_WIDTH = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42032));
            REG_VALUE_WINDOW_HEIGHT = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42066));
            // Each of the eight live issue widths starts equal to its default. The live value and
            // the default are separate fields, so changing one leaves the other as it was.
            iDgvIssues_HeaderWidth_IssueIndex = DEFAULT_HEADERWIDTH_ISSUEINDEX;
            iDgvIssues_HeaderWidth_Date = DEFAULT_HEADERWIDTH_DATE;
            iDgvIssues_HeaderWidth_Title = DEFAULT_HEADERWIDTH_TITLE;
            iDgvIssues_HeaderWidth_Assigned = DEFAULT_HEADERWIDTH_ASSIGNED;
            iDgvIssues_HeaderWidth_Status = DEFAULT_HEADERWIDTH_STATUS;
            iDgvIssues_HeaderWidth_Favorites = DEFAULT_HEADERWIDTH_FAVORITES;
            iDgvIssues_HeaderWidth_ToPublish = DEFAULT_HEADERWIDTH_TOPUBLISH;
            iDgvIssues_HeaderWidth_Author = DEFAULT_HEADERWIDTH_AUTHOR;
            // There are eight prefixed registry names, one for each live issue width. STATUS is
            // listed before ASSIGNED here, the reverse of the field order above, which has no
            // effect because each name is its own field.
            REG_VALUE_HEADERWIDTH_ISSUEINDEX = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42102));
            REG_VALUE_HEADERWIDTH_DATE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42138));
            REG_VALUE_HEADERWIDTH_TITLE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42162));
            REG_VALUE_HEADERWIDTH_STATUS = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42188));
            REG_VALUE_HEADERWIDTH_ASSIGNED = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42216));
            REG_VALUE_HEADERWIDTH_FAVORITES = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42248));
            REG_VALUE_HEADERWIDTH_TOPUBLISH = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42282));
            REG_VALUE_HEADERWIDTH_AUTHOR = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42316));
            // The three comment column widths follow the same pattern as the issue widths: each
            // copies its default, and each has its own prefixed registry name.
            iComments_HeaderWidth_CommentDate = DEFAULT_HEADERWIDTH_COMMENTDATE;
            iComments_HeaderWidth_CommentText = DEFAULT_HEADERWIDTH_COMMENTTEXT;
            iComments_HeaderWidth_CommentAuthor = DEFAULT_HEADERWIDTH_COMMENTAUTHOR;
            REG_VALUE_HEADERWIDTH_COMMENT_DATE = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42344));
            REG_VALUE_HEADERWIDTH_COMMENT_TEXT = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42382));
            REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR = (string)ConcatStrings(sApplicationPrefixSettings, GetResourceString(42420));
            // From here to the regular expression, each text field gets one GetResourceString
            // lookup by number, cast to string. This runs only once, so later language changes
            // reach these fields only through code that reassigns them. A failed lookup or cast
            // stops type initialization.
            TEXT_SETTINGS_EMPTY_USERNAME = (string)GetResourceString(42462);
            TEXT_QUOTE = (string)GetResourceString(42478);
            TEXT_NO_3D_CAMERA = (string)GetResourceString(42502);
            TEXT_2D_CANT_ZOOM = (string)GetResourceString(42540);
            TEXT_SELECT_PROJECT = (string)GetResourceString(42578);
            GUI_EDIT = (string)GetResourceString(42620);
            GUI_EDIT_COMMENT = (string)GetResourceString(42640);
            GUI_VIEW_COMMENT = (string)GetResourceString(42676);
            GUI_ADD_COMMENT = (string)GetResourceString(42712);
            TEXT_NO_COMMENT = (string)GetResourceString(42746);
            GUI_VIEW_IDS = (string)GetResourceString(42780);
            // The STATUS_ and ST_ groups are separate lookups. ST_CLOSED and ST_RESOLVED use lower
            // numbers than their neighbours, 35022 and 35050.
            STATUS_ACTIVE = (string)GetResourceString(42808);
            STATUS_RESOLVED = (string)GetResourceString(42838);
            STATUS_CLOSED = (string)GetResourceString(42872);
            ST_ACTIVE = (string)GetResourceString(42902);
            ST_CLOSED = (string)GetResourceString(35022);
            ST_RESOLVED = (string)GetResourceString(35050);
            ST_APPROVED = (string)GetResourceString(42918);
            // Filter summary texts. Each field holds one fixed string, and this constructor joins
            // none of them together.
            TEXT_FILTERINFO_OR = (string)GetResourceString(42938);
            TEXT_FILTERINFO_ACTIVE = (string)GetResourceString(42978);
            TEXT_FILTERINFO_RESOLVED = (string)GetResourceString(43026);
            TEXT_FILTERINFO_CLOSED = (string)GetResourceString(43078);
            ISSUE_FILTER_OF_TYPE = (string)GetResourceString(43126);
            ISSUE_FILTER_WITH_PRIORITY = (string)GetResourceString(43170);
            ISSUE_FILTER_ASSIGNED_TO = (string)GetResourceString(43226);
            ISSUE_FILTER_IN_MILESTONE = (string)GetResourceString(43278);
            ISSUE_FILTER_AND_AREA = (string)GetResourceString(43332);
            ISSUE_FILTER_IN_AREA = (string)GetResourceString(43378);
            ISSUE_FILTER_CREATED_BY = (string)GetResourceString(43422);
            ISSUE_FILTER_WITH_LABEL = (string)GetResourceString(43472);
            ISSUE_FILTER_BEFORE_DEADLINE = (string)GetResourceString(43522);
            // Menu texts for publish and reload actions, loaded one by one like the rest.
            GUI_MENU_OVERWRITE_PUBLISH = (string)GetResourceString(43582);
            GUI_MENU_PUT_ON_HOLD = (string)GetResourceString(43638);
            GUI_MENU_ALLOW_PUBLISH = (string)GetResourceString(43682);
            GUI_MENU_PUBLISH_NOW = (string)GetResourceString(43730);
            GUI_MENU_DISCARD_RELOAD = (string)GetResourceString(43774);
            GUI_MENU_RELOAD = (string)GetResourceString(43824);
            GUI_MENU_NO_OPTIONS = (string)GetResourceString(43858);
            ISSUE_FILTER_OR_STATUS = (string)GetResourceString(43900);
            ISSUE_FILTER_STATUS_ISSUES = (string)GetResourceString(43948);
            ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM = (string)GetResourceString(44004);
            TEXT_FILTERINFO_ALL_ISSUES = (string)GetResourceString(44090);
            TEXT_FILTERINFO_HIDE = (string)GetResourceString(44146);
            TEXT_VISIBLE_FOR_ALL = (string)GetResourceString(44190);
            TEXT_VISIBLE_FOR_YOU = (string)GetResourceString(44234);
            // Texts for the settings screen's account and proxy sections. The proxy values
            // themselves were set to empty and disabled above.
            STNG_EMAIL = (string)GetResourceString(44278);
            STNG_EMAIL_NOTE = (string)GetResourceString(44302);
            STNG_PASSWORD = (string)GetResourceString(44336);
            STNG_ADDRESS = (string)GetResourceString(44366);
            STNG_PORT = (string)GetResourceString(44394);
            STNG_USERNAME = (string)GetResourceString(44416);
            STNG_TEST = (string)GetResourceString(44446);
            STNG_PROXY_NOTE = (string)GetResourceString(44468);
            STNG_PROXY_SERVER = (string)GetResourceString(44502);
            STNG_ENABLE_PROXY_SERVER = (string)GetResourceString(44540);
            GUI_LBL_PROJECTION_MODE = (string)GetResourceString(44592);
            GUI_LBL_COORDINATE_BASE = (string)GetResourceString(44642);
            GUI_STNG_GROUP_ZOOMTO = (string)GetResourceString(44692);
            GUI_STNG_GROUP_ZOOMTO_VIEWPOINT = (string)GetResourceString(44738);
            GUI_VIEWPOINT_SURVERYPOINT = (string)GetResourceString(44804);
            GUI_VIEWPOINT_PROJECTBASEPOINT = (string)GetResourceString(44860);
            GUI_VIEWPOINT_SHAREDCOORDS = (string)GetResourceString(44924);
            GUI_LBL_STAY_ORTHO = (string)GetResourceString(44980);
            GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION = (string)GetResourceString(45020);
            GUI_STNG_VIEW = (string)GetResourceString(45104);
            GUI_LBL_VIEW_EXTENSION = (string)GetResourceString(45134);
            GUI_LBL_VIEW_EXPLANATION = (string)GetResourceString(45182);
            GUI_TLTP_TEST_CONNECTION = (string)GetResourceString(45234);
            GUI_DISCARD_AND_RELOAD_PROJECT = (string)GetResourceString(45286);
            GUI_TLTP_DISCARD_AND_RELOAD_PROJECT = (string)GetResourceString(45350);
            GUI_MENU_TOGGLE_AUTO_SYNC = (string)GetResourceString(45424);
            GUI_TLTP_MENU_TOGGLE_AUTO_SYNC = (string)GetResourceString(45478);
            GUI_GRP_LANGUAGE = (string)GetResourceString(45542);
            GUI_LBL_LANGUAGE = (string)GetResourceString(45572);
            GUI_GRP_SYSTEM = (string)GetResourceString(45620);
            GUI_LBL_ALLOWSTATISTICSTRACKING = (string)GetResourceString(45646);
            GUI_LBL_PROJECT = (string)GetResourceString(45722);
            GUI_LBL_PROJECTS = (string)GetResourceString(45756);
            GUI_FORGOT_PASSWORD = (string)GetResourceString(45792);
            GUI_CONNECT = (string)GetResourceString(45834);
            GUI_DISCONNECT = (string)GetResourceString(45860);
            GUI_CONNECT2 = (string)GetResourceString(45892);
            GUI_LBL_REMEMBER_ME = (string)GetResourceString(45920);
            GUI_LOG_IN = (string)GetResourceString(45962);
            GUI_LBL_SAVE_CONNECTION_TO_BCP_FILE = (string)GetResourceString(45986);
            GUI_LBL_CREATE_ACCOUNT = (string)GetResourceString(46060);
            GUI_LBL_CURRENT_USER = (string)GetResourceString(46108);
            GUI_LBL_SWITCH_USER = (string)GetResourceString(46152);
            GUI_INFO = (string)GetResourceString(46194);
            // License-related texts. The license state fields, bLicenseMessageShown and
            // bLicenseCheckedAndValid, start as false further down.
            LA_OK_ACTIVATE_BTN = (string)GetResourceString(46214);
            LA_MESSAGE_TOKEN_BLOCKED = (string)GetResourceString(46254);
            TEXT_LICENSE_INFO1 = (string)GetResourceString(46306);
            TEXT_LICENSE_INFO2 = (string)GetResourceString(46346);
            TEXT_LICENSE_INFO4 = (string)GetResourceString(46386);
            INFO_LBL_API = (string)GetResourceString(46426);
            INFO_LBL_WS = (string)GetResourceString(46454);
            INFO_LBL_DB = (string)GetResourceString(46480);
            TEXT_NOT_CONNECTED = (string)GetResourceString(46506);
            INFO_VERSION_BUILD = (string)GetResourceString(46546);
            GUI_SETTINGS = (string)GetResourceString(46586);
            TEXT_LICENSE_WARNING_WILL_EXPIRE = (string)GetResourceString(46614);
            TEXT_LICENSE_WARNING_EXPIRED = (string)GetResourceString(46682);
            TEXT_LICENSE_INVALID_VERSION = (string)GetResourceString(46742);
            TEXT_LICENSE_INVALID_PC = (string)GetResourceString(46802);
            TEXT_LICENSE_CANT_VALIDATE = (string)GetResourceString(46852);
            TEXT_LICENSE_CANT_VALIDATE_USER = (string)GetResourceString(46908);
            TEXT_NO_LICENSE_MESSAGE = (string)GetResourceString(46974);
            TEXT_NO_LICENSE_BUTTON1 = (string)GetResourceString(47024);
            TEXT_NO_LICENSE_BUTTON2 = (string)GetResourceString(47074);
            TEXT_NO_LICENSE_BUTTON2A = (string)GetResourceString(47124);
            // Texts for the issue editing screens. Each is a separate field, even where two names
            // read alike.
            GUI_UPDATE_ISSUE = (string)GetResourceString(47176);
            GUI_CONFLICT = (string)GetResourceString(47212);
            GUI_VIEW_IN_BC = (string)GetResourceString(47240);
            GUI_ISSUE_CHANGED = (string)GetResourceString(47272);
            GUI_CHOOSE_ACTION = (string)GetResourceString(47310);
            GUI_SAVE_CHANGES = (string)GetResourceString(47348);
            GUI_DISCARD_RELOAD_CHANGES = (string)GetResourceString(47384);
            GUI_MENU_DISCARD = (string)GetResourceString(47440);
            GUI_PUBLISH = (string)GetResourceString(47476);
            GUI_WARN_USER_TO_UPDATE_ZOOM = (string)GetResourceString(47502);
            GUI_HELP = (string)GetResourceString(47562);
            GUI_SAVE = (string)GetResourceString(47582);
            GUI_APPROVE = (string)GetResourceString(47602);
            GUI_REJECT = (string)GetResourceString(47628);
            GUI_LBL_ISSUE_TITLE = (string)GetResourceString(47652);
            GUI_LBL_ISSUE_TITLE_PREFIX = (string)GetResourceString(47694);
            GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP = (string)GetResourceString(47750);
            GUI_LBL_ISSUE_DEADLINE = (string)GetResourceString(47822);
            GUI_LBL_ISSUE_DEADLINE_ON = (string)GetResourceString(47870);
            GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER = (string)GetResourceString(47924);
            GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE = (string)GetResourceString(47998);
            GUI_LBL_ISSUE_APPROVAL = (string)GetResourceString(48074);
            GUI_LBL_ISSUE_VISIBILITY = (string)GetResourceString(48122);
            GUI_LBL_ISSUE_DESCRIPTION = (string)GetResourceString(48174);
            GUI_LBL_ISSUE_ASSIGN = (string)GetResourceString(48228);
            GUI_LBL_ISSUE_VIEWPOINT = (string)GetResourceString(48272);
            GUI_REACTIVATE = (string)GetResourceString(48322);
            GUI_REOPEN = (string)GetResourceString(48354);
            GUI_RESOLVE = (string)GetResourceString(48378);
            GUI_RESOLVE_CLOSE = (string)GetResourceString(48404);
            GUI_LBL_INDICATE_REQUIRED = (string)GetResourceString(48442);
            GUI_LBL_NO_ISSUE_SELECTED = (string)GetResourceString(48496);
            GUI_LBL_QUICKED_ISSUE_TITLE = (string)GetResourceString(48550);
            GUI_LBL_QUICKED_MULTIISSUE_TITLE = (string)GetResourceString(48608);
            GUI_ACTIVATE_ISSUE = (string)GetResourceString(48676);
            GUI_LBL_QUICK_COMMENT = (string)GetResourceString(48716);
            GUI_LBL_COMMENT = (string)GetResourceString(48762);
            GUI_LBL_NOTIFIERS = (string)GetResourceString(48796);
            GUI_LBL_SELECT_USERS_TO_NOTIFY = (string)GetResourceString(48834);
            GUI_LBL_VARIOUS_USERS_TO_NOTIFY = (string)GetResourceString(48898);
            GUI_LBL_COMPONENT_CHOOSE = (string)GetResourceString(48964);
            GUI_LBL_SAVE_SELECTED = (string)GetResourceString(49016);
            GUI_LBL_SAVE_COLORED = (string)GetResourceString(49062);
            TEXT_SELECT_DESELECT = (string)GetResourceString(49106);
            TEXT_RECIPIENTS = (string)GetResourceString(49150);
            TEXT_LABELS = (string)GetResourceString(49184);
            TEXT_APPROVERS = (string)GetResourceString(49210);
            GUI_TLTP_TAKE_SCREENSHOT = (string)GetResourceString(49242);
            GUI_TLTP_OPEN_IMAGE = (string)GetResourceString(49294);
            GUI_TLTP_PASTE_IMAGE = (string)GetResourceString(49336);
            GUI_TLTP_EDIT_IMAGE = (string)GetResourceString(49380);
            GUI_TLTP_DELETE_VIEWPOINT = (string)GetResourceString(49422);
            GUI_TLTP_OVERRIDE_DEFAULT_VP = (string)GetResourceString(49476);
            // Texts for the filter dialog. The filter state they sit beside is set to "nothing
            // selected" near the end of the constructor.
            GUI_ISSUE_FILTER = (string)GetResourceString(49536);
            GUI_RESET = (string)GetResourceString(49572);
            GUI_DELETE = (string)GetResourceString(49594);
            GUI_LBL_SAVE_ISSUE_FILTER = (string)GetResourceString(49618);
            GUI_LBL_SAVED_FILTERS = (string)GetResourceString(49672);
            GUI_LBL_SAVE_FILTER = (string)GetResourceString(49718);
            GUI_FILTER_ACTIVE = (string)GetResourceString(49760);
            GUI_FILTER_RESOLVED = (string)GetResourceString(49798);
            GUI_FILTER_CLOSED = (string)GetResourceString(49840);
            GUI_FILTER_NOT_VISIBLE_FOR_ALL = (string)GetResourceString(49878);
            GUI_FILTER_SHOW_IN_LIST = (string)GetResourceString(49942);
            GUI_FILTER_TO_APPROVE = (string)GetResourceString(49992);
            GUI_LBL_ISSUE_TYPE = (string)GetResourceString(50038);
            GUI_LBL_ISSUE_PRIORITY = (string)GetResourceString(50078);
            GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER = (string)GetResourceString(50126);
            GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER = (string)GetResourceString(50208);
            GUI_LBL_ISSUE_AREA = (string)GetResourceString(50288);
            GUI_LBL_ISSUE_ASSIGNED = (string)GetResourceString(50328);
            GUI_LBL_ISSUE_MILESTONE = (string)GetResourceString(50376);
            GUI_LBL_ISSUE_BEFORE_DEADLINE = (string)GetResourceString(50426);
            GUI_LBL_ISSUE_LABEL = (string)GetResourceString(50488);
            ISSUE_LBL_LABELS_TITLE = (string)GetResourceString(50530);
            GUI_LBL_ISSUE_CREATOR = (string)GetResourceString(50578);
            GUI_VIEWPOINT_INFO = (string)GetResourceString(50624);
            // Component column headers form a separate set from the issue list headers below and
            // from the ISSUE_COLUMNNAME_ values above. Each set has its own resource numbers.
            GUI_COLUMN_IFC_GUID = (string)GetResourceString(50664);
            GUI_COLUMN_VISIBLE = (string)GetResourceString(50706);
            GUI_COLUMN_SELECTED = (string)GetResourceString(50746);
            GUI_COLUMN_COLOR = (string)GetResourceString(50788);
            GUI_COLUMN_IFC_TYPE = (string)GetResourceString(50824);
            GUI_CHECK_COMPONENTS = (string)GetResourceString(50866);
            GUI_LBL_IFC_GUID_COPY = (string)GetResourceString(50910);
            GUI_LBL_REVIT_ID_COPY = (string)GetResourceString(50956);
            GUI_COLUMN_NR = (string)GetResourceString(51002);
            GUI_COLUMN_MODIFIED = (string)GetResourceString(51032);
            GUI_COLUMN_TITLE = (string)GetResourceString(51074);
            GUI_COLUMN_ASSIGNED = (string)GetResourceString(51110);
            GUI_COLUMN_STATUS = (string)GetResourceString(51152);
            GUI_COLUMN_ACTION = (string)GetResourceString(51190);
            GUI_COLUMN_FAVORITES = (string)GetResourceString(51228);
            GUI_COLUMN_CREATED = (string)GetResourceString(51272);
            GUI_COLUMN_COMMENT = (string)GetResourceString(51312);
            GUI_COLUMN_AUTHOR = (string)GetResourceString(51352);
            GUI_COLUMN_SNAPSHOT = (string)GetResourceString(51390);
            // Twelve favorite texts: show, set, reset and filter, for each of three colors. Each
            // is its own lookup.
            GUI_MENU_SHOW_RED_FAVORITES = (string)GetResourceString(51432);
            GUI_MENU_SHOW_YELLOW_FAVORITES = (string)GetResourceString(51490);
            GUI_MENU_SHOW_GREEN_FAVORITES = (string)GetResourceString(51554);
            GUI_MENU_SET_RED_FAVORITE = (string)GetResourceString(51616);
            GUI_MENU_SET_YELLOW_FAVORITE = (string)GetResourceString(51670);
            GUI_MENU_SET_GREEN_FAVORITE = (string)GetResourceString(51730);
            GUI_MENU_RESET_RED_FAVORITE = (string)GetResourceString(51788);
            GUI_MENU_RESET_YELLOW_FAVORITE = (string)GetResourceString(51846);
            GUI_MENU_RESET_GREEN_FAVORITE = (string)GetResourceString(51910);
            GUI_FILTER_RED_FAVORITES = (string)GetResourceString(51972);
            GUI_FILTER_YELLOW_FAVORITES = (string)GetResourceString(52024);
            GUI_FILTER_GREEN_FAVORITES = (string)GetResourceString(52082);
            TEXT_NOT_CHECKED = (string)GetResourceString(52138);
            TEXT_COMPONENT_NOT_FOUND = (string)GetResourceString(52174);
            // These come in pairs whose names end in _S and _P, and each half of a pair is a
            // separate lookup.
            TEXT_COMPONENT_LC_S = (string)GetResourceString(52226);
            TEXT_COMPONENT_LC_P = (string)GetResourceString(52268);
            TEXT_CLIPPING_PLANE_LC_S = (string)GetResourceString(52310);
            TEXT_CLIPPING_PLANE_LC_P = (string)GetResourceString(52362);
            TEXT_ANNOTATION_LC_S = (string)GetResourceString(52414);
            TEXT_ANNOTATION_LC_P = (string)GetResourceString(52458);
            TEXT_LINE_LC_S = (string)GetResourceString(52502);
            TEXT_LINE_LC_P = (string)GetResourceString(52534);
            TEXT_VISIBLE_LC = (string)GetResourceString(52566);
            TEXT_SELECTED_LC = (string)GetResourceString(52600);
            TEXT_COLORED_LC = (string)GetResourceString(52636);
            GUI_BIG_SNAPSHOT = (string)GetResourceString(52670);
            GUI_EDIT_ISSUE = (string)GetResourceString(52706);
            GUI_EDIT_N_ISSUES = (string)GetResourceString(52738);
            GUI_VIEW_ISSUE = (string)GetResourceString(52776);
            GUI_RESOLVE_ISSUE = (string)GetResourceString(52808);
            GUI_CLOSE_ISSUE = (string)GetResourceString(52846);
            GUI_REACTIVATE_ISSUE = (string)GetResourceString(52880);
            GUI_REOPEN_ISSUE = (string)GetResourceString(52924);
            TEXT_STATUS_CHANGED_NOT_PUBLISHED = (string)GetResourceString(52960);
            GUI_LBL_OFFLINE_PROJECT = (string)GetResourceString(53030);
            GUI_ADD_ISSUE = (string)GetResourceString(53080);
            TEXT_NEW_ISSUE_ERROR = (string)GetResourceString(53110);
            // Four view size labels. They are strings only and are not tied by code here to
            // iTileSizeSmall, iTileSizeMedium or iTileSizeLarge.
            GUI_LIST = (string)GetResourceString(53154);
            GUI_SMALL = (string)GetResourceString(53174);
            GUI_MEDIUM = (string)GetResourceString(53196);
            GUI_LARGE = (string)GetResourceString(53220);
            TEXT_BCF_MANAGER_NOT_UP_TO_DATE = (string)GetResourceString(53242);
            TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION = (string)GetResourceString(53308);
            TEXT_SAVE_ISSUES_ERROR = (string)GetResourceString(53386);
            // Common button captions, loaded one by one.
            GUI_OK = (string)GetResourceString(53434);
            GUI_IMPORT = (string)GetResourceString(53450);
            GUI_ALL = (string)GetResourceString(53474);
            GUI_YES = (string)GetResourceString(53492);
            GUI_NO = (string)GetResourceString(53510);
            GUI_CANCEL = (string)GetResourceString(53526);
            GUI_CLOSE = (string)GetResourceString(53550);
            GUI_MOREINFO = (string)GetResourceString(53572);
            GUI_INSTALL = (string)GetResourceString(53600);
            GUI_NEXT = (string)GetResourceString(53626);
            GUI_UNASSIGNED = (string)GetResourceString(53646);
            GUI_OFFLINE = (string)GetResourceString(53678);
            TEXT_ERROR_CREATING_SNAPSHOT = (string)GetResourceString(53704);
            ERROR_TEXT_COULD_NOT_OPEN_PROJECT = (string)GetResourceString(53764);
            TEXT_DELETE_ISSUE_QUESTION = (string)GetResourceString(53834);
            TEXT_DELETE_ISSUES_QUESTION = (string)GetResourceString(53890);
            ERROR_TEXT_COULD_NOT_DELETE_ISSUE = (string)GetResourceString(53948);
            TEXT_DELETE_COMMENT_QUESTION = (string)GetResourceString(54018);
            ERROR_TEXT_COULD_NOT_DELETE_COMMENT = (string)GetResourceString(54078);
            TEXT_CONNECT_TEXT_OK = (string)GetResourceString(54152);
            // Connection and publish messages. Several share a stem and differ only in suffix, but
            // every field still has its own resource number.
            TEXT_CONNECT_PROXY_TEXT_OK = (string)GetResourceString(54196);
            TEXT_COULD_NOT_CONNECT_AUTH_1 = (string)GetResourceString(54252);
            TEXT_PROJECT_PUBLISH_ERROR_CONN = (string)GetResourceString(54314);
            TEXT_PROJECT_PUBLISH_ERROR_MODIFIED = (string)GetResourceString(54380);
            TEXT_PROJECT_PUBLISH_ERROR_INACTIVE = (string)GetResourceString(54454);
            TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED = (string)GetResourceString(54528);
            TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED = (string)GetResourceString(54612);
            TEXT_PUBLISH_ERROR_ASSIGN = (string)GetResourceString(54708);
            TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN = (string)GetResourceString(54762);
            TEXT_AREA = (string)GetResourceString(54832);
            TEXT_MILESTONE = (string)GetResourceString(54854);
            TEXT_ISSUE_TYPE = (string)GetResourceString(54886);
            TEXT_VISIBILITY_TYPE = (string)GetResourceString(54920);
            TEXT_CUSTOM_FIELD = (string)GetResourceString(54964);
            GUI_LBL_CUSTOM_ONE = (string)GetResourceString(55002);
            GUI_LBL_CUSTOM_TWO = (string)GetResourceString(55042);
            GUI_LBL_CUSTOM_THREE = (string)GetResourceString(55082);
            GUI_LBL_CUSTOM_FOUR = (string)GetResourceString(55126);
            GUI_COMMENTS = (string)GetResourceString(55168);
            GUI_LBL_DETAILS = (string)GetResourceString(55196);
            GUI_FIELD_VALUE_VARIES = (string)GetResourceString(55230);
            GUI_ISSUE_COLUMN_MENU_HEADER = (string)GetResourceString(55278);
            GUI_ISSUE_COLUMN_MENU_RESETITEM = (string)GetResourceString(55338);
            GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS = (string)GetResourceString(55404);
            TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE = (string)GetResourceString(55478);
            TEXT_PUBLISH_ERROR_ISSUE_LABELS = (string)GetResourceString(55554);
            TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS = (string)GetResourceString(55620);
            TEXT_PUBLISH_ERROR_SINGLE_ISSUE = (string)GetResourceString(55698);
            TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN = (string)GetResourceString(55764);
            TEXT_REFRESH_ERROR = (string)GetResourceString(55840);
            TEXT_REFRESH_ERROR_CONN = (string)GetResourceString(55880);
            TEXT_RECENT_JALTATRA_PROJECTS = (string)GetResourceString(55930);
            TEXT_RECENT_BCF_FILES = (string)GetResourceString(55994);
            TEXT_RELOAD_ERROR_SINGLE_ISSUE = (string)GetResourceString(56040);
            TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN = (string)GetResourceString(56104);
            TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED = (string)GetResourceString(56178);
            TEXT_MULTI_EDIT_ONLINE = (string)GetResourceString(56262);
            GUI_EMPTY_TEXT = (string)GetResourceString(56310);
            TEXT_LICENSE_MANAGER_START_ERROR = (string)GetResourceString(56342);
            TEXT_NEW_VIEWPOINT_ERROR = (string)GetResourceString(56410);
            TEXT_SAVE_CHANGES_LOST = (string)GetResourceString(56462);
            TEXT_QUESTION_CONTINUE = (string)GetResourceString(56510);
            TEXT_SAVE_CHANGES_ONLINE = (string)GetResourceString(56558);
            TEXT_SAVE_CHANGES_OFFLINE = (string)GetResourceString(56610);
            TEXT_ALL_ELEMENTS_TO_VIEWPOINT = (string)GetResourceString(56664);
            TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT = (string)GetResourceString(56728);
            TEXT_DOWNLOAD_ALL_COMPONENTS = (string)GetResourceString(56802);
            TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO = (string)GetResourceString(56862);
            TEXT_WRONG_VIEW_DATA = (string)GetResourceString(56942);
            TEXT_2D_EMPTY_VIEWNAME = (string)GetResourceString(56986);
            TEXT_NO_VIEWPOINT = (string)GetResourceString(57034);
            TEXT_NO_DEFAULT_VIEWPOINT = (string)GetResourceString(57072);
            GUI_IMPORT_BCF_FILE = (string)GetResourceString(57126);
            GUI_EXPORT_BCF_FILE = (string)GetResourceString(57168);
            GUI_EXPORT_BCF_UNAVAILABLE = (string)GetResourceString(57210);
            GUI_TLTP_ADD_NEW_ISSUE = (string)GetResourceString(57266);
            GUI_TLTP_DELETE_SELECTED_ISSUE = (string)GetResourceString(57314);
            GUI_TLTP_DELETE_SELECTED_COMMENT = (string)GetResourceString(57378);
            GUI_TLTP_CONNECT = (string)GetResourceString(57446);
            GUI_SYNC_PROJECT = (string)GetResourceString(57482);
            GUI_TLTP_SHOW_FILTER_DIALOG = (string)GetResourceString(57518);
            GUI_TLTP_OPEN_INFO = (string)GetResourceString(57576);
            GUI_TLTP_OPEN_SETTINGS = (string)GetResourceString(57616);
            GUI_TLTP_OPEN_HELP = (string)GetResourceString(57664);
            GUI_TLTP_SHOW_BCF_OPTIONS = (string)GetResourceString(57704);
            GUI_TLTP_SEARCH_ISSUE = (string)GetResourceString(57758);
            GUI_TLTP_FILTER_INFO = (string)GetResourceString(57804);
            GUI_TLTP_ZOOM_INFO = (string)GetResourceString(57848);
            GUI_TLTP_QUICK_ZOOM = (string)GetResourceString(57888);
            GUI_TLTP_FILTER_MILESTONE = (string)GetResourceString(57930);
            GUI_TLTP_FILTER_AREA = (string)GetResourceString(57984);
            GUI_TLTP_FILTER_LABEL = (string)GetResourceString(58028);
            GUI_TLTP_FILTER_TYPE = (string)GetResourceString(58074);
            GUI_TLTP_FILTER_ASSIGNED = (string)GetResourceString(58118);
            GUI_TLTP_FILTER_CREATOR = (string)GetResourceString(58170);
            GUI_TLTP_FILTER_PRIORITY = (string)GetResourceString(58220);
            GUI_TLTP_NO_CHANGES = (string)GetResourceString(58272);
            TEXT_ERROR_INTERNAL = (string)GetResourceString(58314);
            TEXT_NO_ASSIGNED_PROJECTS = (string)GetResourceString(58356);
            TEXT_ERROR_OPENING_ONLINE_PROJECT = (string)GetResourceString(58410);
            TEXT_ERROR_CREATING_OFFLINE_PROJECT = (string)GetResourceString(58480);
            TEXT_PROJECT_READONLY = (string)GetResourceString(58554);
            TEXT_ERROR_NO_ASSIGNABLE_USERS = (string)GetResourceString(58600);
            TEXT_OPEN_FILE_INVALID = (string)GetResourceString(58664);
            TEXT_OPEN_FILE_MOVED_OR_DELETED = (string)GetResourceString(58712);
            TEXT_CREATE_UNZIP_FOLDER_FAILED = (string)GetResourceString(58778);
            TEXT_OPEN_FILE_ISSUE_FAILED = (string)GetResourceString(58844);
            TEXT_OPEN_FILE_ISSUES_FAILED = (string)GetResourceString(58902);
            GUI_TLTP_DOUBLECLICK_TO_EDIT = (string)GetResourceString(58962);
            GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO = (string)GetResourceString(59022);
            GUI_TLTP_RESIZE_CLICK = (string)GetResourceString(59088);
            GUI_TLTP_ZOOM_SNAPSHOT = (string)GetResourceString(59134);
            GUI_TLTP_ADD_NEW_COMMENT = (string)GetResourceString(59182);
            TEXT_ERROR_CREATING_SNAPSHOT2 = (string)GetResourceString(59234);
            TEXT_ERROR_EDITING_SNAPSHOT = (string)GetResourceString(59296);
            TEXT_ERROR_LOADING_SNAPSHOT = (string)GetResourceString(59354);
            TEXT_ERROR_READING_SNAPSHOT = (string)GetResourceString(59412);
            TEXT_ERROR_PASTING_SNAPSHOT = (string)GetResourceString(59470);
            // TEXT_FILTER_IMAGE_FILES and FILTER_IMAGE_FILES come from different resources, 59528
            // and 59578, so the two can hold different text.
            TEXT_FILTER_IMAGE_FILES = (string)GetResourceString(59528);
            FILTER_IMAGE_FILES = (string)GetResourceString(59578);
            // Connection and error messages, each its own lookup.
            ERROR_JALTATRA_CONNECT_JOIN = (string)GetResourceString(59668);
            ERROR_JALTATRA_CONNECT = (string)GetResourceString(59728);
            ERROR_JALTATRA_CONNECT_GENERIC = (string)GetResourceString(59778);
            ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND = (string)GetResourceString(59844);
            ERROR_JALTATRA_AUTHENTICATION = (string)GetResourceString(59928);
            ERROR_JALTATRA_AUTHENTICATION_JOIN = (string)GetResourceString(59992);
            ERROR_JALTATRA_CONNECT_INTERFACE = (string)GetResourceString(60066);
            ERROR_JALTATRA_INVALID_TOKEN = (string)GetResourceString(60136);
            ERROR_JALTATRA_NO_SERVER = (string)GetResourceString(60198);
            ERROR_JALTATRA_INVALID_SERVER = (string)GetResourceString(60252);
            ERROR_JALTATRA_UNRECOGNIZED = (string)GetResourceString(60316);
            ERROR_JALTATRA_CLIENT_CONFIG = (string)GetResourceString(60376);
            ERROR_DATAMODEL_UNKNOWN = (string)GetResourceString(60438);
            ERROR_UNKNOWN = (string)GetResourceString(60488);
            // TEXT_COMPONENT_OPTION_ strings are separate from the shorter COMPONENT_OPTION_
            // values set earlier.
            TEXT_COMPONENT_OPTION_VISIBLE = (string)GetResourceString(60518);
            TEXT_COMPONENT_OPTION_HIDDEN = (string)GetResourceString(60580);
            TEXT_COMPONENT_OPTION_AUTO = (string)GetResourceString(60640);
            TEXT_COMPONENT_OPTION_SELECTED = (string)GetResourceString(60696);
            TEXT_COMPONENT_OPTION_NONE = (string)GetResourceString(60760);
            // Viewpoint and zoom option labels come first, then tooltips for the same options.
            // Camera-only through save-color-override, and smart, full and quick, appear in both
            // lists. The paste and open image labels have no tooltip in this list.
            GUI_ADDVP_TTIP_TEXT = (string)GetResourceString(60816);
            GUI_ZOOMTO_TTIP_TEXT = (string)GetResourceString(60858);
            GUI_ADDVP_LBL_PASTEIMAGE = (string)GetResourceString(60902);
            GUI_ADDVP_LBL_OPENIMAGE = (string)GetResourceString(60954);
            GUI_ADDVP_LBL_CAMERAONLY = (string)GetResourceString(61004);
            GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN = (string)GetResourceString(61056);
            GUI_ADDVP_LBL_VISIBLECOMPS = (string)GetResourceString(61122);
            GUI_ADDVP_LBL_HIDDENCOMPS = (string)GetResourceString(61178);
            GUI_ADDVP_LBL_SELECTEDCOMPS = (string)GetResourceString(61232);
            GUI_ADDVP_LBL_SAVESELECTION = (string)GetResourceString(61290);
            GUI_ADDVP_LBL_SAVECOLOROVERRIDE = (string)GetResourceString(61348);
            GUI_ZOOMTO_LBL_SMART = (string)GetResourceString(61414);
            GUI_ZOOMTO_LBL_FULL = (string)GetResourceString(61458);
            GUI_ZOOMTO_LBL_QUICK = (string)GetResourceString(61500);
            GUI_ADDVP_TTIP_CAMERAONLY = (string)GetResourceString(61544);
            GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN = (string)GetResourceString(61598);
            GUI_ADDVP_TTIP_VISIBLECOMPS = (string)GetResourceString(61666);
            GUI_ADDVP_TTIP_HIDDENCOMPS = (string)GetResourceString(61724);
            GUI_ADDVP_TTIP_SELECTEDCOMPS = (string)GetResourceString(61780);
            GUI_ADDVP_TTIP_SAVESELECTION = (string)GetResourceString(61840);
            GUI_ADDVP_TTIP_SAVECOLOROVERRIDE = (string)GetResourceString(61900);
            GUI_ZOOMTO_TTIP_SMART = (string)GetResourceString(61968);
            GUI_ZOOMTO_TTIP_FULL = (string)GetResourceString(62014);
            GUI_ZOOMTO_TTIP_QUICK = (string)GetResourceString(62058);
            // Status and component messages, loaded one by one.
            TEXT_STATUS = (string)GetResourceString(62104);
            TEXT_LIST_MESSAGE_TO_APPROVE = (string)GetResourceString(62130);
            TEXT_LIST_MESSAGE_APPROVED = (string)GetResourceString(62190);
            TEXT_LIST_MESSAGE_DISAPPROVED = (string)GetResourceString(62246);
            COMPONENTS_NOT_ALL_FOUND = (string)GetResourceString(62308);
            COMPONENTS_NONE_FOUND = (string)GetResourceString(62360);
            GUI_TLTP_COMPONENT_COLOR = (string)GetResourceString(62406);
            GUI_TLTP_SHOW_VIEWPOINT_INFO = (string)GetResourceString(62458);
            TEXT_ONLY_3D = (string)GetResourceString(62518);
            GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW = (string)GetResourceString(62546);
            TEXT_VIEWPOINT_INFO_NO_VIEWPOINT = (string)GetResourceString(62626);
            TEXT_VIEWPOINT_INFO_NO_CAMERA = (string)GetResourceString(62694);
            TEXT_VIEWPOINT_INFO_ORTHO_CAM = (string)GetResourceString(62756);
            TEXT_VIEWPOINT_INFO_PERSP_CAM = (string)GetResourceString(62818);
            TEXT_VIEWPOINT_INFO_2D = (string)GetResourceString(62880);
            TEXT_SWITCH_ORTHO_TO_PERS = (string)GetResourceString(62928);
            TEXT_SWITCH_PERS_TO_ORTHO = (string)GetResourceString(62982);
            TEXT_COLORED_COMPONENTS_AS_SELECTED = (string)GetResourceString(63036);
            TEXT_COMPONENTS_NOT_FOUND = (string)GetResourceString(63110);
            GUI_LBL_ISSUE_DESCRIPTION_PREFIX = (string)GetResourceString(63164);
            GUI_LBL_CREATE_COMMENTS = (string)GetResourceString(63232);
            GUI_LBL_CREATE_VIEWPOINTS = (string)GetResourceString(63282);
            // Language change and language-file import messages. They are loaded before any
            // language file import runs, so they come from the resources available at this point.
            TEXT_LANGUAGE_HAS_CHANGED = (string)GetResourceString(63336);
            TEXT_LANGUAGE_HAS_CHANGED_HOST = (string)GetResourceString(63406);
            SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST = (string)GetResourceString(63470);
            SETTINGS_IMPORT_LANGUAGE_INVALID_FILE = (string)GetResourceString(63558);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE = (string)GetResourceString(63636);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING = (string)GetResourceString(63724);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND = (string)GetResourceString(63816);
            SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE = (string)GetResourceString(63912);
            GUI_CLEAR_MENU = (string)GetResourceString(64008);
            // Clash import texts, loaded like the rest.
            GUI_CLASH = (string)GetResourceString(64040);
            GUI_CLASHES = (string)GetResourceString(64062);
            GUI_CLASH_IMPORT_TITLE_ISSUE = (string)GetResourceString(64088);
            GUI_CLASH_IMPORT_TITLE_N_ISSUES = (string)GetResourceString(64148);
            GUI_CLASH_IMPORT_NOTE = (string)GetResourceString(64214);
            GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME = (string)GetResourceString(64260);
            GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP = (string)GetResourceString(64344);
            GUI_CONFLICT_IMPORT_RULE_NAME = (string)GetResourceString(64444);
            GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP = (string)GetResourceString(64506);
            GUI_CLASH_IMPORT_COMPONENTS_NAMES = (string)GetResourceString(64584);
            GUI_CLASH_IMPORT_STOREY = (string)GetResourceString(64654);
            GUI_CLASH_IMPORT_NEAREST_GRID = (string)GetResourceString(64704);
            GUI_CLASH_IMPORT_NEAREST_SPACE = (string)GetResourceString(64766);
            GUI_CLASH_IMPORT_GENERATE = (string)GetResourceString(64830);
            GUI_ISSUES = (string)GetResourceString(64884);
            // Texts for the IDS palette.
            GUI_IDS_PALETTE_DISCONNECTED = (string)GetResourceString(64908);
            GUI_IDS_PALETTE_HEADER = (string)GetResourceString(64968);
            GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT = (string)GetResourceString(65016);
            GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION = (string)GetResourceString(65106);
            GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE = (string)GetResourceString(65190);
            GUI_LBL_IDS_TEXT_IS_FILTERED = (string)GetResourceString(65274);
            GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT = (string)GetResourceString(65334);
            GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS = (string)GetResourceString(65410);
            GUI_LBL_IDS_TEXT_IS_UNFILTERED = (string)GetResourceString(65506);
            // IDS template texts for the description, applicability and requirements sections and
            // for operators. Each template is a plain string here, and this constructor does no
            // formatting.
            TEMPLATE_IDS_LABEL_DESCRIPTION = (string)GetResourceString(65570);
            TEMPLATE_IDS_LABEL_APPLICABILITY = (string)GetResourceString(65634);
            TEMPLATE_IDS_LABEL_REQUIREMENTS = (string)GetResourceString(65702);
            TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS = (string)GetResourceString(65768);
            TEMPLATE_IDS_APPLICABILITY_ENTITY = (string)GetResourceString(65850);
            TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE = (string)GetResourceString(65920);
            TEMPLATE_IDS_APPLICABILITY_OPERATOR = (string)GetResourceString(66022);
            TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE = (string)GetResourceString(66096);
            TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE = (string)GetResourceString(66172);
            TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE = (string)GetResourceString(66260);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET = (string)GetResourceString(66366);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY = (string)GetResourceString(66448);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE = (string)GetResourceString(66522);
            TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE = (string)GetResourceString(66608);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION = (string)GetResourceString(66712);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM = (string)GetResourceString(66798);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE = (string)GetResourceString(66898);
            TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE = (string)GetResourceString(66996);
            TEMPLATE_IDS_APPLICABILITY_MATERIAL = (string)GetResourceString(67112);
            TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE = (string)GetResourceString(67186);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES = (string)GetResourceString(67290);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP = (string)GetResourceString(67382);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL = (string)GetResourceString(67464);
            TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS = (string)GetResourceString(67550);
            TEMPLATE_IDS_REQUIREMENTS_OPERATOR = (string)GetResourceString(67632);
            TEMPLATE_IDS_REQUIREMENTS_START = (string)GetResourceString(67704);
            TEMPLATE_IDS_REQUIREMENTS_ENTITY = (string)GetResourceString(67770);
            TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE = (string)GetResourceString(67838);
            TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE = (string)GetResourceString(67938);
            TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE = (string)GetResourceString(68012);
            TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE = (string)GetResourceString(68098);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY = (string)GetResourceString(68202);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET = (string)GetResourceString(68274);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE = (string)GetResourceString(68354);
            TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE = (string)GetResourceString(68438);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM = (string)GetResourceString(68540);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE = (string)GetResourceString(68638);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE = (string)GetResourceString(68734);
            TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION = (string)GetResourceString(68848);
            TEMPLATE_IDS_REQUIREMENTS_MATERIAL = (string)GetResourceString(68932);
            TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE = (string)GetResourceString(69004);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES = (string)GetResourceString(69106);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP = (string)GetResourceString(69196);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL = (string)GetResourceString(69276);
            TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS = (string)GetResourceString(69360);
            // Three operator texts: IS, IS_DEFINED and ONE_OF.
            TEMPLATE_IDS_OPERATOR_IS = (string)GetResourceString(69440);
            TEMPLATE_IDS_OPERATOR_IS_DEFINED = (string)GetResourceString(69492);
            TEMPLATE_IDS_OPERATOR_ONE_OF = (string)GetResourceString(69560);
            TEMPLATE_IDS_UNSUPPORTED_FACET = (string)GetResourceString(69620);
            // Texts for updating issues, loaded one by one.
            UI_UPDATE_ISSUES = (string)GetResourceString(69684);
            UI_SELECTED_ISSUES_ONLY = (string)GetResourceString(69720);
            UI_CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED = (string)GetResourceString(69770);
            UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES = (string)GetResourceString(69866);
            GUI_UPDATE = (string)GetResourceString(69938);
            TEXT_DLL_LOAD_FAILURE = (string)GetResourceString(69962);
            // Texts for the user info screen. Eight role texts follow the select-role prompt, and
            // sRole itself starts empty.
            GUI_VERIFY_EMAIL = (string)GetResourceString(70008);
            GUI_VERIFY_EMAIL_EXPLANATION = (string)GetResourceString(70044);
            GUI_FIRSTNAME = (string)GetResourceString(70104);
            GUI_LASTNAME = (string)GetResourceString(70134);
            GUI_ROLE = (string)GetResourceString(70162);
            USERINFO_SELECT_ROLE = (string)GetResourceString(70182);
            USERINFO_ROLE_DIRECTOR = (string)GetResourceString(70226);
            USERINFO_ROLE_PROJECT_LEADER = (string)GetResourceString(70274);
            USERINFO_ROLE_BIM_MANAGER = (string)GetResourceString(70334);
            USERINFO_ROLE_BIM_MODELER = (string)GetResourceString(70388);
            USERINFO_ROLE_DESIGNER = (string)GetResourceString(70442);
            USERINFO_ROLE_ENGINEER = (string)GetResourceString(70490);
            USERINFO_ROLE_STUDENT = (string)GetResourceString(70538);
            USERINFO_ROLE_OTHER = (string)GetResourceString(70584);
            USERINFO_INVALID_EMAIL = (string)GetResourceString(70626);
            LICENSE_CHECKER_MISSING_MESSAGE = (string)GetResourceString(70674);
            TEXT_NO_CLASH_ISSUE_MESSAGE = (string)GetResourceString(70740);
            // Four team member role texts, then one box tooltip.
            UI_TMR_PROJECT_LEADER = (string)GetResourceString(70798);
            UI_TMR_EDITOR = (string)GetResourceString(70844);
            UI_TMR_VIEWER = (string)GetResourceString(70874);
            UI_TMR_REVIEWER = (string)GetResourceString(70904);
            GUI_TLTP_BOX = (string)GetResourceString(70938);
            // ZOOMMESSAGE_ORDER_2D_VIEW and ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND both have order
            // 1, so they tie. The other three follow at 2, 3 and 4, with the projection switch at
            // 5.
            ZOOMMESSAGE_ORDER_2D_VIEW = 1;
            ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND = 1;
            ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND_LINKED_FILES = 2;
            ZOOMMESSAGE_ORDER_CLIPPINGPLANES = 3;
            ZOOMMESSAGE_ORDER_COLORED_COMPONENTS = 4;
            ZOOMMESSAGE_ORDER_PROJECTION_SWITCH = 5;
            // Unsigned constants, written with the u suffix.
            BC_DEADLINE_PASSED = 3u;
            BC_TIMESTAMP_FORMAT_USER_LOCAL = 6u;
            // Both indices start at uint.MaxValue, 4294967295, not at 0. A real index of 0
            // therefore stays distinct from the starting value.
            iIssueIdx = uint.MaxValue;
            iCommentIdx = uint.MaxValue;
            // 86400 = 24 × 60 × 60, the number of seconds in a day.
            iSecondsInADay = 86400;
            // The license message flag and every status filter flag start off: hide invisible,
            // active, resolved, closed and to approve are all false.
            bLicenseMessageShown = false;
            bHideInvisibleForAll = false;
            bShowActive = false;
            bShowResolved = false;
            bShowClosed = false;
            bShowToApprove = false;
            // Each index-based filter starts at -1. None of the area, milestone, label, type, both
            // custom, priority or favorite filters has a chosen entry.
            iFilterAreaIndex = -1;
            iFilterMilestoneIndex = -1;
            iFilterLabelIndex = -1;
            iFilterTypeIndex = -1;
            iFilterCustom1Index = -1;
            iFilterCustom2Index = -1;
            iFilterPriorityIdx = -1;
            // The priority filter operator starts as Equals. The deadline filter starts at 0 with
            // LessThanOrEquals.
            filterPriorityOperator = OperatorType.Equals;
            iFilterFavoriteIdx = -1;
            iFilterDeadline = 0;
            filterDeadlineOperator = OperatorType.LessThanOrEquals;
            // string.Empty and "" are the same value, so these email filters start empty just like
            // the text fields assigned "" above.
            sFilterAssignedToEmail = string.Empty;
            sFilterCreatedByEmail = string.Empty;
            sFilterApprovalEmail = string.Empty;
            // The license validity flag starts false.
            bLicenseCheckedAndValid = false;
            // A new WebServiceParams instance, owned by this class.
            mWS_Params = new AppSettings.WebServiceParams();
            // RegexOptions.Compiled turns the pattern into IL when this line runs, which costs
            // time once at startup in exchange for faster matching. Singleline lets a dot also
            // match newline characters. An invalid pattern makes the constructor throw
            // ArgumentException, which stops type initialization.
            srxExceptionCode = new System.Text.RegularExpressions.Regex((string)GetResourceString(70966), System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline);

            // The check runs last, after every field is set, so REG_KEY_BCF and GetResourceString
            // are ready for the message. Both the settings prefix and each forbidden entry pass
            // through ToLowerText before StartsWithText compares them.
            string lowerPrefix = (string)ToLowerText(sApplicationPrefixSettings);
            // Walks all six forbidden entries. The first match ends the loop by throwing, so later
            // entries are not checked.
            foreach (string forbiddenPrefix in sForbiddenApplicationPrefixes) {
                if (StartsWithText(lowerPrefix, ToLowerText(forbiddenPrefix))) {
                    // Shows resource 71016 with REG_KEY_BCF, an OK button and the Hand icon, the
                    // stop symbol in MessageBoxIcon. The exception is thrown only after the box
                    // returns.
                    ShowMessage(GetResourceString(71016), REG_KEY_BCF, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    // Uses the same resource text as the message. Because it leaves a static
                    // constructor, callers see it inside TypeInitializationException, and
                    // AppSettings stays unusable for the rest of the application domain.
                    throw new System.Exception((string)GetResourceString(71016));
                }
            }
        }
    }
}
