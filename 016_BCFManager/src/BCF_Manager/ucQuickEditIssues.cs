/*
 * Shows a one-row editor for the status and owner of one or more issues. SetIssues, or the Issues
 * setter, reads each issue's status and operation rights to decide which status buttons appear and
 * are enabled. It then fills the owner box from the first issue's project. Clicking a status
 * button or picking an owner raises ChangeIssueStatus or ChangeIssueOwner with the target value,
 * for the host to act on. Each status button's Tag holds the visibility chosen for it, and
 * UpdateButtonVisibility hides only those that would run into the owner box on the right.
 */
namespace BCF_Manager
{
    using BCF_Manager.IssueModels;
    using BCF_Manager.UiHelpers;
    using Configuration;
    using Filters;
    using Commands;
    using EventHandler = System.EventHandler;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PRIVIVEX;

    /// <summary>Erlaubt Bearbeitung einzelner Meldungs-Eigenschaften und -Änderungen (auch von mehreren gleichzeitig, auf Grundlage übereinstimmender Autoren und Zustände).</summary>
    public sealed partial class UcQuickEditIssues : UserControl
    {
        /// <summary>
        /// The five status buttons in a fixed order, filled once in InitializeLayout. Localize and
        /// UpdateButtonVisibility iterate over this list.
        /// </summary>
        private readonly ICollection<Button> mStateButtons = new List<Button>();
        /// <summary>
        /// Set for the whole constructor, so OnResize does nothing until the layout fields below
        /// hold measured values.
        /// </summary>
        private bool mIsInitializing;
        /// <summary>
        /// True while HandleOwnersWithMostIssues rebuilds the owner list, so the selection changes
        /// it makes itself raise no owner event. It starts true and is cleared at the end of the
        /// first rebuild.
        /// </summary>
        private bool mIsAssignableUserSelectInitializing = true;
        /// <summary>
        /// Width given to the owner box by AdaptSizeToContent; InitializeLayout takes it from the
        /// designer layout.
        /// </summary>
        private int mAssignableUserWidth;
        /// <summary>
        /// Gap in pixels between the owner box's right edge and the control's client right edge.
        /// The owner box keeps this gap when the control is resized.
        /// </summary>
        private int mAssignableUserRight;
        private const int iButtonAlignment = 1;

        internal IList<NativeObject> Issues
        {
            // Write-only; the list is not stored, only used to rebuild the buttons and the owner
            // box.
            set { SetIssues(value); }
        }
        public int AssignableUserWidth
        {
            get { return mAssignableUserWidth; }
            set
            {
                // Zero or negative widths are ignored, and so is the current width, so no relayout
                // happens for them.
                if (value <= 0) { return; }
                if (value == mAssignableUserWidth) { return; }
                mAssignableUserWidth = value;
                AdaptSizeToContent();
            }
        }
        public int AssignableUserRight
        {
            get => mAssignableUserRight;
            set
            {
                // Zero is accepted here, which puts the owner box flush with the right edge; only
                // negative values are ignored.
                if (value < 0) { return; }
                if (value == mAssignableUserRight) { return; }
                mAssignableUserRight = value;
                AdaptSizeToContent();
            }
        }

        /// <summary>
        /// Entry of the owner drop-down, showing DisplayName. As a comparer, two entries are equal
        /// only if both are non-null and share UserIndex.
        /// </summary>
        private class AssignableUser : IEqualityComparer<AssignableUser>
        {

            public uint UserIndex { get; protected set; }
            public string DisplayName { get; protected set; }
            public string Guid { get; protected set; }
            /// <summary>
            /// Filled from the user's IsReadOnly() result. Choosing an entry with false here raises
            /// no owner change.
            /// </summary>
            public bool IsAssignable { get; protected set; }

            #region Public methods

            public AssignableUser(uint userIndex, string displayName, string guid, bool isAssignable)
            {
                UserIndex = userIndex;
                DisplayName = displayName;
                Guid = guid;
                IsAssignable = isAssignable;
            }

            public bool Equals(AssignableUser p1, AssignableUser p2)
            {
                return p1 != null && p2 != null && p1.UserIndex == p2.UserIndex;
            }

            public int GetHashCode(AssignableUser x)
            {
                return x.UserIndex.GetHashCode();
            }

            public override string ToString()
            {
                return DisplayName;
            }
            #endregion
        }

