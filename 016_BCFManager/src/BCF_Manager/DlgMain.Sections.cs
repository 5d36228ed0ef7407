/*
 * Tracks selection in the issue list and switches the lower panel between the issue and comment
 * sections. Virtual-list selection events record the selected index range, may extend a Shift
 * range selection, and enable issue editing. The issue and comment buttons and menus all go
 * through ApplySection, which stores the choice in mActiveSection, recolors the grid selection,
 * and swaps the quick-info panel for the comment editor. The bottom panel's layout is suspended
 * during the swap, and viewpoint command states are updated afterwards.
 */
using System;
using System.Windows.Forms;
using Configuration;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Methods
        private void OnIssueTilesVirtualSelectionChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // On deselection only the flag is cleared; the stored start and end indexes keep their
            // last values.
            if (e.IsSelected)
            {
                _hasVirtualSelection = true;
                _virtualStartIndex = e.StartIndex;
                _virtualEndIndex = e.EndIndex;

                // Shift without arrow keys triggers range selection, and only when the new range
                // differs from the recorded one. For example, a range of 3..7 against a stored
                // 3..7 skips the call.
                if (Control.ModifierKeys.HasFlag(Keys.Shift) && !_arrowsPressed)
                {
                    if (_virtualStartIndex != _firstIssueInRange || _virtualEndIndex != _lastIssueInRange)
                        SelectRangeItems();
                }

                DisableViewpointButtons();
                SetEditIssueEnabled(true);
            }
            else
            {
                _hasVirtualSelection = false;
            }
        }

        private void OnMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            e.ClickedItem.Visible = false;
            e.ClickedItem.Visible = true;
        }

        private void OnContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            e.ClickedItem.Visible = false;
            e.ClickedItem.Visible = true;
        }

        private void ucEditComment_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any exception from the lookup becomes 0. A message box appears only when showMessages is
        /// true and IsRecordValid passes, so callers can ask for a silent lookup.
        /// </summary>
        internal static uint GetIssueIdOrZero(object sender, bool showMessages = true)
        {
            try
            {
                if (IsRecordValid(sender))
                {
                    return 0;
                }

                return GetCurrentWidth(sender);
            }
            catch (Exception)
            {
                if (IsRecordValid(sender) && showMessages)
                {
                    ShowMessageBox(GetLocalizedText(AppSettings.ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND), WrapIntValue(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                return 0;
            }
        }

        private void OnIssuesButtonClick(object sender, EventArgs e)
        {
            ApplySection(IssueSection.IssuesSection, false);
        }

        private void OnIssuesMenuClick(object sender, EventArgs e)
        {
            ApplySection(IssueSection.IssuesSection, false);
        }

        private void OnCommentsButtonClick(object sender, EventArgs e)
        {
            // The comments section opens only when the details control shows page 0 and a comment
            // is selected (index above -1); otherwise the click does nothing.
            if ((int)GetActivePage(ucIssueDetails) == 0 && GetCommentsSelectedIndex(ucIssueDetails) > -1)
            {
                ApplySection(IssueSection.CommentsSection, false);
            }
        }
        #endregion

        #region Misc
        #region Methods
        /// <summary>
        /// Passing true for e reapplies the section even when c is already active; otherwise a
        /// repeated request returns at once.
        /// </summary>
        private void ApplySection(IssueSection c, bool e = false)
        {
            if (c == mActiveSection && !e)
                return;

            mActiveSection = c;
            // Suspending layout batches the visibility changes below so that ResumeLayout(true)
            // lays the panel out once.
            panelBottomHalf.SuspendLayout();

            if (mActiveSection == IssueSection.IssuesSection)
            {
                if (dgvIssues.Visible)
                {
                    // The active issue section uses the normal selection colors, while the
                    // comments branch switches to the non-active colors.
                    dgvIssues.RowsDefaultCellStyle.SelectionBackColor = ColorSelected.Color;
                    dgvIssues.RowsDefaultCellStyle.SelectionForeColor = ColorSelectedText;
                }
                else if (lvIssueTiles.Visible)
                {
                    // The tile view has no row cell style, so it is invalidated to repaint for the
                    // new section.
                    lvIssueTiles.Invalidate();
                }

                SetActive(ucIssueDetails, false);

                // Quick info gets an issue only when exactly one is selected; zero or several
                // selections pass null.
                var issues = GetSelectedIssues(true);
                SetQuickIssueInfoIssue(ucQuickIssueInfo, issues.Count == 1 ? issues[0] : null);
                ucEditComment.Visible = false;
                ucQuickIssueInfo.Visible = true;
            }
            else
            {
                if (dgvIssues.Visible)
                {
                    dgvIssues.RowsDefaultCellStyle.SelectionBackColor = ColorSelectedNonActive.Color;
                    dgvIssues.RowsDefaultCellStyle.SelectionForeColor = ColorSelectedTextNonActive;
                }
                else if (lvIssueTiles.Visible)
                {
                    lvIssueTiles.Invalidate();
                }

                SetActive(ucIssueDetails, true);
                ucQuickIssueInfo.Visible = false;
                ucEditComment.Visible = true;
            }

            panelBottomHalf.ResumeLayout(true);
            panelBottomHalf.Refresh();
            UpdateViewpointCommandStates();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is null when none were created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
