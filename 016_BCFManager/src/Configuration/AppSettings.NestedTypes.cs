/*
 * Holds thin static wrappers that each take plain object arguments, cast them to the real type and
 * forward one call. They cover issue-model queries, string handling, window placement across
 * screens and messaging-session calls, and the class also holds its nested settings types. A wrong
 * argument type surfaces as an InvalidCastException at the cast inside the wrapper, not at the
 * caller. LengthUnits holds conversion factors relative to one meter, WebServiceParams and the
 * structs carry connection and filter settings, and the two enums name edit actions and project
 * selection modes.
 */
using BCF_Manager;
namespace Configuration {
    internal partial class AppSettings {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemValue(object c) {
            return ((Native.Handles.Secondary.NativeRecordHandle)c).GetTitle();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQueryResult(object c) {
            return ((Interop.Descriptors.NativeDescriptor)c).GetVersion();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetPosition(object c) {
            return ((BCF_Manager.IssueModels.NativeObject)c).GetStatus();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsEntry(object c, Filters.IssueOperation e) {
            return ((BCF_Manager.IssueModels.NativeObject)c).IsOperationAllowed(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Approval.ApprovalStatus GetStateSnapshot(object c) {
            return ((BCF_Manager.IssueModels.NativeObject)c).GetApprovalStatus();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLanguageName(object c) {
            return PRIVIVEX.Localization.GetLanguageName((string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TestFlag(object c, uint e) {
            return ContainsByte(c, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetCodeValue(object c) {
            return ReadFlags(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetValueAt(object c, uint e) {
            return ((BCF_Manager.IssueModels.NativeObject)c).GetFavoritesSetByIndex(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetLength(object c) {
            return ((BCF_Manager.IssueModels.NativeObject)c).GetNumberOfFavoritesSets();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBlank(object c) {
            return string.IsNullOrWhiteSpace((string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArrayData(object c, System.RuntimeFieldHandle e) {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)c, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExecuteMember(object c, object e) {
            return SplitByDelimiter(c, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine() {
            return System.Environment.NewLine;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendText(object c, object e) {
            return ((System.Text.StringBuilder)c).Append((string)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int e) {
            return ((string)c).Substring(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object c, object e) {
            return ((string)c).TrimStart((char[])e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfAnyChar(object c, object e, int g) {
            return ((string)c).IndexOfAny((char[])e, g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c) {
            return ((System.Collections.Generic.List<string>)c).ToArray();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object c, int e) {
            return ((string)c)[e];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWhiteSpaceChar(char c) {
            return char.IsWhiteSpace(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEmptyText(object c) {
            return IsInsideAnyScreen(c);
        }
        /// <summary>
        /// Moves the form by setting Location; for a top-level form that point is in screen
        /// coordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point g) {
            ((System.Windows.Forms.Form)c).Location = g;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllScreens() {
            return System.Windows.Forms.Screen.AllScreens;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLeft(object c) {
            return ((System.Windows.Forms.Control)c).Left;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTop(object c) {
            return ((System.Windows.Forms.Control)c).Top;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetWorkingArea(object c) {
            return ((System.Windows.Forms.Screen)c).WorkingArea;
        }
        /// <summary>
        /// Only calls Interrupt on the Messaging.Session.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Refresh(object c) {
            ((Messaging.Session)c).Interrupt();
        }
        /// <summary>
        /// Casts g, ae and af to string and passes them, with p, to the session's BindOutput.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendRequest(object c, object g, uint p, object ae, object af) {
            ((Messaging.Session)c).BindOutput((string)g, p, (string)ae, (string)af);
        }
        internal partial class LengthUnits {
          internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
            /// <summary>
            /// Factors per meter: multiply a length in meters by a field to get that unit, e.g. 2 m
            /// × FEET = 6.5617 ft and 2 m × MILS = 78740.2 mils; divide by it to go back to meters.
            /// They are plain static fields set by the static constructor.
            /// </summary>
            public static double MILES;
            public static double KILOMETERS;
            public static double YARDS;
            public static double FEET;
            public static double INCHES;
            public static double CENTIMETERS;
            public static double MILLIMETERS;
            public static double MILS;
            public static double MICROMETERS;
            public static double MICROINCHES;
            public static double METER;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LengthUnits() {
                // The instance constructor sets no fields; the factors are already assigned
                // because the runtime runs the static constructor before the first instance is
                // created.
                ResetState();
                InitializeInstance(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LengthUnits() {
                // ResetState runs before any factor is assigned.
                ResetState();
                MILES = 0.00062137;
                KILOMETERS = 0.001;
                YARDS = 1.0936;
                FEET = 3.280839895;
                INCHES = 39.37;
                CENTIMETERS = 100d;
                MILLIMETERS = 1000d;
                MILS = 39370.1;
                MICROMETERS = 1e+06;
                MICROINCHES = 3.937e+07;
                // METER is 1 because meters are the base unit of these factors.
                METER = 1d;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetState() {
                // Both constructors run this first.
                RuntimeSupport.Bootstrapper.Initialize();
            }
        }
        internal partial class WebServiceParams {
          internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
            /// <summary>
            /// IsEnabled starts false and ControlsFlag 0, while the constructor sets every string
            /// field to "".
            /// </summary>
            public bool IsEnabled;
            public uint ControlsFlag;           // DlgMain.IssueColor.CONTROL_* bits
            public bool mNoConflictAutoUpdate;  // showing an issue drops its default mark and the model views taken
            public string WS_URL;
            public string RefreshToken;
            public string User_email;
            public string User_email_OFFLINE;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public WebServiceParams() {
                // InitializeSettings runs before the string defaults are assigned.
                InitializeSettings();
                // Empty strings mean callers can read these right after construction without null
                // checks.
                WS_URL = "";
                RefreshToken = "";
                User_email = "";
                User_email_OFFLINE = "";
                InitializeInstance(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeSettings() {
                RuntimeSupport.Bootstrapper.Initialize();
            }
        }
        /// <summary>
        /// A message text paired with an ordering value; as a struct it is copied on assignment.
        /// </summary>
        internal struct ZoomMessage {
            public string sMessage;
            public int iOrder;
        }
        /// <summary>
        /// Filter and connection state for one project view; being a struct it copies by value, and
        /// its strings default to null and its indices to 0, unlike WebServiceParams whose
        /// constructor sets strings to "".
        /// </summary>
        internal struct ProjectFilterState {
            public string sService;
            public string sUsername;
            public string sRefreshToken;
            public string sProjectName;
            public string sProjectGuid;
            public bool bShowActive;
            public bool bShowResolved;
            public bool bShowClosed;
            public bool bShowToApprove;
            public bool bHideInvisibleForAll;
            public int iAreaFilterIndex;
            public int iMilestoneFilterIndex;
            public int iLabelFilterIndex;
            public int iTypeFilterIndex;
            public int iCustom1FilterIndex;
            public int iCustom2FilterIndex;
            public string sAssignedToFilterEmail;
            public string sCreatedByFilterEmail;
            public string sApprovalFilterEmail;
            public int iPriorityFilterIdx;
            /// <summary>
            /// Each of the priority and deadline filters pairs a value with an OperatorType that
            /// says how to compare it.
            /// </summary>
            public OperatorType priorityFilterOperator;
            public int iFilterFavoriteIdx;
            public int iDeadlineFilter;
            public OperatorType deadlineFilterOperator;
            public string sSessionId;
            public bool bIsBcfApiService;
        }
        /// <summary>
        /// Numbering starts at 1, so default(IssueEditAction), which is 0, matches none of the
        /// named actions.
        /// </summary>
        internal enum IssueEditAction : int {
            EditComment = 1,
            AddComment = 2,
            EditIssue = 3,
            AddIssue = 4,
        }
        internal struct ConnectEntry {
            public string sService;
        }
        /// <summary>
        /// No member has the value 1; default(ProjectSelectionMode) is 0, which is Manual.
        /// </summary>
        public enum ProjectSelectionMode : int {
            Manual = 0,
            Mru = 2,
        }
    }
}