        private partial class UnassignedUserOption : AssignableUser
        {
            /// <summary>
            /// Pseudo-user shown at the top of the list to clear the owner. It uses uint.MaxValue
            /// as its index, so CbbAssignableUsers_SelectedIndexChanged can recognise it.
            /// </summary>
            public UnassignedUserOption() : base(Index, (string)GetLocalizedText(AppSettings.GUI_UNASSIGNED), AppSettings.UNASSIGNED, true)
            {
            }

            #region Public constants

            /// <summary>
            /// The same value HandleOwnersWithMostIssues uses for "no owner". When every selected
            /// issue has no owner, the lookup of the shared owner lands on this option.
            /// </summary>
            public const uint Index = uint.MaxValue;
            #endregion

            internal static object GetLocalizedText(object key)
            {
                return Localization.GetText((string)key);
            }

            internal static object GetResourceText(int id)
            {
                return ResourceLookup.ResourceLookup.GetString(id);
            }
        }

        public event ChangeIssueStatusEventHandler ChangeIssueStatus
        {
            add { Events.AddHandler(EVENT_CHANGE_ISSUE_STATUS, value); }
            remove { Events.RemoveHandler(EVENT_CHANGE_ISSUE_STATUS, value); }
        }
        public event ChangeIssueOwnerEventHandler ChangeIssueOwner
        {
            add { Events.AddHandler(EVENT_CHANGE_ISSUE_OWNER, value); }
            remove { Events.RemoveHandler(EVENT_CHANGE_ISSUE_OWNER, value); }
        }

        static UcQuickEditIssues()
        {
            // Single-line text, bottom-aligned in the item rectangle, cut with an ellipsis when it
            // is wider than the owner box.
            UserSelectStringFormat = new StringFormat(StringFormatFlags.NoWrap)
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Far,
                Trimming = StringTrimming.EllipsisCharacter
            };
            iButtonDist = BUTTON_DIST_DEFAULT_PX;
        }

        /// <summary>
        /// Keys into the control's Events list; shared by all instances, while each control keeps
        /// its own handler list.
        /// </summary>
        private static readonly object EVENT_CHANGE_ISSUE_STATUS = new object(), EVENT_CHANGE_ISSUE_OWNER = new object();

        private static readonly StringFormat UserSelectStringFormat;
        private const int BUTTON_DIST_DEFAULT_PX = 6;

        /// <summary>
        /// Static, so one value serves all instances; each constructor recomputes it from its own
        /// window's DPI.
        /// </summary>
        private static int iButtonDist;

        /// <summary>Erstellt eine neue Instanz der Klasse <see cref="UcQuickEditIssues">UcQuickEditIssues</see>.</summary>
        public UcQuickEditIssues()
        {
            mIsInitializing = true;
            InitializeComponent();
            InitializeLayout();
            mIsInitializing = false;
        }

        private void InitializeLayout()
        {
            // Reading Handle creates the window handle if needed. DPI below 96 is raised to 96, so
            // the scale is never below 1; at 144 DPI it is 1.5.
            var scale = Math.Max(96u, NativeMethods.GetDpiForWindow(Handle)) / 96f;
            mStateButtons.Add(btnActionReactivate);
            mStateButtons.Add(btnActionReopen);
            mStateButtons.Add(btnActionResolve);
            mStateButtons.Add(btnActionResolveAndClose);
            mStateButtons.Add(btnActionClose);
            // Localize sizes the buttons with the button gap as it stands here. The gap is
            // rescaled on the next line.
            Localize();
            // At scale 1.5 this gives ceil(1.5 × 6) = 9 pixels.
            iButtonDist = (int)Math.Ceiling(scale * BUTTON_DIST_DEFAULT_PX);
            mAssignableUserWidth = cbbAssignableUsers.Width;
            // With the designer values: 670 − (484 + 176) = 10.
            mAssignableUserRight = ClientSize.Width - cbbAssignableUsers.Right;
            foreach (var button in mStateButtons)
            {
                // Seeds each Tag with a bool, because UpdateButtonVisibility casts every Tag to
                // bool.
                button.Tag = button.Visible;
                // Makes each button one pixel taller on both sides than the owner box, so they
                // line up on one row.
                button.Top = cbbAssignableUsers.Top - 1;
                button.Height = cbbAssignableUsers.Height + 2;
            }
            // Starts in the empty state: status buttons hidden, status label and owner box
            // disabled.
            SetIssues(null);
        }

