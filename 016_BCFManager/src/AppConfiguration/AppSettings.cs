/*
 * Holds process-wide application state as static fields of AppSettings: preferences, window and
 * column sizes, filter selections, numeric limits, registry key paths and value names, and a large
 * set of interface and message texts. Every member is static or const, so all code in the process
 * shares one copy and nothing here does any locking. Fields with an initializer get that value
 * when the type is initialized. Fields without one stay null, zero, false or default until
 * assigned, and readonly ones can only be assigned by a static initializer or the static
 * constructor. Const members are fixed at compile time and are the only ones usable as switch case
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BCF_Manager;
using BCFLicenseManager;
using DataAccess;

namespace AppConfiguration;

internal partial class AppSettings
{
    /// <summary>
    /// Starts as an empty string rather than null, so string members can be called on it before any
    /// assignment without a NullReferenceException. Most string fields below have no initializer
    /// and start as null.
    /// </summary>
    public static string sWSToken = "";

    public static string sApplicationPrefixApplication;

    public static string sApplicationPrefixSettings;

    /// <summary>
    /// Readonly with no initializer: only a static field initializer or the static constructor of
    /// AppSettings can assign it, any other assignment fails to compile, and without one it stays
    /// null.
    /// </summary>
    public static readonly string PersistentSettingsPath;

    public static string sDisplayVersion;

    public static string sDisplayCopyRight;

    /// <summary>
    /// Same readonly rule as PersistentSettingsPath. If never assigned it holds default(DateTime),
    /// which equals DateTime.MinValue with Kind Unspecified.
    /// </summary>
    public static readonly DateTime Epoch;

    /// <summary>
    /// The array reference starts null. A foreach over it before an array is stored throws
    /// NullReferenceException, whereas an empty array would just yield no items.
    /// </summary>
    public static string[] sForbiddenApplicationPrefixes;

    /// <summary>
    /// One of the few bool fields with an initializer. Bools declared without one start false.
    /// </summary>
    public static bool bMandatoryStarCloserToLabel = true;

    /// <summary>
    /// Static references like this one and issueFilterView start null and are visible from every
    /// thread. The stored object stays reachable for as long as the field refers to it.
    /// </summary>
    public static DataModel mDataModel;

    public static IssueFilterView issueFilterView;

    private static string sLastStartedVersion;

    /// <summary>
    /// Unlike the REG_VALUE names further down, this one has no initializer and is null until
    /// something assigns it.
    /// </summary>
    private static string REG_VALUE_LAST_STARTED_VERSION;

    private static string sStartedVersionExpected;

    /// <summary>
    /// These TEXT_ fields are mutable statics, unlike the const TEXT_ strings further down. They
    /// start null and can be replaced at run time.
    /// </summary>
    public static string TEXT_EMPTY_JALTATRA_ADDRESS;

    public static string TEXT_WEBSITE_LIC1;

    public static string TEXT_WEBSITE_HELP;

    public static string TEXT_WEBSITE_HELP_ONLINE_OFFLINE;

    public static string TEXT_JOIN_JALTATRA_CREATE_ACCOUNT;

    public static string TEXT_URL_JALTATRA_COM;

    public static string TEXT_JALTATRA_FORGOT_PASSWORD;

    public static string TEXT_NOT_CONNECTED_MESSAGE_FROM_DM;

    public static string TEXT_URL_NEWVERSION_INFO_ZOOM;

    public static string TEXT_URL_NEWVERSION_INFO_BCFM;

    /// <summary>
    /// Holds a bare file name with no directory part. It is a static field, not const, so it can be
    /// changed at run time.
    /// </summary>
    public static string JALTATRA_INSTALLER = "JaltaTra_ZOOM_Setup_X64.exe";

    public static string sViewSetting;

    public static string sMinimizedState;

    public static string sLinkObjects;

    /// <summary>
    /// To turn mixed line ends into WINDOWS_LF, first replace WINDOWS_LF with NORMAL_LF and then
    /// NORMAL_LF with WINDOWS_LF. Replacing "\n" directly turns "a\r\nb" into "a\r\r\nb".
    /// </summary>
    public static string WINDOWS_LF = "\r\n";

    public static string NORMAL_LF = "\n";

    /// <summary>
    /// These flags have no initializer, so they start false.
    /// </summary>
    public static bool bSortAscending;

    public static bool bSaveSelected;

    public static bool bAskSaveManyComponents;

    /// <summary>
    /// The position and size fields start at 0 and are signed ints, so negative coordinates can be
    /// stored as well.
    /// </summary>
    public static int iMainScreenPosX;

    public static int iMainScreenPosY;

    public static int iZoomScreenPosX;

    public static int iZoomScreenPosY;

    public static int iZoomScreenSizeX;

    public static int iZoomScreenSizeY;

    /// <summary>
    /// iTileSize starts at 75, the same as iTileSizeSmall, but it is a separate field. The
    /// initializer copies the literal, so later changes to iTileSizeSmall do not affect iTileSize.
    /// Medium (150) is twice small and large is 250.
    /// </summary>
    public static int iTileSize = 75;

    public static int iTileSizeSmall = 75;

    public static int iTileSizeMedium = 150;

    public static int iTileSizeLarge = 250;

    /// <summary>
    /// Despite the "ui" prefix these limits are signed ints and can hold negative values. As
    /// declared, the warn limit of 500 is half the upper limit of 1000.
    /// </summary>
    public static int uiNrComponentsToSaveWarnLimit = 500;

    public static int uiNrComponentsToSaveUpperLimit = 1000;

    public static int uiNrComponentsToZoomToAskQuestion = 20;

    public static int uiNrMaxComponentsToShowInList = 50;

    /// <summary>
    /// 600 lies between the save warn limit (500) and the save upper limit (1000). The three are
    /// independent mutable fields, so changing one does not move the others.
    /// </summary>
    public static int uiMaxNrComponentCount = 600;

    /// <summary>
    /// The three colour values 0, 1 and 2 are consecutive and can index a three-element array.
    /// favoritesSetNone is -1, which lies outside that range: indexing an array with it throws
    /// IndexOutOfRangeException, so it must be checked first.
    /// </summary>
    public const int favoritesSetNone = -1;

    public const int favoritesSetRed = 0;

    public const int favoritesSetYellow = 1;

    public const int favoritesSetGreen = 2;

    /// <summary>
    /// optimizeViewpoint starts true and tooLargeViewpoints starts at 40. Both are plain mutable
    /// statics.
    /// </summary>
    public static bool optimizeViewpoint = true;

    public static int tooLargeViewpoints = 40;

    /// <summary>
    /// Declared long with the L suffix. An int count compared against it is widened to long, so
    /// mixing the two types in comparisons needs no cast.
    /// </summary>
    public static long iMaxTryElementCategoryCount = 150L;

    /// <summary>
    /// The colour, title and robot-mode flags have no initializer and start false.
    /// </summary>
    public static bool saveComponentColorSV;

    public static bool appendTestnameToTitle;

    public static bool appendFoldernameToTitle;

    public static bool showComponentColor;

    public static bool saveComponentColor;

    public static bool robotModeActive;

    /// <summary>
    /// Private, so only members of AppSettings can read or write it directly. _isTileView uses the
    /// same underscore style but is public.
    /// </summary>
    private static bool _isAutoSyncEnabled;

    /// <summary>
    /// Public despite the underscore prefix, with an explicit initial value of false.
    /// </summary>
    public static bool _isTileView = false;

    /// <summary>
    /// Enum fields without an initializer start at the enum's underlying value 0, whether or not
    /// the enum names a member with that value. viewpointCaptureMode works the same way.
    /// </summary>
    public static ZoomToMode zoomToMode;

    public static ViewpointCaptureMode viewpointCaptureMode;

    /// <summary>
    /// The language, directory, clash and user-profile fields below start null or false until
    /// assigned.
    /// </summary>
    public static string sLanguage;

    public static string sLanguagePath;

    public static bool bAllowStatisticsTracking;

    public static string sLastDirectoryUsed;

    public static bool bClashCreateComments;

    public static bool bClashCreateViewpoints;

    public static bool bSaveCameraAndSectionPlanesOnly;

    public static bool bSaveSnapshotOnly;

    public static string sFirstName;

    public static string sLastName;

    public static string sRole;

    /// <summary>
    /// These three path-like fields start as empty strings rather than null. The license path
    /// fields that follow start null.
    /// </summary>
    public static string runningApp = "";

    public static string sUnzipPath = "";

    public static string sSnapshotTempPath = "";

    public static string sLicensefilePath;

    public static string sLicenseManagerPath;

    public static string sLicenseModulePathSys32;

    public static string customLanguagePath;

    /// <summary>
    /// Upper-case names like a constant, but these are mutable ints that start at 0. A loop bounded
    /// by MAX_MRU therefore runs zero times until the field is assigned.
    /// </summary>
    public static int MAX_MRU;

    public static int MRU_TEXT_WIDTH;

    public static int CLASH_TEST_SELECT_ALL_INDEX;

    /// <summary>
    /// Starts null, unlike lZoomMessages below, which is created with the type. Calling Add on
    /// MruList before a list is assigned throws NullReferenceException.
    /// </summary>
    public static List<string> MruList;

    /// <summary>
    /// An unsigned id starting at 0. Arithmetic on it cannot produce a negative value.
    /// </summary>
    public static uint lastAssignedToId;

    public static int iLastTestSelected;

    public static string activationEmail;

    /// <summary>
    /// Created when the type is initialized, so Add works at once. All callers share this one list,
    /// and List&lt;T&gt; does no locking of its own.
    /// </summary>
    public static List<ZoomMessage> lZoomMessages = new List<ZoomMessage>();

    /// <summary>
    /// The project MRU limit starts at 0 and its list at null. The connect MRU pair below behaves
    /// the same way.
    /// </summary>
    public static int MAX_MRU_PROJECT;

    public static List<IssueFilterState> MRUs_Project;

    /// <summary>
    /// Current filter state, null until assigned. The bool after it starts false.
    /// </summary>
    public static IssueFilterState piCurrent;

    public static bool bSaveToProjectMRU;

    public static int MAX_MRU_CONNECT;

    public static List<MruConnectEntry> MRUs_Connect;

    /// <summary>
    /// Project identifier and space text, both null until assigned. Null and the empty string
    /// compare as different values.
    /// </summary>
    public static string sCurrentProjectGuid;

    public static string sCurrentSpace;

    /// <summary>
    /// A bare file name with no directory, so callers must combine it with a folder path
    /// themselves.
    /// </summary>
    public static string FILE_SNAPSHOT = "snapshot.png";

    /// <summary>
    /// These are relative key paths, and each "\\" is one backslash separator. REG_KEY_BCF lies
    /// beneath REG_KEY_JALTATRA, so deleting the REG_KEY_JALTATRA tree also deletes REG_KEY_BCF.
    /// REG_KEY1 ends in the same subkey name under a different parent, but it is a separate key,
    /// and values written to one are not seen in the other.
    /// </summary>
    private static string REG_KEY1 = "Software\\Galrelor\\BcfManager";

    /// <summary>
    /// Relative paths name no root hive, so the same text leads to different keys depending on the
    /// root key it is opened under.
    /// </summary>
    private static string REG_KEY_BCF = "Software\\JaltaTra\\BcfManager";

    /// <summary>
    /// REG_KEY_BCF is this path plus one more segment. The two literals must be edited together to
    /// keep that nesting.
    /// </summary>
    private static string REG_KEY_JALTATRA = "Software\\JaltaTra";

    /// <summary>
    /// Each value name below is a distinct literal, and two fields holding the same text would
    /// address the same stored value. Field numbers and stored text do not follow one numbering:
    /// REG_VALUE1 holds "SV3" and REG_VALUE28 holds "SC30". Always match by field, not by number.
    /// </summary>
    private static string REG_VALUE1 = "SV3";

    private static string REG_VALUE2 = "SV4";

    private static string REG_VALUE3 = "SV5";

    private static string REG_VALUE4 = "SV6";

    private static string REG_VALUE5 = "SV7";

    private static string REG_VALUE6 = "SV8";

    private static string REG_VALUE7 = "SV9";

    private static string REG_VALUE8 = "SV10";

    private static string REG_VALUE9 = "SV11";

    private static string REG_VALUE10 = "SV12";

    private static string REG_VALUE11 = "SV13";

    private static string REG_VALUE12 = "SV14";

    private static string REG_VALUE013 = "SV15";

    private static string REG_VALUE14 = "SV16";

    private static string REG_VALUE15 = "SV17";

    private static string REG_VALUE16 = "SV18";

    private static string REG_VALUE17 = "SV19";

    private static string REG_VALUE18 = "SV20";

    private static string REG_VALUE19 = "SV21";

    private static string REG_VALUE20 = "SV22";

    private static string REG_VALUE21 = "SV23";

    private static string REG_VALUE22 = "SW24";

    private static string REG_VALUE23 = "SX25";

    private static string REG_VALUE24 = "SY26";

    private static string REG_VALUE25 = "SZ27";

    private static string REG_VALUE26 = "SA28";

    private static string REG_VALUE28 = "SC30";

    private static string REG_VALUE29 = "SD31";

    private static string REG_VALUE30 = "SE32";

    private static string REG_VALUE31 = "SF33";

    private static string REG_VALUE32 = "SG34";

    private static string REG_VALUE33 = "SH35";

    private static string REG_VALUE34 = "SI36";

    private static string REG_VALUE35 = "SJ37";

    /// <summary>
    /// Named value fields with their own letter-number text, still distinct from every REG_VALUE
    /// string above. All of these are private to AppSettings.
    /// </summary>
    private static string REG_VALUE_COLOR_ENABLED = "SK38";

    private static string REG_VALUE_AUTO_SYNC_ENABLED = "SL39";

    /// <summary>
    /// The proxy settings start null, 0 or false. iProxyPort at 0 means an address built before it
    /// is set carries port 0. bProxyEnabled and bProxyUse are two separate flags.
    /// </summary>
    public static string sProxyServer;

    public static int iProxyPort;

    public static string sProxyName;

    public static string sProxyPass;

    public static bool bProxyEnabled;

    public static bool bProxyUse;

    private static string REG_VALUE_PROXY_SERVER = "PS1";

    /// <summary>
    /// "PPt" (port) and "PP1" (password) differ only in their last character. A typo in either
    /// would make the two values share one name.
    /// </summary>
    private static string REG_VALUE_PROXY_PORT = "PPt";

    private static string REG_VALUE_PROXY_NAME = "PN1";

    private static string REG_VALUE_PROXY_PASS = "PP1";

    private static string REG_VALUE_PROXY_ENABLED = "PE1";

    /// <summary>
    /// These two value names go with the zoomToMode and viewpointCaptureMode enum fields declared
    /// above.
    /// </summary>
    private static string REG_VALUE_ZOOM_TO_MODE = "ZtMd";

    private static string REG_VALUE_VPCAPTURE_MODE = "VpPt";

    /// <summary>
    /// The DEFAULT_ size fields are mutable ints with no initializer, so they stay 0 until
    /// assigned. Using them before then would give zero-width columns or a zero-size window.
    /// </summary>
    public static int DEFAULT_MAIN_WINDOW_WIDTH;

    public static int DEFAULT_MAIN_WINDOW_HEIGHT;

    public static int DEFAULT_HEADERWIDTH_ISSUEINDEX;

    public static int DEFAULT_HEADERWIDTH_DATE;

    public static int DEFAULT_HEADERWIDTH_TITLE;

    public static int DEFAULT_HEADERWIDTH_ASSIGNED;

    public static int DEFAULT_HEADERWIDTH_STATUS;

    public static int DEFAULT_HEADERWIDTH_FAVORITES;

    public static int DEFAULT_HEADERWIDTH_TOPUBLISH;

    public static int DEFAULT_HEADERWIDTH_AUTHOR;

    public static int DEFAULT_HEADERWIDTH_COMMENTDATE;

    public static int DEFAULT_HEADERWIDTH_COMMENTTEXT;

    public static int DEFAULT_HEADERWIDTH_COMMENTAUTHOR;

    /// <summary>
    /// The literal ends with a slash. Appending a relative path without a leading slash gives one
    /// separator, and one with a leading slash gives two.
    /// </summary>
    public static string JALTATRA_URL = "https://jaltatra.com/";

    /// <summary>
    /// The ISSUE_COLUMNNAME fields are readonly, not const. They stay null unless a static
    /// initializer or the static constructor sets them, and they cannot serve as switch case
    /// labels, which require constants.
    /// </summary>
    public static readonly string ISSUE_COLUMNNAME_NR;

    public static readonly string ISSUE_COLUMNNAME_MODIFIEDON;

    public static readonly string ISSUE_COLUMNNAME_TITLE;

    public static readonly string ISSUE_COLUMNNAME_ASSIGNEDTO;

    public static readonly string ISSUE_COLUMNNAME_STATUS;

    public static readonly string ISSUE_COLUMNNAME_AUTHOR;

    public static readonly string ISSUE_COLUMNNAME_AREA;

    public static readonly string ISSUE_COLUMNNAME_TYPE;

    public static readonly string ISSUE_COLUMNNAME_LABELS;

    public static readonly string ISSUE_COLUMNNAME_MILESTONE;

    public static readonly string ISSUE_COLUMNNAME_DEADLINE;

    public static readonly string ISSUE_COLUMNNAME_PRIORITY;

    public static readonly string ISSUE_COLUMNNAME_VISIBLEFOR;

    public static readonly string ISSUE_COLUMNNAME_APPROVAL;

    public static readonly string ISSUE_COLUMNNAME_CUSTOMSELECT1;

    public static readonly string ISSUE_COLUMNNAME_CUSTOMSELECT2;

    public static readonly string ISSUE_COLUMNNAME_FAVORITES;

    public static readonly string ISSUE_COLUMNNAME_TOPUBLISH;

    public static readonly string ISSUE_COLUMNNAME_INDEX;

    /// <summary>
    /// A separate field from ISSUE_COLUMNNAME_DEADLINE. The two need not hold the same text.
    /// </summary>
    public static readonly string ISSUE_SORT_COLUMNNAME_DEADLINE;

    /// <summary>
    /// A bare file name without a directory, mutable at run time.
    /// </summary>
    public static string FILENAME_LICENSE_CHECKER = "LicenseChecker.dll";

    public static string LICENSE_KEY = "LICENSE_KEY_PLACEHOLDER";

    /// <summary>
    /// LICENSE_VERSION_MINIMUM starts at 0 and LICENSE_END_DATE at DateTime.MinValue. Every other
    /// DateTime compares greater than that starting value.
    /// </summary>
    public static int LICENSE_VERSION_MINIMUM;

    public static DateTime LICENSE_END_DATE;

    /// <summary>
    /// "d" is the standard short-date specifier, so its output follows the formatting culture. The
    /// three patterns after it are custom formats and fix the field order.
    /// </summary>
    public static string DATE_CURRENT_CULTURE_FORMAT = "d";

    /// <summary>
    /// dd and MM are zero-padded, so day 5 of month 3 renders as "05-03-" followed by the
    /// four-digit year.
    /// </summary>
    public static string DATE_DMY_FORMAT = "dd-MM-yyyy";

    /// <summary>
    /// HH is the 24-hour clock, so 2 PM renders as 14. In custom formats ":" is the culture's time
    /// separator, not a literal colon, so some cultures print another character unless an invariant
    /// culture is passed.
    /// </summary>
    public static string DATETIME_DMY_FORMAT = "dd-MM-yyyy HH:mm:ss";

    /// <summary>
    /// Fixed-width fields ordered from largest to smallest make ordinal string order match
    /// chronological order. The dd-MM-yyyy form does not: "01-12-…" sorts before "02-01-…" whatever
    /// the years.
    /// </summary>
    public static string DATETIME_YMD_FORMAT = "yyyy-MM-dd HH:mm:ss";

    public static string NO_DEADLINE;

    /// <summary>
    /// Three hyphens, which is neither null nor empty. A null-or-empty check does not match it.
    /// </summary>
    public static string EMPTY_IFC_GUID = "---";

    /// <summary>
    /// The five COMPONENT_OPTION fields start null. The TEXT_COMPONENT_OPTION fields declared later
    /// are a separate set of five.
    /// </summary>
    public static string COMPONENT_OPTION_VISIBLE;

    public static string COMPONENT_OPTION_HIDDEN;

    public static string COMPONENT_OPTION_AUTO;

    public static string COMPONENT_OPTION_SELECTED;

    public static string COMPONENT_OPTION_NONE;

    /// <summary>
    /// Const strings are compiled into each use site and can be used as switch case labels.
    /// </summary>
    public const string TEXT_BCF_PERSPECTIVE = "Perspective";

    public const string TEXT_BCF_ORTHOGONAL = "Orthogonal";

    public const string TEXT_BCF_DRAWING = "Drawing";

    public const string GUI_JALTATRA = "JaltaTra";

    /// <summary>
    /// These language messages are const, so they exist before any language file is loaded and stay
    /// available when loading fails.
    /// </summary>
    public const string TEXT_NO_LANGUAGES_INSTALLED = "There are no languages installed.";

    public const string TEXT_COULD_NOT_LOAD_LANGUAGE = "Could not load language";

    /// <summary>
    /// Used with TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2 around a name: "de" gives "Could not load
    /// language file for 'de'.\nSwitching to English."
    /// </summary>
    public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED1 = "Could not load language file for '";

    public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2 = "'.\nSwitching to English.";

    /// <summary>
    /// Both messages contain "\n" and show on two lines wherever the display honours line feeds.
    /// </summary>
    public const string TEXT_LANGUAGES_NOT_INSTALLED = "Could not load language files.\nPlease reinstall the BCF Manager";

    public const string TEXT_LANGUAGES_NOT_INSTALLED_UC = "Could not load BCF Manager language files.\nPlease reinstall the application";

    /// <summary>
    /// DEFAULT_TILESIZE starts at 0, unlike iTileSize, which starts at 75.
    /// </summary>
    public static string UNASSIGNED;

    public static int DEFAULT_TILESIZE;

    public const string GUI_JALTATRA_BCF_MANAGER = "JaltaTra BCF Manager";

    public const string GUI_JALTATRA_IDS_PALETTE = "JaltaTra IDS specifications palette";

    public static string TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED;

    public const string GUI_BCF_MANAGER = "BCF Manager";

    /// <summary>
    /// The window size starts 0 × 0. Its value names are REG_VALUE_WINDOW_WIDTH and
    /// REG_VALUE_WINDOW_HEIGHT just below.
    /// </summary>
    public static int iMainWindowWidth;

    public static int iMainWindowHeight;

    private static string REG_VALUE_WINDOW_WIDTH = "WWS";

    private static string REG_VALUE_WINDOW_HEIGHT = "WHS";

    /// <summary>
    /// Eight issue-grid widths, each with a matching REG_VALUE_HEADERWIDTH name and
    /// DEFAULT_HEADERWIDTH field. All start at 0.
    /// </summary>
    public static int iDgvIssues_HeaderWidth_IssueIndex;

    public static int iDgvIssues_HeaderWidth_Date;

    public static int iDgvIssues_HeaderWidth_Title;

    public static int iDgvIssues_HeaderWidth_Assigned;

    public static int iDgvIssues_HeaderWidth_Status;

    public static int iDgvIssues_HeaderWidth_Favorites;

    public static int iDgvIssues_HeaderWidth_ToPublish;

    public static int iDgvIssues_HeaderWidth_Author;

    /// <summary>
    /// Status comes before assigned here but after it in the width fields, so pair them by name,
    /// not by position.
    /// </summary>
    private static string REG_VALUE_HEADERWIDTH_ISSUEINDEX = "HWAS";

    private static string REG_VALUE_HEADERWIDTH_DATE = "HDAS";

    private static string REG_VALUE_HEADERWIDTH_TITLE = "HTAS";

    private static string REG_VALUE_HEADERWIDTH_STATUS = "HSAS";

    private static string REG_VALUE_HEADERWIDTH_ASSIGNED = "HAAS";

    private static string REG_VALUE_HEADERWIDTH_FAVORITES = "HFAS";

    private static string REG_VALUE_HEADERWIDTH_TOPUBLISH = "HPAS";

    private static string REG_VALUE_HEADERWIDTH_AUTHOR = "HBAS";

    /// <summary>
    /// Three comment-grid widths. Each has a value name below and a DEFAULT_HEADERWIDTH_COMMENT
    /// field above.
    /// </summary>
    public static int iComments_HeaderWidth_CommentDate;

    public static int iComments_HeaderWidth_CommentText;

    public static int iComments_HeaderWidth_CommentAuthor;

    private static string REG_VALUE_HEADERWIDTH_COMMENT_DATE = "HCAS";

    /// <summary>
    /// "HDCAS" and "HDAS" differ by one letter but are distinct names.
    /// </summary>
    private static string REG_VALUE_HEADERWIDTH_COMMENT_TEXT = "HDCAS";

    private static string REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR = "HXAS";

    /// <summary>
    /// From here the many string fields have no initializer and stay null until assigned.
    /// Concatenating a null string yields the other parts unchanged, but calling a member such as
    /// Length on it throws.
    /// </summary>
    public static string TEXT_SETTINGS_EMPTY_USERNAME;

    public static string TEXT_QUOTE;

    public static string TEXT_NO_3D_CAMERA;

    public static string TEXT_2D_CANT_ZOOM;

    public static string TEXT_SELECT_PROJECT;

    public static string GUI_EDIT;

    public static string GUI_EDIT_COMMENT;

    public static string GUI_VIEW_COMMENT;

    public static string GUI_ADD_COMMENT;

    public static string TEXT_NO_COMMENT;

    public static string GUI_VIEW_IDS;

    /// <summary>
    /// STATUS_ and ST_ are two separate sets of status texts. ST_ also has an approved entry.
    /// </summary>
    public static string STATUS_ACTIVE;

    public static string STATUS_RESOLVED;

    public static string STATUS_CLOSED;

    public static string ST_ACTIVE;

    public static string ST_CLOSED;

    public static string ST_RESOLVED;

    public static string ST_APPROVED;

    public static string TEXT_FILTERINFO_OR;

    public static string TEXT_FILTERINFO_ACTIVE;

    public static string TEXT_FILTERINFO_RESOLVED;

    public static string TEXT_FILTERINFO_CLOSED;

    /// <summary>
    /// Filter phrase parts. A filter description built before they are assigned loses these pieces
    /// silently, since concatenation treats null as empty.
    /// </summary>
    public static string ISSUE_FILTER_OF_TYPE;

    public static string ISSUE_FILTER_WITH_PRIORITY;

    public static string ISSUE_FILTER_ASSIGNED_TO;

    public static string ISSUE_FILTER_IN_MILESTONE;

    public static string ISSUE_FILTER_AND_AREA;

    public static string ISSUE_FILTER_IN_AREA;

    public static string ISSUE_FILTER_CREATED_BY;

    public static string ISSUE_FILTER_WITH_LABEL;

    public static string ISSUE_FILTER_BEFORE_DEADLINE;

    public static string GUI_MENU_OVERWRITE_PUBLISH;

    public static string GUI_MENU_PUT_ON_HOLD;

    public static string GUI_MENU_ALLOW_PUBLISH;

    public static string GUI_MENU_PUBLISH_NOW;

    public static string GUI_MENU_DISCARD_RELOAD;

    public static string GUI_MENU_RELOAD;

    public static string GUI_MENU_NO_OPTIONS;

    public static string ISSUE_FILTER_OR_STATUS;

    public static string ISSUE_FILTER_STATUS_ISSUES;

    public static string ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM;

    public static string TEXT_FILTERINFO_ALL_ISSUES;

    public static string TEXT_FILTERINFO_HIDE;

    public static string TEXT_VISIBLE_FOR_ALL;

    public static string TEXT_VISIBLE_FOR_YOU;

    /// <summary>
    /// Settings-dialog texts, null until assigned like the rest.
    /// </summary>
    public static string STNG_EMAIL;

    public static string STNG_EMAIL_NOTE;

    public static string STNG_PASSWORD;

    public static string STNG_ADDRESS;

    public static string STNG_PORT;

    public static string STNG_USERNAME;

    public static string STNG_TEST;

    public static string STNG_PROXY_NOTE;

    public static string STNG_PROXY_SERVER;

    public static string STNG_ENABLE_PROXY_SERVER;

    public static string GUI_LBL_PROJECTION_MODE;

    public static string GUI_LBL_COORDINATE_BASE;

    public static string GUI_STNG_GROUP_ZOOMTO;

    public static string GUI_STNG_GROUP_ZOOMTO_VIEWPOINT;

    public static string GUI_VIEWPOINT_SURVERYPOINT;

    public static string GUI_VIEWPOINT_PROJECTBASEPOINT;

    public static string GUI_VIEWPOINT_SHAREDCOORDS;

    public static string GUI_LBL_STAY_ORTHO;

    public static string GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION;

    public static string GUI_STNG_VIEW;

    public static string GUI_LBL_VIEW_EXTENSION;

    public static string GUI_LBL_VIEW_EXPLANATION;

    public static string GUI_TLTP_TEST_CONNECTION;

    public static string GUI_DISCARD_AND_RELOAD_PROJECT;

    public static string GUI_TLTP_DISCARD_AND_RELOAD_PROJECT;

    public static string GUI_MENU_TOGGLE_AUTO_SYNC;

    public static string GUI_TLTP_MENU_TOGGLE_AUTO_SYNC;

    public static string GUI_GRP_LANGUAGE;

    public static string GUI_LBL_LANGUAGE;

    public static string GUI_GRP_SYSTEM;

    public static string GUI_LBL_ALLOWSTATISTICSTRACKING;

    public static string GUI_LBL_PROJECT;

    public static string GUI_LBL_PROJECTS;

    public static string GUI_FORGOT_PASSWORD;

    public static string GUI_CONNECT;

    public static string GUI_DISCONNECT;

    public static string GUI_CONNECT2;

    public static string GUI_LBL_REMEMBER_ME;

    public static string GUI_LOG_IN;

    public static string GUI_LBL_SAVE_CONNECTION_TO_BCP_FILE;

    public static string GUI_LBL_CREATE_ACCOUNT;

    public static string GUI_LBL_CURRENT_USER;

    public static string GUI_LBL_SWITCH_USER;

    public static string GUI_INFO;

    /// <summary>
    /// Activation and license texts. Like every text here, they are public mutable statics that any
    /// code can overwrite.
    /// </summary>
    public static string LA_OK_ACTIVATE_BTN;

    public static string LA_MESSAGE_TOKEN_BLOCKED;

    public static string TEXT_LICENSE_INFO1;

    public static string TEXT_LICENSE_INFO2;

    public static string TEXT_LICENSE_INFO4;

    public static string INFO_LBL_API;

    public static string INFO_LBL_WS;

    public static string INFO_LBL_DB;

    public static string TEXT_NOT_CONNECTED;

    public static string INFO_VERSION_BUILD;

    public static string GUI_SETTINGS;

    public static string TEXT_LICENSE_WARNING_WILL_EXPIRE;

    public static string TEXT_LICENSE_WARNING_EXPIRED;

    public static string TEXT_LICENSE_INVALID_VERSION;

    public static string TEXT_LICENSE_INVALID_PC;

    public static string TEXT_LICENSE_CANT_VALIDATE;

    public static string TEXT_LICENSE_CANT_VALIDATE_USER;

    public static string TEXT_NO_LICENSE_MESSAGE;

    public static string TEXT_NO_LICENSE_BUTTON1;

    public static string TEXT_NO_LICENSE_BUTTON2;

    public static string TEXT_NO_LICENSE_BUTTON2A;

    public static string GUI_UPDATE_ISSUE;

    public static string GUI_CONFLICT;

    public static string GUI_VIEW_IN_BC;

    public static string GUI_ISSUE_CHANGED;

    public static string GUI_CHOOSE_ACTION;

    public static string GUI_SAVE_CHANGES;

    public static string GUI_DISCARD_RELOAD_CHANGES;

    public static string GUI_MENU_DISCARD;

    public static string GUI_PUBLISH;

    public static string GUI_HELP;

    public static string GUI_SAVE;

    public static string GUI_APPROVE;

    public static string GUI_REJECT;

    /// <summary>
    /// Issue-editor labels, null until assigned.
    /// </summary>
    public static string GUI_LBL_ISSUE_TITLE;

    public static string GUI_LBL_ISSUE_TITLE_PREFIX;

    public static string GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP;

    public static string GUI_LBL_ISSUE_DEADLINE;

    public static string GUI_LBL_ISSUE_DEADLINE_ON;

    public static string GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER;

    public static string GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE;

    public static string GUI_LBL_ISSUE_APPROVAL;

    public static string GUI_LBL_ISSUE_VISIBILITY;

    public static string GUI_LBL_ISSUE_DESCRIPTION;

    public static string GUI_LBL_ISSUE_ASSIGN;

    public static string GUI_LBL_ISSUE_VIEWPOINT;

    public static string GUI_REACTIVATE;

    public static string GUI_REOPEN;

    public static string GUI_RESOLVE;

    public static string GUI_RESOLVE_CLOSE;

    public static string GUI_LBL_INDICATE_REQUIRED;

    public static string GUI_LBL_NO_ISSUE_SELECTED;

    public static string GUI_LBL_QUICKED_ISSUE_TITLE;

    public static string GUI_LBL_QUICKED_MULTIISSUE_TITLE;

    public static string GUI_ACTIVATE_ISSUE;

    public static string GUI_LBL_QUICK_COMMENT;

    public static string GUI_LBL_COMMENT;

    public static string GUI_LBL_NOTIFIERS;

    public static string GUI_LBL_SELECT_USERS_TO_NOTIFY;

    public static string GUI_LBL_VARIOUS_USERS_TO_NOTIFY;

    public static string GUI_LBL_COMPONENT_CHOOSE;

    public static string GUI_LBL_SAVE_SELECTED;

    public static string GUI_LBL_SAVE_COLORED;

    public static string TEXT_SELECT_DESELECT;

    public static string TEXT_RECIPIENTS;

    public static string TEXT_LABELS;

    public static string TEXT_APPROVERS;

    public static string GUI_TLTP_TAKE_SCREENSHOT;

    public static string GUI_TLTP_OPEN_IMAGE;

    public static string GUI_TLTP_PASTE_IMAGE;

    public static string GUI_TLTP_EDIT_IMAGE;

    public static string GUI_TLTP_DELETE_VIEWPOINT;

    public static string GUI_TLTP_OVERRIDE_DEFAULT_VP;

    public static string GUI_ISSUE_FILTER;

    public static string GUI_RESET;

    public static string GUI_DELETE;

    public static string GUI_LBL_SAVE_ISSUE_FILTER;

    public static string GUI_LBL_SAVED_FILTERS;

    public static string GUI_LBL_SAVE_FILTER;

    public static string GUI_FILTER_ACTIVE;

    public static string GUI_FILTER_RESOLVED;

    public static string GUI_FILTER_CLOSED;

    public static string GUI_FILTER_NOT_VISIBLE_FOR_ALL;

    public static string GUI_FILTER_SHOW_IN_LIST;

    public static string GUI_FILTER_TO_APPROVE;

    public static string GUI_LBL_ISSUE_TYPE;

    public static string GUI_LBL_ISSUE_PRIORITY;

    public static string GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER;

    public static string GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER;

    public static string GUI_LBL_ISSUE_AREA;

    public static string GUI_LBL_ISSUE_ASSIGNED;

    public static string GUI_LBL_ISSUE_MILESTONE;

    public static string GUI_LBL_ISSUE_BEFORE_DEADLINE;

    public static string GUI_LBL_ISSUE_LABEL;

    public static string ISSUE_LBL_LABELS_TITLE;

    public static string GUI_LBL_ISSUE_CREATOR;

    public static string GUI_VIEWPOINT_INFO;

    /// <summary>
    /// Grid column header texts. They are separate fields from the ISSUE_COLUMNNAME names above.
    /// </summary>
    public static string GUI_COLUMN_IFC_GUID;

    public static string GUI_COLUMN_VISIBLE;

    public static string GUI_COLUMN_SELECTED;

    public static string GUI_COLUMN_COLOR;

    public static string GUI_COLUMN_IFC_TYPE;

    public static string GUI_CHECK_COMPONENTS;

    public static string GUI_LBL_IFC_GUID_COPY;

    public static string GUI_LBL_REVIT_ID_COPY;

    public static string GUI_COLUMN_NR;

    public static string GUI_COLUMN_MODIFIED;

    public static string GUI_COLUMN_TITLE;

    public static string GUI_COLUMN_ASSIGNED;

    public static string GUI_COLUMN_STATUS;

    public static string GUI_COLUMN_ACTION;

    public static string GUI_COLUMN_FAVORITES;

    public static string GUI_COLUMN_CREATED;

    public static string GUI_COLUMN_COMMENT;

    public static string GUI_COLUMN_AUTHOR;

    public static string GUI_COLUMN_SNAPSHOT;

    /// <summary>
    /// Three sets of three, one per colour, matching favoritesSetRed, favoritesSetYellow and
    /// favoritesSetGreen.
    /// </summary>
    public static string GUI_MENU_SHOW_RED_FAVORITES;

    public static string GUI_MENU_SHOW_YELLOW_FAVORITES;

    public static string GUI_MENU_SHOW_GREEN_FAVORITES;

    public static string GUI_MENU_SET_RED_FAVORITE;

    public static string GUI_MENU_SET_YELLOW_FAVORITE;

    public static string GUI_MENU_SET_GREEN_FAVORITE;

    public static string GUI_MENU_RESET_RED_FAVORITE;

    public static string GUI_MENU_RESET_YELLOW_FAVORITE;

    public static string GUI_MENU_RESET_GREEN_FAVORITE;

    public static string GUI_FILTER_RED_FAVORITES;

    public static string GUI_FILTER_YELLOW_FAVORITES;

    public static string GUI_FILTER_GREEN_FAVORITES;

    public static string TEXT_NOT_CHECKED;

    public static string TEXT_COMPONENT_NOT_FOUND;

    /// <summary>
    /// These texts come in pairs sharing a stem and ending in _S or _P, four pairs in all.
    /// </summary>
    public static string TEXT_COMPONENT_LC_S;

    public static string TEXT_COMPONENT_LC_P;

    public static string TEXT_CLIPPING_PLANE_LC_S;

    public static string TEXT_CLIPPING_PLANE_LC_P;

    public static string TEXT_ANNOTATION_LC_S;

    public static string TEXT_ANNOTATION_LC_P;

    public static string TEXT_LINE_LC_S;

    public static string TEXT_LINE_LC_P;

    public static string TEXT_VISIBLE_LC;

    public static string TEXT_SELECTED_LC;

    public static string TEXT_COLORED_LC;

    public static string GUI_BIG_SNAPSHOT;

    public static string GUI_EDIT_ISSUE;

    public static string GUI_EDIT_N_ISSUES;

    public static string GUI_VIEW_ISSUE;

    public static string GUI_RESOLVE_ISSUE;

    public static string GUI_CLOSE_ISSUE;

    public static string GUI_REACTIVATE_ISSUE;

    public static string GUI_REOPEN_ISSUE;

    public static string TEXT_STATUS_CHANGED_NOT_PUBLISHED;

    public static string GUI_LBL_OFFLINE_PROJECT;

    public static string GUI_ADD_ISSUE;

    public static string TEXT_NEW_ISSUE_ERROR;

    public static string GUI_LIST;

    public static string GUI_SMALL;

    public static string GUI_MEDIUM;

    public static string GUI_LARGE;

    public static string TEXT_BCF_MANAGER_NOT_UP_TO_DATE;

    public static string TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION;

    public static string TEXT_SAVE_ISSUES_ERROR;

    /// <summary>
    /// Button captions, null until assigned. A button given a null caption text shows nothing.
    /// </summary>
    public static string GUI_OK;

    public static string GUI_IMPORT;

    public static string GUI_ALL;

    public static string GUI_YES;

    public static string GUI_NO;

    public static string GUI_CANCEL;

    public static string GUI_CLOSE;

    public static string GUI_MOREINFO;

    public static string GUI_INSTALL;

    public static string GUI_NEXT;

    public static string GUI_UNASSIGNED;

    public static string GUI_OFFLINE;

    public static string TEXT_ERROR_CREATING_SNAPSHOT;

    public static string ERROR_TEXT_COULD_NOT_OPEN_PROJECT;

    public static string TEXT_DELETE_ISSUE_QUESTION;

    public static string TEXT_DELETE_ISSUES_QUESTION;

    public static string ERROR_TEXT_COULD_NOT_DELETE_ISSUE;

    public static string TEXT_DELETE_COMMENT_QUESTION;

    public static string ERROR_TEXT_COULD_NOT_DELETE_COMMENT;

    /// <summary>
    /// Connection and publish messages, null until assigned.
    /// </summary>
    public static string TEXT_CONNECT_TEXT_OK;

    public static string TEXT_CONNECT_PROXY_TEXT_OK;

    public static string TEXT_COULD_NOT_CONNECT_AUTH_1;

    public static string TEXT_PROJECT_PUBLISH_ERROR_CONN;

    public static string TEXT_PROJECT_PUBLISH_ERROR_MODIFIED;

    public static string TEXT_PROJECT_PUBLISH_ERROR_INACTIVE;

    public static string TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED;

    public static string TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED;

    public static string TEXT_PUBLISH_ERROR_ASSIGN;

    public static string TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN;

    public static string TEXT_AREA;

    public static string TEXT_MILESTONE;

    public static string TEXT_ISSUE_TYPE;

    public static string TEXT_VISIBILITY_TYPE;

    public static string TEXT_CUSTOM_FIELD;

    public static string GUI_LBL_CUSTOM_ONE;

    public static string GUI_LBL_CUSTOM_TWO;

    public static string GUI_LBL_CUSTOM_THREE;

    public static string GUI_LBL_CUSTOM_FOUR;

    public static string GUI_COMMENTS;

    public static string GUI_LBL_DETAILS;

    public static string GUI_FIELD_VALUE_VARIES;

    public static string GUI_ISSUE_COLUMN_MENU_HEADER;

    public static string GUI_ISSUE_COLUMN_MENU_RESETITEM;

    public static string GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS;

    public static string TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE;

    public static string TEXT_PUBLISH_ERROR_ISSUE_LABELS;

    public static string TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS;

    public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE;

    public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN;

    public static string TEXT_REFRESH_ERROR;

    public static string TEXT_REFRESH_ERROR_CONN;

    public static string TEXT_RECENT_JALTATRA_PROJECTS;

    public static string TEXT_RECENT_BCF_FILES;

    public static string TEXT_RELOAD_ERROR_SINGLE_ISSUE;

    public static string TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN;

    public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED;

    public static string TEXT_MULTI_EDIT_ONLINE;

    public static string GUI_EMPTY_TEXT;

    public static string TEXT_LICENSE_MANAGER_START_ERROR;

    public static string TEXT_NEW_VIEWPOINT_ERROR;

    public static string TEXT_SAVE_CHANGES_LOST;

    public static string TEXT_QUESTION_CONTINUE;

    public static string TEXT_SAVE_CHANGES_ONLINE;

    public static string TEXT_SAVE_CHANGES_OFFLINE;

    public static string TEXT_ALL_ELEMENTS_TO_VIEWPOINT;

    public static string TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT;

    public static string TEXT_DOWNLOAD_ALL_COMPONENTS;

    public static string TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO;

    public static string TEXT_WRONG_VIEW_DATA;

    public static string TEXT_2D_EMPTY_VIEWNAME;

    public static string TEXT_NO_VIEWPOINT;

    public static string TEXT_NO_DEFAULT_VIEWPOINT;

    public static string GUI_IMPORT_BCF_FILE;

    public static string GUI_EXPORT_BCF_FILE;

    public static string GUI_EXPORT_BCF_UNAVAILABLE;

    /// <summary>
    /// Tooltip texts, null until assigned.
    /// </summary>
    public static string GUI_TLTP_ADD_NEW_ISSUE;

    public static string GUI_TLTP_DELETE_SELECTED_ISSUE;

    public static string GUI_TLTP_DELETE_SELECTED_COMMENT;

    public static string GUI_TLTP_CONNECT;

    public static string GUI_SYNC_PROJECT;

    public static string GUI_TLTP_SHOW_FILTER_DIALOG;

    public static string GUI_TLTP_OPEN_INFO;

    public static string GUI_TLTP_OPEN_SETTINGS;

    public static string GUI_TLTP_OPEN_HELP;

    public static string GUI_TLTP_SHOW_BCF_OPTIONS;

    public static string GUI_TLTP_SEARCH_ISSUE;

    public static string GUI_TLTP_FILTER_INFO;

    public static string GUI_TLTP_ZOOM_INFO;

    public static string GUI_TLTP_QUICK_ZOOM;

    public static string GUI_TLTP_FILTER_MILESTONE;

    public static string GUI_TLTP_FILTER_AREA;

    public static string GUI_TLTP_FILTER_LABEL;

    public static string GUI_TLTP_FILTER_TYPE;

    public static string GUI_TLTP_FILTER_ASSIGNED;

    public static string GUI_TLTP_FILTER_CREATOR;

    public static string GUI_TLTP_FILTER_PRIORITY;

    public static string GUI_TLTP_NO_CHANGES;

    public static string TEXT_ERROR_INTERNAL;

    public static string TEXT_NO_ASSIGNED_PROJECTS;

    public static string TEXT_ERROR_OPENING_ONLINE_PROJECT;

    public static string TEXT_ERROR_CREATING_OFFLINE_PROJECT;

    public static string TEXT_PROJECT_READONLY;

    public static string TEXT_ERROR_NO_ASSIGNABLE_USERS;

    public static string TEXT_OPEN_FILE_INVALID;

    public static string TEXT_OPEN_FILE_MOVED_OR_DELETED;

    public static string TEXT_CREATE_UNZIP_FOLDER_FAILED;

    public static string TEXT_OPEN_FILE_ISSUE_FAILED;

    public static string TEXT_OPEN_FILE_ISSUES_FAILED;

    public static string GUI_TLTP_DOUBLECLICK_TO_EDIT;

    public static string GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO;

    public static string GUI_TLTP_RESIZE_CLICK;

    public static string GUI_TLTP_ZOOM_SNAPSHOT;

    public static string GUI_TLTP_ADD_NEW_COMMENT;

    public static string TEXT_ERROR_CREATING_SNAPSHOT2;

    public static string TEXT_ERROR_EDITING_SNAPSHOT;

    public static string TEXT_ERROR_LOADING_SNAPSHOT;

    public static string TEXT_ERROR_READING_SNAPSHOT;

    public static string TEXT_ERROR_PASTING_SNAPSHOT;

    public static string TEXT_FILTER_IMAGE_FILES;

    public static string FILTER_IMAGE_FILES;

    /// <summary>
    /// The first four ERROR_JALTATRA texts are public. The ones from ERROR_JALTATRA_AUTHENTICATION
    /// on are private and readable only inside AppSettings.
    /// </summary>
    public static string ERROR_JALTATRA_CONNECT_JOIN;

    public static string ERROR_JALTATRA_CONNECT;

    public static string ERROR_JALTATRA_CONNECT_GENERIC;

    public static string ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND;

    private static string ERROR_JALTATRA_AUTHENTICATION;

    private static string ERROR_JALTATRA_AUTHENTICATION_JOIN;

    private static string ERROR_JALTATRA_CONNECT_INTERFACE;

    private static string ERROR_JALTATRA_INVALID_TOKEN;

    private static string ERROR_JALTATRA_NO_SERVER;

    private static string ERROR_JALTATRA_INVALID_SERVER;

    private static string ERROR_JALTATRA_UNRECOGNIZED;

    private static string ERROR_JALTATRA_CLIENT_CONFIG;

    private static string ERROR_DATAMODEL_UNKNOWN;

    private static string ERROR_UNKNOWN;

    public static string TEXT_COMPONENT_OPTION_VISIBLE;

    public static string TEXT_COMPONENT_OPTION_HIDDEN;

    public static string TEXT_COMPONENT_OPTION_AUTO;

    public static string TEXT_COMPONENT_OPTION_SELECTED;

    public static string TEXT_COMPONENT_OPTION_NONE;

    /// <summary>
    /// Of the nine GUI_ADDVP_LBL texts, seven have a GUI_ADDVP_TTIP counterpart with the same
    /// suffix. The paste-image and open-image labels have none.
    /// </summary>
    public static string GUI_ADDVP_TTIP_TEXT;

    public static string GUI_ZOOMTO_TTIP_TEXT;

    public static string GUI_ADDVP_LBL_PASTEIMAGE;

    public static string GUI_ADDVP_LBL_OPENIMAGE;

    public static string GUI_ADDVP_LBL_CAMERAONLY;

    public static string GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN;

    public static string GUI_ADDVP_LBL_VISIBLECOMPS;

    public static string GUI_ADDVP_LBL_HIDDENCOMPS;

    public static string GUI_ADDVP_LBL_SELECTEDCOMPS;

    public static string GUI_ADDVP_LBL_SAVESELECTION;

    public static string GUI_ADDVP_LBL_SAVECOLOROVERRIDE;

    /// <summary>
    /// The three zoom-to labels SMART, FULL and QUICK each have a matching GUI_ZOOMTO_TTIP text
    /// below.
    /// </summary>
    public static string GUI_ZOOMTO_LBL_SMART;

    public static string GUI_ZOOMTO_LBL_FULL;

    public static string GUI_ZOOMTO_LBL_QUICK;

    public static string GUI_ADDVP_TTIP_CAMERAONLY;

    public static string GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN;

    public static string GUI_ADDVP_TTIP_VISIBLECOMPS;

    public static string GUI_ADDVP_TTIP_HIDDENCOMPS;

    public static string GUI_ADDVP_TTIP_SELECTEDCOMPS;

    public static string GUI_ADDVP_TTIP_SAVESELECTION;

    public static string GUI_ADDVP_TTIP_SAVECOLOROVERRIDE;

    public static string GUI_ZOOMTO_TTIP_SMART;

    public static string GUI_ZOOMTO_TTIP_FULL;

    public static string GUI_ZOOMTO_TTIP_QUICK;

    public static string TEXT_STATUS;

    public static string TEXT_LIST_MESSAGE_TO_APPROVE;

    public static string TEXT_LIST_MESSAGE_APPROVED;

    public static string TEXT_LIST_MESSAGE_DISAPPROVED;

    public static string COMPONENTS_NOT_ALL_FOUND;

    public static string COMPONENTS_NONE_FOUND;

    public static string GUI_TLTP_COMPONENT_COLOR;

    public static string GUI_TLTP_SHOW_VIEWPOINT_INFO;

    public static string TEXT_ONLY_3D;

    public static string GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW;

    public static string TEXT_VIEWPOINT_INFO_NO_VIEWPOINT;

    public static string TEXT_VIEWPOINT_INFO_NO_CAMERA;

    public static string TEXT_VIEWPOINT_INFO_ORTHO_CAM;

    public static string TEXT_VIEWPOINT_INFO_PERSP_CAM;

    public static string TEXT_VIEWPOINT_INFO_2D;

    public static string TEXT_SWITCH_ORTHO_TO_PERS;

    public static string TEXT_SWITCH_PERS_TO_ORTHO;

    public static string TEXT_COLORED_COMPONENTS_AS_SELECTED;

    public static string TEXT_COMPONENTS_NOT_FOUND;

    public static string GUI_LBL_ISSUE_DESCRIPTION_PREFIX;

    public static string GUI_LBL_CREATE_COMMENTS;

    public static string GUI_LBL_CREATE_VIEWPOINTS;

    /// <summary>
    /// Language-change and language-import texts, null until assigned.
    /// </summary>
    public static string TEXT_LANGUAGE_HAS_CHANGED;

    public static string TEXT_LANGUAGE_HAS_CHANGED_HOST;

    public static string SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST;

    public static string SETTINGS_IMPORT_LANGUAGE_INVALID_FILE;

    public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE;

    public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING;

    public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND;

    public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE;

    public static string GUI_CLEAR_MENU;

    /// <summary>
    /// Clash-import texts, null until assigned.
    /// </summary>
    public static string GUI_CLASH;

    public static string GUI_CLASHES;

    public static string GUI_CLASH_IMPORT_TITLE_ISSUE;

    public static string GUI_CLASH_IMPORT_TITLE_N_ISSUES;

    public static string GUI_CLASH_IMPORT_NOTE;

    public static string GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME;

    public static string GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP;

    public static string GUI_CONFLICT_IMPORT_RULE_NAME;

    public static string GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP;

    public static string GUI_CLASH_IMPORT_COMPONENTS_NAMES;

    public static string GUI_CLASH_IMPORT_STOREY;

    public static string GUI_CLASH_IMPORT_NEAREST_GRID;

    public static string GUI_CLASH_IMPORT_NEAREST_SPACE;

    public static string GUI_CLASH_IMPORT_GENERATE;

    public static string GUI_ISSUES;

    /// <summary>
    /// Palette texts, null until assigned.
    /// </summary>
    public static string GUI_IDS_PALETTE_DISCONNECTED;

    public static string GUI_IDS_PALETTE_HEADER;

    public static string GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT;

    public static string GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION;

    public static string GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE;

    public static string GUI_LBL_IDS_TEXT_IS_FILTERED;

    public static string GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT;

    public static string GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS;

    public static string GUI_LBL_IDS_TEXT_IS_UNFILTERED;

    /// <summary>
    /// The TEMPLATE_IDS texts fall into an APPLICABILITY set and a REQUIREMENTS set that mostly
    /// share facet suffixes, plus shared OPERATOR texts at the end.
    /// </summary>
    public static string TEMPLATE_IDS_LABEL_DESCRIPTION;

    public static string TEMPLATE_IDS_LABEL_APPLICABILITY;

    public static string TEMPLATE_IDS_LABEL_REQUIREMENTS;

    public static string TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS;

    public static string TEMPLATE_IDS_APPLICABILITY_ENTITY;

    public static string TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE;

    public static string TEMPLATE_IDS_APPLICABILITY_OPERATOR;

    public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE;

    public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET;

    public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY;

    public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION;

    public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM;

    public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_MATERIAL;

    public static string TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES;

    public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP;

    public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL;

    public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS;

    public static string TEMPLATE_IDS_REQUIREMENTS_OPERATOR;

    public static string TEMPLATE_IDS_REQUIREMENTS_START;

    public static string TEMPLATE_IDS_REQUIREMENTS_ENTITY;

    public static string TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE;

    public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE;

    public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY;

    public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET;

    public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM;

    public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION;

    public static string TEMPLATE_IDS_REQUIREMENTS_MATERIAL;

    public static string TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE;

    public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES;

    public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP;

    public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL;

    public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS;

    /// <summary>
    /// Operator texts kept apart from both the applicability and the requirements sets.
    /// </summary>
    public static string TEMPLATE_IDS_OPERATOR_IS;

    public static string TEMPLATE_IDS_OPERATOR_IS_DEFINED;

    public static string TEMPLATE_IDS_OPERATOR_ONE_OF;

    public static string TEMPLATE_IDS_UNSUPPORTED_FACET;

    public static string UI_UPDATE_ISSUES;

    public static string UI_SELECTED_ISSUES_ONLY;

    public static string UI_CLOSE_ISSUES_WHERE_ALL_CLASHES_ARE_SOLVED;

    public static string UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES;

    public static string GUI_UPDATE;

    /// <summary>
    /// Mixed messages and user-profile texts, null until assigned.
    /// </summary>
    public static string TEXT_DLL_LOAD_FAILURE;

    public static string GUI_VERIFY_EMAIL;

    public static string GUI_VERIFY_EMAIL_EXPLANATION;

    public static string GUI_FIRSTNAME;

    public static string GUI_LASTNAME;

    public static string GUI_ROLE;

    /// <summary>
    /// Role texts, one field per role plus a prompt, all separate mutable statics.
    /// </summary>
    public static string USERINFO_SELECT_ROLE;

    public static string USERINFO_ROLE_DIRECTOR;

    public static string USERINFO_ROLE_PROJECT_LEADER;

    public static string USERINFO_ROLE_BIM_MANAGER;

    public static string USERINFO_ROLE_BIM_MODELER;

    public static string USERINFO_ROLE_DESIGNER;

    public static string USERINFO_ROLE_ENGINEER;

    public static string USERINFO_ROLE_STUDENT;

    public static string USERINFO_ROLE_OTHER;

    public static string USERINFO_INVALID_EMAIL;

    /// <summary>
    /// Private, so only AppSettings code can read it.
    /// </summary>
    private static string LICENSE_CHECKER_MISSING_MESSAGE;

    public static string TEXT_NO_CLASH_ISSUE_MESSAGE;

    public static string UI_TMR_PROJECT_LEADER;

    public static string UI_TMR_EDITOR;

    public static string UI_TMR_VIEWER;

    public static string UI_TMR_REVIEWER;

    public static string GUI_TLTP_BOX;

    /// <summary>
    /// Consecutive values 0 to 5. They are mutable statics, not const, so code ordering by them
    /// sees any run-time change, and two equal values would tie.
    /// </summary>
    public static int ZOOMMESSAGE_ORDER_2D_VIEW = 0;

    public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND = 1;

    public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND_LINKED_FILES = 2;

    public static int ZOOMMESSAGE_ORDER_CLIPPINGPLANES = 3;

    public static int ZOOMMESSAGE_ORDER_COLORED_COMPONENTS = 4;

    public static int ZOOMMESSAGE_ORDER_PROJECTION_SWITCH = 5;

    /// <summary>
    /// Const uint values, fixed at compile time and usable as case labels.
    /// </summary>
    public const uint DEFAULT_VIEW_TO_WORLD_SCALE = 10u;

    public const uint DEFAULT_FIELD_OF_VIEW = 60u;

    public const uint PI_RADIANS = 180u;

    /// <summary>
    /// Static, not const, so these two can be reassigned and cannot be used as case labels.
    /// </summary>
    public static uint BC_DEADLINE_PASSED = 604800u;

    public static uint BC_TIMESTAMP_FORMAT_USER_LOCAL = 4u;

    /// <summary>
    /// Const int dock-pane sizes, fixed at compile time.
    /// </summary>
    public const int DOCKPANE_PREFERRED_WIDTH = 120;

    public const int DOCKPANE_PREFERRED_HEIGHT = 690;

    public const int DOCKPANE_MIN_WIDTH = 240;

    /// <summary>
    /// Status codes 0, 1 and 2 as uint, so negative values cannot occur.
    /// </summary>
    public const uint BC_ISSUE_STATUS_ACTIVE = 0u;

    public const uint BC_ISSUE_STATUS_RESOLVED = 1u;

    public const uint BC_ISSUE_STATUS_CLOSED = 2u;

    /// <summary>
    /// Error codes with gaps between them, so they cannot be treated as one contiguous range.
    /// Compare each code exactly.
    /// </summary>
    public const uint BC_ERROR_INTERFACE_VERSION = 1u;

    public const uint BC_ERROR_CONNECTION = 2u;

    public const uint BC_ERROR_AUTHENTICATION = 3u;

    public const uint BC_ERROR_INVALID_TOKEN = 29u;

    public const uint BC_ERROR_NO_SERVER = 60u;

    public const uint BC_ERROR_INVALID_SERVER = 61u;

    public const uint BC_ERROR_UNRECOGNIZED = 62u;

    public const uint BC_ERROR_SERVER_CONFIGURATION = 73u;

    public const uint BC_ERROR_WEBVIEW_CANCELED = 96u;

    /// <summary>
    /// Unsigned counters starting at 0. In unchecked arithmetic uint.MaxValue + 1 wraps to 0.
    /// </summary>
    public static uint iIssueIdx;

    public static uint iCommentIdx;

    /// <summary>
    /// A mutable int. Multiplying it by more than 24855 overflows int: 86400 × 24856 =
    /// 2,147,558,400, above int.MaxValue of 2,147,483,647.
    /// </summary>
    public static int iSecondsInADay = 86400;

    public static bool bLicenseMessageShown;

    /// <summary>
    /// The show flags start false, so each status is off until a value is stored.
    /// </summary>
    public static bool bHideInvisibleForAll;

    public static bool bShowActive;

    public static bool bShowResolved;

    public static bool bShowClosed;

    public static bool bShowToApprove;

    /// <summary>
    /// These indexes start at 0, not -1, so an unset index looks the same as a choice of the first
    /// entry of the list it indexes.
    /// </summary>
    public static int iFilterAreaIndex;

    public static int iFilterMilestoneIndex;

    public static int iFilterLabelIndex;

    public static int iFilterTypeIndex;

    public static int iFilterCustom1Index;

    public static int iFilterCustom2Index;

    public static int iFilterPriorityIdx;

    /// <summary>
    /// OperatorType fields start at the enum's value 0, as does filterDeadlineOperator.
    /// </summary>
    public static OperatorType filterPriorityOperator;

    public static int iFilterFavoriteIdx;

    public static int iFilterDeadline;

    public static OperatorType filterDeadlineOperator;

    /// <summary>
    /// The email filters start null, which differs from the empty string in equality checks.
    /// </summary>
    public static string sFilterAssignedToEmail;

    public static string sFilterCreatedByEmail;

    public static string sFilterApprovalEmail;

    /// <summary>
    /// A const true, so any condition on it is fixed at compile time.
    /// </summary>
    public const bool MULTI_EDIT_CONST = true;

    /// <summary>
    /// Private and false until AppSettings code sets it.
    /// </summary>
    private static bool bLicenseCheckedAndValid;

    private static ProductActivation _activation;

    /// <summary>
    /// A shared parameter object, null until assigned.
    /// </summary>
    public static WebServiceParams mWS_Params;

    /// <summary>
    /// Starts null, so calling Match on it before a Regex is stored throws NullReferenceException.
    /// </summary>
    private static Regex srxExceptionCode;
}
