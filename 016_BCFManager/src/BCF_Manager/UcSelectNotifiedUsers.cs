using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BCF_Manager.IssueModels;
using BCF_Manager.UiHelpers;
using Configuration;
using DataAccess;
using Interop.Descriptors;

namespace BCF_Manager
{
    /// <summary>
    /// User control to manage the set of (BCF) users which should be notified about an issue.
    /// </summary>
    /// <remarks>
    /// The combobox lists all users who may be notified about every issue provided via the
    /// <see cref="Issues">Issues</see> property. Selecting an entry toggles whether that user is notified.
    /// If there are multiple issues and the notified users differ between them, the combobox shows
    /// the "various" hint and no user is preselected.
    /// </remarks>
    public partial class UcSelectNotifiedUsers : UserControl
    {
        #region Private fields and constants

        /// <summary>
        /// Key of the event which is invoked whenever the set of users to notify has changed.
        /// </summary>
        private static readonly object EVENT_SELECTION_MODIFIED = new object();

        /// <summary>
        /// Separator between user names.
        /// </summary>
        private static readonly string UserNameSeparator = ", ";

        /// <summary>
        /// Separator between user names in the tooltip.
        /// </summary>
        private static readonly string UserNameToolTipSeparator = "USER_NAME_TOOLTIP_SEPARATOR";

        /// <summary>
        /// Hint text for dropdown combobox, shown if no user is selected.
        /// </summary>
        private static string SelectUsersMessage = "Select users to notify";

        /// <summary>
        /// Hint text for dropdown combobox, shown if the selection differs between issues.
        /// </summary>
        private static string VariousUsersMessage = "Various users to notify";

        /// <summary>
        /// Issues to manage.
        /// </summary>
        private IList<NativeObject> mIssues;

        /// <summary>
        /// If there are multiple issues <value>true</value> if the user selection across issues is ambiguous;
        /// <value>false</value> otherwise.
        /// </summary>
        private bool mSelectionVarious;

        /// <summary>
        /// String formatting for user name labels.
        /// </summary>
        /// <remarks>
        /// Using <c>StringFormatFlags.NoWrap</c> will ensure that text which exceeds the width of the bounding rectangle will be cut off.
        /// In combination with setting <c>Alignment</c>, <c>LineAlignment</c>, and <c>Trimming</c> the text will be displayed
        /// left aligned at the bottom and cut off with an ellipsis, if the text width exceeds the bounding rectangle width.
        /// </remarks>
        private static readonly StringFormat UserSelectStringFormat = new StringFormat(StringFormatFlags.NoWrap)
        {
            Alignment = StringAlignment.Near,
            LineAlignment = StringAlignment.Far,
            Trimming = StringTrimming.EllipsisCharacter
        };

        #endregion

        #region Public properties and events

        /// <summary>
        /// Issues to show notifiable user selection for.
        /// </summary>
        /// <remarks>
        /// <value>null</value> (or a list containing <value>null</value>) clears all entries in the combobox.
        /// Otherwise the components are initialized according to the given issues.
        /// </remarks>
        internal IList<NativeObject> Issues
        {
            get { return mIssues; }
            set
            {
                // A list holding any null entry is treated like no list at all, so RefreshItems
                // shows an empty combobox instead of failing on the null issue.
                mIssues = value != null && value.Any(c => c == null) ? null : value;

                // Refresh items
                RefreshItems();
            }
        }

        /// <summary>
        /// <value>true</value> if the combobox can be modified by the user; <value>false</value> otherwise.
        /// </summary>
        public new bool Enabled
        {
            // Hiding Enabled with new means the label and combobox are only switched when the
            // caller uses this type; a call through a UserControl reference only sets
            // base.Enabled.
            get { return base.Enabled; }
            set
            {
                // Enable/disable base control
                base.Enabled = value;

                // Suspend redrawing while the child controls change
                NativeMethods.DisableRedraw(this);

                // Enable/disable label and combobox
                lblNotifyLabel.Enabled = value;
                cbbNotify.Enabled = value;

                // Resume redrawing
                NativeMethods.EnableRedraw(this);
            }
        }