        public void Localize()
        {
            lblAssignTo.Text = Localization.GetText(AppSettings.GUI_LBL_ISSUE_ASSIGN);
            btnActionClose.Text = Localization.GetText(AppSettings.GUI_CLOSE);
            btnActionReopen.Text = Localization.GetText(AppSettings.GUI_REOPEN);
            btnActionReactivate.Text = Localization.GetText(AppSettings.GUI_REACTIVATE);
            btnActionResolveAndClose.Text = Localization.GetText(AppSettings.GUI_RESOLVE_CLOSE);
            btnActionResolve.Text = Localization.GetText(AppSettings.GUI_RESOLVE);
            foreach (var button in mStateButtons)
            {
                var size = TextRenderer.MeasureText(button.Text, button.Font, Size.Empty, TextFormatFlags.SingleLine);
                // Width is the measured single-line text plus a gap on each side. With text 60
                // pixels wide and a 6-pixel gap, the button is 72 pixels wide.
                button.Width = size.Width + 2 * iButtonDist;
            }
        }

        private void AdaptSizeToContent()
        {
            // Redraw stays off while the box and its label move, then is turned back on.
            NativeMethods.DisableRedraw(this);
            cbbAssignableUsers.Width = mAssignableUserWidth;

            // Keeps the box mAssignableUserRight pixels from the right edge. At a client width of
            // 800 with a 10-pixel gap and a 176-pixel box, Left is 614.
            cbbAssignableUsers.Left = ClientSize.Width - mAssignableUserRight - cbbAssignableUsers.Width;
            lblAssignTo.Left = cbbAssignableUsers.Left;
            NativeMethods.EnableRedraw(this);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (mIsInitializing) { return; }
            AdaptSizeToContent();
            // After a resize, buttons whose Tag is true may fit again or may now overlap the owner
            // box.
            UpdateButtonVisibility();
        }
        private void CbbAssignableUsers_DrawItem(object c, DrawItemEventArgs e)
        {
            // This branch draws the items of the opened list; the edit area is handled further
            // down.
            if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
            {
                if (e.Index < 0)
                {
                    return;
                }
                e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
                var itemName = ((AssignableUser)cbbAssignableUsers.Items[e.Index]).DisplayName;
                e.Graphics.DrawString(itemName, e.Font, new SolidBrush(e.ForeColor), (RectangleF)e.Bounds, UserSelectStringFormat);
                return;
            }
            // For the edit area, an empty list shows an empty string. A list with items but no
            // selection shows the "various users" text, which is what appears when the selected
            // issues have different owners.
            string name = string.Empty;
            Color backColor;
            Color foreColor;
            if (cbbAssignableUsers.Items.Count > 0)
            {
                name = Localization.GetText(AppSettings.GUI_LBL_VARIOUS_USERS_TO_NOTIFY);
            }
            if (e.Index > -1)
            {
                name = ((AssignableUser)cbbAssignableUsers.Items[e.Index]).DisplayName;
            }
            var isDisabled = e.State.HasFlag(DrawItemState.Disabled);
            backColor = e.BackColor;
            foreColor = e.ForeColor;
            if (isDisabled)
            {
                foreColor = SystemColors.GrayText;
            }
            e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);

