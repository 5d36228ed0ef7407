/*
 * Keeps MRUs_Project, the recent project connections, newest first, with one entry per project
 * GUID and service, and at most MAX_MRU_PROJECT entries, and rebuilds the Connect split button's
 * drop-down from it. Adding, promoting or clearing entries calls ResetSessionState, and syncing
 * filters calls it when a match is found. Also handles the display filter box, where Return
 * reloads and redraws the issue views, and the settings button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActionCatalog;
using Commands;
using Configuration;
using SettingsUi;
using static Configuration.AppSettings;
namespace BCF_Manager
{
	public partial class DlgMain : System.Windows.Forms.UserControl

	{
		private void AddRecentProject(ProjectFilterState FItem)
		{
			int iMru;

			// Entries without a project GUID are never stored.
			if (FItem.sProjectGuid == null)
				return;

			// A stored entry keeps its session id or refresh token only while FindSessionId or
			// FindRefreshToken still returns one for that service and user.
			if (FItem.bIsBcfApiService)
			{
				if (string.IsNullOrEmpty(FindSessionId(FItem.sService, FItem.sUsername)))
					FItem.sSessionId = string.Empty;
			}
			else
			{
				if (string.IsNullOrEmpty(FindRefreshToken(FItem.sService, FItem.sUsername)))
					FItem.sRefreshToken = string.Empty;
			}

			MRUs_Project.Insert(0, FItem);

			iMru = 1;
			// Scans from index 1 and drops older entries with the same GUID and service. The index
			// advances only when nothing is removed, because RemoveAt shifts the next entry into
			// iMru. Example: [B, A] plus A gives [A, B, A], then [A, B].
			while (iMru < MRUs_Project.Count)
			{
				if (MRUs_Project[iMru].sProjectGuid == FItem.sProjectGuid &&
					MRUs_Project[iMru].sService == FItem.sService)
				{
					MRUs_Project.RemoveAt(iMru);
				}
				else
				{
					iMru++;
				}
			}

			// Trims from the tail, so the oldest entries go first.
			while (MRUs_Project.Count > MAX_MRU_PROJECT)
			{
				MRUs_Project.RemoveAt(MRUs_Project.Count - 1);
			}

			ResetSessionState();
		}

		private void PromoteRecentProject(int iRow)
		{
			// Row 0 is already first, and negative rows are ignored.
			if (iRow <= 0)
				return;

			ProjectFilterState FItem = MRUs_Project[iRow];
			int iMru;

			// The same entry is inserted at the front, so the dedupe loop removes it from its old
			// position, now iRow + 1.
			MRUs_Project.Insert(0, FItem);

			iMru = 1;
			while (iMru < MRUs_Project.Count)
			{
				if (MRUs_Project[iMru].sProjectGuid == FItem.sProjectGuid &&
					MRUs_Project[iMru].sService == FItem.sService)
				{
					MRUs_Project.RemoveAt(iMru);
				}
				else
				{
					iMru++;
				}
			}

			while (MRUs_Project.Count > MAX_MRU_PROJECT)
			{
				MRUs_Project.RemoveAt(MRUs_Project.Count - 1);
			}

			ResetSessionState();
		}

		private void SyncFilterSettings(ProjectFilterState FItem)
		{
			bool bFound = false;

			// Each matching entry takes the filter settings from FItem and is moved to the front
			// of the list.
			for (int iMru = 0; iMru < MRUs_Project.Count; iMru++)
			{
				ProjectFilterState MruItem = MRUs_Project[iMru];

				if (MruItem.sProjectGuid == FItem.sProjectGuid &&
					MruItem.sService == FItem.sService)
				{
					MruItem.bShowClosed = FItem.bShowClosed;
					MruItem.bShowToApprove = FItem.bShowToApprove;
					MruItem.bHideInvisibleForAll = FItem.bHideInvisibleForAll;
					MruItem.iMilestoneFilterIndex = FItem.iMilestoneFilterIndex;
					MruItem.iLabelFilterIndex = FItem.iLabelFilterIndex;
					MruItem.iAreaFilterIndex = FItem.iAreaFilterIndex;
					MruItem.iTypeFilterIndex = FItem.iTypeFilterIndex;
					MruItem.iCustom1FilterIndex = FItem.iCustom1FilterIndex;
					MruItem.iCustom2FilterIndex = FItem.iCustom2FilterIndex;

					MRUs_Project.RemoveAt(iMru);
					MRUs_Project.Insert(0, MruItem);
					bFound = true;
				}
			}

			if (bFound)
				ResetSessionState();
		}

		private void RebuildRecentProjectsMenu()
		{
			ToolStripMenuItem tsMenuItem;
			ToolStripItem tsButtonItem;

			string sMenuItem;

			// The drop-down is rebuilt from scratch. Each project item's Tag holds its index in
			// MRUs_Project.
			tsSplitButton_Connect.DropDownItems.Clear();

			int iMru;

			for (iMru = 0; iMru < MRUs_Project.Count; iMru++)
			{
				if (iMru >= MAX_MRU_PROJECT)
				{
					break;
				}

				sMenuItem = MRUs_Project[iMru].sService;

				StripBaseUrl(ref sMenuItem);

				sMenuItem = sMenuItem + "/" + MRUs_Project[iMru].sProjectName;

				tsMenuItem = new ToolStripMenuItem();
				tsMenuItem.Text = sMenuItem;
				tsMenuItem.Tag = iMru;

				tsSplitButton_Connect.DropDownItems.Add(tsMenuItem);
			}

			// The separator and the Clear item are added only when at least one project is listed.
			if (tsSplitButton_Connect.DropDownItems.Count > 0)
			{
				tsSplitButton_Connect.DropDownItems.Add(new ToolStripSeparator());

				tsButtonItem = new ToolStripMenuItem();

				tsButtonItem.Text = GetLocalizedText(GUI_CLEAR_MENU);
				// The count is taken before the item is added, so the Tag equals the item's own
				// position. Example: 3 projects plus the separator give Tag 4.
				tsButtonItem.Tag = tsSplitButton_Connect.DropDownItems.Count;
				tsButtonItem.Image = ImageLookup.IconScaling.LoadIconBitmap(ResourceLookup.ResourceLookup.GetString(21142));

				tsSplitButton_Connect.DropDownItems.Add(tsButtonItem);
			}
		}
		private List<String> GetRecentProjectLabels()
		{
			List<string> items = new List<string>();

			for (int iMru = 0; iMru < MRUs_Project.Count; iMru++)
			{
				string sBuf = MRUs_Project[iMru].sService;

				StripBaseUrl(ref sBuf);

				// Unlike the menu text, these labels join service and project name with a comma.
				sBuf = sBuf + "," + MRUs_Project[iMru].sProjectName;

				items.Add(sBuf);
			}

			return items;
		}

		private void StripBaseUrl(ref string sUrl)
		{
			int iJaltatraLen = AppSettings.JALTATRA_URL.Length;
			int iUrlLen = sUrl.Length;
			// The suffix is stripped only when the URL is strictly longer than it, so a URL equal
			// to JALTATRA_URL is kept whole.
			if (iUrlLen > iJaltatraLen)
			{
				// Compares only the tail of the URL of JALTATRA_URL's length.
				if (sUrl.Substring(iUrlLen - iJaltatraLen, iJaltatraLen) == AppSettings.JALTATRA_URL)
				{
					sUrl = sUrl.Substring(0, iUrlLen - iJaltatraLen);
				}
			}
		}

		private List<String> GetRecentSearches()
		{
			List<string> items = new List<string>();

			for (int iMRUs = 0; iMRUs < MRUs.Count; iMRUs++)
			{
				// Null or empty searches are skipped.
				if (!string.IsNullOrEmpty(MRUs[iMRUs]))
					items.Add(string.Empty + MRUs[iMRUs]);
			}

			return items;
		}

		private void ClearRecentProjects()
		{
			MRUs_Project.Clear();
			ResetSessionState();

			RebuildRecentProjectsMenu();
		}

		private void SaveRecentSearches()
		{
			// Empties the recent-search list, then resets session state and rebuilds the recent
			// menu.
			MRUs.Clear();
			ResetSessionState();
			RebuildRecentMenu();
		}

		private void OnControlLoad(object sender, EventArgs e)
		{
			this.HideAdvancedIssueManager();
		}

		private void OnFilterKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TrackAnalyticsEvent(AppLabels.IssueFilter, CommandLabels.Search);
				ApplyDisplayFilter(tsTextBox_DisplayFilter.Text);
			}
		}


		private void ApplyDisplayFilter(string sText)
		{
			this.Cursor = Cursors.WaitCursor;
			ResetIssueViews(true);
			FilterText = sText;

			// bFilterOnText is true only for non-empty text and only during the reload below. It
			// is set back to false afterwards.
			if (!string.IsNullOrEmpty(sText))
			{
				bFilterOnText = true;
			}

			ReloadIssues();
			FillIssueGrid();
			RefreshIssueView();
			SelectIssue(0);
			SelectIssueByIndex(0u);
			RefreshIssueView(true);
			UpdateIssueView(true);

			if (tsTextBox_DisplayFilter.Visible == true)
				tsTextBox_DisplayFilter.Focus();

			bFilterOnText = false;
			DisableAutoSync();
			this.Cursor = Cursors.Default;
		}

		#region Button events

		private void OnSettingsClick(object sender, EventArgs e)
		{
			// The dialog opens only when HasPendingChanges returns true. ApplyPendingChanges runs
			// after the modal dialog closes.
			if (!HasPendingChanges())
				return;

			TrackAnalyticsEvent(AppLabels.Settings, CommandLabels.ShowSettingsDialog);
			SettingsForm FSettings = new SettingsForm();
			FSettings.ShowDialog();
			ApplyPendingChanges();
		}
		#endregion

	}
}
