/*
 * Keeps the issue list's two presentations, a tile ListView and a DataGridView, in step with the
 * issue shown in the model view. Tile mouse handlers find the clicked item, handle the status icon
 * and the context menu, work out Shift range bounds and raise IssuePanelClicked. UpdateIssueView
 * reads the selection of whichever view AppSettings._isTileView names, and when exactly one issue
 * is selected it passes that index to OnIssueChangeDisplay, which applies the issue's viewpoint
 * and hyperlink images and then scrolls to it. Code that changes the tile selection itself first
 * detaches the tile SelectedIndexChanged handler and calls BindTileEvents afterwards.
 * UInt32.MaxValue and -1 act as "no value" markers for the issue index and the saved grid scroll
 * row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Configuration;

namespace BCF_Manager
{
    public partial class DlgMain
    {
        /// <summary>
        /// Despite its name, this only detaches the tile selection handler, so that selection
        /// changes made by code here are not handled as user selections.
        /// </summary>
        private void WireTileEvents()
        {
            lvIssueTiles.SelectedIndexChanged -= lvIssueTiles_SelectedIndexChanged;
        }

        /// <summary>
        /// Removing the handler before adding it leaves exactly one subscription, however many
        /// times this is called.
        /// </summary>
        private void WireGridEvents()
        {
            dgvIssues.SelectionChanged -= OnSelectionChanged;
            dgvIssues.SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Only detaches the grid selection handler.
        /// </summary>
        private void BindGridChangeEvent()
        {
            dgvIssues.SelectionChanged -= OnSelectionChanged;
        }

        /// <summary>
        /// The selection is cleared while the tile handler is detached, so the clear raises no
        /// selection handling.
        /// </summary>
        private void ReloadIssueTiles()
        {
            WireTileEvents();
            lvIssueTiles.SelectedIndices.Clear();
            BindTileEvents();
        }

        private void ResetIssueGrid()
        {
            dgvIssues.ClearSelection();
        }

        private void RefreshTiles()
        {
            ReloadIssueTiles();
        }

        /// <summary>
        /// UInt32.MaxValue means no issue. Zero or several selected issues leave the display
        /// unchanged, so a multi-selection never picks one issue's view.
        /// </summary>
        private void UpdateIssueView(bool changeSelection = true)
        {
            uint issueIndex = System.UInt32.MaxValue;
            int selectedCount = 0;

            if (AppSettings._isTileView)
            {
                issueIndex = GetFirstSelectedTileIssueIndex();
                selectedCount = GetSelectedTileCount();
            }
            else
            {
                issueIndex = GetFirstSelectedIssueIndex();
                selectedCount = CountSelectedRows();
            }

            if (selectedCount == 1)
                OnIssueChangeDisplay(issueIndex, changeSelection);
        }

        /// <summary>
        /// Both branches of the first test can change the viewpoint. The second part then decides
        /// whether the viewpoint is cleared and whether hyperlink images are drawn.
        /// </summary>
        private void OnIssueChangeDisplay(uint issueIndex, bool changeSelection = true)
        {
            if (issueIndex == System.UInt32.MaxValue)
                return;

            _issueDataIssueIndex = issueIndex;

            CIssueData issueData = (CIssueData) MarkupsControl.Issues.GetIssueAtIndex(_issueDataIssueIndex);

            if (issueData != null && AppSettings.mWS_Params.IsEnabled)
            {                
                // A predefined workspace view is used only when the CONTROL_WORKSPACE_AUTOUPDATE
                // bit is clear in ControlsFlag.
                if ((issueData.IsSelected || issueData.IsSelectable) && (AppSettings.mWS_Params.ControlsFlag & IssueColor.CONTROL_WORKSPACE_AUTOUPDATE) == 0)
                {   // IMPORTANT - IsSelectable is set only if Workspace eneabled and flag set
                    WSPredefinedIssueView(issueData);
                }
                else
                {   // Update Predefined Views
                    if (issueData.ViewpointRelated != null)
                    {                        
                        CView view = issueData.ViewpointRelated;
                        // The model view is reassigned only when the related view has no viewpoint
                        // yet or its viewpoint is not marked mEqualated. Extents are shown only
                        // for an issue flagged mSetAsDefault.
                        if (view.mFlowMarkView.mViewpoint == null || !view.mFlowMarkView.mViewpoint.mEqualated)
                        {
                            _IssuesViewer.AssignModelViewToWSViewpoint(issueData, _currentView: null, showExtents: issueData.mSetAsDefault);
                            DefineAsDefaultWSPredefinedView(issueData);
                        }
                    }
                }
            }
            else
            {   // This is made to show selected tile (i.e., ready for 3D viewpoint) without Workspace enabled (Predefined views disabled)
                // This also runs when the issue lookup returned null, so each use of issueData is
                // guarded.
                if (issueData != null && issueData.ViewpointRelated != null && issueData.ViewpointRelated.mFlowMarkView.mViewpoint == null)
                { // Update current Model View
                    _IssuesViewer.AssignModelViewToWSViewpoint(issueData, _currentView: null, false);
                    ExecWithDoEvents(() => MarkupsControl.UpdateIssueInModel(issueData));
                }
            }

            // With mNoConflictAutoUpdate, the default flag is dropped and the viewpoint is cleared
            // before the images are shown.
            if (AppSettings.mWS_Params.IsEnabled && AppSettings.mWS_Params.mNoConflictAutoUpdate)
            {
                if (issueData != null)
                    issueData.mSetAsDefault = false;
                ExecWithDoEvents(() => _IssuesViewer.ClearViewpoint());
                if (issueData != null)
                    ExecWithDoEvents(() => marksManager.ShowHyperlinkImages(issueData, issueData.mSetAsInDefaultExtents));
            }
            else
            {
                // Without that setting, images are drawn only when the viewer already holds
                // viewpoints.
                if (issueData != null && !_IssuesViewer.mHandleViewpoints.IsEmpty())
                    ExecWithDoEvents(() => marksManager.ShowHyperlinkImages(issueData, issueData.mSetAsInDefaultExtents));
            }

            ScrollListViewsIssueAtIndex(issueIndex, changeSelection);  // changeSelection = true - otherwise "Previous/Next" functions resets selection after they change it. 
        }

        /// <summary>
        /// A new ImageList replaces the old one so that the new ImageSize takes effect.
        /// </summary>
        private void ResizeIssueTiles(int maxWidth)
        {
            lvIssueTiles.LargeImageList = new ImageList();

            iTileWidth = maxWidth;
            // The tile height follows the aspect ratio of pbIssueTile. For example, a 200x150
            // picture box gives a ratio of 1.333, so a maxWidth of 240 gives a height of 180.
            double pbRatio = (double) pbIssueTile.Width / pbIssueTile.Height;
            iTileHeight = (int)(iTileWidth / pbRatio);
            lvIssueTiles.LargeImageList.ImageSize = new Size(iTileWidth, iTileHeight);

            ArrangeIssueTiles();
            // The cache is cleared after resizing, so tiles are drawn again at the new size.
            ClearTileCache();
        }

        private void HandleTileMouseDown(object sender, MouseEventArgs e)
        {
            // Only Shift+press starts range selection, and only when the pointer is over a tile.
            if (ModifierKeys.HasFlag(Keys.Shift))
            {
                ListViewItem item = lvIssueTiles.GetItemAt(e.X, e.Y);
                if (item != null)
                    SelectIssueRange(item);
            }
        }

        private void HandleTileClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvIssueTiles.GetItemAt(e.X, e.Y);
            int id = -1;
            if (item != null)
                id = item.Index;

            // A click on empty space has no item, so id stays -1 and the handler returns.
            if (id < 0 || id >= lvIssueTiles.Items.Count)
                return;

            hoveredItem = lvIssueTiles.Items[id];

            if (AppSettings.mWS_Params.IsEnabled)
            {
                if (e.Button == MouseButtons.Right)
                {
                    ContextMenuStrip menu = BuildContextMenu(id);
                    menu.Show(lvIssueTiles.PointToScreen(new Point(e.X, e.Y)));
                }
                else
                {
                    Point clickPoint = new Point(e.X, e.Y);
                    Size iconSize = GetDefaultSize();
                    // The icon sits in the tile's bottom-right corner. For example, a tile at
                    // (10,20) that is 240x180, with a 16x16 icon and a margin of 4, gives left
                    // 10+240-16+4-7=231 and top 20+180-16+4-7=181. The vertical offset also uses
                    // iMarginHorizontal.
                    Rectangle iconBounds = new Rectangle(hoveredItem.Position.X + iTileWidth - iconSize.Width + iMarginHorizontal - 7,
                                                         hoveredItem.Position.Y + iTileHeight - iconSize.Height + iMarginHorizontal - 7,
                                                         iconSize.Width, iconSize.Height);

                    // The inequalities are strict, so a click exactly on the icon's border does
                    // not count as a hit.
                    if (clickPoint.X > iconBounds.Left)
                    {
                        if (clickPoint.X < iconBounds.Left + iconBounds.Width)
                        {
                            if (clickPoint.Y > iconBounds.Top)
                            {
                                if (clickPoint.Y < iconBounds.Top + iconBounds.Height)
                                {
                                    if (HandlePublishFailure(id))
                                        RedrawControl(lvIssueTiles);
                                }
                            }
                        }
                    }
                }
            }

            ListViewItem lastTile = lvIssueTiles.Items[lvIssueTiles.Items.Count - 1];
            // The last tile is recorded only if it is at least partly inside the client area. Both
            // fields are meant for IssuePanelClicked handlers, and _lastItemVisible is reset right
            // after them.
            _lastItemVisible = lastTile.Bounds.IntersectsWith(lvIssueTiles.ClientRectangle);
            if (_lastItemVisible)
                _lastItem = lastTile;

            // _tilesClicked is true only while IssuePanelClicked handlers run, which lets them
            // tell a tile click from other sources.
            _tilesClicked = true;
            if (IssuePanelClicked != null)
                IssuePanelClicked(sender, e);
            _tilesClicked = false;

            _lastItemVisible = false;
            // The selection handler is called directly, because a click can change the selection
            // while the handler is detached.
            lvIssueTiles_SelectedIndexChanged(lvIssueTiles, EventArgs.Empty);
        }

        private void SelectIssueRange(ListViewItem lvItem)
        {
            WireTileEvents();

            // The anchor moves to the far end of the current selection. For example, with {3,4,5}
            // selected, clicking 1 sets first=5 and last=1, and the swap below makes the range
            // 1..5. Clicking 8 gives 3..8. Clicking inside the selection keeps the previous
            // anchor.
            if (ModifierKeys.HasFlag(Keys.Shift))
            {
                if (lvIssueTiles.SelectedIndices.Count > 0)
                {
                    _lastIssueInRange = lvItem.Index;

                    if (_lastIssueInRange < lvIssueTiles.SelectedIndices[0])
                        _firstIssueInRange = lvIssueTiles.SelectedIndices[lvIssueTiles.SelectedIndices.Count - 1];

                    if (_lastIssueInRange > lvIssueTiles.SelectedIndices[lvIssueTiles.SelectedIndices.Count - 1])
                        _firstIssueInRange = lvIssueTiles.SelectedIndices[0];
                }

                // Both bounds are clamped to 0..Items.Count. Because the upper bound is Count
                // rather than Count-1, SelectRangeItems checks it again before selecting.
                _firstIssueInRange = Math.Max(0, _firstIssueInRange);
                _firstIssueInRange = Math.Min(_firstIssueInRange, lvIssueTiles.Items.Count);
                _lastIssueInRange = Math.Max(0, _lastIssueInRange);
                _lastIssueInRange = Math.Min(_lastIssueInRange, lvIssueTiles.Items.Count);

                if (_lastIssueInRange < _firstIssueInRange)
                {
                    int lastItem = _lastIssueInRange;
                    _lastIssueInRange = _firstIssueInRange;
                    _firstIssueInRange = lastItem;
                }
            }

            BindTileEvents();
        }

        private void SelectRangeItems()
        {
            RefreshTiles();
            WireTileEvents();

            // The loop selects both ends of the range and is skipped when the last bound is past
            // the end of the list.
            if (_lastIssueInRange < lvIssueTiles.Items.Count)
            {
                for (int i = _firstIssueInRange; i <= _lastIssueInRange; i++)
                {
                    lvIssueTiles.Items[i].Selected = true;
                }
            }

            BindTileEvents();
        }

        /// <summary>
        /// Scrolls the recorded last tile back into view once, then clears the flag so the next
        /// call does nothing.
        /// </summary>
        private void ClearLastItemHighlight()
        {
            if (_lastItem != null && _lastItemVisible)
            {
                _lastItem.EnsureVisible();
                _lastItemVisible = false;
            }
        }

        private void RestoreGridScroll()
        {
            // -1 means no scroll position is saved.
            if (_firstDisplayedScrollingRowIndex == -1)
                return;

            if (dgvIssues.RowCount == 0)
                return;

            try
            {
                // The position is capped so the last page stays full. For example, with 50 rows
                // and 20 fully shown, a saved 45 becomes 30.
                if (_firstDisplayedScrollingRowIndex > dgvIssues.RowCount - dgvIssues.DisplayedRowCount(false))
                    _firstDisplayedScrollingRowIndex = Math.Max(0, (dgvIssues.RowCount - dgvIssues.DisplayedRowCount(false)));

                dgvIssues.FirstDisplayedScrollingRowIndex = _firstDisplayedScrollingRowIndex;
            }
            catch (Exception)
            {
                // If the grid rejects the position, it falls back to the top.
                dgvIssues.FirstDisplayedScrollingRowIndex = 0;
            }
            // The saved position is reset so each one is restored only once.
            _firstDisplayedScrollingRowIndex = -1;
        }

        private bool IsTileView()
        {
            return AppSettings._isTileView;
        }
    }
}