        /// <summary>
        /// Indices of notifiable users who are currently selected to be notified.
        /// </summary>
        public IEnumerable<uint> NotifiableUserIndices =>
            // Convert { u.UserIndex for (u in cbbNotify.Items) if (u.Selected) } to array
            cbbNotify.Items.Cast<NotifiableUserItem>().Where(u => u.Selected).Select(u => u.UserIndex).ToArray();

        /// <summary>
        /// This event gets invoked whenever the set of notifiable users changed.
        /// </summary>
        public event EventHandler NotifiableUsersSelectionChanged
        {
            // Handlers are kept in the Component event list under a private key, which
            // RaiseNotifiableUsersSelectionChanged reads back.
            add { Events.AddHandler(EVENT_SELECTION_MODIFIED, value); }
            remove { Events.RemoveHandler(EVENT_SELECTION_MODIFIED, value); }
        }

        #endregion

        #region Constructor and related logic

        /// <summary>
        /// Creates new control.
        /// </summary>
        public UcSelectNotifiedUsers()
        {
            InitializeComponent();

            // Localize
            Localize();
        }

        /// <summary>
        /// Localizes the UI control.
        /// </summary>
        public void Localize()
        {
            // The hint texts are static, so localizing one instance changes the hints for every
            // instance of this control.
            lblNotifyLabel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_NOTIFIERS);
            SelectUsersMessage = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_SELECT_USERS_TO_NOTIFY);
            VariousUsersMessage = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_VARIOUS_USERS_TO_NOTIFY);
        }

        #endregion

        #region Item handling

        /// <summary>
        /// Rebuilds the combobox entries from the current issues.
        /// </summary>
        private void RefreshItems()
        {
            cbbNotify.BeginUpdate();
            cbbNotify.Items.Clear();
            mSelectionVarious = false;

            // Nothing to show without issues
            if (Issues == null || Issues.Count == 0)
            {
                cbbNotify.EndUpdate();
                return;
            }

            // All issues are assumed to share the project of the first issue; the user list and
            // the sort keys come only from this project.
            var project = Issues[0].GetProject();

            // Collect the users notified about the first issue
            ICollection<string> notifiedUsers = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
            for (uint i = 0; i < Issues[0].GetNumberOfNotifiedUsers(); i++)
            {
                notifiedUsers.Add(Issues[0].GetNotifiedUserByIndex(i).GetVersion());
            }

            // Check whether all other issues notify the same users
            if (Issues.Count > 1)
            {
                for (int r = 1; r < Issues.Count; r++)
                {
                    // A differing count already proves the sets differ, because the first set
                    // holds distinct identifiers. With duplicate identifiers on the first issue
                    // its set is smaller than its child count, so an issue with the same children
                    // is still reported as various.
                    if (Issues[r].GetNumberOfNotifiedUsers() != notifiedUsers.Count)
                    {
                        mSelectionVarious = true;
                        break;
                    }

                    // The loop stops at the first identifier not found. The flag persists across
                    // issues, so once set, the remaining issues only hit the count check or skip
                    // this loop.
                    for (uint v = 0; v < Issues[r].GetNumberOfNotifiedUsers() && !mSelectionVarious; v++)
                    {
                        mSelectionVarious = !notifiedUsers.Contains(Issues[r].GetNotifiedUserByIndex(v).GetVersion());
                    }
                }

                // An ambiguous selection preselects nobody
                if (mSelectionVarious)
                {
                    // Clearing makes every entry start unselected, and the edit portion shows the
                    // "various" hint until the next refresh.
                    notifiedUsers.Clear();
                }
            }

            // Collect all users who may be notified about every issue
            IDictionary<string, NotifiableUserItem> itemsNotifiableUsers = new Dictionary<string, NotifiableUserItem>(StringComparer.CurrentCultureIgnoreCase);
            for (uint x = 0; x < project.GetNumberOfUsers(); x++)
            {
                var user = project.GetUserByIndex(x);
                // A user is listed only if IsArchived returns true, both the create and the remove
                // notified-user flags are set, and every issue contains that user; failing any
                // check skips the user.
                if (!user.IsArchived()
                    || !user.CheckFlag(Filters.IssueOperation.operationIssueCreateNotifiedUser)
                    || !user.CheckFlag(Filters.IssueOperation.operationIssueRemoveNotifiedUser)
                    || !Issues.All(i => i != null && i.CanUserAccessThisIssue(user)))
                {
                    continue;
                }

                // The item keeps the project index x, which NotifiableUserIndices later hands out,
                // and the identifier used to match against the notified set.
                var item = new NotifiableUserItem(AppSettings.GetItemNameAt(project, x, true), x, user.GetVersion());
                item.Selected = notifiedUsers.Contains(item.Guid);

                // Determine the sort key
                string key = user.GetDestination();
                if (key == string.Empty)
                {
                    key = user.GetLabel();
                }
                if (key == string.Empty)
                {
                    key = user.GetComment();
                }

                // Two users with the same key under case-insensitive comparison collapse into one
                // entry; the later index overwrites the earlier one, so that user cannot be chosen
                // here.
                itemsNotifiableUsers[key] = item;
            }

            // Add entries sorted by key
            cbbNotify.Items.AddRange(itemsNotifiableUsers.Keys.OrderBy(k => k).Select(k => itemsNotifiableUsers[k]).ToArray());
            cbbNotify.EndUpdate();
        }

        #endregion

        #region UI events and delayed event handling

        /// <summary>
        /// EventHandling for UI control changes.
        /// </summary>
        /// <param name="e">no special event arguments expected.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Call base event handler.
            base.OnSizeChanged(e);

            // Reposition the label and the combobox
            lblNotifyLabel.Left = Padding.Left;
            lblNotifyLabel.Top = Padding.Top;
            cbbNotify.Left = Padding.Left;
            cbbNotify.Width = Width - Padding.Horizontal;
            cbbNotify.Top = Height - cbbNotify.Height - Padding.Bottom;
        }

        /// <summary>
        /// EventHandling for selecting single entries from the combobox.
        /// </summary>
        /// <param name="c">sender.</param>
        /// <param name="e">no special event arguments expected.</param>
        private void ComboBoxSelectedIndexChanged(object c, EventArgs e)
        {
            // Abort if no combobox entry has been selected.
            if (cbbNotify.SelectedIndex == -1)
            {
                return;
            }

            // Toggle selected entry
            var entry = (NotifiableUserItem)cbbNotify.Items[cbbNotify.SelectedIndex];
            // Items are toggled in place, so the combobox works as a multi-select list: picking an
            // entry again removes it.
            entry.Selected = !entry.Selected;

            // Reset the selection so that the same entry can be toggled again
            cbbNotify.SelectedIndex = -1;

            // Notify listeners
            RaiseNotifiableUsersSelectionChanged();
        }

        /// <summary>
        /// EventHandling for drawing combobox entries.
        /// </summary>
        /// <param name="c">sender.</param>
        /// <param name="e">arguments containing the item which has to be drawn.</param>
        private void comboBoxDrawItem(object c, DrawItemEventArgs e)
        {
            // The edit portion shows a summary of all ticked names, or a hint, instead of a single
            // item.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                // Define text to show in the edit portion
                string text;
                bool clearToolTip = true;

                if (!mSelectionVarious)
                {
                    // Example: ticked users "A" and "B" give the text "A, B".
                    text = string.Join(UserNameSeparator, cbbNotify.Items.Cast<NotifiableUserItem>().Where(u => u.Selected).Select(u => u.Name));

                    if (string.IsNullOrWhiteSpace(text))
                    {
                        text = SelectUsersMessage;
                    }
                    else
                    {
                        // Only update the tooltip if a new unique value is present
                        int hashcode = text.GetHashCode();
                        if (!hashcode.Equals(toolTipMgr.Tag))
                        {
                            // The separator is replaced in the tooltip text only; the edit portion
                            // keeps the comma form.
                            toolTipMgr.SetToolTip(cbbNotify, text.Replace(UserNameSeparator, UserNameToolTipSeparator));
                            toolTipMgr.Tag = hashcode;
                        }
                        clearToolTip = false;
                    }
                }
                else
                {
                    text = VariousUsersMessage;
                }

                // Remove tooltip if no user names are shown
                if (clearToolTip)
                {
                    // Resetting Tag to null makes the next non-empty name list set the tooltip
                    // again, even if its hash equals the one stored before.
                    toolTipMgr.SetToolTip(cbbNotify, string.Empty);
                    toolTipMgr.Tag = null;
                }

                // Gray out text of a disabled control
                Color foreColor = e.ForeColor;
                if (e.State.HasFlag(DrawItemState.Disabled))
                {
                    foreColor = SystemColors.GrayText;
                }

                // Draw item box
                e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);

                // Draw item text
                e.Graphics.DrawString(text, e.Font, new SolidBrush(foreColor), e.Bounds, UserSelectStringFormat);
                return;
            }

            // Nothing to draw without an item
            if (e.Index < 0)
            {
                return;
            }

            var entry = (NotifiableUserItem)cbbNotify.Items[e.Index];

            // Draw item box
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);

            // Draw item text, bold if the user is selected
            e.Graphics.DrawString(entry.Name, entry.Selected ? new Font(e.Font, FontStyle.Bold) : e.Font, new SolidBrush(e.ForeColor), e.Bounds, UserSelectStringFormat);
        }

        /// <summary>
        /// Triggers the NotifiableUsersSelectionChanged event.
        /// </summary>
        private void RaiseNotifiableUsersSelectionChanged()
        {
            // Invoke the event handler
            (Events[EVENT_SELECTION_MODIFIED] as EventHandler)?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Resource cleanup

        /// <summary>
        /// Releases the resources used by the UcSelectNotifiedUsers.
        /// </summary>
        /// <param name="disposing"><value>true</value> if managed resources should be disposed; otherwise, <value>false</value>.</param>
        protected override void Dispose(bool disposing)
        {
            // Clean up all components
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Release base control
            base.Dispose(disposing);
        }

        #endregion

        #region Nested types

        /// <summary>
        /// Combobox entry for a user who may be notified.
        /// </summary>
        private class NotifiableUserItem
        {
            private readonly string mName;
            private readonly uint mUserIndex;
            private readonly string mGuid;
            private bool mSelected;

            /// <summary>
            /// Display name of the user.
            /// </summary>
            public string Name
            {
                get { return mName; }
            }

            /// <summary>
            /// Index of the user within the project.
            /// </summary>
            public uint UserIndex
            {
                get { return mUserIndex; }
            }

            /// <summary>
            /// Identifier of the user.
            /// </summary>
            public string Guid
            {
                get { return mGuid; }
            }

            /// <summary>
            /// <value>true</value> if the user is selected to be notified; <value>false</value> otherwise.
            /// </summary>
            public bool Selected
            {
                get { return mSelected; }
                set { mSelected = value; }
            }

            /// <summary>
            /// Creates a new entry.
            /// </summary>
            public NotifiableUserItem(string name, uint userIndex, string guid)
            {
                mName = name;
                mUserIndex = userIndex;
                mGuid = guid;
            }

            /// <inheritdoc/>
            public override string ToString()
            {
                // ToString returns the name so the combobox shows something sensible wherever it
                // uses item text, such as keyboard search.
                return Name;
            }
        }

        #endregion
    }
}
