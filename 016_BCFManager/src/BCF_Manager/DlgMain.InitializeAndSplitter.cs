/*
 * Handles the main control's command buttons, splitter layout, startup and connection refresh. The
 * two command handlers each resolve a command from commandFactory and pass it to BeginUrlRequest.
 * The splitter helpers pin or release Panel1's size and raise the shared
 * _dgvIssuesSizeChangedIgnore flag around some programmatic resizes. Initialize keeps
 * mSetupFormInProgress set while it opens a remote session into AppSettings.mDataModel, fills the
 * issue grid and applies the saved view mode. RefreshConnection takes one of three paths based on
 * the web-service settings, and on an exception restores the cursor and reports the error unless
 * robot mode is active.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Configuration;
using Messaging;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteCommandClick(object sender, EventArgs e)
        {
            // When resolution yields null the click does nothing, so no request is started.
            object command = ResolveBinding(this.commandFactory, this);
            if (command == null)
                return;

            BeginUrlRequest(command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDiscardClick(object sender, EventArgs e)
        {
            DiscardAndReloadIssues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunAlternateCommandClick(object sender, EventArgs e)
        {
            BeginUrlRequest(ResolveOwner(this.commandFactory, this));
        }

        #region AutoSync

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAutoSyncMenu()
        {
            // Image 0 marks auto-sync as on and image 1 as off.
            tsMenuItem_AutoSync.ImageIndex = IsAutoSyncEnabled() ? 0 : 1;
        }

        #endregion

        #region UI RELATED

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSelectNotifiedUserState(bool enabled)
        {
            // The picker is enabled only when the caller allows it, the web service is enabled and
            // auto-sync is off; any one of these failing disables it.
            ucSelectNotifiedUsers.Enabled = (enabled && AppSettings.mWS_Params.IsEnabled && !IsAutoSyncEnabled());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SplitterDistance(int splitterDistance)
        {
            // The flag is true only for this assignment, so size changes raised by setting
            // SplitterDistance happen while it is set.
            _dgvIssuesSizeChangedIgnore = true;
            this.splitContainer1.SplitterDistance = splitterDistance;
            _dgvIssuesSizeChangedIgnore = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySplitterLayout(bool collapsePanel2)
        {
            // Suspending layout lets the size pinning and the Panel2 collapse run as a single
            // layout pass on ResumeLayout.
            splitContainer1.SuspendLayout();

            // freeze the upper panel at its current size
            splitContainer1.Panel1.MaximumSize = new Size(splitContainer1.Panel1.Size.Width, splitContainer1.Panel1.Size.Height);
            // With minimum and maximum both equal to the current size, Panel1 cannot grow or
            // shrink when Panel2 is collapsed or restored.
            splitContainer1.Panel1.MinimumSize = new Size(splitContainer1.Panel1.Size.Width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.Size = new Size(splitContainer1.Panel1.Size.Width, splitContainer1.Panel1.Size.Height);

            splitContainer1.Panel2Collapsed = collapsePanel2;
            splitContainer1.ResumeLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSplitterHeight(int height)
        {
            // The height is changed only while Panel2 is collapsed; otherwise the call does
            // nothing.
            if (!splitContainer1.Panel2Collapsed)
                return;

            // Width is kept and height is pinned. For example, 300 fixes Panel1 at exactly 300
            // pixels tall.
            splitContainer1.Panel1.MaximumSize = new Size(splitContainer1.Panel1.Size.Width, height);
            splitContainer1.Panel1.MinimumSize = new Size(splitContainer1.Panel1.Size.Width, height);
            splitContainer1.Panel1.Size = new Size(splitContainer1.Panel1.Size.Width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSplitterWidth(int width)
        {
            // Unlike SetSplitterHeight, this pins the width whether or not Panel2 is collapsed.
            splitContainer1.Panel1.MaximumSize = new Size(width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.MinimumSize = new Size(width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.Size = new Size(width, splitContainer1.Panel1.Size.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetSplitterLayout()
        {
            _dgvIssuesSizeChangedIgnore = true;
            // A maximum of 0 by 0 removes the upper bound. The new minimum keeps the current width
            // and lets the height shrink to no less than 200 pixels.
            splitContainer1.Panel1.MaximumSize = new Size(0, 0);
            splitContainer1.Panel1.MinimumSize = new Size(splitContainer1.Panel1.Size.Width, 200);
            _dgvIssuesSizeChangedIgnore = false;
        }

        /// <summary>
        /// Identifies whether the DlgMain is activated and shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsActivated()
        {
            // The result is exactly that of HasPendingChanges.
            return HasPendingChanges();
        }

        #endregion

        #region SS_03 INITIALIZE
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            // The flag stays set for the whole setup and is cleared at the end, even when the
            // checks below fail and no setup runs.
            mSetupFormInProgress = true;

            // All setup steps run only when the connection is active and HasPendingChanges is
            // true.
            if (IsConnectionActive() && HasPendingChanges())
            {
                CreateMainDialogFlaggingImages();

                string clientId = (string)GetApplicationClientId();
                // Longer ids are cut to their first 10 characters, so a 14-character id keeps its
                // first 10, while ids of 10 or fewer are passed unchanged.
                if (clientId.Length > 10)
                    clientId = clientId.Substring(0, 10);

                // The session is stored in AppSettings.mDataModel before the next three calls,
                // which all read it from there.
                AppSettings.mDataModel = (Session)InvokeRemoteCall(GetAccessToken(), GetCurrentUserName(), clientId);
                ShutdownSession(AppSettings.mDataModel);
                PostMessageWithCode(AppSettings.mDataModel, AppSettings.BC_TIMESTAMP_FORMAT_USER_LOCAL, WrapIntValue(21766));
                FlushPending(AppSettings.mDataModel);

                RefreshProjectView(false, true);
                // The control is enabled after the project view refresh and before the project is
                // closed and the grid is filled.
                this.Enabled = true;
                CloseProject(false);
                FillIssueGrid();
                RefreshIssueView(true);
                UpdateIssueView(true);
                ApplyColumnMenuState(GetCurrentProject());

                // Tile view applies the saved tile size; otherwise the list view is refreshed.
                if (AppSettings._isTileView)
                {
                    ApplyViewMode((TileSize)AppSettings.iTileSize);
                }
                else
                {
                    RefreshIssueView2();
                }

                UpdateNewVersionButton();
            }

            mSetupFormInProgress = false;
        }        
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutButtonRow(bool isDeletableModeChecked, System.Windows.Forms.Button btn, ref int x_Offset, ref int y_Offset)
        {
            // A hidden button is not moved and does not advance the offset.
            btn.Visible = isDeletableModeChecked;

            if (isDeletableModeChecked)
            {
                btn.Location = new Point(x_Offset, y_Offset);
                // Buttons are placed left to right with a 6-pixel gap. For example, x_Offset 10
                // and width 80 put the next button at 96, with y unchanged.
                x_Offset += (btn.Width + 6);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsWebServiceEnabled()
        {
            return AppSettings.mWS_Params.IsEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFormOnScreen(Form frm)
        {
            // A form counts as on screen only when its whole rectangle fits inside a single
            // screen's working area, so a form spanning two monitors returns false.
            foreach (Screen screen in Screen.AllScreens)
            {
                Rectangle formRectangle = new Rectangle(frm.Location.X, frm.Location.Y, frm.Width, frm.Height);

                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OffsetControlLocation(Control control, int x = 0, int y = 0)
        {
            // Offsets are relative to the current location and default to 0 on each axis.
            control.Location = new Point(control.Location.X + x, control.Location.Y + y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetIssueCount()
        {
            uint count = GetCurrentVersion(AppSettings.mDataModel);

            // A value of 1 or less is polled up to 10 more times, 100 ms apart. This blocks the
            // calling thread for up to about a second and returns the last value read even if it
            // is still 1 or less.
            if (count <= 1)
            {
                for (int iRetried = 0; iRetried < 10; iRetried++)
                {
                    Thread.Sleep(100);
                    count = GetCurrentVersion(AppSettings.mDataModel);
                    if (count > 1)
                        break;
                }
            }

            return count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateNewVersionButton()
        {
            // The button is shown only when the count is exactly 3 and is never hidden here.
            if (GetIssueCount() == 3)
                tsButton_NewVersion.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveProjectMru()
        {
            // The current project is either added to the recent list or only has its filter
            // settings synced, depending on bSaveToProjectMRU.
            if (AppSettings.bSaveToProjectMRU)
                AddRecentProject(AppSettings.piCurrent);
            else
                SyncFilterSettings(AppSettings.piCurrent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshConnection()
        {
            try
            {
                // The full path needs a non-placeholder email, a refresh token, a service URL and
                // the service enabled; only then is the selected project reopened.
                if (AppSettings.mWS_Params.User_email != AppSettings.TEXT_SETTINGS_EMPTY_USERNAME &&
                    !string.IsNullOrEmpty(AppSettings.mWS_Params.RefreshToken) &&
                    !string.IsNullOrEmpty(AppSettings.mWS_Params.User_email) &&
                    !string.IsNullOrEmpty(AppSettings.mWS_Params.WS_URL) &&
                    AppSettings.mWS_Params.IsEnabled)
                {
                    RefreshProjectView(false, true);
                    SaveProjectMru();
                    OpenProject(iSelectedProjectIndex);
                    SetPublishColumnChecked(true);
                }
                else if (AppSettings.mWS_Params.User_email != AppSettings.TEXT_SETTINGS_EMPTY_USERNAME &&
                    !string.IsNullOrEmpty(AppSettings.mWS_Params.User_email) &&
                    !AppSettings.mWS_Params.IsEnabled)
                {
                    // With an email set but the service disabled, only the view and the column
                    // header are refreshed.
                    RefreshProjectView(false, true);
                    SetPublishColumnChecked(false);
                }
                else
                {
                    // Any other case turns the service off and resets the session state.
                    RefreshProjectView(false, true);
                    AppSettings.mWS_Params.IsEnabled = false;
                    SetPublishColumnChecked(false);
                    ResetSessionState();
                }

                // The toolbar is updated after whichever branch ran.
                UpdateToolbarState();
            }
            catch (Exception ex)
            {
                // The exception is handed to SaveAutoSyncSetting before any message is built.
                SaveAutoSyncSetting(ex);

                Cursor OldCursor = this.Cursor;
                // The cursor is forced to default while the message shows and restored afterward.
                this.Cursor = Cursors.Default;
                string message = (string)ResolveImage(GetExceptionMessage(ex), AppSettings.mWS_Params.WS_URL);

                // In robot mode the message is built but not shown.
                if (!_robotModeActive)
                    ShowMessageBox(message, WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.Cursor = OldCursor;
            }
        }

        #region EVENT SELECTED ISSUe CHANGED

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPublishColumnChecked(bool isChecked)
        {
            // The header reads as the action column when checked and as the modified column
            // otherwise; in both cases the column is read-only.
            DataGridViewColumn column = dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_TOPUBLISH];

            if (isChecked)
                column.HeaderText = GetLocalizedText(AppSettings.GUI_COLUMN_ACTION);
            else
                column.HeaderText = GetLocalizedText(AppSettings.GUI_COLUMN_MODIFIED);

            column.ReadOnly = true;
        }

        #endregion
    }
}
