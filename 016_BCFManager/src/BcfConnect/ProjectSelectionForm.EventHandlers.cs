/*
 * Code-behind for the project selection form that links a web-service combo box, a project list
 * and an issue filter dialog. Choosing a project stores its index, name and GUID, enables the OK
 * and Filter controls and reapplies the filter. The filter fields are shared with the filter
 * dialog, which rewrites them by reference and then refreshes the label summary. Service entries
 * come from AppSettings.MRUs_Connect, and SaveConnectionToMru keeps that list ordered newest first
 * before calling CommitPending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Configuration;
using DataAccess;

namespace BcfConnect
{
	partial class ProjectSelectionForm : System.Windows.Forms.Form
	{
		#region Cleanup code

		protected override void Dispose(bool disposing )
		{
			// Container components are released only on an explicit dispose, not during
			// finalization; the base call runs in both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion


        private void OnProjectSelectionChanged(object sender, EventArgs e)
        {
            if (lvProjects.SelectedItems.Count != 0)
            {
                // The Tag holds a boxed uint, which must be unboxed as exactly uint before
                // converting to int; a direct (int) cast would throw InvalidCastException.
                mSelectedProject = (int)(uint)lvProjects.SelectedItems[0].Tag;
                this.btnOK.Enabled = true;

                sCurrentProjectName = (string)ReadValue(ReadBlock(AppSettings.mDataModel, (uint)mSelectedProject));
                sCurrentProjectGuid = (string)GetDataSource(ReadBlock(AppSettings.mDataModel, (uint)mSelectedProject));

                this.btnFilter.Enabled = true;
                this.lblFilterInfo.Visible = true;
            }
            else
            {
                this.btnOK.Enabled = false;
                sCurrentProjectGuid = "";
                this.btnFilter.Enabled = false;
                this.lblFilterInfo.Visible = false;
            }
            // Runs whether or not a project is selected, so the filter state always follows the
            // current selection.
            this.ApplyFilterSettings();
        }

        private void PopulateServiceList()
		{
			this.cmb_WS.Items.Clear();
			for (int i = 0; i < AppSettings.MRUs_Connect.Count; i++)
			{
				this.cmb_WS.Items.Add(AppSettings.MRUs_Connect[i].sService);
			}
		}

        private void SaveConnectionToMru()
        {
            // Lowercasing and trimming here means " Foo " and "foo" are stored as the same
            // service.
            AppSettings.ConnectEntry cMRUs_Connect = default(AppSettings.ConnectEntry);
            cMRUs_Connect.sService = this.cmb_WS.Text.Trim().ToLower();
            if (AppSettings.MRUs_Connect.Count == 0)
            {
                AppSettings.MRUs_Connect.Add(cMRUs_Connect);
            }
            else
            {
                // The new entry goes first and later duplicates are dropped, ignoring case.
                // Example: [b, a, c] plus "a" becomes [a, b, a, c], then [a, b, c]. If
                // MAX_MRU_CONNECT is 2, the tail is trimmed to [a, b]. The first-entry branch
                // above skips both steps.
                AppSettings.MRUs_Connect.Insert(0, cMRUs_Connect);
                int iEntry = 1;
                while (iEntry < AppSettings.MRUs_Connect.Count)
                {
                    if (AppSettings.MRUs_Connect[iEntry].sService.ToLower() == cMRUs_Connect.sService.ToLower())
                    {
                        AppSettings.MRUs_Connect.RemoveAt(iEntry);
                    }
                    else
                    {
                        // The index only advances when nothing was removed, because RemoveAt
                        // shifts the next entry into the current slot.
                        iEntry++;
                    }
                }
                while (AppSettings.MRUs_Connect.Count > AppSettings.MAX_MRU_CONNECT)
                {
                    AppSettings.MRUs_Connect.RemoveAt(AppSettings.MRUs_Connect.Count - 1);
                }
            }
            CommitPending();
        }

        private void OnConnectClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the text was typed rather than picked, so the indexer below
            // can throw; the catch hands any exception to ShowError, and UpdateControlStates runs
            // either way.
            int i = cmb_WS.SelectedIndex;
            //Check if connected service already
            try
            {
                string selectService = AppSettings.MRUs_Connect[i].sService.ToLower().Trim();
                for (int iProject = 0; iProject < AppSettings.MRUs_Project.Count; iProject++)
                {
                    string sName = AppSettings.MRUs_Project[iProject].sService.ToLower().Trim();
                    if (sName == selectService)
                    {
                        if (eConnectingType == 0)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            this.UpdateControlStates();
        }

        private void UpdateFilterInfo()
		{
			string sFilterInfo = "";
			// -1 means no project is selected; in that case, or when the lookup throws, the label
			// is set to an empty string.
			if (mSelectedProject > -1)
            {
				try
				{
                    var project = (BcfProject)ReadBlock(AppSettings.mDataModel, (uint)mSelectedProject);
                    sFilterInfo = (string)CreateRecord(bShowActive, bShowResolved, bShowClosed, bShowToApprove, bHideInvisibleForAll, project, iFilterTypeIndex, iFilterCustom1Index, iFilterCustom2Index,
                        iFilterPriorityIdx, filterPriorityOperator,
                        sFilterAssignedToEmail, iFilterMilestoneIndex, iFilterAreaIndex, sFilterCreatedByEmail, sFilterApprovalEmail, iFilterLabelIndex,
                        iFilterDeadline, filterDeadlineOperator);
				}
				catch (Exception ex)
				{
                    ShowError(ex);
				}
			}
            this.lblFilterInfo.Text = sFilterInfo;
            this.ToolTip1.SetToolTip(this.lblFilterInfo, sFilterInfo);
		}

		private void OnFilterClick(object sender, EventArgs e)
		{
            // The filter view is created once and reused on later clicks.
            if (AppSettings.issueFilterView == null)
            {
                AppSettings.issueFilterView = new BCF_Manager.IssueFilterView();
            }
            IDictionary<uint, string> customFields = AppSettings.ToIndexedNames(ReadBlock(AppSettings.mDataModel, (uint)mSelectedProject));
            // Every filter field is passed by ref, so the dialog writes the chosen values straight
            // into this form's state. The label is refreshed only when the dialog returns OK.
            if (AppSettings.issueFilterView.ShowForm(mSelectedProject, true, customFields,
                    ref bHideInvisibleForAll, ref bShowActive, ref bShowResolved, ref bShowClosed, ref bShowToApprove,
                    ref iFilterMilestoneIndex, ref iFilterLabelIndex, ref iFilterAreaIndex,
                    ref iFilterTypeIndex, ref iFilterCustom1Index, ref iFilterCustom2Index,
                    ref sFilterAssignedToEmail, ref sFilterCreatedByEmail, ref sFilterApprovalEmail,
                    ref iFilterPriorityIdx, ref filterPriorityOperator, ref iFilterDeadline, ref filterDeadlineOperator) == DialogResult.OK
                    )
            {
                this.UpdateFilterInfo();
            }
		}

		private void OnServiceSelectionChanged(object sender, System.EventArgs e)
		{
			this.UpdateControlStates();
		}

        private void UpdateControlStates()
        {
            // This branch runs when the trimmed, lowercased combo text differs from _spaceName. It
            // empties and disables the project list and turns off every control that depends on a
            // selection.
            if (IsCurrentServiceSpace())
            {
                this.lvProjects.Items.Clear();
                this.lvProjects.Enabled = false;
                this.btnFilter.Enabled = false;
                this.lblFilterInfo.Visible = false;
                this.btnOK.Enabled = false;
            }

            // Connect stays enabled for any non-empty text, including text that only differs from
            // the previous service in case.
            this.btnConnect.Enabled = !string.IsNullOrEmpty(cmb_WS.Text);
        }

        private bool IsCurrentServiceSpace()
		{
			return cmb_WS.Text.Trim().ToLower() != _spaceName;
		}

        private void OnProjectListResize(object sender, EventArgs e)
        {
            this.ResizeProjectColumn();
        }

        private void OnDrawProjectItem(object sender, DrawListViewItemEventArgs e)
        {
            System.Drawing.Brush br;
            if (e.Item.Selected)
            {
                br = new SolidBrush(System.Drawing.SystemColors.Highlight);
            }
            else
            {
                br = new SolidBrush(e.Item.BackColor);
            }
            // Both brushes are disposed once the item is drawn; selected items use the system
            // highlight colors instead of the item's own colors.
            using (br)
            using (Brush foreBrush = new SolidBrush(e.Item.Selected ? SystemColors.HighlightText : e.Item.ForeColor))
            {
                e.Graphics.FillRectangle(br, e.Bounds);
                e.Graphics.DrawString(e.Item.Text, lvProjects.Font, foreBrush, e.Bounds, new StringFormat()
                {
                    LineAlignment = StringAlignment.Center,
                });
            }
        }

		private void ResizeProjectColumn()
		{
			// The single column takes the list's full client width, so it stays filled after each
			// resize.
			int iWidth = this.lvProjects.ClientSize.Width;
            this.colHdrProject.Width = iWidth;
		}
	}
}
