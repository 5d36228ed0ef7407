/*
 * Lets the user pick a service and a project, keeping the issue-filter choices in the form's own
 * fields while it is open. ShowConnectDialog resets the controls and fills the service combo box.
 * It selects an initial service and loads filters from Configuration.AppSettings, or resets them
 * there, before showing the form modally. On Cancel nothing is written back, and web-service state
 * is cleared only if a connect happened during the dialog. On OK every filter field is copied back
 * to AppSettings, committed, and the chosen project is returned through the ref parameter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BcfConnect
{
    internal partial class ProjectSelectionForm : Form
    {
        private Messaging.Session projectManager;

        /// <summary>
        /// Index of the chosen project. It starts at -1 and is handed to the caller's
        /// selectedProject only when the dialog closes with OK.
        /// </summary>
        private int mSelectedProject = -1;

        /// <summary>
        /// Cleared to false each time ShowConnectDialog opens the form. On Cancel it decides
        /// whether the caller's project is reset to -1 and the web-service state is torn down.
        /// </summary>
        private bool bConnectWasCalled;

        private string sCurrentProjectName = "";

        private string sCurrentProjectGuid = "";

        private string _spaceName = "";

        private string _sessionId;

        private bool _isBcfApiService;

        /// <summary>
        /// Reset to false before every showing and passed to UpdateCurrentUserLabel, so the user
        /// label starts in its disconnected state.
        /// </summary>
        private bool bIsConnected;

        /// <summary>
        /// These filter fields are a working copy. ShowConnectDialog fills them from AppSettings
        /// only in its restore branch and writes them back only on OK.
        /// </summary>
        private bool bHideInvisibleForAll;

        private bool bShowActive;

        private bool bShowResolved;

        private bool bShowClosed;

        private bool bShowToApprove;

        private int iFilterMilestoneIndex = -1;

        private int iFilterLabelIndex = -1;

        private int iFilterAreaIndex = -1;

        private int iFilterTypeIndex = -1;

        private int iFilterCustom1Index = -1;

        private int iFilterCustom2Index = -1;

        private string sFilterAssignedToEmail = "";

        private string sFilterCreatedByEmail = "";

        private string sFilterApprovalEmail = "";

        private int iFilterPriorityIdx = -1;

        /// <summary>
        /// Priority defaults to Equals and deadline to LessThanOrEquals. These apply whenever the
        /// restore branch in ShowConnectDialog does not overwrite them.
        /// </summary>
        private OperatorType filterPriorityOperator = OperatorType.Equals;

        private int iFilterDeadline;

        private OperatorType filterDeadlineOperator = OperatorType.LessThanOrEquals;

        private Configuration.AppSettings.ProjectSelectionMode eConnectingType;

        /// <summary>
        /// Holds the same ProjectFilterState the caller passed into ShowConnectDialog.
        /// </summary>
        private Configuration.AppSettings.ProjectFilterState previouslyConnectedProject;

        private ClearAllCallback mClearAll;

        private SaveOnExitCallback mSaveOnExit;

        /// <summary>
        /// Assigned on every ShowConnectDialog call from its optional argument, so omitting that
        /// argument sets it back to null.
        /// </summary>
        private ProjectSelectionForm.ExitDialog offlineProject;

        private IContainer components;

        private TableLayoutPanel connectTableLayout;

        private Button btnCancel;

        private Button btnConnect;

        private Label lblService;

        private Button btnOK;

        private ComboBox cmb_WS;

        private Button btnFilter;

        private Label lblFilterInfo;

        private ToolTip ToolTip1;

        private Label lblProject;

        private Label lblSeparator;

        private ListView lvProjects;

        private ColumnHeader colHdrProject;

        private Panel pnlProjectList;

        private Label lblCurrentUser;

        private Label linkSwitchUser;

        public ProjectSelectionForm.ExitDialog CreateOfflineProject
        {
            get
            {
                return offlineProject;
            }
            set
            {
                offlineProject = value;
            }
        }

        /// <summary>
        /// Read-only for callers, who can check after the dialog closes whether a connect took
        /// place.
        /// </summary>
        public bool ConnectWasCalled
        {
            get
            {
                return bConnectWasCalled;
            }
        }

        /// <summary>
        /// Sets captions through localized lookups. The window title is two lookups joined by
        /// ConcatStrings. Controls must already exist, so this runs after InitializeComponent.
        /// </summary>
        public void InitializeTexts()
        {
            btnOK.Text = (string)GetLocalizedText(Configuration.AppSettings.GUI_OK);
            btnCancel.Text = (string)GetLocalizedText(Configuration.AppSettings.GUI_CANCEL);
            lblService.Text = (string)GetItemByIndex(16118);
            this.linkSwitchUser.Text = (string)GetLocalizedText(Configuration.AppSettings.GUI_LBL_SWITCH_USER);
            this.lblProject.Text = (string)GetLocalizedText(Configuration.AppSettings.GUI_LBL_PROJECT);
            this.btnConnect.Text = (string)GetLocalizedText(Configuration.AppSettings.GUI_CONNECT);
            SetControlText(this, ConcatStrings(GetItemByIndex(16066), GetLocalizedText(Configuration.AppSettings.GUI_CONNECT2)));
        }

        public ProjectSelectionForm(bool bShowCancelBtn = false)
        {
            // Handlers are reset before InitializeComponent creates the controls. The caption and
            // icon steps that follow need those controls to exist.
            ResetHandler();
            _sessionId = "";
            InitializeComponent();
            InitializeConnectButtonText();
            InitializeTexts();
            ReleaseResource(new ButtonIcons.ButtonIcon[] { new ButtonIcons.ButtonIcon(this.btnFilter, (string)GetItemByIndex(16140)) });
            // Runs the list's resize handler once by hand, so the first layout matches what a real
            // resize would produce.
            OnProjectListResize(this.lvProjects, EventArgs.Empty);
        }

        /// <summary>
        /// Chooses between the connect and disconnect texts with CompareStrings. The connect text
        /// is used only when the result is positive; a result of 0 or less picks the disconnect
        /// text.
        /// </summary>
        private void InitializeConnectButtonText()
        {
            string text = (string)GetLocalizedText(Configuration.AppSettings.GUI_CONNECT);
            string text2 = (string)GetLocalizedText(Configuration.AppSettings.GUI_DISCONNECT);
            SetControlText(btnConnect, (CompareStrings(text, text2) > 0) ? text : text2);
        }

        /// <summary>
        /// Disconnects the data model, disables the web-service parameters and commits that change.
        /// Cancel uses this to undo a connect made inside the dialog.
        /// </summary>
        private void ClearWebServiceState()
        {
            Disconnect(Configuration.AppSettings.mDataModel);
            Configuration.AppSettings.mWS_Params.IsEnabled = false;
            CommitPending();
        }

        public DialogResult ShowConnectDialog(ref Messaging.Session session, ref int selectedProject, Configuration.AppSettings.ProjectSelectionMode connectingType, Configuration.AppSettings.ProjectFilterState projectInfo, ProjectSelectionForm.ClearAllCallback clearAll = null, ProjectSelectionForm.SaveOnExitCallback saveOnExit = null, ProjectSelectionForm.ExitDialog createOfflineProject = null)
        {
            // The context carries projectInfo so that its MatchesServiceAt can serve as the search
            // predicate for recent-connection mode.
            ProjectSelectionForm.ConnectionContext context = new ProjectSelectionForm.ConnectionContext();
            context.Owner = this;
            context.projectInfo = projectInfo;
            mClearAll = clearAll;
            mSaveOnExit = saveOnExit;
            CreateOfflineProject = createOfflineProject;
            eConnectingType = connectingType;
            previouslyConnectedProject = context.projectInfo;
            SetControlEnabled(btnFilter, false);
            SetControlVisible(lblFilterInfo, false);
            projectManager = session;
            // The project list is emptied and the project controls disabled, so nothing from an
            // earlier showing stays selectable before a new connect.
            ClearListViewItems(GetListViewItems(lvProjects));
            SetControlEnabled(lvProjects, false);
            SetControlEnabled(btnOK, false);
            bConnectWasCalled = false;
            bIsConnected = false;
            SetControlEnabled(lblCurrentUser, false);
            SetControlEnabled(linkSwitchUser, false);
            ResetSettings();
            // The combo box must be filled before this point, because the recent-connection search
            // counts its items.
            PopulateServiceList();
            if (eConnectingType == Configuration.AppSettings.ProjectSelectionMode.Mru)
            {
                ProjectSelectionForm.ProjectFilter filter = new ProjectSelectionForm.ProjectFilter();
                filter.predicate = new Func<int, bool>(context.MatchesServiceAt);
                // Positions are searched from 1 to count, so FirstOrDefault returns 0 when nothing
                // matches. For example, with 3 items and a match at position 2, i becomes 1; with
                // no match, 0 - 1 gives -1.
                int i = Enumerable.FirstOrDefault<int>(Enumerable.Range(1, GetComboItemCount(GetComboItems(cmb_WS))), new Func<int, bool>(filter.Test)) - 1;
                if (i < 0)
                {
                    // With no matching entry, the stored service string goes straight into the
                    // combo text instead of selecting an item.
                    SetControlText(cmb_WS, context.projectInfo.sService);
                }
                else
                {
                    SetSelectedIndex(cmb_WS, i);
                }
            }
            else
            {
                // Other modes show the first recent connection's service, or the empty-address
                // text when the list is empty. Index 0 is selected only when at least one entry
                // exists.
                SetControlText(cmb_WS, GetListCount(Configuration.AppSettings.MRUs_Connect) > 0 ? Configuration.AppSettings.MRUs_Connect[0].sService : Configuration.AppSettings.TEXT_EMPTY_JALTATRA_ADDRESS);
                if (GetListCount(Configuration.AppSettings.MRUs_Connect) > 0)
                {
                    SetSelectedIndex(cmb_WS, 0);
                }
            }
            // Saved filters are restored only when the web service is enabled and the caller
            // already had a project. Otherwise the stored filters are reset and the fields keep
            // their current values.
            if (Configuration.AppSettings.mWS_Params.IsEnabled && selectedProject != -1)
            {
                iFilterMilestoneIndex = Configuration.AppSettings.iFilterMilestoneIndex;
                iFilterLabelIndex = Configuration.AppSettings.iFilterLabelIndex;
                iFilterAreaIndex = Configuration.AppSettings.iFilterAreaIndex;
                iFilterTypeIndex = Configuration.AppSettings.iFilterTypeIndex;
                iFilterCustom1Index = Configuration.AppSettings.iFilterCustom1Index;
                iFilterCustom2Index = Configuration.AppSettings.iFilterCustom2Index;
                sFilterAssignedToEmail = Configuration.AppSettings.sFilterAssignedToEmail;
                sFilterCreatedByEmail = Configuration.AppSettings.sFilterCreatedByEmail;
                sFilterApprovalEmail = Configuration.AppSettings.sFilterApprovalEmail;
                iFilterPriorityIdx = Configuration.AppSettings.iFilterPriorityIdx;
                filterPriorityOperator = Configuration.AppSettings.filterPriorityOperator;
                iFilterDeadline = Configuration.AppSettings.iFilterDeadline;
                filterDeadlineOperator = Configuration.AppSettings.filterDeadlineOperator;
                bHideInvisibleForAll = Configuration.AppSettings.bHideInvisibleForAll;
                bShowActive = Configuration.AppSettings.bShowActive;
                bShowResolved = Configuration.AppSettings.bShowResolved;
                bShowClosed = Configuration.AppSettings.bShowClosed;
                bShowToApprove = Configuration.AppSettings.bShowToApprove;
            }
            else
            {
                Configuration.AppSettings.ResetFilters(true);
            }
            UpdateCurrentUserLabel(bIsConnected);
            UpdateFilterInfo();
            if (ShowDialogResult(this) == DialogResult.Cancel)
            {
                if (bConnectWasCalled)
                {
                    // The caller's project is reset only after a connect in this dialog. Without
                    // one, the ref argument keeps the value it came in with.
                    selectedProject = -1;
                    ClearWebServiceState();
                }
                return DialogResult.Cancel;
            }
            // On OK the working copy replaces the stored filters, then CommitPending persists
            // them.
            Configuration.AppSettings.iFilterMilestoneIndex = iFilterMilestoneIndex;
            Configuration.AppSettings.iFilterLabelIndex = iFilterLabelIndex;
            Configuration.AppSettings.iFilterAreaIndex = iFilterAreaIndex;
            Configuration.AppSettings.iFilterTypeIndex = iFilterTypeIndex;
            Configuration.AppSettings.iFilterCustom1Index = iFilterCustom1Index;
            Configuration.AppSettings.iFilterCustom2Index = iFilterCustom2Index;
            Configuration.AppSettings.sFilterAssignedToEmail = sFilterAssignedToEmail;
            Configuration.AppSettings.sFilterCreatedByEmail = sFilterCreatedByEmail;
            Configuration.AppSettings.sFilterApprovalEmail = sFilterApprovalEmail;
            Configuration.AppSettings.iFilterPriorityIdx = iFilterPriorityIdx;
            Configuration.AppSettings.filterPriorityOperator = filterPriorityOperator;
            Configuration.AppSettings.iFilterDeadline = iFilterDeadline;
            Configuration.AppSettings.filterDeadlineOperator = filterDeadlineOperator;
            Configuration.AppSettings.bHideInvisibleForAll = bHideInvisibleForAll;
            Configuration.AppSettings.bShowActive = bShowActive;
            Configuration.AppSettings.bShowResolved = bShowResolved;
            Configuration.AppSettings.bShowClosed = bShowClosed;
            Configuration.AppSettings.bShowToApprove = bShowToApprove;
            CommitPending();
            // If no project was picked, mSelectedProject is still -1 and the caller receives -1.
            selectedProject = mSelectedProject;
            return DialogResult.OK;
        }
    }
}
