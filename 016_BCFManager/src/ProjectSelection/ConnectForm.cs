/*
 * Shows a modal dialog for choosing a service workspace and project and for carrying issue-filter
 * settings across a connection. ShowConnectDialog copies the shared filters from SessionSettings
 * into private fields, shows the form, and writes those fields back only when the dialog ends with
 * OK. On Cancel the filters are not written back, and if a connection was made while the dialog
 * was open it is closed again. The combo box is pre-selected either from the most-recently-used
 * project passed in or from the first stored connect entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ProjectCore;
using ServiceClient;
using UiHelpers;

namespace ProjectSelection
{
    internal partial class ConnectForm : System.Windows.Forms.Form
    {
        #region Data

        /// <summary>
        /// Controller handed in by the caller through ShowConnectDialog; reassigned on every call.
        /// </summary>
        private ProjectController projectManager;

        /// <summary>
        /// Set to -1 by the constructor. ShowConnectDialog copies this field into the caller's ref
        /// argument on OK.
        /// </summary>
        private int mSelectedProject;

        private bool bConnectWasCalled;

        /// <summary>
        /// Reset to false at the start of each ShowConnectDialog call; when it is true on Cancel,
        /// the current project connection is closed before returning.
        /// </summary>
        public bool ConnectWasCalled
        {
            get { return bConnectWasCalled; }
        }

        private string sCurrentProjectName;

        private string sCurrentProjectGuid;

        private string _spaceName;

        private string _sessionId;

        private bool _isBcfApiService;

        #endregion

        #region Filter current settings

        /// <summary>
        /// Cleared on each dialog call and passed to UpdateCurrentUserLabel before the form is
        /// shown.
        /// </summary>
        private bool bIsConnected;

        private bool bHideInvisibleForAll;

        //Status
        private bool bShowActive;
        private bool bShowResolved;
        private bool bShowClosed;
        private bool bShowToApprove;

        //Milestone        
        private int iFilterMilestoneIndex;

        //Label
        private int iFilterLabelIndex;

        //Area
        private int iFilterAreaIndex;

        //Type
        private int iFilterTypeIndex;

        //Custom 1
        private int iFilterCustom1Index;

        private int iFilterCustom2Index;

        //Assigned To
        private string sFilterAssignedToEmail;

        //Created by
        private string sFilterCreatedByEmail;

        //Approval
        private string sFilterApprovalEmail;

        //Priority
        private int iFilterPriorityIdx;
        /// <summary>
        /// Comparison applied with iFilterPriorityIdx; the constructor defaults it to Equals.
        /// </summary>
        private OperatorType filterPriorityOperator;

        //  Deadline
        private int iFilterDeadline;
        /// <summary>
        /// Comparison applied with iFilterDeadline; the constructor defaults it to
        /// LessThanOrEquals.
        /// </summary>
        private OperatorType filterDeadlineOperator;

        #endregion

        /// <summary>
        /// Chooses how the combo box is pre-selected: from the passed project info for
        /// MostRecentlyUsed, otherwise from the first stored connect entry.
        /// </summary>
        private SessionSettings.ConnectionType eConnectingType;

        private SessionSettings.ConnectedProjectInfo previouslyConnectedProject;

        /// <summary>
        /// Stored from the optional ShowConnectDialog arguments; stays null when the caller omits
        /// them.
        /// </summary>
        private ConnectForm.ClearAllHandler mClearAll;

        private ConnectForm.SaveOnExitHandler mSaveOnExit;

        private ConnectForm.OfflineProjectHandler offlineProject;

        /// <summary>
        /// Assigned from the op argument of ShowConnectDialog, so each call replaces any earlier
        /// handler, with null if none is passed.
        /// </summary>
        public ConnectForm.OfflineProjectHandler CreateOfflineProject
        {
            get { return offlineProject; }
            set { offlineProject = value; }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel connectTableLayout;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox workspaceComboBox;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Label lblFilterInfo;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.ListView lvProjects;
        private System.Windows.Forms.ColumnHeader colHdrProject;
        private System.Windows.Forms.Panel pnlProjectList;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Label linkSwitchUser;

        #region Constructor

        /// <summary>
        /// Index filters start at -1 and string filters at empty, the unset values used throughout;
        /// ShowConnectDialog later overwrites them from SessionSettings.
        /// </summary>
        public ConnectForm(bool bNotUsed = false)
        {
            InitializeComponent();
            // ApplyLocalizedText runs right after and sets btnConnect.Text to the connect label
            // again.
            UpdateConnectButton();
            ApplyLocalizedText();
            ControlBinding.Apply(new ControlBinding[] { new ControlBinding(btnFilter, "") });
            HandleListViewResize(lvProjects, EventArgs.Empty);

            sCurrentProjectGuid = "";
            sCurrentProjectName = "";

            _sessionId = "";
            _spaceName = "";

            iFilterMilestoneIndex = -1;

            iFilterLabelIndex = -1;

            iFilterAreaIndex = -1;

            iFilterTypeIndex = -1;
            iFilterCustom1Index = -1;
            iFilterCustom2Index = -1;

            sFilterAssignedToEmail = "";
            sFilterCreatedByEmail = "";

            sFilterApprovalEmail = "";

            iFilterPriorityIdx = -1;
            filterPriorityOperator = OperatorType.Equals;
            filterDeadlineOperator = OperatorType.LessThanOrEquals;

            iFilterDeadline = -1;

            mSelectedProject = -1;
        }

        /// <summary>
        /// Reads every caption from SessionSettings, so calling it again picks up changed strings.
        /// </summary>
        public void ApplyLocalizedText()
        {
            btnConnect.Text = SessionSettings.GUI_CONNECT;

            Text = SessionSettings.GUI_CONNECT2;
            lblProject.Text = SessionSettings.GUI_LBL_PROJECT;
            btnCancel.Text = SessionSettings.GUI_CANCEL;
            linkSwitchUser.Text = SessionSettings.GUI_LBL_SWITCH_USER;
            btnOK.Text = SessionSettings.GUI_OK;

            lblService.Text = SessionSettings.GUI_JALTATRAAPI;
        }
        #endregion
          
        #region Connect: , Filter button click

        /// <summary>
        /// The mSelectedProject parameter shadows the field of the same name, so inside this method
        /// the bare name means the caller's value. It is checked for -1, set to -1 on a cancelled
        /// connection, and overwritten from the field on OK.
        /// </summary>
        public DialogResult ShowConnectDialog(
        ref ProjectController bcData,
        ref int mSelectedProject,
        SessionSettings.ConnectionType ct,
        SessionSettings.ConnectedProjectInfo MRUt,
        ClearAllHandler CM = null,
        SaveOnExitHandler sm = null,
        OfflineProjectHandler op = null)
        {
            // The context carries the passed project info, and its IsConnectedService method
            // becomes the predicate used to find that project's service in the combo box.
            SelectionContext context = new SelectionContext();
            context.owner = this;
            context.projectInfo = MRUt;

            //Set Closing Dialog
            mClearAll = CM;
            mSaveOnExit = sm;
            CreateOfflineProject = op;

            eConnectingType = ct;

            previouslyConnectedProject = context.projectInfo;

            btnFilter.Enabled = false;
            lblFilterInfo.Visible = false;

            //Set the Project Manager for connection
            projectManager = bcData;

            lvProjects.Items.Clear();
            lvProjects.Enabled = false;
            btnOK.Enabled = false;

            bConnectWasCalled = false;
            bIsConnected = false;

            lblCurrentUser.Enabled = false;
            linkSwitchUser.Enabled = false;

            // MRUs are loaded before the list is populated and before MRUs_Connect is read below,
            // so both see the current stored entries.
            SessionSettings.LoadMRUs();
            PopulateConnectionList();

            //Change UI text based on connecting type
            if (eConnectingType == SessionSettings.ConnectionType.MostRecentlyUsed)
            {
                ProjectFilter filter = new ProjectFilter();
                filter.predicate = new Func<int, bool>(context.IsConnectedService);
                // Candidates run from 1 to Count so that FirstOrDefault's default of 0 marks "no
                // match". For example, with 3 items and a match on candidate 2, index is 1. With
                // no match, 0 - 1 gives -1, and the service text is typed into the box instead.
                int index = Enumerable.Range(1, workspaceComboBox.Items.Count).FirstOrDefault(new Func<int, bool>(filter.Matches)) - 1;

                if (index < 0)
                {
                    workspaceComboBox.Text = context.projectInfo.sService;
                }
                else
                {
                    workspaceComboBox.SelectedIndex = index;
                }
            }
            else
            {
                // Falls back to the placeholder address text when no connect entries are stored;
                // an item is selected only when at least one exists.
                workspaceComboBox.Text = SessionSettings.MRUs_Connect.Length > 0 ? SessionSettings.MRUs_Connect[0].sService : SessionSettings.TEXT_EMPTY_JALTATRA_ADDRESS;

                if (SessionSettings.MRUs_Connect.Length > 0)
                {
                    workspaceComboBox.SelectedIndex = 0;
                }
            }

            // The shared filters are reset when no session is enabled or no project was already
            // selected, so a fresh connection never inherits stale criteria. The stored filters are
            // then copied into the form.
            if (!SessionSettings.mWS_Params.IsEnabled || mSelectedProject == -1)
            {
                // The condition checks the caller's argument, not the field, so a caller that
                // passes -1 always gets freshly reset shared filters.
                SessionSettings.ResetFilters(true);
            }

            {
                //Filter values
                bHideInvisibleForAll = SessionSettings.bHideInvisibleForAll;

                //Status
                bShowActive = SessionSettings.bShowActive;
                bShowResolved = SessionSettings.bShowResolved;
                bShowClosed = SessionSettings.bShowClosed;
                bShowToApprove = SessionSettings.bShowToApprove;

                //Milestone 
                iFilterMilestoneIndex = SessionSettings.iFilterMilestoneIndex;

                //Label 
                iFilterLabelIndex = SessionSettings.iFilterLabelIndex;

                //Area 
                iFilterAreaIndex = SessionSettings.iFilterAreaIndex;

                //Type
                iFilterTypeIndex = SessionSettings.iFilterTypeIndex;

                //Custom 1 - 2
                iFilterCustom1Index = SessionSettings.iFilterCustom1Index;
                iFilterCustom2Index = SessionSettings.iFilterCustom2Index;

                //Assigned To
                sFilterAssignedToEmail = SessionSettings.sFilterAssignedToEmail;

                //Created by
                sFilterCreatedByEmail = SessionSettings.sFilterCreatedByEmail;

                //Approval
                sFilterApprovalEmail = SessionSettings.sFilterApprovalEmail;

                //Priority
                iFilterPriorityIdx = SessionSettings.iFilterPriorityIdx;
                filterPriorityOperator = SessionSettings.filterPriorityOperator;

                //Deadline
                iFilterDeadline = SessionSettings.iFilterDeadline;
                filterDeadlineOperator = SessionSettings.filterDeadlineOperator;
            }

            UpdateCurrentUserLabel(bIsConnected);
            RefreshFilterInfo();

            // The modal loop blocks here. On Cancel none of the form's filter fields are copied
            // back, so SessionSettings keeps whatever it held before the dialog, including a reset
            // done above.
            if (ShowDialog() == DialogResult.Cancel)
            {
                if (bConnectWasCalled)
                {
                    // This sets the caller's ref argument, so a cancelled connection reports no
                    // selected project.
                    mSelectedProject = -1;
                    DisconnectCurrentProject();
                }

                return DialogResult.Cancel;
            }

            // Mirrors the load block above field by field; a new filter needs both a load and a
            // store line, or its edits are lost or never shown.
            SessionSettings.bHideInvisibleForAll = bHideInvisibleForAll;

            //Status
            SessionSettings.bShowActive = bShowActive;
            SessionSettings.bShowResolved = bShowResolved;
            SessionSettings.bShowClosed = bShowClosed;
            SessionSettings.bShowToApprove = bShowToApprove;

            //Milestone
            SessionSettings.iFilterMilestoneIndex = iFilterMilestoneIndex;

            //Label
            SessionSettings.iFilterLabelIndex = iFilterLabelIndex;

            //Area
            SessionSettings.iFilterAreaIndex = iFilterAreaIndex;

            //Type
            SessionSettings.iFilterTypeIndex = iFilterTypeIndex;

            //Custom 1 - 2
            SessionSettings.iFilterCustom1Index = iFilterCustom1Index;
            SessionSettings.iFilterCustom2Index = iFilterCustom2Index;

            //Assigned To
            SessionSettings.sFilterAssignedToEmail = sFilterAssignedToEmail;

            //Created by
            SessionSettings.sFilterCreatedByEmail = sFilterCreatedByEmail;

            //Approval
            SessionSettings.sFilterApprovalEmail = sFilterApprovalEmail;

            //Priority
            SessionSettings.iFilterPriorityIdx = iFilterPriorityIdx;
            SessionSettings.filterPriorityOperator = filterPriorityOperator;

            //Deadline
            SessionSettings.iFilterDeadline = iFilterDeadline;
            SessionSettings.filterDeadlineOperator = filterDeadlineOperator;

            // Processes pending window messages before control goes back to the caller.
            Application.DoEvents();

            // The left side is the ref parameter and the right side is the form field, so the
            // caller receives the form's selection.
            mSelectedProject = this.mSelectedProject;

            return DialogResult.OK;
        }

        /// <summary>
        /// Leaves whichever of the connect and disconnect labels is longer on the button. For
        /// example, with lengths 7 and 10 the disconnect text stays.
        /// </summary>
        private void UpdateConnectButton()
        {
            btnConnect.Text = SessionSettings.GUI_CONNECT;
            var disconnect = SessionSettings.GUI_DISCONNECT;

            btnConnect.Text = btnConnect.Text.Length > disconnect.Length ? btnConnect.Text : disconnect;
        }

        /// <summary>
        /// Closes the data model's project connection first and then marks the session parameters
        /// disabled, so IsEnabled is false by the time control returns. DoEvents then processes
        /// pending window messages.
        /// </summary>
        private void DisconnectCurrentProject()
        {
            SessionSettings.mDataModel.CloseExistingProjectConnection();

            SessionSettings.mWS_Params.IsEnabled = false;

            Application.DoEvents();
        }
        #endregion
    }
}
