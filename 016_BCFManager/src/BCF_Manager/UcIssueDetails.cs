using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BCF_Manager.IssueModels;

namespace BCF_Manager
{
    /// <summary>
    /// Combines the issue comments and issue summary UserControls.
    /// </summary>
    public sealed partial class UcIssueDetails : UserControl
    {
        /// <summary>
        /// This enum was created to represent the Active Page or child control of this container control.
        /// </summary>
        public enum DetailPage
        {
            /// <summary>
            /// Corresponds to the UcIssueDetailComments page.
            /// </summary>
            CommentsPage = 0,

            /// <summary>
            /// Corresponds to the UcIssueDetailSummary page.
            /// </summary>
            SummaryPage = 1
        }

        #region Constructor & Init

        /// <summary>
        /// default constructor
        /// </summary>
        public UcIssueDetails()
        {
            // Makes the user control itself focusable, so base.Focus in Focus has a target to fall
            // back on.
            this.SetStyle(ControlStyles.Selectable, true);
            InitializeComponent();
            ConfigureControl();
        }

        /// <summary>
        /// Configures and initializes the controls
        /// </summary>
        private void ConfigureControl()
        {
            // Set before the radio button is checked and before CheckedChanged handlers are
            // attached, so checking it here neither re-enters the ActivePage setter nor sends an
            // analytics event.
            this.mActivePage = DetailPage.CommentsPage;
            this.radioComments.Checked = true;
            this.radioComments.Text = PRIVIVEX.Localization.GetText(Configuration.AppSettings.GUI_COMMENTS);
            this.radioSummary.Text = PRIVIVEX.Localization.GetText(Configuration.AppSettings.GUI_LBL_DETAILS);
            // Attached after the initial Checked assignment above so the startup state is not
            // reported as a user page switch.
            this.radioComments.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
            this.radioSummary.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
            this.ucIssueComments.SelectionChanged += new EventHandler(Comments_SelectionChanged);
            this.ucIssueComments.CommentDoubleClick += new EventHandler(Comments_CommentDoubleClick);
            this.ucIssueComments.KeyDown += new KeyEventHandler(Comments_KeyDown);
            this.ucIssueComments.KeyUp += new KeyEventHandler(Comments_KeyUp);
            // All four children relay their focus to this control's OnGotFocus, so listeners on
            // this control's GotFocus see focus entering any part of it.
            this.radioComments.GotFocus += new EventHandler(RadioButton_GotFocus);
            this.radioSummary.GotFocus += new EventHandler(RadioButton_GotFocus);
            this.ucIssueComments.GotFocus += new EventHandler(RadioButton_GotFocus);
            this.ucIssueSummary.GotFocus += new EventHandler(RadioButton_GotFocus);
            // Raises ActivePageChanged during construction, when no external handler can be
            // attached yet, so it only takes effect through handlers added by this control itself.
            SetActivePageChecked();
            OnActivePageChanged();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The displayed issues.
        /// </summary>
        internal IList<NativeObject> Issues
        {
            get { return mIssues; }
            set
            {
                // only accept a list without null entries
                mIssues = (value != null && !value.Any(item => item == null)) ? value : null;
                // Runs even when the same list is assigned again, so IssueChanged fires on every
                // assignment, including a null one.
                RefreshIssueControls();
            }
        }

        /// <summary>
        /// A property which states which panel should be displayed (issue comments or issue summary).
        /// </summary>
        public DetailPage ActivePage
        {
            set
            {
                // Guard that stops recursion: SetActivePageChecked checks a radio button, which
                // raises CheckedChanged, which sets this property again with the same value.
                if (mActivePage == value)
                    return;

                mActivePage = value;
                // Visibility and radio state are updated before listeners are told, so handlers of
                // ActivePageChanged already see the new page shown.
                SetActivePageChecked();
                OnActivePageChanged();
            }
            get { return mActivePage; }
        }

        /// <summary>
        /// Sets the active state of the comments
        /// </summary>
        public bool Active { set { ucIssueComments.Active = value; } }

        /// <summary>
        /// Sets the used color for the selected comments
        /// </summary>
        public Color SelectionBackColor { set { ucIssueComments.SelectionBackColor = value; } }

        /// <summary>
        /// Sets the text color for the selected comments
        /// </summary>
        public Color SelectionForeColor { set { ucIssueComments.SelectionForeColor = value; } }

        /// <summary>
        /// Sets the used color for the selected comments in a non active control
        /// </summary>
        public Color SelectionBackColorNonActive { set { ucIssueComments.SelectionBackColorNonActive = value; } }

        /// <summary>
        /// Sets the text color for the selected comments in a non active control
        /// </summary>
        public Color SelectionForeColorNonActive { set { ucIssueComments.SelectionForeColorNonActive = value; } }

        /// <summary>
        /// Returns the index of the selected item in the comments
        /// </summary>
        public int CommentsSelectedItemIndex { get { return ucIssueComments.SelectedItemIndex; } }

        /// <summary>
        /// Returns or sets the index of the selected comment
        /// </summary>
        public uint CommentsSelectedCommentIndex
        {
            set { ucIssueComments.SelectedCommentIndex = value; }
            get { return ucIssueComments.SelectedCommentIndex; }
        }

        /// <summary>
        /// Returns the count of the displayed rows in the comments list(s)
        /// </summary>
        public int CommentsRowCount { get { return ucIssueComments.RowCount; } }

        /// <summary>
        /// Returns true, if data are actually been loaded
        /// </summary>
        public bool IsCommentsLoading { get { return ucIssueComments.IsCommentsLoading; } }
        #endregion

        #region Events

        /// <summary>
        /// event that is raised when the displayed issues have been changed
        /// </summary>
        public event EventHandler IssueChanged
        {
            add { Events.AddHandler(EVENT_ISSUECHANGED, value); }
            remove { Events.RemoveHandler(EVENT_ISSUECHANGED, value); }
        }

        /// <summary>
        /// event that is raised when the Active Page is changed
        /// </summary>
        public event EventHandler ActivePageChanged
        {
            add { Events.AddHandler(EVENT_ACTIVE_PAGE_CHANGED, value); }
            remove { Events.RemoveHandler(EVENT_ACTIVE_PAGE_CHANGED, value); }
        }

        /// <summary>
        /// event that is raised when the comment selection is changed
        /// </summary>
        public event EventHandler CommentsSelectionChanged
        {
            add { Events.AddHandler(EVENT_COMMENTSSELECTIONCHANGED, value); }
            remove { Events.RemoveHandler(EVENT_COMMENTSSELECTIONCHANGED, value); }
        }

        /// <summary>
        /// event that is raised when a comment is double-clicked
        /// </summary>
        public event EventHandler CommentDoubleClick
        {
            add { Events.AddHandler(EVENT_COMMENTDOUBLECLICK, value); }
            remove { Events.RemoveHandler(EVENT_COMMENTDOUBLECLICK, value); }
        }

        /// <summary>
        /// This event is raised when a key is pressed in the comments.
        /// </summary>
        public event KeyEventHandler CommentsKeyDown
        {
            add { Events.AddHandler(EVENT_COMMENTSKEYDOWN, value); }
            remove { Events.RemoveHandler(EVENT_COMMENTSKEYDOWN, value); }
        }

        /// <summary>
        /// This event is raised when a key is released in the comments.
        /// </summary>
        public event KeyEventHandler CommentsKeyUp
        {
            add { Events.AddHandler(EVENT_COMMENTSKEYUP, value); }
            remove { Events.RemoveHandler(EVENT_COMMENTSKEYUP, value); }
        }

        /// <summary>
        /// This event is raised when an item from the quick actions menu is clicked in the comments panel.
        /// </summary>
        public event ToolStripItemClickedEventHandler CommentsQuickActionsItemClick
        {
            add { Events.AddHandler(EVENT_COMMENTQUICKACTIONITEMCLICK, value); }
            remove { Events.RemoveHandler(EVENT_COMMENTQUICKACTIONITEMCLICK, value); }
        }
        #endregion

        #region Public functions

        /// <summary>
        /// A utility method that enables any changes of the label fields to be constituted.
        /// </summary>
        public void Localize()
        {
            this.radioComments.Text = PRIVIVEX.Localization.GetText(Configuration.AppSettings.GUI_COMMENTS);
            // The child pages relocalise their own labels; the two button captions are read again
            // so a language change takes effect without recreating the control.
            this.ucIssueComments.Localize();
            this.ucIssueSummary.Localize();
            this.radioSummary.Text = PRIVIVEX.Localization.GetText(Configuration.AppSettings.GUI_LBL_DETAILS);
        }

        /// <summary>
        /// Call this function to give the focus to the active window
        /// </summary>
        /// <returns>true if this control gets focus</returns>
        public new bool Focus()
        {
            // Focus goes to the visible page rather than this container; the default branch is
            // reached only for a value outside the two defined pages.
            switch (mActivePage)
            {
                case DetailPage.CommentsPage:
                    return ucIssueComments.Focus();
                case DetailPage.SummaryPage:
                    return ucIssueSummary.Focus();
                default:
                    return base.Focus();
            }
        }

        /// <summary>
        /// Forces all lists to be reloaded
        /// </summary>
        public void ReloadIssueData()
        {
            RefreshIssueControls();
        }

        /// <summary>
        /// Forces all lists to be refreshed
        /// </summary>
        public void RefreshDetails()
        {
            ucIssueComments.RefreshDetails();
            ucIssueSummary.RefreshDetails();
        }

        /// <summary>
        /// Sets the tooltip of the comments to the specified text
        /// </summary>
        /// <param name="tipControl">the control, which contains the tooltip text</param>
        /// <param name="tipText">the tooltip text</param>
        public void SetCommentsToolTip(ToolTip tipControl, string tipText)
        {
            // Only the text is passed on; the supplied ToolTip is not used.
            ucIssueComments.DefaultTooltip = tipText;
        }
        #endregion

        #region private mehtods

        /// <summary>
        /// Shows the page that matches the active page and checks its radio button.
        /// </summary>
        private void SetActivePageChecked()
        {
            switch (mActivePage)
            {
                // A value outside the enum matches no case and leaves visibility and the radio
                // buttons unchanged.
                case DetailPage.CommentsPage:
                    ucIssueComments.Visible = true;
                    ucIssueSummary.Visible = false;
                    radioComments.Checked = true;
                    break;
                case DetailPage.SummaryPage:
                    ucIssueComments.Visible = false;
                    ucIssueSummary.Visible = true;
                    radioSummary.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Updates the controls of the currently loaded issue.
        /// </summary>
        private void RefreshIssueControls()
        {
            // Both pages get the same list reference, so the hidden page is current when the user
            // switches to it.
            ucIssueComments.Issues = mIssues;
            ucIssueSummary.Issues = mIssues;

            // Tracked only when more than one issue is shown while the summary page is already
            // active; a single or empty selection sends nothing.
            if (ActivePage == DetailPage.SummaryPage && mIssues != null && mIssues.Count() > 1)
                SharedAnalytics.TrackEvent(ActionCatalog.AppLabels.IssueDetails, Commands.CommandLabels.AutomaticSwitchToIssueDetailsTab);

            // invoke the event to notify listeners
            EventHandler eh = Events[EVENT_ISSUECHANGED] as EventHandler;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }

        /// <summary>
        /// This method notifies the listeners after the active page has changed.
        /// </summary>
        private void OnActivePageChanged()
        {
            // invoke the event to notify listeners
            EventHandler eh = Events[EVENT_ACTIVE_PAGE_CHANGED] as EventHandler;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }

        /// <summary>
        /// This method notifies the listeners after the comments selection has changed
        /// </summary>
        private void Comments_SelectionChanged(object sender, EventArgs e)
        {
            // invoke the event to notify listeners
            EventHandler eh = Events[EVENT_COMMENTSSELECTIONCHANGED] as EventHandler;
            if (eh != null)
                eh(ucIssueComments, EventArgs.Empty);
        }

        /// <summary>
        /// This method notifies the listeners after the comment has been double-clicked
        /// </summary>
        private void Comments_CommentDoubleClick(object sender, EventArgs e)
        {
            // invoke the event to notify listeners
            EventHandler eh = Events[EVENT_COMMENTDOUBLECLICK] as EventHandler;
            if (eh != null)
                eh(ucIssueComments, EventArgs.Empty);
        }

        /// <summary>
        /// This method notifies the listeners after a key is pressed in the comments.
        /// </summary>
        private void Comments_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventHandler eh = Events[EVENT_COMMENTSKEYDOWN] as KeyEventHandler;
            if (eh != null)
                eh(ucIssueComments, e);
        }

        /// <summary>
        /// This method notifies the listeners after a key is released in the comments.
        /// </summary>
        private void Comments_KeyUp(object sender, KeyEventArgs e)
        {
            KeyEventHandler eh = Events[EVENT_COMMENTSKEYUP] as KeyEventHandler;
            if (eh != null)
                eh(ucIssueComments, e);
        }

        /// <summary>
        /// This method notifies the listeners after an item from the editing/quick actions menu is clicked.
        /// </summary>
        /// <param name="item">the clicked tool strip item</param>
        private void CommentsQuickActions_ItemClick(ToolStripItem item)
        {
            ToolStripItemClickedEventHandler eh = Events[EVENT_COMMENTQUICKACTIONITEMCLICK] as ToolStripItemClickedEventHandler;
            if (eh != null)
                eh(this, new ToolStripItemClickedEventArgs(item));
        }

        /// <summary>
        /// Relays the focus of a child control to this control.
        /// </summary>
        /// <param name="sender">the focused child control</param>
        /// <param name="e">event data</param>
        void RadioButton_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        /// <summary>
        /// Switches the active page according to the checked radio button.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button in the shared panel unchecks the other, so this handler
            // runs for both the old and the new button; the order of these checks decides which
            // page wins.
            if (radioComments.Checked)
            {
                this.ActivePage = DetailPage.CommentsPage;  // If the radioComments is checked
                SharedAnalytics.TrackEvent(ActionCatalog.AppLabels.IssueComments, Commands.CommandLabels.CommentsTabHeader);
            }
            else if (radioSummary.Checked)
            {
                this.ActivePage = DetailPage.SummaryPage;   // If the radioSummary is checked
                SharedAnalytics.TrackEvent(ActionCatalog.AppLabels.IssueDetails, Commands.CommandLabels.IssueDetailsTabHeader);
            }
        }

        /// <summary>
        /// Splits the width of the selector panel evenly between the two radio buttons.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void PanelDetailSelector_Resize(object sender, EventArgs e)
        {
            // Uses the width of this control, not of the selector panel that raised the event;
            // both match only while the panel is docked to the top. Integer division drops a
            // remainder, so at width 481 both buttons are 240 wide and one pixel stays uncovered.
            int buttonWidth = this.Width / 2;
            this.SuspendLayout();
            radioComments.Left = 0;
            radioComments.Width = buttonWidth;
            // Placed at the right edge of the comments button so the two buttons stay adjacent
            // after any resize.
            radioSummary.Left = radioComments.Right;
            radioSummary.Width = buttonWidth;
            this.ResumeLayout(true);
        }
        #endregion
    }
}
