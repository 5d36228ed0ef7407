/*
 * A Windows Forms window that sets filter options for an issue list. The constructor builds the
 * controls, sets their captions from localized text, then creates a presenter and hands it to a
 * controller along with the access token, user context and client id. It binds a callback object
 * to the presenter so the presenter can call back into RefreshFilterPanel and OnTrackAnalytics.
 * Date changes from the picker go to the same presenter as a day count. The ids of the special
 * dropdown entries are read once, after binding, and then stay fixed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BCFMCore.IssueFilter;
using AppInterface;
using Configuration;


namespace BCF_Manager
{
    public partial class IssueFilterView : Form
    {
        /// <summary>
        /// Ids of the special entries in the filter dropdowns. As readonly fields they can only be
        /// assigned in the constructor, where they are read after the presenter is bound.
        /// </summary>
        private readonly uint ITEM_ALL_INDEX;
        private readonly uint ITEM_UNASSIGNED;
        private readonly uint ITEM_NO_SELECTION;

        /// <summary>
        /// Localized text for the "all" entry, from the same lookup that gives the presenter its
        /// "all" label, so the view and the presenter use the same wording.
        /// </summary>
        private string sAllValue;

        /// <summary>
        /// Kept in a readonly field so the wrapper around the two handler delegates stays
        /// referenced for as long as the form exists.
        /// </summary>
        private readonly DNETIssueFilterCallback _callback;
        private readonly IssueFilterPresenter _presenter;
        private readonly IssueFilterController _controller;

        private IContainer components = null;

        private Button btnCancel;
        private Button btnOk;
        private GroupBox grpFilter;
        private ComboBox cmbLabel;
        private ComboBox cmbMilestone;
        private CheckBox chkShowClosed;
        private CheckBox chkHideInvisibleForAll;
        private ComboBox cmbArea;
        private ToolTip toolTip1;
        private ComboBox cmbType;
        private CheckBox chkShowResolved;
        private CheckBox chkShowActive;
        private ComboBox cmbPriorities;
        private ComboBox cmbCreatedBy;
        private ComboBox cmbAssignedTo;
        private Label lblAreaFilter;
        private Label lblPriorityFilter;
        private Label lblCreatedByFilter;
        private Label lblAssignedToFilter;
        private Label lblTypeFilter;
        private Label lblLabelsFilter;
        private Label lblMilestoneFilter;
        private Label lblDeadlineFilter;
        private Button btnReset;
        private Button btnSave;
        private CheckBox chkShowToApprove;
        private Label lblCustom2Filter;
        private Label lblCustom1Filter;
        private ComboBox cmbCustom2;
        private ComboBox cmbCustom1;
        private UcDateTimePicker dateTimePicker;

        private TableLayoutPanel filterIssuesTableLayout;
        private TableLayoutPanel actionButtonsTableLayout;
        private TableLayoutPanel mainTableLayout;
        private TableLayoutPanel savedFiltersTableLayout;
        private ComboBox cmbSavedFilters;
        private Button btnDelete;
        private Label lblSavedFilters;
        private Label lblApproval;
        private ComboBox cmbApproval;
        private TableLayoutPanel priorityTableLayout;
        private ComboBox cmbPriorityOperator;
        private TableLayoutPanel deadlineTableLayout;
        private ComboBox cmbDeadlineOperator;

        #region Render
        /// <summary>
        /// Reads every caption again from localized text, so it can be called again after
        /// construction to refresh the labels. The window title joins the value found by id 16066
        /// with the issue-filter text.
        /// </summary>
        public void TranslateCaptions()
        {
            lblTypeFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_TYPE);
            chkShowToApprove.Text = (string)GetLocalizedText(AppSettings.GUI_FILTER_TO_APPROVE);
            chkShowResolved.Text = (string)GetLocalizedText(AppSettings.GUI_FILTER_RESOLVED);
            chkShowClosed.Text = (string)GetLocalizedText(AppSettings.GUI_FILTER_CLOSED);
            Text = LookupValueById(16066) + (string)GetLocalizedText(AppSettings.GUI_ISSUE_FILTER);
            lblAreaFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_AREA);
            lblLabelsFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_LABEL);
            chkShowActive.Text = (string)GetLocalizedText(AppSettings.GUI_FILTER_ACTIVE);
            lblAssignedToFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_ASSIGNED);
            grpFilter.Text = (string)GetLocalizedText(AppSettings.GUI_FILTER_SHOW_IN_LIST);
            btnSave.Text = (string)GetLocalizedText(AppSettings.GUI_SAVE);
            lblDeadlineFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_DEADLINE);
            btnDelete.Text = (string)GetLocalizedText(AppSettings.GUI_DELETE);
            lblPriorityFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_PRIORITY);
            btnReset.Text = (string)GetLocalizedText(AppSettings.GUI_RESET);
            lblMilestoneFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_MILESTONE);
            lblCreatedByFilter.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_CREATOR);
            chkHideInvisibleForAll.Text = (string)GetLocalizedText(AppSettings.GUI_FILTER_NOT_VISIBLE_FOR_ALL);
            btnCancel.Text = (string)GetLocalizedText(AppSettings.GUI_CANCEL);
            btnOk.Text = (string)GetLocalizedText(AppSettings.GUI_OK);
            lblApproval.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_ISSUE_APPROVAL);
            lblSavedFilters.Text = (string)GetLocalizedText(AppSettings.GUI_LBL_SAVED_FILTERS);
        }
        #endregion
        public IssueFilterView()
        {
            sAllValue = (string)GetLocalizedText(AppSettings.GUI_ALL);

            // Order matters here: TranslateCaptions writes to the control fields, and the
            // DateUpdated subscription below uses dateTimePicker, so both need the controls that
            // this call builds.
            BuildFilterLayout();
            TranslateCaptions();
            _presenter = new IssueFilterPresenter((string)GetLocalizedText(AppSettings.GUI_ALL), (string)GetLocalizedText(AppSettings.GUI_UNASSIGNED));
            _controller = new IssueFilterController(_presenter, (string)GetAccessToken(), (string)GetCurrentUserContext(), (string)ReadClientId());

            //Handlers of view events
            _callback = new DNETIssueFilterCallback(
                new ViewUpdatedCallback(RefreshFilterPanel),
                new TrackAnalyticsCallback(OnTrackAnalytics)
            );
            // The binding comes before the three dropdown ids are read below, because those reads
            // follow it in the constructor.
            BindEventCallback(_presenter, _callback);

            ITEM_ALL_INDEX = GetAllDropdownItemId();
            ITEM_UNASSIGNED = GetUnassignedDropdownItemId();
            ITEM_NO_SELECTION = GetNoSelectionDropdownItemId();

            dateTimePicker.DateUpdated += OnDateUpdated;
            // The saved-filter combo box shows, for each item, the member whose name this lookup
            // returns.
            cmbSavedFilters.DisplayMember = LookupValueById(16810);
        }

        private void OnDateUpdated(object sender, EventArgs e)
        {
            // The direct cast throws InvalidCastException if the event is raised with any other
            // EventArgs type.
            int num = ((UcDateTimePicker.DateUpdatedEventArgs)e).DaysSinceEpoch;
            // The int-to-uint cast is unchecked by default, so a negative count wraps; for
            // example, -1 is passed on as 4294967295.
            SetDeadlineDaysSinceEpoch(_presenter, (uint)num);
        }

        /// <summary>
        /// Receives the analytics events routed through the callback bound in the constructor and
        /// does nothing with them.
        /// </summary>
        private void OnTrackAnalytics(TrackIssueFilterAnalyticsEventArgs e)
        {
        }
    }
}
