/*
 * Keeps a most-recently-used list of service names in the shared SessionSettings and handles the
 * events of a form for choosing a service and a project. The combo box is filled from that list,
 * and entries are written back in most-recent-first order. Control state depends on whether the
 * typed text matches the space held in _spaceName; a mismatch clears and disables the project
 * list, the filter controls and OK. Filter fields are handed by reference to a shared filter
 * dialog, and RefreshFilterInfo turns them into the summary label. The project list is
 * owner-drawn, and its single column is sized to the list.
 */
using BCF_Manager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SessionSettings = ServiceClient.SessionSettings;

namespace ProjectSelection
{
    internal partial class ConnectForm : Form
    {
        private void PopulateConnectionList()
        {
            int i;
            workspaceComboBox.Items.Clear();
            // Items are added in list order, so combo index i corresponds to MRUs_Connect[i],
            // which ConnectToService relies on when it reads SelectedIndex.
            for (i = 0; i < SessionSettings.MRUs_Connect.Count; i++)
            {
                workspaceComboBox.Items.Add(SessionSettings.MRUs_Connect[i].sService);
            }
        }

        private void UpdateConnectionHistory()
        {
            SessionSettings.ConnectionEntry cmd_data = default;
            int i;
            // The name is stored trimmed and lowercased, so differences in case or surrounding
            // spaces never make separate entries.
            cmd_data.sService = workspaceComboBox.Text.Trim().ToLower();
            if (SessionSettings.MRUs_Connect.Count == 0)
            {
                SessionSettings.MRUs_Connect.Add(cmd_data);
                SessionSettings.SaveSettings();
                return;
            }

            // The new entry goes to the front, then later copies of the same name are removed. For
            // example, with [b, a, c] and "A " typed, the list becomes [a, b, a, c] and then [a,
            // b, c].
            SessionSettings.MRUs_Connect.Insert(0, cmd_data);
            i = 1;
            while (i < SessionSettings.MRUs_Connect.Count)
            {
                // The index only advances when nothing is removed, because RemoveAt shifts the
                // next entry into position i.
                if (string.Equals(SessionSettings.MRUs_Connect[i].sService.ToLower(), cmd_data.sService.ToLower()))
                {
                    SessionSettings.MRUs_Connect.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            // Entries beyond MAX_MRU_CONNECT are dropped from the end, which removes the oldest
            // ones first.
            while (SessionSettings.MRUs_Connect.Count > SessionSettings.MAX_MRU_CONNECT)
            {
                SessionSettings.MRUs_Connect.RemoveAt(SessionSettings.MRUs_Connect.Count - 1);
            }

            SessionSettings.SaveSettings();
        }

        private void ConnectToService(object sender, EventArgs e)
        {
            int c;
            int j;
            string p;
            // When nothing is selected, SelectedIndex is -1 and the list access throws. The catch
            // passes that exception to HandleException, and UpdateControlState still runs.
            c = workspaceComboBox.SelectedIndex;
            try
            {
                var k = SessionSettings.MRUs_Connect[c].sService.ToLower().Trim();
                for (j = 0; j < SessionSettings.MRUs_Project.Count; j++)
                {
                    p = SessionSettings.MRUs_Project[j].sService.ToLower().Trim();
                    if (string.Equals(k, p))
                    {
                        if (eConnectingType == SessionSettings.ConnectionType.Default)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SessionSettings.HandleException(ex);
            }

            UpdateControlState();
        }

        private void RefreshFilterInfo()
        {
            // The label and tooltip show an empty string when no project is selected or when
            // building the summary throws.
            string value = "";
            if (mSelectedProject > -1)
            {
                try
                {
                    var currentDM = (ProjectData)SessionSettings.mDataModel.GetProject((uint)mSelectedProject);
                    value = DL.FUNC_FILTER_ISSUE(bShowActive, bShowResolved, bShowClosed, bShowToApprove, bHideInvisibleForAll, currentDM, iFilterTypeIndex, iFilterCustom1Index, iFilterCustom2Index, iFilterPriorityIdx, filterPriorityOperator, sFilterAssignedToEmail, iFilterMilestoneIndex, iFilterAreaIndex, sFilterCreatedByEmail, sFilterApprovalEmail, iFilterLabelIndex, iFilterDeadline, filterDeadlineOperator);
                }
                catch (Exception ex)
                {
                    SessionSettings.HandleException(ex);
                }
            }

            lblFilterInfo.Text = value;
            ToolTip1.SetToolTip(lblFilterInfo, value);
        }

        private void ShowFilterDialog(object sender, EventArgs e)
        {
            // A single dialog instance is created on first use and reused, so it is shared across
            // calls through SessionSettings.
            SessionSettings.issueFilterView = SessionSettings.issueFilterView ?? new IssueFilterView();
            IDictionary<uint, string> labelsArray = SessionSettings.GetProjectLabels(SessionSettings.mDataModel.GetProject((uint)mSelectedProject));
            // The dialog writes its choices straight into this form's filter fields through the
            // ref parameters. The summary label is refreshed only when the dialog returns OK.
            if (SessionSettings.issueFilterView.ShowForm(mSelectedProject, true, labelsArray, ref bHideInvisibleForAll, ref bShowActive, ref bShowResolved, ref bShowClosed, ref bShowToApprove, ref iFilterMilestoneIndex, ref iFilterLabelIndex, ref iFilterAreaIndex, ref iFilterTypeIndex, ref iFilterCustom1Index, ref iFilterCustom2Index, ref sFilterAssignedToEmail, ref sFilterCreatedByEmail, ref sFilterApprovalEmail, ref iFilterPriorityIdx, ref filterPriorityOperator, ref iFilterDeadline, ref filterDeadlineOperator) == DialogResult.OK)
            {
                RefreshFilterInfo();
            }
        }

        private void HandleConnectionChanged(object sender, EventArgs e)
        {
            UpdateControlState();
        }

        private void UpdateControlState()
        {
            // Connecting is required again when the typed text differs from the current space, so the
            // project list, the filter controls and OK are reset.
            if (!IsCurrentSpaceSelected())
            {
                lvProjects.Items.Clear();
                lvProjects.Enabled = false;
                btnFilter.Enabled = false;
                lblFilterInfo.Visible = false;
                btnOK.Enabled = false;
            }

            // Any non-empty text enables Connect, including text made only of spaces.
            btnConnect.Enabled = !string.IsNullOrEmpty(workspaceComboBox.Text);
        }

        private bool IsCurrentSpaceSelected()
        {
            // The typed text is normalized but _spaceName is used as it is. A match therefore
            // needs _spaceName to be held trimmed and lowercased.
            return string.Equals(workspaceComboBox.Text.Trim().ToLower(), _spaceName);
        }

        private void HandleListViewResize(object sender, EventArgs e)
        {
            ResizeProjectColumn();
        }

        private void DrawProjectItem(object sender, DrawListViewItemEventArgs e)
        {
            Color color;
            Brush brush;
            // Selected items use the system highlight colors for background and text. Other items
            // use their own BackColor and ForeColor.
            if (e.Item.Selected)
            {
                color = SystemColors.Highlight;
            }
            else
            {
                color = e.Item.BackColor;
            }

            brush = new SolidBrush(color);
            try
            {
                Brush brush2;
                if (e.Item.Selected)
                {
                    brush2 = new SolidBrush(SystemColors.HighlightText);
                }
                else
                {
                    brush2 = new SolidBrush(e.Item.ForeColor);
                }

                // The nested finally blocks dispose both brushes even if painting throws.
                try
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                    // Text is vertically centered within the item bounds.
                    e.Graphics.DrawString(e.Item.Text, lvProjects.Font, brush2, e.Bounds, new StringFormat
                    {
                        LineAlignment = StringAlignment.Center
                    });
                }
                finally
                {
                    if (brush2 != null)
                    {
                        brush2.Dispose();
                    }
                }
            }
            finally
            {
                if (brush != null)
                {
                    brush.Dispose();
                }
            }
        }

        private void ResizeProjectColumn()
        {
            int num;
            Size size;
            size = lvProjects.ClientSize;
            num = size.Width;
            // The single project column is set to the list's client width, which leaves out a
            // vertical scrollbar.
            colHdrProject.Width = num;
        }

        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only on an explicit dispose, not
            // when the object is finalized.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
