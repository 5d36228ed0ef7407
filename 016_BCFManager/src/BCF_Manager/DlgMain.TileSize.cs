/*
 * Sizes the issue tiles from the tile-size setting, computes and stretches column widths for the
 * issues grid, and handles small UI events: the logo link, splitter drags, toolbar button state
 * and mouse clicks. AutoSizeIssueColumns measures header and cell text and stores the minimum
 * width and per-column optimal widths, and LayoutIssueColumns then reads those values to fill the
 * grid's width. Mouse-down events from a control and all of its descendants are passed on as
 * IssuePanelClicked unless a tile or list-cell click flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using static BCF_Manager.BCFGlobal;

using Configuration;
using ActionCatalog;
using Commands;

namespace BCF_Manager
{
	public partial class DlgMain : UserControl
	{
		/// <summary>
		/// A setting of 0 maps to Small and 2 maps to Large; 1 and any other value, including
		/// out-of-range ones, fall back to Medium.
		/// </summary>
		private TileSize DetermineTileSize()
		{
			TileSize size = TileSize.Medium;
			int setting = AppSettings.iTileSize;

			if (setting == 0)
				size = TileSize.Small;
			else if (setting == 2)
				size = TileSize.Large;
			else
				size = TileSize.Medium;

			return size;
		}

		void ApplyTileSize()
		{
			// Uses the same 0/2/other mapping as DetermineTileSize, but takes the pixel size from
			// the matching small, medium or large setting.
			switch (AppSettings.iTileSize)
			{
				case 0:
					ResizeIssueTiles(AppSettings.iTileSizeSmall);
					break;
				case 2:
					ResizeIssueTiles(AppSettings.iTileSizeLarge);
					break;
				default:
					ResizeIssueTiles(AppSettings.iTileSizeMedium);
					break;
			}
		}

		void OnJaltaTraLinkClicked(object sender, EventArgs e)
		{
			TrackAnalyticsEvent(AppLabels.Miscellaneous, CommandLabels.JaltaTraLogo);
			string url = AppSettings.TEXT_URL_JALTATRA_COM;

			// UseShellExecute lets the shell open the URL with its default handler. A failure to
			// start is logged and not rethrown.
			try
			{
				var psi = new System.Diagnostics.ProcessStartInfo(url);
				psi.UseShellExecute = true;
				System.Diagnostics.Process.Start(psi);
			}
			catch(Exception ex)
			{
				logger.Error(ex);
			}
		}

		void OnSplitterMoved(object sender, SplitterEventArgs e)
		{
			// Raises SplitterMoved only when it has subscribers, passing the new splitter
			// distance.
			if (SplitterMoved != null)
			{
				SplitterMoved(sender, new SplitterMovedArgs(sender, splitContainer1.SplitterDistance));
			}

			// Restores the cursor that OnSplitterMoving switched to HSplit.
			Cursor.Current = Cursors.Default;
		}

		void OnSplitterMoving(object sender, SplitterCancelEventArgs e)
		{
			Cursor.Current = Cursors.HSplit;
		}

		void UpdateEditIssueButton(object sender, EventArgs e)
		{
			EditIssueEnabled = tsButton_EditIssue.Enabled;
		}

		void UpdateAddIssueButton(object sender, EventArgs e)
		{
			AddIssueEnabled = tsButton_AddIssue.Enabled;
		}

		void UpdateDeleteIssueButton(object sender, EventArgs e)
		{
			DeleteIssueEnabled = tsButton_DeleteIssue.Enabled;
		}

		void AutoSizeIssueColumns()
		{
			// The first resizable column sets the shared minimum width: six 'n' characters in the
			// header font, plus twice the header content's left inset, plus 2 px. For example, 48
			// px of text with a 5 px inset gives 48 + 10 + 2 = 60.
			bool isFirstColumn = true;

			foreach (DataGridViewColumn col in this.dgvIssues.Columns)
			{
				if (col.Resizable == DataGridViewTriState.False)
					continue;

				if (isFirstColumn)
				{
					Size szMin = TextRenderer.MeasureText(new string('n', 6), this.dgvIssues.ColumnHeadersDefaultCellStyle.Font);
					MIN_ISSUE_COLUMN_WIDTH_PX = (uint)szMin.Width;
					MIN_ISSUE_COLUMN_WIDTH_PX = MIN_ISSUE_COLUMN_WIDTH_PX + (uint)(col.HeaderCell.ContentBounds.Left * 2 + 2);
					isFirstColumn = false;
				}

				col.MinimumWidth = (int)MIN_ISSUE_COLUMN_WIDTH_PX;

				ColumnLayout columnColumnLayoutInfo;
				// Columns with no layout entry keep only the minimum width.
				if (!IssueGridColumnLayoutInfo.TryGetValue(col.Name, out columnColumnLayoutInfo))
					continue;

				Size szName = TextRenderer.MeasureText(col.HeaderText, col.HeaderCell.InheritedStyle.Font);
				Size sz = TextRenderer.MeasureText(new string('n', (int)columnColumnLayoutInfo.CellOptimalChars), col.HeaderCell.InheritedStyle.Font);

				columnColumnLayoutInfo.HeaderOptimalWidth = (uint)(szName.Width + col.HeaderCell.ContentBounds.Left * 2 + 2);
				columnColumnLayoutInfo.CellOptimalWidth = (uint)(sz.Width + 2);

				// A non-growable column cannot be dragged narrower than its optimal width.
				if (!columnColumnLayoutInfo.Growable)
				{
					col.MinimumWidth = (int)columnColumnLayoutInfo.OptimalWidth;
				}

				col.Width = (int)columnColumnLayoutInfo.OptimalWidth;
			}
		}

		void LayoutIssueColumns() // Stretch to full width
		{
			uint minWidthPx = MIN_ISSUE_COLUMN_WIDTH_PX;

			IEnumerable<DataGridViewColumn> dataGridViewColumns = this.dgvIssues.Columns
				.Cast<DataGridViewColumn>()
				.Where(col => col.Visible)
				.OrderBy(col => col.DisplayIndex)
				.ToArray();

			// Columns with no layout entry count at the minimum width in both sums.
			uint totalWidthPx = (uint)dataGridViewColumns.Select(col =>
				{
					ColumnLayout columnLayoutInfo;
					if (IssueGridColumnLayoutInfo.TryGetValue(col.Name, out columnLayoutInfo))
						return (int)columnLayoutInfo.OptimalWidth;

					return (int)minWidthPx;
				}
			).Sum();

			uint headerWidthPx = (uint)dataGridViewColumns.Select(col =>
				{
					ColumnLayout columnLayoutInfo;
					if (IssueGridColumnLayoutInfo.TryGetValue(col.Name, out columnLayoutInfo))
						return (int)columnLayoutInfo.HeaderOptimalWidth;

					return (int)minWidthPx;
				}
			).Sum();

			bool useOptimalWidth = true;
			bool isRearrangeNecessary = false;
			float recalculatedColumnWidthRatio = 1f;

			Size clientSize = this.dgvIssues.ClientSize;
			int availableWidthPx = clientSize.Width;

			// If the header and rows are taller than the client area, a vertical scrollbar takes
			// part of the width, so its width is subtracted.
			int contentHeightPx = this.dgvIssues.ColumnHeadersHeight
				+ this.dgvIssues.Rows.Cast<DataGridViewRow>().Sum(row => row.Height);
			if (contentHeightPx > this.dgvIssues.ClientSize.Height)
			{
				availableWidthPx -= SystemInformation.VerticalScrollBarWidth;
			}

			// When the optimal widths fit, growable columns are scaled up. For example, a total of
			// 600 with 900 available gives a ratio of 1.5, so 100 becomes 150. Otherwise, if the
			// header widths fit, those are scaled instead. Failing both, the ratio is 1 and the
			// widths stay unchanged.
			if (totalWidthPx < availableWidthPx)
			{
				isRearrangeNecessary = true;
				recalculatedColumnWidthRatio = availableWidthPx / (float)totalWidthPx;
			}
			else if (headerWidthPx < availableWidthPx)
			{
				isRearrangeNecessary = true;
				useOptimalWidth = false;
				recalculatedColumnWidthRatio = availableWidthPx / (float)headerWidthPx;
			}
			else
			{
				recalculatedColumnWidthRatio = Math.Max(1f, availableWidthPx / (float)totalWidthPx);
			}

			foreach (DataGridViewColumn col in dataGridViewColumns)
			{
				ColumnLayout columnLayoutInfo;
				if (!IssueGridColumnLayoutInfo.TryGetValue(col.Name, out columnLayoutInfo))
				{
					col.Width = (int)MIN_ISSUE_COLUMN_WIDTH_PX;
					continue;
				}

				int widthPx = (int)(useOptimalWidth
					? columnLayoutInfo.OptimalWidth
					: columnLayoutInfo.HeaderOptimalWidth);

				if (columnLayoutInfo.Growable)
				{
					// Floor and Max make sure a column is never narrower than its base width.
					widthPx = Math.Max((int)Math.Floor(recalculatedColumnWidthRatio * widthPx), widthPx);
				}

				col.Width = widthPx;
			}

			// The title column takes the remainder so the sum equals the available width. For
			// example, 700 for the other columns and 900 available leaves 200.
			if (isRearrangeNecessary)
			{
				int otherColumnsWidthPx = dataGridViewColumns.Sum(col => col.Width)
					- this.dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_TITLE].Width;

				DataGridViewColumn foundColumn = this.dgvIssues.Columns[AppSettings.ISSUE_COLUMNNAME_TITLE];
				foundColumn.Width = availableWidthPx - otherColumnsWidthPx;
			}
		}

		private string TruncateWithEllipsis(string text, Font font, int MaxWidth)
		{
			string result = text;

			// Drops one trailing character per pass and trims whitespace, stopping once the
			// measured width fits or the text is empty.
			while (true) {
				var textSize = ellipseGraphics.MeasureString(result, font);
				if (textSize.Width <= MaxWidth)
				{
					break;
				}
		
				if (text.Length == 0)
				{
					break;
				}

				text = text.Substring(0, text.Length - 1).TrimEnd();
				result = text + "";
			}

			return result;
		}

		private static void SetDoubleBuffered(object ctrl, bool val)
		{
			object[] binding = {val};
			// Sets a non-public instance property of Control, named by the setting, through
			// reflection.
			typeof(Control).GetProperty(AppSettings.BUTTONS_269, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ctrl, binding[0], null);
		}

		void HookMouseEvents(Control control)
		{
			// Recursively hooks MouseDown on every descendant present at call time; children added
			// later are not hooked.
			control.MouseDown += OnControlMouseClick;

			foreach (Control child in control.Controls)
			{
				HookMouseEvents(child);
			}
		}

		void OnControlMouseClick(object sender, EventArgs e)
		{
			// Clicks on tiles or list cells are suppressed, and only other clicks reach
			// IssuePanelClicked.
			if (_tilesClicked)
				return;

			if (_listCellClicked)
				return;

			if (IssuePanelClicked != null)
				IssuePanelClicked(sender, e);
		}
	}
}