            e.Graphics.DrawString(name, e.Font, new SolidBrush(foreColor), (RectangleF)e.Bounds, UserSelectStringFormat);
        }

        #region System.ComponentModel.Component

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion
        #region Private methods (general)

        internal void SetIssues(IList<NativeObject> issues)
        {
            // Status buttons are set first, then the owner box, with redraw off so the change
            // appears at once.
            NativeMethods.DisableRedraw(this);
            UpdateIssueStatusAndOwners(issues);
            HandleOwnersWithMostIssues(issues);
            NativeMethods.EnableRedraw(this);
        }

        private void UpdateIssueStatusAndOwners(IList<NativeObject> issues)
        {
            // No issues means nothing can be changed. All buttons are hidden and their Tags set to
            // false, so a later resize does not bring them back.
            if (issues == null || issues.Count == 0)
            {
                btnActionClose.Visible = false;
                btnActionReactivate.Visible = false;
                btnActionReopen.Visible = false;
                btnActionResolve.Visible = false;
                btnActionResolveAndClose.Visible = false;
                foreach (var b in mStateButtons) { b.Tag = b.Visible; }
                lblIssueStatus.Text = Localization.GetText(AppSettings.GUI_COLUMN_STATUS);
                lblIssueStatus.Enabled = false;
                return;
            }

            lblIssueStatus.Enabled = true;
            // The whole set is judged against the first issue's status to tell a uniform selection
            // from a mixed one.
            var firstStatus = issues[0].GetStatus();
            // The three flags say whether every issue not yet in status 0, 1 or 2 allows the
            // change to it. When all issues share one status, only the flags of the other two are read.
            var canChange = issues.Where(y => y.GetStatus() != 0u).All(y => y.IsOperationAllowed(IssueOperation.operationIssueChangeStatus, 0u));
            var canChange1 = issues.Where(y => y.GetStatus() != 1u).All(y => y.IsOperationAllowed(IssueOperation.operationIssueChangeStatus, 1u));
            var canChange2 = issues.Where(y => y.GetStatus() != 2u).All(y => y.IsOperationAllowed(IssueOperation.operationIssueChangeStatus, 2u));

            if (issues.All(y => y.GetStatus() == firstStatus))
            {
                // True only if every issue allows approve or disapprove; for resolved issues this
                // disables reactivation.
                var canApproveOrDisapprove = issues.All(j => j.IsOperationAllowed(IssueOperation.operationIssueActionApprove) || j.IsOperationAllowed(IssueOperation.operationIssueActionDisapprove));
                // Status 0 is shown as active and 1 as resolved; any other value is shown with the
                // closed text.
                var statusActive = firstStatus == 0u ? Localization.GetText(AppSettings.STATUS_ACTIVE) : (firstStatus == 1u ? Localization.GetText(AppSettings.STATUS_RESOLVED) : Localization.GetText(AppSettings.STATUS_CLOSED));
                // Fills two placeholders of a resource format string: the status column caption
                // and the status text.
                this.lblIssueStatus.Text = string.Format(ResourceLookup.ResourceLookup.GetString(37854), Localization.GetText(AppSettings.GUI_COLUMN_STATUS), statusActive);

                switch (firstStatus)
                {
                    case 0: // Aktiv
                        btnActionClose.Visible = false;
                        btnActionReactivate.Visible = false;
                        btnActionReopen.Visible = false;

                        // Buttons are placed left to right from the status label. If the label's
                        // Left is 8, Resolve starts at 9, and with a width of 80, ResolveAndClose
                        // starts at 9 + 80 + 6 = 95.
                        btnActionResolve.Left = lblIssueStatus.Left + 1;
                        btnActionResolveAndClose.Left = btnActionResolve.Right + iButtonDist;

                        btnActionResolve.Visible = true;
                        btnActionResolve.Enabled = canChange1;

                        btnActionResolveAndClose.Visible = true;
                        btnActionResolveAndClose.Enabled = canChange2;
                        break;

                    case 1: // Erledigt
                        btnActionReopen.Visible = false;
                        btnActionResolve.Visible = false;
                        btnActionResolveAndClose.Visible = false;

                        btnActionReactivate.Left = lblIssueStatus.Left + 1;
                        btnActionClose.Left = btnActionReactivate.Right + iButtonDist;

                        btnActionClose.Visible = true;
                        btnActionClose.Enabled = canChange2;

                        btnActionReactivate.Visible = true;
                        // Reactivation needs the right to return to status 0 and must not be
                        // blocked by approve or disapprove rights on every issue.
                        btnActionReactivate.Enabled = canChange && !canApproveOrDisapprove;
                        break;

                    case 2: // Geschlossen
                        btnActionClose.Visible = false;
                        btnActionReactivate.Visible = false;
                        btnActionResolve.Visible = false;
                        btnActionResolveAndClose.Visible = false;

                        btnActionReopen.Left = lblIssueStatus.Left + 1;

                        btnActionReopen.Visible = true;
                        btnActionReopen.Enabled = canChange;
                        break;
                }
            }
            else
            {
                var hasActive = issues.Any(y => y.GetStatus() == 0);
                var hasInProgress = issues.Any(y => y.GetStatus() == 1);
                var hasCompleted = issues.Any(y => y.GetStatus() == 2);

                // MixMode switch
                var mixModeCompletedContained = (hasActive && !hasInProgress && hasCompleted) ||
                                                (!hasActive && hasInProgress && hasCompleted) ||
                                                (hasActive && hasInProgress && hasCompleted);


                lblIssueStatus.Text = string.Format(ResourceLookup.ResourceLookup.GetString(37854), Localization.GetText(AppSettings.GUI_COLUMN_STATUS), Localization.GetText(AppSettings.GUI_FIELD_VALUE_VARIES));

                // With active and resolved issues but none closed, reactivate, resolve and close
                // are offered. Their Enabled state follows the rights of all issues.
                if (hasActive && hasInProgress && !hasCompleted)
                {
                    btnActionReactivate.Enabled = canChange;
                    btnActionResolve.Enabled = canChange1;
                    btnActionClose.Enabled = canChange2;
                    btnActionResolveAndClose.Visible = false;
                    btnActionReopen.Visible = false;

                    btnActionReactivate.Left = lblIssueStatus.Left + 1;
                    btnActionResolve.Left = btnActionReactivate.Right + iButtonDist;
                    btnActionClose.Left = btnActionResolve.Right + iButtonDist;

                    btnActionClose.Visible = true;
                    btnActionResolve.Visible = true;
                    btnActionReactivate.Visible = true;
                }
                else if (mixModeCompletedContained)
                {
                    btnActionReopen.Enabled = canChange;
                    btnActionClose.Enabled = canChange2;
                    btnActionResolveAndClose.Visible = false;
                    btnActionReactivate.Visible = false;
                    btnActionResolve.Visible = false;

                    btnActionReopen.Left = lblIssueStatus.Left + 1;
                    btnActionClose.Left = btnActionReopen.Right + iButtonDist;

                    btnActionReopen.Visible = true;
                    btnActionClose.Visible = true;
                }
            }
            // Stores the visibility chosen above before overflowing buttons are hidden, so a later
            // resize can show them again.
            foreach (var b in mStateButtons) { b.Tag = b.Visible; }
            UpdateButtonVisibility();
        }

        private void HandleOwnersWithMostIssues(IList<NativeObject> issues)
        {
            mIsAssignableUserSelectInitializing = true;
            cbbAssignableUsers.BeginUpdate();
            cbbAssignableUsers.Items.Clear();
            // The Tag is cleared at the start of each rebuild and set again only when the list is
            // filled.
            cbbAssignableUsers.Tag = null;
            if (issues != null && issues.Any())
            {
                // Stands for "no owner". It equals UnassignedUserOption.Index, so a selection with
                // no owners at all selects the unassigned entry.
                const uint RANDOM_VALUE_UNIQUE_COMBINATION = uint.MaxValue;
                var ownerIndex = RANDOM_VALUE_UNIQUE_COMBINATION;
                var showVariousEditedText = false;
                {
                    // Issues without an owner map to uint.MaxValue. A single distinct value means
                    // all issues share that owner, or all have none.
                    var allOwnerIndices = issues.Select(x => x.HasOwner() ? x.GetOwnerIndex() : RANDOM_VALUE_UNIQUE_COMBINATION);
                    if (allOwnerIndices.Distinct().Count() == 1)
                    {
                        ownerIndex = allOwnerIndices.First();
                    }
                    else
                    {
                        showVariousEditedText = true;
                    }
                }
                var users = issues[0].GetProject();
                IList<AssignableUser> userList = new List<AssignableUser>();
                for (uint index = 0; index < users.GetNumberOfUsers(); index++)
                {
                    var userI = users.GetUserByIndex(index);
                    // Only the shared owner and users reporting IsReadOnly() are listed. The user
                    // list is read from the first issue's project, so all selected issues are taken
                    // to share it.
                    if (index == ownerIndex || userI.IsReadOnly())
                    {
                        var userName = AppSettings.GetItemNameAt(users, index, true);
                        userList.Add(new AssignableUser(index, userName, userI.GetVersion(), userI.IsReadOnly()));
                    }
                }
                // Users are sorted by name, ignoring case in the current culture. The unassigned
                // option goes in at index 0 afterwards, so it always stays first.
                var l = userList.OrderBy(x => x.DisplayName, StringComparer.CurrentCultureIgnoreCase).ToList();
                l.Insert(0, new UnassignedUserOption());
                // FindIndex returns −1 when the shared owner is not in the list, and Math.Max maps
                // that to 0, the unassigned entry.
                var selectedIndex = Math.Max(0, l.FindIndex(x => x.UserIndex == ownerIndex));

                cbbAssignableUsers.Items.AddRange(l.Cast<object>().ToArray());

                // Tag holds the entry chosen at load, or null when owners differ.
                cbbAssignableUsers.Tag = showVariousEditedText ? null : cbbAssignableUsers.Items[selectedIndex];

                lblAssignTo.Enabled = true;
                cbbAssignableUsers.Enabled = true;
                // With differing owners nothing is selected, so the edit area draws the "various
                // users" text. The guard flag keeps this assignment from raising an owner event.
                cbbAssignableUsers.SelectedIndex = showVariousEditedText ? -1 : selectedIndex;
            }
            else
            {
                lblAssignTo.Enabled = false;
                cbbAssignableUsers.Enabled = false;
            }
            cbbAssignableUsers.EndUpdate();
            mIsAssignableUserSelectInitializing = false;
        }

        private void UpdateButtonVisibility()
        {
            // Only buttons whose Tag is true are touched. A button shows if its right edge plus
            // the gap fits left of the owner box: Right 470 with a 6-pixel gap and the box at 484
            // gives 476 ≤ 484, so it is visible.
            foreach (var button in mStateButtons.Where(b => (bool)b.Tag))
            {
                button.Visible = button.Right + iButtonDist <= cbbAssignableUsers.Left;
            }

            // The status label hides once its right edge passes the left edge of the assign label.
            lblIssueStatus.Visible = lblIssueStatus.Right <= lblAssignTo.Left;
        }
        #endregion

        #region Private methods (stateful)

        private void BtnAction_Click(object c, EventArgs e)
        {
            // Reopen and reactivate both target status 0 and differ only in the command label sent
            // with the event.
            if ((c == btnActionReopen) || (c == btnActionReactivate))
            {
                // Aktives setzen, Bearbeitetes, geschlossenes -> Aktiv
                RaiseChangeIssueStatus(0u, c == btnActionReactivate ? CommandLabels.QuickReactivateIssue : CommandLabels.QuickReopenIssue);
            }
            else if (c == btnActionResolve)
            {
                // Erledigen. Aktiv -> Erledigt
                RaiseChangeIssueStatus(1u, CommandLabels.QuickResolveIssue);
            }
            else if ((c == btnActionClose) || (c == btnActionResolveAndClose))
            {
                // Geschlossen. Aktive, Bearbeitete -> geschlossen
                RaiseChangeIssueStatus(2u, c == btnActionClose ? CommandLabels.QuickCloseIssue : CommandLabels.QuickResolveAndCloseIssue);
            }
        }
        private void CbbAssignableUsers_SelectedIndexChanged(object c, EventArgs e)
        {
            if (mIsAssignableUserSelectInitializing) { return; }
            // −1 arises when the owners vary or the list is cleared; neither raises an event.
            if (cbbAssignableUsers.SelectedIndex < 0) { return; }
            var sel = (AssignableUser)cbbAssignableUsers.SelectedItem;
            // The unassigned option raises the owner event with no user index.
            if (sel.UserIndex == uint.MaxValue) { RaiseUnassignIssueOwner(); return; }
            if (!sel.IsAssignable) { return; }
            RaiseChangeIssueOwner(sel.UserIndex);
        }
        #endregion

        #region Events

        private void RaiseChangeIssueOwner(uint userIndex)
        {
            // Fetches the handlers under this key from the Events list; with no subscribers
            // nothing is raised.
            ChangeIssueOwnerEventHandler obj = Events[EVENT_CHANGE_ISSUE_OWNER] as ChangeIssueOwnerEventHandler;
            if (obj != null) { obj(this, new ChangeIssueOwnerEventArgs(userIndex)); }
        }
        private void RaiseUnassignIssueOwner()
        {
            ChangeIssueOwnerEventHandler obj = Events[EVENT_CHANGE_ISSUE_OWNER] as ChangeIssueOwnerEventHandler;
            if (obj != null) { obj(this, new ChangeIssueOwnerEventArgs()); }
        }
        private void RaiseChangeIssueStatus(uint status, string comment)
        {
            ChangeIssueStatusEventHandler obj = Events[EVENT_CHANGE_ISSUE_STATUS] as ChangeIssueStatusEventHandler;
            if (obj != null) { obj(this, new ChangeIssueStatusEventArgs(status, comment)); }
        }
        #endregion
    }
}
