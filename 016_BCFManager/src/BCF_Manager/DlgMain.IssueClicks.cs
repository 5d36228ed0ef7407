/*
 * Handles mouse input on the issue grid. A mouse-down inside the row range sets the click flag,
 * and a cell click may reselect rows and, on a right click, open a context menu. Each cell click
 * then raises IssuePanelClicked with the click flag and first visible row index set only while
 * that event runs. Exceptions in the click handler are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        private void HandleIssueTilesMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = this.dgvIssues.HitTest(e.X, e.Y);
            // A hit-test row of -1 means the point is outside any row; the upper bound uses the
            // tile list's item count.
            if (hitTestInfo.RowIndex > -1 && hitTestInfo.RowIndex < this.lvIssueTiles.Items.Count)
            {
                this._listCellClicked = true;
            }
        }

        //mouse issues dgv


        private void HandleIssueCellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && !DlgMain.bIssuesLoading)
                {
                    if (e.Button == MouseButtons.Right && Configuration.AppSettings.mWS_Params.IsEnabled)
                    {
                        // The cell's display origin plus the click offset gives the click point in
                        // grid coordinates, which is converted to screen coordinates for placing
                        // the menu.
                        Point point3 = dgvIssues.GetCellDisplayRectangle(
                            e.ColumnIndex, e.RowIndex, false).Location;
                        point3.X += e.Location.X;
                        point3.Y += e.Location.Y;
                        Point point1 = dgvIssues.PointToScreen(point3);
                        bool isSelected =
                            dgvIssues.Rows[e.RowIndex].Selected;
                        // A right click on an unselected row makes that row the only selection
                        // unless the modifiers are exactly Control; a right click on an already
                        // selected row keeps the current selection.
                        if ((Control.ModifierKeys == Keys.Shift && !isSelected)
                            || (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control && !isSelected))
                        {
                            // Indices are copied first because clearing Selected changes
                            // SelectedRows while it is being read.
                            List<int> list = new List<int>();
                            for (int i = 0; i < dgvIssues.SelectedRows.Count; i++)
                            {
                                list.Add(
                                    dgvIssues.SelectedRows[i].Index);
                            }
                            foreach (int num in list)
                            {
                                dgvIssues.Rows[num].Selected = false;
                            }
                            dgvIssues.Rows[e.RowIndex].Selected = true;
                        }
                        this.BuildContextMenu(e.RowIndex).Show(point1);
                    }
                    this._firstDisplayedScrollingRowIndex =
                        dgvIssues.FirstDisplayedScrollingRowIndex;
                    // These values hold only while IssuePanelClicked subscribers run and are reset
                    // right after.
                    this._listCellClicked = true;
                    if (this.IssuePanelClicked != null)
                    {
                        this.IssuePanelClicked(sender, e);
                    }
                    this._listCellClicked = false;
                    this._firstDisplayedScrollingRowIndex = -1;
                }
            }
            catch (Exception e2)
            {
                modLogging.logthis(e2);
            }
        }
    }
}
