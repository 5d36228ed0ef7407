/*
 * Draws the owner-drawn issue tiles and switches the issue display between the grid (dgvIssues)
 * and the tile list (lvIssueTiles), carrying the selection across. For each item, DrawIssueTile
 * finds the issue through the IssueRowState stored in the item's Tag. It then paints the selection
 * background, the cached thumbnail, a status badge, an extra image and finally the caption.
 * RefreshIssueView2 and ApplyViewMode toggle which control is visible and flip
 * AppSettings._isTileView. They rebuild the selection only when that flag actually changes, so
 * calling either one again just refreshes icons and focus. The field col and the shared ColorBrush
 * carry the caption colour through each draw call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using ActionCatalog;
using Commands;

namespace BCF_Manager
{
	public partial class DlgMain : System.Windows.Forms.UserControl
    {
        #region DRAWING
        /// <summary>
        /// Requires e.Item.Tag to be an IssueRowState. If the issue cannot be found, the method
        /// returns before drawing anything, so the tile stays blank with no caption.
        /// </summary>
        private void DrawIssueTile(object c, DrawListViewItemEventArgs e)
        {
            IssueRowState properties;
            NativeObject issue;
            Brush backGround;
            Image sourceImage;
            string sIssueGUID;
            Rectangle bonusRect;
            Image additionImage;
            Rectangle additionRect;

            properties = (IssueRowState)e.Item.Tag;
            issue = null;
            try
            {
                // Any exception from the lookup is swallowed and treated like a missing issue.
                issue = (NativeObject)GetEntryAt(ReadValue(AppSettings.mDataModel), properties.IssueIndex);
            }
            catch (Exception)
            {
            }
            if (issue == null)
                return;

            // Selection colours differ depending on whether the issues section is the active one.
            // col is a field, so it must be set on every path before the caption is drawn at the
            // end.
            if (e.Item.Selected == true)
            {
                backGround = ColorSelected;
                col = ColorSelectedText;
                if (mActiveSection != IssueSection.IssuesSection)
                {
                    backGround = ColorSelectedNonActive;
                    col = ColorSelectedTextNonActive;
                }
                e.Graphics.FillRectangle(backGround, e.Bounds.Left, e.Bounds.Top, iTileWidth + 2 * iMarginHorizontal, iTileHeight + iMarginVertical + lvIssueTiles.Font.Height - 1);// make sure, focus color (ie.selection) is hidden 1px BELOW
            }
            else
                col = e.Item.ForeColor;

            // A deleted row overrides the text colour, even when the item is selected.
            if (properties.IsDeleted)
                col = GetErrorColor();

            // The thumbnail is drawn only when its cache index is set and still present in
            // tileThumbnailCache. iMarginHorizontal is used as the offset on both axes.
            if (properties.CachedImageIndex > -1 && tileThumbnailCache.ContainsKey(properties.CachedImageIndex))
                e.Graphics.DrawImage(tileThumbnailCache[properties.CachedImageIndex], e.Bounds.Left + iMarginHorizontal, e.Bounds.Top + iMarginHorizontal);

            // Badge choice, in order: a hidden record whose title string is a key in
            // publishIssueProblems, then a hidden record while mWS_Params is enabled, then any
            // other hidden record; a visible record gets its own icon.
            if (IsRecordActive(issue))
            {
                if (IsRecordHidden(issue))
                {
                    sIssueGUID = (string)ReadRecordTitle(issue);
                    if (publishIssueProblems.ContainsKey(sIssueGUID))
                        sourceImage = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21204));
                    else if (AppSettings.mWS_Params.IsEnabled)
                        sourceImage = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21940));
                    else
                        sourceImage = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21984));
                }
                else
                    sourceImage = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22008));

                if (sourceImage != null)
                {
                    // Places the badge at the tile's bottom-right, inset by 7 px. Example: Left 0,
                    // iTileWidth 100, image width 16, margin 4 gives x = 0 + 100 - 16 + 4 - 7 =
                    // 81.
                    bonusRect = new Rectangle(e.Bounds.Left + iTileWidth - sourceImage.Width + iMarginHorizontal - 7,
                                              e.Bounds.Top + iTileHeight - sourceImage.Height + iMarginHorizontal - 7,
                                              sourceImage.Width, sourceImage.Height);
                    e.Graphics.FillRectangle(WhiteBrush, bonusRect);
                    e.Graphics.DrawImage(sourceImage, bonusRect);
                    // The outline sits one pixel outside the white-filled badge area.
                    e.Graphics.DrawRectangle(BlackPen, bonusRect.Left - 1, bonusRect.Top - 1, bonusRect.Width + 1, bonusRect.Height + 1);
                }
            }

            if (AppSettings.mWS_Params.IsEnabled && IsHandleValid(issue))
            {
                additionImage = (Image)ConvertBoolValue(issue, true);
                if (additionImage != null)
                {
                    // The extra image is right-aligned 6 px from the tile edge but top-aligned at
                    // the margin, so it never overlaps the bottom badge.
                    additionRect = new Rectangle(e.Bounds.Left + iTileWidth - additionImage.Width + iMarginHorizontal - 6,
                                                 e.Bounds.Top + iMarginHorizontal,
                                                 additionImage.Width, additionImage.Height);
                    e.Graphics.DrawImage(additionImage, additionRect);
                }
            }

            // ColorBrush is shared, so its colour is reset on every draw. The caption starts half
            // the vertical margin below the tile image.
            ColorBrush.Color = col;
            e.Graphics.DrawString(e.Item.Text, lvIssueTiles.Font, ColorBrush, e.Bounds.Left, e.Bounds.Top + iTileHeight + iMarginVertical / 2);
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Raises SelectionFromIssueChanged first, then zooms to the first selected tile when
        /// zoom-on-select is enabled, passing uint.MaxValue as the second argument.
        /// </summary>
        private void OnIssuesMouseDown(object c, MouseEventArgs e)
        {
            if (SelectionFromIssueChanged != null)
                 SelectionFromIssueChanged(c, e);
            if (IsZoomOnSelectEnabled())
                ZoomTo(GetFirstSelectedTileIssueIndex(), uint.MaxValue);
        }
        #endregion

        #region "event handler: Tiles (click, enter, etc.)"
        /// <summary>
        /// if arrows (up and down down) are used for fast navigation between the issues (tiles) on the screen
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void OnIssuesKeyDown(object c, KeyEventArgs e)
        {
            // Return behaves exactly like a mouse click on a tile.
            if (e.KeyCode == Keys.Return)
            {
                if (SelectionFromIssueChanged != null)
                    SelectionFromIssueChanged(c, e);
                if (IsZoomOnSelectEnabled())
                    ZoomTo(GetFirstSelectedTileIssueIndex(), uint.MaxValue);
            }

            // Ctrl+A goes through RefreshTileLayout, which raises the selection handler only once.
            if (e.Control && e.KeyCode == Keys.A)
            {
                RefreshTileLayout();
            }

            // Overwritten on every key press, so any non-arrow key clears the flag.
            _arrowsPressed = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right;
        }

        private void HandleDeleteKeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.RemoveIssue);
                DeleteSelectedIssues();
            }
        }

        private void OnTileViewLayout(object c, EventArgs e)
        {
            // Arranging is skipped while the grid view is shown.
            if (lvIssueTiles.Visible)
            {
                ArrangeIssueTiles();
            }
        }

        private void ArrangeIssueTiles()
        {
            // adjust number of issues per RIGHT
            Size listViewSize;
            int colCount;
            int rowCount;

            // Despite their names, colCount holds the client width in pixels and rowCount the
            // number of tiles that fit across it, never less than 1. Example: width 500, tile 120,
            // margin 10 gives 500 / 140 = 3 tiles and a horizontal spacing of 500 / 3 = 166, which
            // spreads the leftover pixels evenly.
            listViewSize = lvIssueTiles.ClientSize;
            colCount = listViewSize.Width;
            rowCount = Math.Max(1, colCount / (iTileWidth + 2 * iMarginHorizontal));
            SetIconSpacing(lvIssueTiles, (short)(colCount / rowCount), (short)(iTileHeight + iMarginVertical + lvIssueTiles.Font.Height));
        }
        #endregion

        /// <summary>
        /// Switches to the grid. The selected index is read before the switch, and focus always
        /// ends on the grid.
        /// </summary>
        private void RefreshIssueView2()
        {
            int selectedIndex;
            List<int> selectedTiles;

            lvIssueTiles.Visible = false;
            dgvIssues.Visible = true;
            selectedIndex = GetSelectedIndex();

            if (AppSettings._isTileView)
            {
                ClearTileCache();
                AppSettings._isTileView = false;

                if (dataTable.Rows.Count > 0)
                {
                    // Tile selection is captured before the rows are reformatted so it can be
                    // replayed on the grid: all tiles selected gives SelectAll, some gives the
                    // same rows, none gives row 0.
                    selectedTiles = GetSelectedTileIndices();
                    FormatIssueRows();
                    SelectRowAndScroll(selectedIndex, true);
                    BindGridChangeEvent();
                    // Failures while rebuilding the grid selection are swallowed; WireGridEvents
                    // and RefreshAllIssues still run afterwards.
                    try
                    {
                        ResetIssueGrid();
                        if (selectedTiles.Count == dataTable.Rows.Count)
                            dgvIssues.SelectAll();
                        else if (selectedTiles.Count > 0)
                            MultiSelectDataViewRows(selectedTiles);
                        else
                            SelectSingleRow(0);
                        UpdateIssueView(true);
                    }
                    catch (Exception)
                    {
                    }
                    WireGridEvents();
                }

                RefreshAllIssues();
            }

            ResetSessionState();
            tsDropDownButton_View.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21390));
            dgvIssues.Select();
            dgvIssues.Focus();
        }

        /// <summary>
        /// Switches to tiles, mirroring RefreshIssueView2. The tileSize argument is applied on
        /// every call, even when the view was already showing tiles.
        /// </summary>
        internal void ApplyViewMode(TileSize tileSize)
        {
            int selectedIndex;
            List<int> selectedRows;

            lvIssueTiles.Visible = true;
            dgvIssues.Visible = false;
            selectedIndex = GetSelectedIndex();

            if (!AppSettings._isTileView)
            {
                AppSettings._isTileView = true;

                if (dataTable.Rows.Count > 0)
                {
                    selectedRows = GetSelectedRowIndices();
                    WireTileEvents();
                    try
                    {
                        RefreshTiles();
                        // When every row is selected, RefreshTileLayout is used instead of copying
                        // each index.
                        if (selectedRows.Count == dataTable.Rows.Count)
                            RefreshTileLayout();
                        else if (selectedRows.Count > 0)
                            MultiSelectTileView(selectedRows);
                        else
                            SelectTileItem(0);
                        UpdateIssueView(true);
                    }
                    catch (Exception)
                    {
                    }
                    BindTileEvents();
                    // SyncTileSelection runs after the handler is rebound, so the final selection
                    // is propagated once.
                    SyncTileSelection();
                }
            }

            // Stores the size as 0, 1 or 2. Any other enum value leaves iTileSize and the view
            // icon unchanged.
            switch (tileSize)
            {
                case TileSize.Small:
                    AppSettings.iTileSize = 0;
                    tsDropDownButton_View.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21520));
                    break;
                case TileSize.Medium:
                    AppSettings.iTileSize = 1;
                    tsDropDownButton_View.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21562));
                    break;
                case TileSize.Large:
                    AppSettings.iTileSize = 2;
                    tsDropDownButton_View.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21606));
                    break;
            }

            ResetSessionState();
            lvIssueTiles.Select();
            lvIssueTiles.Focus();
            ApplyTileSize();
            // Scrolls to the index captured before the view switched.
            ScrollToListViewItem(selectedIndex);
        }

        /// <summary>
        /// Only issues that have a key in _dictIssueIndexToItemIndex are returned. With bIncludeAll
        /// false, issues whose status is 2u are left out.
        /// </summary>
        internal List<NativeObject> GetVisibleIssues(bool bIncludeAll = true)
        {
            List<NativeObject> issues = new List<NativeObject>();
            BcfProject project = (BcfProject)ReadValue(AppSettings.mDataModel);

            foreach (uint iIssueIndex in _dictIssueIndexToItemIndex.Keys)
            {
                NativeObject issue = project.GetIssueByIndex(iIssueIndex);
                if (bIncludeAll || issue.GetStatus() != 2u)
                    issues.Add(issue);
            }
            return issues;
        }

        private void RefreshTileLayout()
        {
            WireTileEvents();
            // Passes -1 as the item index and 2 for both state arguments. The handler is then
            // called directly because the change was made with events rebound around it.
            SetItemState(lvIssueTiles, -1, 2, 2);
            BindTileEvents();
            lvIssueTiles_SelectedIndexChanged(lvIssueTiles, EventArgs.Empty);
        }

        private void BindTileEvents()
        {
            // Removing the handler before adding it keeps it attached exactly once, however often
            // this runs.
            lvIssueTiles.SelectedIndexChanged -= new EventHandler(lvIssueTiles_SelectedIndexChanged);
            lvIssueTiles.SelectedIndexChanged += new EventHandler(lvIssueTiles_SelectedIndexChanged);
        }
    }
}
