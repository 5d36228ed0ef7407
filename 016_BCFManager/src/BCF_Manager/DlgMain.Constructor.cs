/*
 * Builds the BCF Manager main user control and wraps its auto-sync actions. The constructor gives
 * the view-state fields their starting values before InitializeComponent runs, then applies the
 * dialog layout for the given language and path while mSetupFormInProgress is true. CanSyncIssues
 * gates two helpers, which build a filter or sort command from the shared commandFactory and
 * autoSyncState and then execute it. ResetIssueViews and DisableAutoSync set the pull-suspended
 * flag on that same autoSyncState to true and to false. Small helpers set up and shut down
 * analytics and set the mandatory-star spacing flag.
 */
namespace BCF_Manager
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Configuration;
    using BCF_Manager.IssueModels;

    /// <summary>
    /// BCF Manager main dialog
    /// </summary>
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Builds a path from the executing assembly's directory, a fixed prefix and c, then loads
        /// it with Assembly.LoadFrom. Any exception is caught here and shown as a localized message
        /// box, so a failed load never leaves this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadNativeLibrary(string c)
        {
            try
            {
                System.Reflection.Assembly.LoadFrom(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "NETWORK_ERROR_" + c);
            }
            catch (System.Exception)
            {
                // The failing name c is passed to the localized text as an argument, and "Error"
                // is passed as well.
                MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_DLL_LOAD_FAILURE, c, "Error"));
            }
        }

        /// <summary>
        /// Both parameters default to an empty string and are only passed on to
        /// ApplyDialogLayoutState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DlgMain(string language = "", string path = "")
        {
            InitializeHost();

            autoSyncState = new AutoSyncState();
            commandFactory = new CommandFactory();
            tileThumbnailCache = new Dictionary<int, Image>();
            mSetupFormInProgress = false;
            // -1 marks the virtual row range and the scroll position as not yet known, since a
            // valid row index is never negative.
            _virtualStartIndex = -1;
            _virtualEndIndex = -1;
            _lastIssueInRange = -1;
            _firstIssueInRange = -1;
            _firstDisplayedScrollingRowIndex = -1;
            _filterText = string.Empty;
            // uint.MaxValue is the "no jump pending" value for the unsigned issue index, which
            // cannot use -1.
            _issueIndexToJumpTo = uint.MaxValue;
            dataTable = new DataTable();
            // These two maps are the two directions of one mapping between grid item indices and
            // issue indices, so any update must change both to keep them in step.
            _dictItemIndexToIssueIndex = new Dictionary<int, uint>();
            _dictIssueIndexToItemIndex = new Dictionary<uint, int>();

            // Links grid column names to BCF field ids, for example the title column to
            // fieldIdTitle. Columns not listed here have no field id.
            issueColumnToBCFieldMap =
                          new Dictionary<string, FieldDefinitions.FieldIds>()
                          {{AppSettings.ISSUE_COLUMNNAME_TITLE, FieldDefinitions.FieldIds.fieldIdTitle},{AppSettings.ISSUE_COLUMNNAME_STATUS, FieldDefinitions.FieldIds.fieldIdStatus},{AppSettings.ISSUE_COLUMNNAME_AREA, FieldDefinitions.FieldIds.fieldIdArea},{AppSettings.ISSUE_COLUMNNAME_TYPE, FieldDefinitions.FieldIds.fieldIdType},
                          {AppSettings.ISSUE_COLUMNNAME_LABELS, FieldDefinitions.FieldIds.fieldIdLabels},{AppSettings.ISSUE_COLUMNNAME_MILESTONE, FieldDefinitions.FieldIds.fieldIdMilestone},{AppSettings.ISSUE_COLUMNNAME_DEADLINE, FieldDefinitions.FieldIds.fieldIdDeadline},
                          {AppSettings.ISSUE_COLUMNNAME_PRIORITY, FieldDefinitions.FieldIds.fieldIdPriority},{AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR, FieldDefinitions.FieldIds.fieldIdVisibility},{AppSettings.ISSUE_COLUMNNAME_APPROVAL, FieldDefinitions.FieldIds.fieldIdApprovers},
                          {AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1, FieldDefinitions.FieldIds.fieldIdCustomSelect1},{AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2, FieldDefinitions.FieldIds.fieldIdCustomSelect2}};

            // Column names in this set are left out when grid column state is persisted.
            issueColumnsNotPersist =
                          new HashSet<string> { "AssignedTo", "Author", AppSettings.ISSUE_COLUMNNAME_INDEX, "MetricsCol", AppSettings.ISSUE_SORT_COLUMNNAME_DEADLINE };

            // Column state starts bound to the offline project id until a real project is chosen.
            mIssueGridColumnStateCurrentProject = PersistentSettingsStorage.OFFLINE_PROJECT_UUID;

            publishIssueProblems = new Dictionary<string, NativeObject>();

            tmpAnchorStorage = new Dictionary<string, AnchorStyles>();

            // SuspendCounter is created before InitializeComponent, so it exists before any grid
            // event can reach the selection-changed code.
            this.dgvIssues_SelectionChangedSuspend = new SuspendCounter();

            LastWindowState = FormWindowState.Minimized;
            firstCacheItem = -1;

            this.iMarginHorizontal = 2;
            this.iMarginVertical = 8;

            // The Label is used only to get a Graphics object and is not kept itself.
            this.ellipseGraphics = new Label().CreateGraphics();

            // Uses a case-insensitive comparer, so column-name lookups match regardless of letter
            // case. CellOptimalChars gives a target width in characters, and Growable marks the
            // columns that may take extra width.
            this.IssueGridColumnLayoutInfo =
              new Dictionary<string, ColumnLayout>(StringComparer.InvariantCultureIgnoreCase)
              {
                      {AppSettings.ISSUE_COLUMNNAME_TITLE, new ColumnLayout() {Growable = true, CellOptimalChars = 35}},
                      {AppSettings.ISSUE_COLUMNNAME_TOPUBLISH, new ColumnLayout() {Growable = false, CellOptimalChars = 3}},
                      {AppSettings.ISSUE_COLUMNNAME_NR, new ColumnLayout() {Growable = false, CellOptimalChars = 6}},
                      {AppSettings.ISSUE_COLUMNNAME_MODIFIEDON, new ColumnLayout() {Growable = false, CellOptimalChars = 11}},

                      {AppSettings.ISSUE_COLUMNNAME_ASSIGNEDTO, new ColumnLayout() {Growable = true, CellOptimalChars = 17}},
                      {AppSettings.ISSUE_COLUMNNAME_AREA, new ColumnLayout() {Growable = true, CellOptimalChars = 10}},
                      {AppSettings.ISSUE_COLUMNNAME_STATUS, new ColumnLayout() {Growable = false, CellOptimalChars = 10}},
                      {AppSettings.ISSUE_COLUMNNAME_AUTHOR, new ColumnLayout() {Growable = true, CellOptimalChars = 17}},
                      {AppSettings.ISSUE_COLUMNNAME_FAVORITES, new ColumnLayout() {Growable = false, CellOptimalChars = 3}},

                      {AppSettings.ISSUE_COLUMNNAME_TYPE, new ColumnLayout() {Growable = true, CellOptimalChars = 8}},

                      {AppSettings.ISSUE_COLUMNNAME_LABELS, new ColumnLayout() {Growable = true, CellOptimalChars = 16}},
                      {AppSettings.ISSUE_COLUMNNAME_MILESTONE, new ColumnLayout() {Growable = true, CellOptimalChars = 17}},
                      {AppSettings.ISSUE_COLUMNNAME_DEADLINE, new ColumnLayout() {Growable = false, CellOptimalChars = 10}},
                      {AppSettings.ISSUE_COLUMNNAME_PRIORITY, new ColumnLayout() {Growable = false, CellOptimalChars = 10}},
                      {AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR, new ColumnLayout() {Growable = true, CellOptimalChars = 17}},
                      {AppSettings.ISSUE_COLUMNNAME_APPROVAL, new ColumnLayout() {Growable = true, CellOptimalChars = 17}},
                      {AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1, new ColumnLayout() {Growable = true, CellOptimalChars = 17}},
                      {AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2, new ColumnLayout() {Growable = true, CellOptimalChars = 17}}
              };

            this.addIssueEnabled = true;

            this.lblProgress = new Label();
            this.pbVisibleComponents = new ProgressBar();

            // Stores this instance in _instance before the layout setup runs.
            _instance = this;

            SetProcessDpiAware();

            this.InitializeComponent();
            // The flag is true only while ApplyDialogLayoutState runs, and false before and after
            // it.
            mSetupFormInProgress = true;
            this.ApplyDialogLayoutState(language, path);
            mSetupFormInProgress = false;

            // Each call catches its own failure and shows a message, so construction goes on even
            // if a load fails.
            this.LoadNativeLibrary(String.Empty);
            this.LoadNativeLibrary(String.Empty);
            this.LoadNativeLibrary(String.Empty);
        }

        /// <summary>
        /// All three conditions must hold: the web service is enabled, auto-sync is enabled, and
        /// robot mode is off. If _robotModeActive is true, the result is false even when both
        /// services are on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CanSyncIssues()
        {
            return IsWebServiceEnabled() && IsAutoSyncEnabled() && !_robotModeActive;
        }

        /// <summary>
        /// Returns without doing anything when syncing is not allowed. Otherwise it hands the lists
        /// and the flag to a filter command bound to the shared autoSyncState and runs it at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SyncIssueChanges(IList<NativeObject> c, IList<uint> e, bool g)
        {
            if (!this.CanSyncIssues())
            {
                return;
            }

            this.commandFactory.CreateIssueFilterCommand(this, this.autoSyncState, c, e, g).Execute();
        }

        /// <summary>
        /// Works like SyncIssueChanges, but builds a sort command and has no boolean argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SendIssueUpdates(IList<NativeObject> c, IList<uint> e)
        {
            if (!this.CanSyncIssues())
            {
                return;
            }

            this.commandFactory.CreateIssueSortCommand(this, this.autoSyncState, c, e).Execute();
        }

        /// <summary>
        /// Suspends auto-sync pulls before the reload so a pull does not run on half-reset state.
        /// When c is true, it also clears the issues on the side panels and disables the quick
        /// comment and quick info panels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetIssueViews(bool c)
        {
            SetAutoSyncPullSuspended(this.autoSyncState, true);
            ReloadAutoSync(this.autoSyncState);

            if (c)
            {
                this.ucIssuesTitle.Issues = null;
                this.ucIssueDetails.Issues = null;
                this.ucQuickEditIssues.Issues = null;
                SetQuickCommentEnabled(this.ucQuickComment, false);
                this.ucSelectNotifiedUsers.Issues = null;
                SetQuickIssueInfoIssue(this.ucQuickIssueInfo, null);
                SetControlEnabled2(this.ucQuickIssueInfo, false);
            }
        }

        /// <summary>
        /// Passes false to SetAutoSyncPullSuspended, which is the opposite of the call at the start
        /// of ResetIssueViews.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DisableAutoSync()
        {
            SetAutoSyncPullSuspended(this.autoSyncState, false);
        }

        /// <summary>
        /// Reads the app name and prefix from AppSettings and passes them on with the opt-out flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InitializeAnalytics()
        {
            String sAppNameGoogle = AppSettings.runningApp;
            String sAppPrefixGoogle = AppSettings.sApplicationPrefixApplication;

            // The third argument is the negation of bAllowStatisticsTracking: when tracking is
            // allowed it is false, and when tracking is not allowed it is true.
            SharedAnalytics.SetupAnalytics(sAppNameGoogle, sAppPrefixGoogle, !AppSettings.bAllowStatisticsTracking);
        }

        /// <summary>
        /// Only shuts down analytics; it releases no other resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CleanUp()
        {
            ShutdownAnalytics();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMandatoryStarSpacing(bool space)
        {
            // The flag is the inverse of the argument: space = true stores false, and space =
            // false stores true.
            AppSettings.bMandatoryStarCloserToLabel = !space;
        }


        /// <summary>
        /// The body is empty, so raising this handler has no effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPlaceholderEvent(Object c, EventArgs e)
        {
        }
    }
}
