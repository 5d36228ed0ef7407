/*
 * Holds process-wide settings state as static fields of AppSettings: user preferences such as
 * window positions, tile sizes and grid header widths, registry value names, most-recently-used
 * lists, quick-filter state, fixed column, status and component-option identifiers, numeric codes,
 * and a large set of interface texts. Every field here is static or const, so all code that
 * touches the class reads and writes one shared copy. Initializers run once, in the order they are
 * written here, when the type is first used, so fields such as DATETIME_DMY_FORMAT and
 * ISSUE_SORT_COLUMNNAME_DEADLINE, which copy earlier fields, must stay below them. Fields with no
 * initializer start as null, 0, false or DateTime.MinValue and keep that until assigned. The MRU
 * lists start empty, while lZoomMessages starts null and needs a list before anything is added to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace Configuration
{
    /*
     * used only static parameters, because these are also accessed from other classes
     *
     */
    partial class AppSettings
    {
        /// <summary>
        /// Shared token string with no initializer, so it reads null until assigned; any reader
        /// that compares or concatenates it before then must allow for null.
        /// </summary>
        public static string sWSToken;
        // constant for storing this application's prefix
        public static string sApplicationPrefixApplication;
        // constant for storing this application's prefix
        public static string sApplicationPrefixSettings;

        // directory in APPDATA where the settings are written
        public static readonly String PersistentSettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\JaltaTra BCF Manager";
        public static string sDisplayVersion;
        public static string sDisplayCopyRight;
        /// <summary>
        /// Midnight at the Unix epoch with DateTimeKind.Unspecified. DateTime subtraction ignores
        /// Kind and works on ticks alone, so (t - Epoch).TotalSeconds is only a true Unix time when
        /// t is already UTC. A value one day after Epoch gives 86400, the same as iSecondsInADay; a
        /// local time would be off by the zone offset in hours.
        /// </summary>
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        /// <summary>
        /// Null until assigned rather than an empty array, so a foreach or a Contains call on it
        /// before assignment throws NullReferenceException.
        /// </summary>
        public static string[] sForbiddenApplicationPrefixes;
        public static bool bMandatoryStarCloserToLabel;

        /// <summary>
        /// One session reference shared by the whole process. It is null until assigned, and
        /// replacing it switches every reader to the new session at the same moment, because no
        /// copy is kept anywhere in this class.
        /// </summary>
        public static Messaging.Session mDataModel;
        /// <summary>
        /// Shared view reference, null until assigned; like mDataModel, any code may replace it and
        /// every later reader sees the replacement.
        /// </summary>
        public static BCF_Manager.IssueFilterView issueFilterView;

        /// <summary>
        /// Private, so only code inside AppSettings can read or change it. It pairs with
        /// REG_VALUE_LAST_STARTED_VERSION, which holds the literal value name "LastStartedVersion",
        /// and with sStartedVersionExpected below.
        /// </summary>
        private static string sLastStartedVersion;
        // the registry information location for this platform
        private static string REG_VALUE_LAST_STARTED_VERSION = "LastStartedVersion";
        // version that should be the startedVersion in the registry for the files from install directory to be copied to APPDATA
        private static string sStartedVersionExpected;

        /// <summary>
        /// Starts a run of address and installer strings with no initializer. Each reads null until
        /// assigned, and C# string concatenation treats null as empty, so a missing value yields a
        /// silently shortened text rather than an exception.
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
        public static string JALTATRA_INSTALLER;

        /// <summary>
        /// Held as a string rather than an enum, so any check against it is an exact,
        /// case-sensitive string comparison with the == operator; "Normal" and "normal" count as
        /// different values.
        /// </summary>
        public static string sViewSetting;    // maximized, normal, minimized
        /// <summary>
        /// These flags are stored as strings. bool.Parse accepts "True" or "true" in any letter
        /// case and ignores surrounding white space, but throws FormatException on "yes" or "1",
        /// and throws ArgumentNullException while the field is still null.
        /// </summary>
        public static string sMinimizedState; // is true if the viewpoint is minimized
        public static string sLinkObjects;    // is true to synchronize selection in the ifc tree and the 3D view

        /// <summary>
        /// Two characters, carriage return plus line feed, against one in NORMAL_LF. A plain
        /// Replace(NORMAL_LF, WINDOWS_LF) on text that already holds "\r\n" turns "a\r\nb" into
        /// "a\r\r\nb", so text is first reduced to "\n" before converting. Both are mutable statics
        /// rather than const.
        /// </summary>
        public static string WINDOWS_LF = "\r\n";
        public static string NORMAL_LF = "\n";

        // determine if the MRU sorts are ascending or descending
        #region variables for use in forms
        public static bool bSortAscending;
        // determine if selected components should also be saved when creating issues
        public static bool bSaveSelected;
        #endregion
        public static bool bAskSaveManyComponents;
        /// <summary>
        /// Plain int screen coordinates in pixels. On Windows a monitor left of or above the
        /// primary one has negative coordinates, and int holds those; the default 0 places a window
        /// at the primary screen's top-left corner.
        /// </summary>
        public static int iMainScreenPosX;
        public static int iMainScreenPosY;
        public static int iZoomScreenPosX;
        public static int iZoomScreenPosY;
        /// <summary>
        /// Zoom window size, 0 by default until assigned; a 0 by 0 size is a legal int value but
        /// gives no visible area if applied unchanged.
        /// </summary>
        public static int iZoomScreenSizeX;
        public static int iZoomScreenSizeY;
        /// <summary>
        /// Current tile size plus three presets; DEFAULT_TILESIZE further down is 10, while these
        /// four start at 0 until assigned.
        /// </summary>
        public static int iTileSize;
        public static int iTileSizeSmall;
        public static int iTileSizeMedium;
        public static int iTileSizeLarge;
        /// <summary>
        /// Signed ints that start at 0. Until assigned, any count test of the form count &gt;=
        /// limit holds for every count from 0 upward, so these should be set before such tests run.
        /// </summary>
        public static int uiNrComponentsToSaveWarnLimit;
        public static int uiNrComponentsToSaveUpperLimit;
        public static int uiNrComponentsToZoomToAskQuestion;
        public static int uiNrMaxComponentsToShowInList;
        public static int uiMaxNrComponentCount;
        /// <summary>
        /// The three colour values are consecutive from 0 to 2, so they fit a three-slot array
        /// index directly, and the "none" value of -1 falls outside that range and can serve as a
        /// marker. Being const, they are copied into any calling assembly at compile time, so
        /// changing a value means rebuilding callers.
        /// </summary>
        public const int favoritesSetNone = -1;
        public const int favoritesSetRed = 0;
        public const int favoritesSetYellow = 1;
        public const int favoritesSetGreen = 2;
        public static bool optimizeViewpoint;
        public static int tooLargeViewpoints;
        /// <summary>
        /// Declared long, unlike the int limits above, so it can hold counts beyond int.MaxValue
        /// (2,147,483,647).
        /// </summary>
        public static long iMaxTryElementCategoryCount;
        public static bool saveComponentColorSV;
        public static bool appendTestnameToTitle;
        public static bool appendFoldernameToTitle;
        public static bool showComponentColor;
        public static bool saveComponentColor;
        public static bool robotModeActive;
        private static bool _isAutoSyncEnabled;
        // don't save the isTileView variable to settings or registry, because
        // for the first time the project is open it must always get the values
        // from the issuemanager. 
        public static bool _isTileView;
        // setting the modus for zooming to
        public static BCF_Manager.ZoomToMode zoomToMode;
        // setting the modus for capturing viewpoints
        public static BCF_Manager.ViewpointCaptureMode viewpointCaptureMode;
        // setting the language
        public static string sLanguage;
        public static string sLanguagePath;
        public static bool bAllowStatisticsTracking;
        // directory used last for each file operation - NEEDED TO BE SERIALIZED FOR USING WITH MRU
        public static string sLastDirectoryUsed;
        // determine if the clash import should also create comments
        public static bool bClashCreateComments;
        // determine if the clash import should also create vps
        public static bool bClashCreateViewpoints;
        /// <summary>
        /// Two independent bools; nothing in these declarations stops both being true at once, so
        /// code that reads them decides which one wins.
        /// </summary>
        public static bool bSaveCameraAndSectionPlanesOnly;
        public static bool bSaveSnapshotOnly;
        /// <summary>
        /// User name and role texts, null until assigned; sRole pairs by name with the
        /// USERINFO_ROLE_ texts further down.
        /// </summary>
        public static string sFirstName;
        public static string sLastName;
        public static string sRole;
        public static string runningApp;
        /// <summary>
        /// Paths for unzipping and temporary snapshots, stored as plain strings with no
        /// initializer, so nothing on disk is created or checked here.
        /// </summary>
        public static string sUnzipPath;
        public static string sSnapshotTempPath;
        /// <summary>
        /// License-related paths; like the other path fields they are null until assigned, and Path
        /// and File APIs throw ArgumentNullException when handed null.
        /// </summary>
        public static string sLicensefilePath;
        public static string sLicenseManagerPath;
        public static string sLicenseModulePathSys32;
        public static string customLanguagePath;
        /// <summary>
        /// Mutable int, not const, so it can be changed at runtime. List&lt;string&gt; has no
        /// built-in cap, so the limit of 10 only applies where code compares the list's Count with
        /// this value.
        /// </summary>
        public static int MAX_MRU = 10;
        public static int MRU_TEXT_WIDTH = 100;

        // the select all/removed favorites index in the clash test list
        public static int CLASH_TEST_SELECT_ALL_INDEX = 0;

        /**************** MRU FILES *************/
        public static List<string> MRUs = new List<string>();
        // order control
        public static uint lastAssignedToId;
        /// <summary>
        /// Defaults to 0, which is also the value of CLASH_TEST_SELECT_ALL_INDEX, so before any
        /// assignment the stored selection coincides with the select-all entry.
        /// </summary>
        public static int iLastTestSelected;
        /// <summary>
        /// Email text used for activation, null until assigned.
        /// </summary>
        public static string activationEmail;

        // contains the last messages shown to the user, because we don't want to show them more than once
        public static List<AppSettings.ZoomMessage> lZoomMessages = null;

        /**************** MRU PROJECT CLASSES AND STRUCTS *************/
        public static int MAX_MRU_PROJECT = 10;
        // project Most Recently Used list
        public static List<AppSettings.ProjectFilterState> MRUs_Project = new List<AppSettings.ProjectFilterState>();
        // cache for the last selected project
        public static ProjectFilterState piCurrent;
        // determine if the project settings should be saved to the project MRU
        public static bool bSaveToProjectMRU;

        /**************** MRU CONNECTION CLASSES AND STRUCTS *************/
        public static int MAX_MRU_CONNECT = 10;
        // connection Most Recently Used list
        public static List<AppSettings.ConnectEntry> MRUs_Connect = new List<AppSettings.ConnectEntry>();

        // place to hold the current bcf project once opened
        public static string sCurrentProjectGuid = null;
        // place to hold the current server connection once opened
        public static string sCurrentSpace;
        // constants
        public static string FILE_SNAPSHOT;
        // RegistryKey Constants
        private static string REG_KEY1;
        /// <summary>
        /// Registry key paths with no initializer, so each is null until assigned; being private,
        /// only code inside AppSettings uses them.
        /// </summary>
        private static string REG_KEY_BCF;
        private static string REG_KEY_JALTATRA;
        /// <summary>
        /// Numbered registry value-name fields, all private and all null until assigned. A registry
        /// value name is the lookup key for a stored setting, so changing a name after release
        /// leaves values saved under the old name unread.
        /// </summary>
        private static string REG_VALUE1;
        private static string REG_VALUE2;
        private static string REG_VALUE3;
        private static string REG_VALUE4;
        private static string REG_VALUE5;
        private static string REG_VALUE6;
        private static string REG_VALUE7;
        private static string REG_VALUE8;
        private static string REG_VALUE9;
        private static string REG_VALUE10;
        private static string REG_VALUE11;
        private static string REG_VALUE12;
        private static string REG_VALUE013;
        private static string REG_VALUE14;
        private static string REG_VALUE15;
        private static string REG_VALUE16;
        private static string REG_VALUE17;
        private static string REG_VALUE18;
        private static string REG_VALUE19;
        private static string REG_VALUE20;
        private static string REG_VALUE21;
        private static string REG_VALUE22;
        private static string REG_VALUE23;
        private static string REG_VALUE24;
        private static string REG_VALUE25;
        private static string REG_VALUE26;
        private static string REG_VALUE28;
        private static string REG_VALUE29;
        private static string REG_VALUE30;
        private static string REG_VALUE31;
        private static string REG_VALUE32;
        private static string REG_VALUE33;
        private static string REG_VALUE34;
        private static string REG_VALUE35;
        /// <summary>
        /// Value names for the colour and auto-sync settings; they start null like the numbered
        /// names above.
        /// </summary>
        private static string REG_VALUE_COLOR_ENABLED;
        private static string REG_VALUE_AUTO_SYNC_ENABLED;
        // proxy related settings
        public static string sProxyServer;
        /// <summary>
        /// Port number held as an int, which also admits values outside the TCP range 0 to 65535,
        /// so a stored or typed number needs a range check before use.
        /// </summary>
        public static int iProxyPort;
        /// <summary>
        /// Proxy credential strings, null until assigned.
        /// </summary>
        public static string sProxyName;
        public static string sProxyPass;
        /// <summary>
        /// Two separate proxy flags with independent values; each starts false, so until assigned
        /// neither is set.
        /// </summary>
        public static bool bProxyEnabled;
        public static bool bProxyUse;
        /// <summary>
        /// Private registry value names for the proxy settings, zoom mode and capture mode, each
        /// null until assigned.
        /// </summary>
        private static string REG_VALUE_PROXY_SERVER;
        private static string REG_VALUE_PROXY_PORT;
        private static string REG_VALUE_PROXY_NAME;
        private static string REG_VALUE_PROXY_PASS;
        private static string REG_VALUE_PROXY_ENABLED;
        private static string REG_VALUE_ZOOM_TO_MODE;
        private static string REG_VALUE_VPCAPTURE_MODE;
        /// <summary>
        /// Default main window size as mutable ints that read 0 until assigned.
        /// </summary>
        public static int DEFAULT_MAIN_WINDOW_WIDTH;
        public static int DEFAULT_MAIN_WINDOW_HEIGHT;
        /// <summary>
        /// There is one DEFAULT_HEADERWIDTH_ field for each of the eleven header widths below,
        /// eight for the issue grid and three for the comment grid, each starting at 0 until
        /// assigned.
        /// </summary>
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
        #region Naming standard constants
        /// <summary>
        /// Web address text with no initializer, null until assigned.
        /// </summary>
        public static string JALTATRA_URL;
        /***** ISSUE_COLUMNNAMEs BEGIN *****/
        // JaltaTra columns: Nr/Date/Status/Title/Author/Assigned To/Area/Type/Labels/Milestone/Deadline/Priority/Visible for/ApprovalStatus/Custom select one/Favorites/ToPublish/IssueIndex
        public static readonly string ISSUE_COLUMNNAME_NR = "Nr";
        /// <summary>
        /// Issue column names are static readonly, not const. Readonly values cannot serve as
        /// switch case labels or attribute arguments, so matching on them uses if or equality
        /// tests. Several names hold spaces, such as "Assigned to" and "Approval status", and must
        /// match character for character.
        /// </summary>
        public static readonly string ISSUE_COLUMNNAME_MODIFIEDON = "Date";
        public static readonly string ISSUE_COLUMNNAME_TITLE = "Title";
        public static readonly string ISSUE_COLUMNNAME_ASSIGNEDTO = "Assigned to";
        public static readonly string ISSUE_COLUMNNAME_STATUS = "Status";
        public static readonly string ISSUE_COLUMNNAME_AUTHOR = "Author";
        public static readonly string ISSUE_COLUMNNAME_AREA = "Area";
        public static readonly string ISSUE_COLUMNNAME_TYPE = "Type";
        public static readonly string ISSUE_COLUMNNAME_LABELS = "Labels";
        public static readonly string ISSUE_COLUMNNAME_MILESTONE = "Milestone";
        public static readonly string ISSUE_COLUMNNAME_DEADLINE = "Deadline";
        public static readonly string ISSUE_COLUMNNAME_PRIORITY = "Priority";
        /// <summary>
        /// "Visible for" holds a space, like "Assigned to" and "Approval status"; any lookup by
        /// name must use the exact text.
        /// </summary>
        public static readonly string ISSUE_COLUMNNAME_VISIBLEFOR = "Visible for";
        public static readonly string ISSUE_COLUMNNAME_APPROVAL = "Approval status";
        /// <summary>
        /// Same text as GUI_LBL_CUSTOM_ONE and GUI_LBL_CUSTOM_TWO further down, but those are
        /// separate mutable fields, so reassigning the labels leaves these column names unchanged.
        /// </summary>
        public static readonly string ISSUE_COLUMNNAME_CUSTOMSELECT1 = "Custom select 1";
        public static readonly string ISSUE_COLUMNNAME_CUSTOMSELECT2 = "Custom select 2";
        public static readonly string ISSUE_COLUMNNAME_FAVORITES = "Favorites";
        public static readonly string ISSUE_COLUMNNAME_TOPUBLISH = "ToPublish";
        // these two columns are used for storing the real index, which is connected to the index file
        public static readonly string ISSUE_COLUMNNAME_INDEX = "IssueIndex"; // this value will be used in generating the NR column value
        /// <summary>
        /// Copies ISSUE_COLUMNNAME_DEADLINE during type initialization. That field is declared
        /// above, so it already holds "Deadline"; were this line moved above it, the copy would
        /// read null.
        /// </summary>
        public static readonly string ISSUE_SORT_COLUMNNAME_DEADLINE = ISSUE_COLUMNNAME_DEADLINE;
        /***** ISSUE_COLUMNNAMEs END *****/

        // FILENAMES
        public static string FILENAME_LICENSE_CHECKER;

        // LICENSE CHECKER
        public static string LICENSE_KEY;
        /// <summary>
        /// Defaults to 0. LICENSE_END_DATE below has no initializer, so it holds DateTime.MinValue
        /// and counts as earlier than any real date until assigned.
        /// </summary>
        public static int LICENSE_VERSION_MINIMUM;
        // this is the date that we want to license expire but not now, but at the end of this month
        public static DateTime LICENSE_END_DATE;

        public static string DATE_CURRENT_CULTURE_FORMAT = "";
        /// <summary>
        /// Uppercase MM is the month and lowercase mm would be minutes in .NET format strings. Day
        /// 5 of month 3 renders as "05-03-" followed by the four-digit year, since dd and MM pad to
        /// two digits.
        /// </summary>
        public static string DATE_DMY_FORMAT = "dd-MM-yyyy";
        /// <summary>
        /// Built once from DATE_DMY_FORMAT during type initialization, giving "dd-MM-yyyy HH:mm".
        /// HH is the 24-hour clock, so 2 pm shows as 14:00. Later assignments to DATE_DMY_FORMAT do
        /// not change this field.
        /// </summary>
        public static string DATETIME_DMY_FORMAT = DATE_DMY_FORMAT + " HH:mm";


        /// <summary>
        /// Year, month, day, hour and minute run from most to least significant at fixed widths, so
        /// strings in this format sort alphabetically in the same order as the times they hold.
        /// </summary>
        public static string DATETIME_YMD_FORMAT = "yyyy-MM-dd HH:mm";


        /// <summary>
        /// English literal kept in a mutable field, so it can be replaced at runtime.
        /// </summary>
        public static string NO_DEADLINE = "No deadline";

        /// <summary>
        /// Twenty-two characters long, the length of an IFC GlobalId in text form, so it fits
        /// wherever such an id is expected.
        /// </summary>
        public static string EMPTY_IFC_GUID = "AAAAAAAAAAAAAAAAAAAAAA";
        #endregion // naming standard constants

        /***** COMPONENTOPTIONS BEGIN *****/
        public static string COMPONENT_OPTION_VISIBLE = "Visible";
        /// <summary>
        /// Component option values are mutable statics holding fixed English literals; the
        /// TEXT_COMPONENT_OPTION_ fields further down are separate and start null.
        /// </summary>
        public static string COMPONENT_OPTION_HIDDEN = "Hidden";
        public static string COMPONENT_OPTION_AUTO = "Auto";
        public static string COMPONENT_OPTION_SELECTED = "Selected";
        public static string COMPONENT_OPTION_NONE = "None";
        /***** COMPONENTOPTIONS END *****/


        #region LANGUAGE PACK sensitive text
        //=============================================================>> Language pack sensitive text
        public const string TEXT_BCF_PERSPECTIVE = "Perspective";
        /// <summary>
        /// Being const, these texts can never be reassigned at runtime, so they keep their English
        /// wording even when loading a language fails, which is when messages such as the ones
        /// below are needed.
        /// </summary>
        public const string TEXT_BCF_ORTHOGONAL = "Orthogonal";
        public const string TEXT_BCF_DRAWING = "Drawing";
        public const string GUI_JALTATRA = "JaltaTra";
        public const string TEXT_NO_LANGUAGES_INSTALLED = "There are no languages installed.";
        public const string TEXT_COULD_NOT_LOAD_LANGUAGE = "Could not load language";
        /// <summary>
        /// The opening quote here and the closing quote in TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2
        /// pair up around a name: joining them around "de" gives "Could not load language file for
        /// 'de'." followed by a new line and "Switching to English.".
        /// </summary>
        public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED1 = "Could not load language file for '";
        public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2 = "'.\nSwitching to English.";
        /// <summary>
        /// The embedded "\n" splits the message into two lines when shown in a message box or
        /// label.
        /// </summary>
        public const string TEXT_LANGUAGES_NOT_INSTALLED = "Could not load language files.\nPlease reinstall the BCF Manager";
        public const string TEXT_LANGUAGES_NOT_INSTALLED_UC = "Could not load BCF Manager language files.\nPlease reinstall the application";

        /// <summary>
        /// Mutable English literal, separate from GUI_UNASSIGNED further down, which has no
        /// initializer and starts null.
        /// </summary>
        public static string UNASSIGNED = "Unassigned";

        /// <summary>
        /// Default tile size of 10, mutable despite its constant-style name.
        /// </summary>
        public static int DEFAULT_TILESIZE = 10;

        public const string GUI_JALTATRA_BCF_MANAGER = "JaltaTra BCF Manager";
        public const string GUI_JALTATRA_IDS_PALETTE = "JaltaTra IDS specifications palette";

        public static string TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED;

        public const string GUI_BCF_MANAGER = "BCF Manager";

        // main window
        public static int iMainWindowWidth;
        /// <summary>
        /// Current main window height; the registry value names just below hold fixed literals.
        /// </summary>
        public static int iMainWindowHeight;
        /// <summary>
        /// These literals are the names under which values are stored, so renaming one later leaves
        /// values saved under the old name unread. The width is stored as "ScreenSizeX" and the
        /// height as "ScreenSizeY".
        /// </summary>
        private static string REG_VALUE_WINDOW_WIDTH = "ScreenSizeX";
        private static string REG_VALUE_WINDOW_HEIGHT = "ScreenSizeY";

        // main window - header sizes of issue grid
        public static int iDgvIssues_HeaderWidth_IssueIndex;
        /// <summary>
        /// Current issue-grid header widths, one per DEFAULT_HEADERWIDTH_ field above, each 0 until
        /// assigned.
        /// </summary>
        public static int iDgvIssues_HeaderWidth_Date;
        public static int iDgvIssues_HeaderWidth_Title;
        public static int iDgvIssues_HeaderWidth_Assigned;
        public static int iDgvIssues_HeaderWidth_Status;
        public static int iDgvIssues_HeaderWidth_Favorites;
        public static int iDgvIssues_HeaderWidth_ToPublish;
        public static int iDgvIssues_HeaderWidth_Author;
        /// <summary>
        /// Fixed value names for the issue-grid header widths; as with the window size names,
        /// changing a literal orphans widths stored under the old name.
        /// </summary>
        private static string REG_VALUE_HEADERWIDTH_ISSUEINDEX = "HeaderWidthIssueIndex";
        private static string REG_VALUE_HEADERWIDTH_DATE = "HeaderWidthDate";
        private static string REG_VALUE_HEADERWIDTH_TITLE = "HeaderWidthTitle";
        private static string REG_VALUE_HEADERWIDTH_STATUS = "HeaderWidthStatus";
        private static string REG_VALUE_HEADERWIDTH_ASSIGNED = "HeaderWidthAssigned";
        private static string REG_VALUE_HEADERWIDTH_FAVORITES = "HeaderWidthFavorites";
        private static string REG_VALUE_HEADERWIDTH_TOPUBLISH = "HeaderWidthToPublish";
        private static string REG_VALUE_HEADERWIDTH_AUTHOR = "HeaderWidthAuthor";
        // zoom window - header sizes of issue grid
        public static int iComments_HeaderWidth_CommentDate;
        /// <summary>
        /// Comment-grid header widths, 0 until assigned.
        /// </summary>
        public static int iComments_HeaderWidth_CommentText;
        public static int iComments_HeaderWidth_CommentAuthor;
        /// <summary>
        /// Fixed value names for the three comment-grid header widths, with the same rename rule as
        /// the issue-grid names.
        /// </summary>
        private static string REG_VALUE_HEADERWIDTH_COMMENT_DATE = "HeaderWidthCommentDate";
        private static string REG_VALUE_HEADERWIDTH_COMMENT_TEXT = "HeaderWidthCommentText";
        private static string REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR = "HeaderWidthCommentAuthor";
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


        /***** STATUSKEYS BEGIN *****/
        public static string STATUS_ACTIVE;
        /// <summary>
        /// Status texts with no initializer that read null until assigned, unlike ST_ACTIVE,
        /// ST_CLOSED and ST_RESOLVED just below, which start with English literals.
        /// </summary>
        public static string STATUS_RESOLVED;
        public static string STATUS_CLOSED;
        // Statuses
        public static string ST_ACTIVE = "Active";
        public static string ST_CLOSED = "Closed";
        public static string ST_RESOLVED = "Resolved";
        /// <summary>
        /// Unlike the three status fields above it, this one has no initializer and reads null
        /// until assigned.
        /// </summary>
        public static string ST_APPROVED;
        /***** STATUSKEYS END *****/

        /***** FILTER BEGIN *****/

        public static string TEXT_FILTERINFO_OR = " or ";
        /// <summary>
        /// Each copies the string reference held by its ST_ field at type initialization, so a
        /// later assignment to ST_ACTIVE does not reach TEXT_FILTERINFO_ACTIVE. Joined with
        /// TEXT_FILTERINFO_OR, "Active" + " or " + "Resolved" reads "Active or Resolved"; the
        /// spaces live in the separator.
        /// </summary>
        public static string TEXT_FILTERINFO_ACTIVE = ST_ACTIVE;
        public static string TEXT_FILTERINFO_RESOLVED = ST_RESOLVED;
        public static string TEXT_FILTERINFO_CLOSED = ST_CLOSED;
        /// <summary>
        /// Filter phrase texts, null until assigned.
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

        /***** ACTION BEGIN *****/

        // Action context menu entries
        public static string GUI_MENU_OVERWRITE_PUBLISH;
        /// <summary>
        /// Context menu texts for actions, each null until assigned.
        /// </summary>
        public static string GUI_MENU_PUT_ON_HOLD;
        public static string GUI_MENU_ALLOW_PUBLISH;
        public static string GUI_MENU_PUBLISH_NOW;
        public static string GUI_MENU_DISCARD_RELOAD;
        public static string GUI_MENU_RELOAD;
        public static string GUI_MENU_NO_OPTIONS;
        /***** ACTION END *****/

        public static string ISSUE_FILTER_OR_STATUS;
        /// <summary>
        /// Status filter texts, null until assigned.
        /// </summary>
        public static string ISSUE_FILTER_STATUS_ISSUES;
        public static string ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM;
        // needed in both filter classes
        public static string TEXT_FILTERINFO_ALL_ISSUES;
        public static string TEXT_FILTERINFO_HIDE;
        /***** FILTER END *****/

        public static string TEXT_VISIBLE_FOR_ALL;
        public static string TEXT_VISIBLE_FOR_YOU;


        public static string STNG_EMAIL;
        public static string STNG_EMAIL_NOTE;
        public static string STNG_PASSWORD;
        public static string STNG_ADDRESS;
        public static string STNG_PORT; // e.g. 587, param for each country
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
        /// <summary>
        /// A single declaration with two declarators; both fields share public static string and
        /// both start null.
        /// </summary>
        public static string GUI_DISCARD_AND_RELOAD_PROJECT, GUI_TLTP_DISCARD_AND_RELOAD_PROJECT;
        public static string GUI_MENU_TOGGLE_AUTO_SYNC, GUI_TLTP_MENU_TOGGLE_AUTO_SYNC;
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
        /// <summary>
        /// License warning and error texts; the three button texts at the end of this run are
        /// separate fields, each null until assigned.
        /// </summary>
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

        /***** ISSUE WINDOW BEGIN *****/
        public static String GUI_UPDATE_ISSUE;
        /// <summary>
        /// String and string name the same System.String type, so the mixed spelling in these
        /// declarations changes nothing.
        /// </summary>
        public static String GUI_CONFLICT;
        public static String GUI_VIEW_IN_BC;
        public static String GUI_ISSUE_CHANGED;
        public static String GUI_CHOOSE_ACTION;
        public static String GUI_SAVE_CHANGES;
        /// <summary>
        /// Two fields in one declaration, both null until assigned.
        /// </summary>
        public static String GUI_DISCARD_RELOAD_CHANGES,GUI_MENU_DISCARD;
        public static String GUI_PUBLISH;
        public static String GUI_WARN_USER_TO_UPDATE_ZOOM;
        public static String GUI_HELP;
        public static String GUI_SAVE;
        public static String GUI_APPROVE;
        public static String GUI_REJECT;
        public static String GUI_LBL_ISSUE_TITLE;
        /// <summary>
        /// The title prefix text has a matching tooltip text on the next line.
        /// </summary>
        public static String GUI_LBL_ISSUE_TITLE_PREFIX;
        public static String GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP;
        public static String GUI_LBL_ISSUE_DEADLINE;
        /// <summary>
        /// Deadline texts for on, on-and-after and on-and-before choices.
        /// </summary>
        public static String GUI_LBL_ISSUE_DEADLINE_ON;
        public static String GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER;
        public static String GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE;
        public static String GUI_LBL_ISSUE_APPROVAL;
        public static String GUI_LBL_ISSUE_VISIBILITY;
        public static String GUI_LBL_ISSUE_DESCRIPTION;
        public static String GUI_LBL_ISSUE_ASSIGN;
        public static String GUI_LBL_ISSUE_VIEWPOINT;
        public static String GUI_REACTIVATE;
        public static String GUI_REOPEN;
        public static String GUI_RESOLVE;
        public static String GUI_RESOLVE_CLOSE;
        public static String GUI_LBL_INDICATE_REQUIRED;
        public static String GUI_LBL_NO_ISSUE_SELECTED;
        public static String GUI_LBL_QUICKED_ISSUE_TITLE;
        /// <summary>
        /// The QUICKED titles come in a single-issue and a multi-issue form.
        /// </summary>
        public static String GUI_LBL_QUICKED_MULTIISSUE_TITLE;
        public static String GUI_ACTIVATE_ISSUE;
        public static String GUI_LBL_QUICK_COMMENT;
        public static string GUI_LBL_COMMENT;

        /// <summary>
        /// Notifier texts, null until assigned.
        /// </summary>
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

        /// <summary>
        /// Two tooltip fields in one declaration, both null until assigned.
        /// </summary>
        public static string GUI_TLTP_DELETE_VIEWPOINT, GUI_TLTP_OVERRIDE_DEFAULT_VP;

        /***** ISSUE WINDOW END *****/

        /***** FILTERISSUES BEGIN *****/
        // issue filter information
        public static String GUI_ISSUE_FILTER;
        public static String GUI_RESET;
        public static String GUI_DELETE;

        public static String GUI_LBL_SAVE_ISSUE_FILTER;
        public static String GUI_LBL_SAVED_FILTERS;
        public static String GUI_LBL_SAVE_FILTER;

        public static String GUI_FILTER_ACTIVE;
        public static String GUI_FILTER_RESOLVED;
        public static String GUI_FILTER_CLOSED;
        public static String GUI_FILTER_NOT_VISIBLE_FOR_ALL;
        public static String GUI_FILTER_SHOW_IN_LIST;
        public static String GUI_FILTER_TO_APPROVE;

        public static String GUI_LBL_ISSUE_TYPE;
        public static String GUI_LBL_ISSUE_PRIORITY;
        /// <summary>
        /// Priority comparison texts; filterPriorityOperator further down holds the matching
        /// quick-filter operator.
        /// </summary>
        public static String GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER;
        public static String GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER;
        public static String GUI_LBL_ISSUE_AREA;
        public static String GUI_LBL_ISSUE_ASSIGNED;
        public static String GUI_LBL_ISSUE_MILESTONE;
        public static String GUI_LBL_ISSUE_BEFORE_DEADLINE;
        public static String GUI_LBL_ISSUE_LABEL;
        public static String ISSUE_LBL_LABELS_TITLE;
        public static String GUI_LBL_ISSUE_CREATOR;
        /***** FILTERISSUES END *****/

        /***** LIST VIEWPOINT FORM BEGIN *****/
        // viewpoint text
        public static string GUI_VIEWPOINT_INFO;
        /***** LIST VIEWPOINT FORM END *****/

        /***** COMPONENT NOTFOUND FORM BEGIN *****/
        // columns component not found form
        public static string GUI_COLUMN_IFC_GUID;
        /// <summary>
        /// Column headers for the component table, null until assigned.
        /// </summary>
        public static string GUI_COLUMN_VISIBLE;
        public static string GUI_COLUMN_SELECTED;
        public static string GUI_COLUMN_COLOR;
        public static string GUI_COLUMN_IFC_TYPE;
        public static string GUI_CHECK_COMPONENTS;
        public static string GUI_LBL_IFC_GUID_COPY;
        public static string GUI_LBL_REVIT_ID_COPY;
        /***** COMPONENT NOTFOUND FORM END *****/

        /***** ISSUE HEADER INFORMATION BEGIN *****/
        // columns
        public static string GUI_COLUMN_NR;
        /// <summary>
        /// Issue header column texts, null until assigned.
        /// </summary>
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
        /***** ISSUE HEADER INFORMATION END *****/

        /***** FAVORITE BEGIN *****/

        // red favorites
        public static String GUI_MENU_SHOW_RED_FAVORITES;
        /// <summary>
        /// Favorite menu texts follow the same red, yellow and green order as the favoritesSetRed,
        /// favoritesSetYellow and favoritesSetGreen values 0, 1 and 2.
        /// </summary>
        public static String GUI_MENU_SHOW_YELLOW_FAVORITES;
        public static String GUI_MENU_SHOW_GREEN_FAVORITES;
        public static String GUI_MENU_SET_RED_FAVORITE;
        public static String GUI_MENU_SET_YELLOW_FAVORITE;
        public static String GUI_MENU_SET_GREEN_FAVORITE;
        public static String GUI_MENU_RESET_RED_FAVORITE;
        public static String GUI_MENU_RESET_YELLOW_FAVORITE;
        public static String GUI_MENU_RESET_GREEN_FAVORITE;

        // FILTERKEYS
        public static string GUI_FILTER_RED_FAVORITES;
        /// <summary>
        /// Favorite filter texts in the same red, yellow, green order.
        /// </summary>
        public static string GUI_FILTER_YELLOW_FAVORITES;
        public static string GUI_FILTER_GREEN_FAVORITES;

        /***** FAVORITE END *****/

        /***** COMPONENT TEXT BEGIN *****/
        public static string TEXT_NOT_CHECKED;
        /// <summary>
        /// Component wording texts, null until assigned.
        /// </summary>
        public static string TEXT_COMPONENT_NOT_FOUND;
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

        /***** COMPONENT TEXT END *****/

        // view snapshot
        public static String GUI_BIG_SNAPSHOT;
        #region ISSUE INFO
        /***** ISSUEINFO BEGIN *****/
        public static string GUI_EDIT_ISSUE;
        /// <summary>
        /// Edit texts come in a single-issue and an N-issue form.
        /// </summary>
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

        /***** ISSUEINFO END *****/
        #endregion
        // language pack sensitive text
        public static string GUI_LIST;
        public static string GUI_SMALL;
        public static string GUI_MEDIUM;
        public static string GUI_LARGE;

        #region GENERAL TEXT PART1
        // language pack sensitive text
        //  this one is used in the loader within the library -------------------
        public static string TEXT_BCF_MANAGER_NOT_UP_TO_DATE;
        /// <summary>
        /// General texts, null until assigned; button texts such as GUI_OK show empty on a control
        /// while still null.
        /// </summary>
        public static string TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION;
        public static string TEXT_SAVE_ISSUES_ERROR;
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
        #endregion

        #region delete issue and comment warnings
        public static string ERROR_TEXT_COULD_NOT_OPEN_PROJECT;
        /// <summary>
        /// Delete questions come in a singular and a plural form.
        /// </summary>
        public static string TEXT_DELETE_ISSUE_QUESTION;
        public static string TEXT_DELETE_ISSUES_QUESTION;
        public static string ERROR_TEXT_COULD_NOT_DELETE_ISSUE;


        public static string TEXT_DELETE_COMMENT_QUESTION;
        public static string ERROR_TEXT_COULD_NOT_DELETE_COMMENT;
        #endregion

        #region CONNECT FORM TEXT
        // language pack sensitive text
        public static string TEXT_CONNECT_TEXT_OK;
        /// <summary>
        /// Connection result texts, null until assigned.
        /// </summary>
        public static string TEXT_CONNECT_PROXY_TEXT_OK;
        public static string TEXT_COULD_NOT_CONNECT_AUTH_1;

        #endregion
        #region PROJECT PUBLISH ERRORS
        /// <summary>
        /// Project publish error texts, null until assigned.
        /// </summary>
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
        /// <summary>
        /// Mutable label literals; the first two match the custom-select column names but are
        /// separate fields, so reassigning these labels leaves those column names unchanged.
        /// </summary>
        public static string GUI_LBL_CUSTOM_ONE = "Custom select 1";
        public static string GUI_LBL_CUSTOM_TWO = "Custom select 2";
        /// <summary>
        /// Plain English literals that can be replaced at runtime like the two above.
        /// </summary>
        public static string GUI_LBL_CUSTOM_THREE = "Three";
        public static string GUI_LBL_CUSTOM_FOUR = "Four";
        public static string GUI_COMMENTS;
        public static string GUI_LBL_DETAILS;
        public static string GUI_FIELD_VALUE_VARIES;
        // language pack sensitive text
        public static string GUI_ISSUE_COLUMN_MENU_HEADER;
        /// <summary>
        /// Column menu texts, null until assigned.
        /// </summary>
        public static string GUI_ISSUE_COLUMN_MENU_RESETITEM;
        public static string GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS;
        #endregion
        #region PUBLISH ERRORS
        /// <summary>
        /// Publish and refresh error texts, null until assigned.
        /// </summary>
        public static string TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE;
        public static string TEXT_PUBLISH_ERROR_ISSUE_LABELS;
        public static string TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS;
        public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE;
        public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN;
        public static string TEXT_REFRESH_ERROR;
        public static string TEXT_REFRESH_ERROR_CONN;
        /// <summary>
        /// Headings for the recent-project and recent-file lists.
        /// </summary>
        public static string TEXT_RECENT_JALTATRA_PROJECTS;
        public static string TEXT_RECENT_BCF_FILES;
        public static string TEXT_RELOAD_ERROR_SINGLE_ISSUE;
        public static string TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN;
        public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED;
        public static string TEXT_MULTI_EDIT_ONLINE;

        #endregion
        #region GENERAL TEXT PART2
        /// <summary>
        /// General texts, null until assigned.
        /// </summary>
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
        #endregion

        // import export bcf files, new in version 1.1.0
        public static string GUI_IMPORT_BCF_FILE;
        /// <summary>
        /// Export texts, null until assigned.
        /// </summary>
        public static string GUI_EXPORT_BCF_FILE;
        public static string GUI_EXPORT_BCF_UNAVAILABLE;

        /***** TOOLTIP BEGIN *****/
        // main form context menu tool tips
        public static string GUI_TLTP_ADD_NEW_ISSUE;
        /// <summary>
        /// Main form tooltip texts, null until assigned.
        /// </summary>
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

        // quick filter context menu tool tips
        public static string GUI_TLTP_FILTER_MILESTONE;
        /// <summary>
        /// Quick-filter tooltip texts, null until assigned.
        /// </summary>
        public static string GUI_TLTP_FILTER_AREA;
        public static string GUI_TLTP_FILTER_LABEL;
        public static string GUI_TLTP_FILTER_TYPE;
        public static string GUI_TLTP_FILTER_ASSIGNED;
        public static string GUI_TLTP_FILTER_CREATOR;
        public static string GUI_TLTP_FILTER_PRIORITY;

        // no more updates allowed in this project
        public static string GUI_TLTP_NO_CHANGES;
        /***** TOOLTIP END *****/

        public static string TEXT_ERROR_INTERNAL;
        /// <summary>
        /// Error texts for opening projects and files, null until assigned.
        /// </summary>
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

        /***** DOUBLE CLICK TOOLTIP BEGIN *****/
        public static string GUI_TLTP_DOUBLECLICK_TO_EDIT;
        /// <summary>
        /// Double-click tooltip texts, null until assigned.
        /// </summary>
        public static string GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO;
        public static string GUI_TLTP_RESIZE_CLICK;
        public static string GUI_TLTP_ZOOM_SNAPSHOT;

        // general JaltaTra tooltips (famfamfam)
        public static string GUI_TLTP_ADD_NEW_COMMENT;
        /***** DOUBLE CLICK TOOLTIP END *****/

        /***** SNAPSHOT ERROR MESSAGES BEGIN *****/
        // snapshot error messages
        public static string TEXT_ERROR_CREATING_SNAPSHOT2;
        /// <summary>
        /// Snapshot error texts, null until assigned.
        /// </summary>
        public static string TEXT_ERROR_EDITING_SNAPSHOT;
        public static string TEXT_ERROR_LOADING_SNAPSHOT;
        public static string TEXT_ERROR_READING_SNAPSHOT;
        public static string TEXT_ERROR_PASTING_SNAPSHOT;

        // token filters for selecting snapshot
        public static string TEXT_FILTER_IMAGE_FILES;
        /***** SNAPSHOT ERROR MESSAGES END *****/

        public static string FILTER_IMAGE_FILES;
        #endregion // GENERAL TEXT PART1

        #region Language Dependent Error Messages
        /***** JALTATRA ERROR MESSAGE BEGIN *****/
        public static string ERROR_JALTATRA_CONNECT_JOIN;
        /// <summary>
        /// Public connection error texts that other classes can read.
        /// </summary>
        public static string ERROR_JALTATRA_CONNECT;
        public static string ERROR_JALTATRA_CONNECT_GENERIC;
        public static string ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND;

        /// <summary>
        /// Private error texts: only code inside AppSettings can read them, unlike the public
        /// connection errors above.
        /// </summary>
        private static string ERROR_JALTATRA_AUTHENTICATION;
        private static string ERROR_JALTATRA_AUTHENTICATION_JOIN; // error message if trying to join with existing email address
        private static string ERROR_JALTATRA_CONNECT_INTERFACE;
        private static string ERROR_JALTATRA_INVALID_TOKEN;
        private static string ERROR_JALTATRA_NO_SERVER;
        private static string ERROR_JALTATRA_INVALID_SERVER;
        private static string ERROR_JALTATRA_UNRECOGNIZED;
        private static string ERROR_JALTATRA_CLIENT_CONFIG;

        /// <summary>
        /// Private fallback error texts, null until assigned.
        /// </summary>
        private static string ERROR_DATAMODEL_UNKNOWN;
        private static string ERROR_UNKNOWN;

        /***** JALTATRA ERROR MESSAGE END *****/
        #endregion

        #region Tooltip constants
        /***** COMPONENTOPTIONS BEGIN *****/
        public static string TEXT_COMPONENT_OPTION_VISIBLE;
        /// <summary>
        /// Display texts for the component options, separate from the COMPONENT_OPTION_ fields
        /// above, which keep their English literals.
        /// </summary>
        public static string TEXT_COMPONENT_OPTION_HIDDEN;
        public static string TEXT_COMPONENT_OPTION_AUTO;
        public static string TEXT_COMPONENT_OPTION_SELECTED;
        public static string TEXT_COMPONENT_OPTION_NONE;
        // tooltip buttons
        public static string GUI_ADDVP_TTIP_TEXT;
        /// <summary>
        /// Each GUI_ADDVP_TTIP_ field below has a GUI_ADDVP_LBL_ field with the same suffix here,
        /// and each ZOOMTO tooltip matches a ZOOMTO label.
        /// </summary>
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
        public static string GUI_ZOOMTO_LBL_SMART;
        public static string GUI_ZOOMTO_LBL_FULL;
        public static string GUI_ZOOMTO_LBL_QUICK;

        /// <summary>
        /// Tooltip texts that pair by suffix with the labels above.
        /// </summary>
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
        /// <summary>
        /// Approval list messages for the to-approve, approved and disapproved cases.
        /// </summary>
        public static string TEXT_LIST_MESSAGE_TO_APPROVE;
        public static string TEXT_LIST_MESSAGE_APPROVED;
        public static string TEXT_LIST_MESSAGE_DISAPPROVED;
        /***** COMPONENTOPTIONS END *****/
        #endregion // tooltip constants

        public static string COMPONENTS_NOT_ALL_FOUND;
        /// <summary>
        /// Component search result texts for when only some or none are found.
        /// </summary>
        public static string COMPONENTS_NONE_FOUND;
        //context menu component color
        public static string GUI_TLTP_COMPONENT_COLOR;
        public static string GUI_TLTP_SHOW_VIEWPOINT_INFO;
        public static string TEXT_ONLY_3D;

        public static string GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW;

        public static string TEXT_VIEWPOINT_INFO_NO_VIEWPOINT;
        /// <summary>
        /// Viewpoint info texts, one per camera case, null until assigned.
        /// </summary>
        public static string TEXT_VIEWPOINT_INFO_NO_CAMERA;
        public static string TEXT_VIEWPOINT_INFO_ORTHO_CAM;
        public static string TEXT_VIEWPOINT_INFO_PERSP_CAM;
        public static string TEXT_VIEWPOINT_INFO_2D;
        /// <summary>
        /// Projection switch messages, one for each direction.
        /// </summary>
        public static string TEXT_SWITCH_ORTHO_TO_PERS;
        public static string TEXT_SWITCH_PERS_TO_ORTHO;
        public static string TEXT_COLORED_COMPONENTS_AS_SELECTED;
        public static string TEXT_COMPONENTS_NOT_FOUND;
        public static string GUI_LBL_ISSUE_DESCRIPTION_PREFIX;

        #region connection settings constants

        /// <summary>
        /// Clash import option labels and language import messages, null until assigned.
        /// </summary>
        public static string GUI_LBL_CREATE_COMMENTS;
        public static string GUI_LBL_CREATE_VIEWPOINTS;
        public static string TEXT_LANGUAGE_HAS_CHANGED;
        public static string TEXT_LANGUAGE_HAS_CHANGED_HOST;
        public static string SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST;
        public static string SETTINGS_IMPORT_LANGUAGE_INVALID_FILE;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE;
        #endregion

        #region create clashes constants
        public static String GUI_CLEAR_MENU;
        /// <summary>
        /// Singular and plural clash texts in one declaration.
        /// </summary>
        public static String GUI_CLASH, GUI_CLASHES;
        /// <summary>
        /// Clash import titles come in a single-issue and an N-issue form.
        /// </summary>
        public static String GUI_CLASH_IMPORT_TITLE_ISSUE;
        public static String GUI_CLASH_IMPORT_TITLE_N_ISSUES;
        public static String GUI_CLASH_IMPORT_NOTE;
        /// <summary>
        /// Each conflict import name text is followed by its tooltip text.
        /// </summary>
        public static String GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME;
        public static String GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP;
        public static String GUI_CONFLICT_IMPORT_RULE_NAME;
        public static String GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP;
        public static String GUI_CLASH_IMPORT_COMPONENTS_NAMES;
        public static String GUI_CLASH_IMPORT_STOREY;
        public static String GUI_CLASH_IMPORT_NEAREST_GRID;
        public static String GUI_CLASH_IMPORT_NEAREST_SPACE;
        public static String GUI_CLASH_IMPORT_GENERATE;

        public static string GUI_ISSUES;

        #endregion // create clashes constants


        // IDS specs palette
        public static string GUI_IDS_PALETTE_DISCONNECTED;
        /// <summary>
        /// Palette texts, null until assigned.
        /// </summary>
        public static string GUI_IDS_PALETTE_HEADER;
        public static string GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT;
        public static string GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION;
        public static string GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE;
        /// <summary>
        /// Three fields in one declaration, all null until assigned.
        /// </summary>
        public static string GUI_LBL_IDS_TEXT_IS_FILTERED, GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT, GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS;
        public static string GUI_LBL_IDS_TEXT_IS_UNFILTERED;
        /// <summary>
        /// If any TEMPLATE_ field serves as a String.Format pattern, it must be assigned first,
        /// because String.Format throws ArgumentNullException when the format is null.
        /// </summary>
        public static string TEMPLATE_IDS_LABEL_DESCRIPTION;
        public static string TEMPLATE_IDS_LABEL_APPLICABILITY;
        public static string TEMPLATE_IDS_LABEL_REQUIREMENTS;
        public static string TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS;
        /// <summary>
        /// Applicability templates for each facet kind, null until assigned.
        /// </summary>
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

        /// <summary>
        /// The REQUIREMENTS templates repeat most of the APPLICABILITY suffixes above; this set
        /// adds START, while the applicability set has ALL_ELEMENTS.
        /// </summary>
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
        /// Operator wording texts, null until assigned.
        /// </summary>
        public static string TEMPLATE_IDS_OPERATOR_IS;
        public static string TEMPLATE_IDS_OPERATOR_IS_DEFINED;
        public static string TEMPLATE_IDS_OPERATOR_ONE_OF;
        public static string TEMPLATE_IDS_UNSUPPORTED_FACET;


        /// <summary>
        /// Update option texts, null until assigned.
        /// </summary>
        public static string UI_UPDATE_ISSUES;
        public static string UI_SELECTED_ISSUES_ONLY;
        public static string UI_CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED;
        public static string UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES;
        // the update button is the button that will executes zooms of the model in BCF Manager and updates the bcf model in BCF Manager, so that issues are
        // published
        public static string GUI_UPDATE;

        /// <summary>
        /// Load failure and email verification texts, null until assigned.
        /// </summary>
        public static string TEXT_DLL_LOAD_FAILURE;
        public static string GUI_VERIFY_EMAIL;
        public static string GUI_VERIFY_EMAIL_EXPLANATION;

        // User Info Form Constants
        public static string GUI_FIRSTNAME;
        /// <summary>
        /// User info labels, null until assigned.
        /// </summary>
        public static string GUI_LASTNAME;
        public static string GUI_ROLE;
        public static string USERINFO_SELECT_ROLE;

        /// <summary>
        /// Eight role texts offered after the USERINFO_SELECT_ROLE prompt; sRole above holds the
        /// chosen one.
        /// </summary>
        public static string USERINFO_ROLE_DIRECTOR;
        public static string USERINFO_ROLE_PROJECT_LEADER;
        public static string USERINFO_ROLE_BIM_MANAGER;
        public static string USERINFO_ROLE_BIM_MODELER;
        public static string USERINFO_ROLE_DESIGNER;
        public static string USERINFO_ROLE_ENGINEER;
        public static string USERINFO_ROLE_STUDENT;
        public static string USERINFO_ROLE_OTHER;
        /// <summary>
        /// Invalid email message, null until assigned.
        /// </summary>
        public static string USERINFO_INVALID_EMAIL;

        /// <summary>
        /// Private message text, so only code inside AppSettings can read it.
        /// </summary>
        private static string LICENSE_CHECKER_MISSING_MESSAGE;

        #region AVOID GUIS
        // hidden controls not visible in the application (and in maintenance list) !
        public static string TEXT_NO_CLASH_ISSUE_MESSAGE;  // NOT VISIBLE IN THE INTERFACE!!

        #endregion

        #region NEW IN 2.0.4
        // authorisations
        public static string UI_TMR_PROJECT_LEADER;
        /// <summary>
        /// Four authorisation role texts, null until assigned.
        /// </summary>
        public static string UI_TMR_EDITOR;
        public static string UI_TMR_VIEWER;
        public static string UI_TMR_REVIEWER;
        #endregion

        #region NEW IN V2.0.5
        /// <summary>
        /// Tooltip text, null until assigned.
        /// </summary>
        public static string GUI_TLTP_BOX;
        #endregion

        // message that are shown in the zoom window when hovering over the information icon
        public static int ZOOMMESSAGE_ORDER_2D_VIEW;
        /// <summary>
        /// Ordering values for zoom messages are plain ints that all read 0 until assigned, so
        /// before then none of them differs from another.
        /// </summary>
        public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND;
        public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND_LINKED_FILES;
        public static int ZOOMMESSAGE_ORDER_CLIPPINGPLANES;
        public static int ZOOMMESSAGE_ORDER_COLORED_COMPONENTS;
        public static int ZOOMMESSAGE_ORDER_PROJECTION_SWITCH;
        /// <summary>
        /// Unsigned const values, fixed at compile time.
        /// </summary>
        public const uint DEFAULT_VIEW_TO_WORLD_SCALE = 10;
        /// <summary>
        /// A field of view in degrees: 60 degrees equals 60 × π / 180 ≈ 1.0472 radians.
        /// </summary>
        public const uint DEFAULT_FIELD_OF_VIEW = 60;
        /// <summary>
        /// The number of degrees in π radians. With uint operands, DEFAULT_FIELD_OF_VIEW /
        /// PI_RADIANS is integer division and yields 0, so cast to double before dividing: 60.0 /
        /// 180 ≈ 0.3333, then multiply by Math.PI.
        /// </summary>
        public const uint PI_RADIANS = 180;

        // this variable calculates the timestamp now in user local time and should be constantly updated
        public static uint BC_DEADLINE_PASSED; // date has passed if chosenDate < today
        /// <summary>
        /// Unsigned value with no initializer, 0 until assigned.
        /// </summary>
        public static uint BC_TIMESTAMP_FORMAT_USER_LOCAL;


        public const int DOCKPANE_PREFERRED_WIDTH = 120;
        public const int DOCKPANE_PREFERRED_HEIGHT = 690;

        public const int DOCKPANE_MIN_WIDTH = 240;

        // issue status
        public const uint BC_ISSUE_STATUS_ACTIVE = 0;
        /// <summary>
        /// Numeric issue statuses 0, 1 and 2, matching by name the ST_ACTIVE, ST_RESOLVED and
        /// ST_CLOSED texts above.
        /// </summary>
        public const uint BC_ISSUE_STATUS_RESOLVED = 1;
        public const uint BC_ISSUE_STATUS_CLOSED = 2;

        public const uint BC_ERROR_INTERFACE_VERSION = 1;
        /// <summary>
        /// Error codes with gaps between values, so they are matched one by one rather than used as
        /// array indexes. BC_ERROR_CONNECTION is 2, the same number as BC_ISSUE_STATUS_CLOSED, so a
        /// bare number cannot tell which set it belongs to.
        /// </summary>
        public const uint BC_ERROR_CONNECTION = 2;
        public const uint BC_ERROR_AUTHENTICATION = 3;
        public const uint BC_ERROR_INVALID_TOKEN = 29;
        public const uint BC_ERROR_NO_SERVER = 60;
        public const uint BC_ERROR_INVALID_SERVER = 61;
        public const uint BC_ERROR_UNRECOGNIZED = 62;
        public const uint BC_ERROR_SERVER_CONFIGURATION = 73;
        /// <summary>
        /// Another fixed error code, used as it stands.
        /// </summary>
        public const uint BC_ERROR_WEBVIEW_CANCELED = 96;

        // issue counter
        public static uint iIssueIdx;
        // comment counter
        public static uint iCommentIdx;

        /// <summary>
        /// 24 × 60 × 60 = 86400, so 172800 seconds is two days; also the gap in seconds between
        /// Epoch and the next midnight.
        /// </summary>
        public static int iSecondsInADay = 86400;


        /// <summary>
        /// Starts false, so until set it reports that no license message has been shown.
        /// </summary>
        public static bool bLicenseMessageShown;

        /********* FILTER VARIABLES BEGIN ***********/
        // default filter settings
        public static bool bHideInvisibleForAll;
        /// <summary>
        /// Default filter switches; each starts false, so before assignment no status category is
        /// switched on.
        /// </summary>
        public static bool bShowActive;
        public static bool bShowResolved;
        public static bool bShowClosed;
        public static bool bShowToApprove;

        #region quick filter

        /// <summary>
        /// Quick-filter selections stored as ints that start at 0 until assigned.
        /// </summary>
        public static int iFilterAreaIndex;
        public static int iFilterMilestoneIndex;
        public static int iFilterLabelIndex;
        public static int iFilterTypeIndex;
        public static int iFilterCustom1Index;
        public static int iFilterCustom2Index;
        public static int iFilterPriorityIdx;
        /// <summary>
        /// Operators for the priority and deadline filters, each held beside its index or value
        /// field.
        /// </summary>
        public static OperatorType filterPriorityOperator;

        public static int iFilterFavoriteIdx;

        /// <summary>
        /// Deadline filter value as an int, paired with filterDeadlineOperator below.
        /// </summary>
        public static int iFilterDeadline;
        public static OperatorType filterDeadlineOperator;

        // assigned to and created by are email addresses
        public static string sFilterAssignedToEmail;
        /// <summary>
        /// Filter criteria held as email strings, null until assigned, so an unset filter reads
        /// null rather than empty.
        /// </summary>
        public static string sFilterCreatedByEmail;
        public static string sFilterApprovalEmail;
        #endregion quick filter
        /********* FILTER VARIABLES END ***********/

        /********* LIST VIEWPOINT FORM VARIABLES BEGIN ***********/
        // multi edit if multiple issues are selected in the BCF Manager main form
        public const bool MULTI_EDIT_CONST = true;
        /********* LIST VIEWPOINT FORM VARIABLES END ***********/


        //new license : 2015-04
        private static bool bLicenseCheckedAndValid = false;
        /// <summary>
        /// Starts null, and bLicenseCheckedAndValid on the line above starts false, so until both
        /// are set the license reads as neither checked nor valid.
        /// </summary>
        private static BCFLicenseManager.ProductActivation _activation = null;

        //Temporaily classes, till we update the cababilities XML to reference the updated library versions
        public static WebServiceParams mWS_Params;

        /// <summary>
        /// Built once at type initialization and reused. The pattern anchors at the start and
        /// captures three ASCII digits in group 1: "404 Not Found" gives "404", "12345" gives
        /// "123", while "Error 500" and "12" do not match. [0-9] takes only ASCII digits, whereas
        /// \d in .NET would also take other Unicode digits.
        /// </summary>
        private static System.Text.RegularExpressions.Regex srxExceptionCode = new System.Text.RegularExpressions.Regex("^([0-9]{3})");
    }
}
