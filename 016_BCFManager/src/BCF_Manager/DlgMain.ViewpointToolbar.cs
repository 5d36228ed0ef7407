/*
 * Wires the main dialog's issue toolbars, labels and viewpoint menus to the current issue and
 * settings. Handlers route clicks into a few shared steps, such as zooming to a viewpoint,
 * capturing one, making it the default or saving it. They read the selected issue index and the
 * comment index from the details control, and the capture mode and linked-objects option from
 * AppSettings. Layout helpers split the filter bar between the title and filter labels and keep
 * the viewpoint toolbar centered after its buttons change.
 */
using System.Windows.Forms;
using BCF_Manager.ControlExtension;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.ComponentModel;
using Configuration;
using ActionCatalog;
using Commands;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Shows or hides the favorites column and enables the favorites menu items when creating favorites is allowed.
        /// </summary>
        /// <param name="visible">Whether the favorites are shown.</param>
        private void UpdateFavoriteMenuItems(bool visible)
        {
            // In tile view there is no grid column to toggle, so only the menu items below are
            // updated.
            if (!AppSettings._isTileView)
                SetBandVisible(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_FAVORITES), visible);

            // When hiding, the menu items keep whatever enabled state they had before.
            if (!visible)
                return;

            // Stays false if the provider lookup or filter check throws, so an error leaves all
            // three favorite items disabled.
            bool canSetFavorites = false;
            try
            {
                canSetFavorites = MatchesIssueFilter(GetIssueProvider(ReadValue(AppSettings.mDataModel)), Filters.IssueOperation.operationIssueCreateFavoritesSet);
            }
            catch (Exception)
            {
            }

            // The three color items share one permission flag and are always enabled or disabled
            // together.
            SetToolStripItemEnabled(tsMenuItemFavoritesRed, canSetFavorites);
            SetToolStripItemEnabled(tsMenuItemFavoritesYellow, canSetFavorites);
            SetToolStripItemEnabled(tsMenuItemFavoritesGreen, canSetFavorites);
        }

        private void OpenRecentFile(int c)
        {
            // c indexes the recent-files list; the entry's string form is used as the project
            // path.
            var fileName = AppSettings.MRUs[c].ToString();

            OpenProject(fileName, false);
        }

        /// <summary>
        /// Updates the label displaying the project online status based on whether the web service is enabled.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnProjectStatusChanged(object sender, EventArgs e)
        {
            UpdateOnlineStatusLabel();
        }

        private void UpdateOnlineStatusLabel()
        {
            // Chooses between the online and offline icon each time it runs, from the current
            // web-service state.
            SetLabelImage(lblProjectOnlineStatus, IsWebServiceEnabled() ? IconResources.IconLoader.LoadIconBitmap("Tool_Project_Information_IsProjectOnline") : IconResources.IconLoader.LoadIconBitmap("Tool_Project_Information_IsProjectOffline"));
        }

        /// <summary>
        /// Adjusts the sizes of the project title and filter information labels to fit within the bounds of the filter toolbar.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFilterBarResized(object sender, EventArgs e)
        {
            LayoutFilterBar();
        }

        private void LayoutFilterBar()
        {
            // Both labels are measured with their own text and font, so the split below follows
            // the actual content.
            Size titleSize = MeasureTextSize(GetControlText(lblProjectTitle), GetControlFont2(lblProjectTitle));
            Size filterSize = MeasureTextSize(GetControlText(lblFilterInfo), GetControlFont2(lblFilterInfo));

            // Widths get 10% padding, truncated to int; a measured width of 200 becomes 220.
            titleSize.Width = (int)(titleSize.Width * 1.1);
            filterSize.Width = (int)(filterSize.Width * 1.1);

            // Half of the free space between the status label's right edge and the filter bar,
            // less a 5 px gap; e.g. filter bar left 600 and status right 100 give (600 - 100 - 5)
            // / 2 = 247.
            int halfWidth = (GetControlLeft(tsFilterBar) - GetControlRight(lblProjectOnlineStatus) - 5) / 2;
            // Puts both labels on the same line as the title.
            SetControlTop(lblFilterInfo, GetControlTop(lblProjectTitle));

            // If the title fits in half (e.g. 220 < 247), the title gets its own width and the
            // filter label starts 5 px after it and stretches to 5 px short of the filter bar.
            if (titleSize.Width < halfWidth)
            {
                SetControlWidth(lblProjectTitle, titleSize.Width);
                Point titleLocation = GetControlLocation(lblProjectTitle);
                int filterLeft = titleLocation.X + GetLayoutWidth(lblProjectTitle) + 5;
                SetControlWidth(lblFilterInfo, GetControlLeft(tsFilterBar) - filterLeft - 5);
                SetControlLocation(lblFilterInfo, new Point(filterLeft, GetControlLocation(lblFilterInfo).Y));
            }
            else if (filterSize.Width < halfWidth)
            {
                SetControlWidth(lblFilterInfo, filterSize.Width);
                int filterLeft = GetControlLeft(tsFilterBar) - 5 - GetLayoutWidth(lblFilterInfo);
                SetControlLocation(lblFilterInfo, new Point(filterLeft, GetControlLocation(lblFilterInfo).Y));
                SetControlWidth(lblProjectTitle, GetControlLeft(lblFilterInfo) - GetControlLeft(lblProjectTitle) - 5);
            }
            else
            {
                SetControlWidth(lblProjectTitle, halfWidth - 3);
                SetControlWidth(lblFilterInfo, halfWidth - 3);
                int filterLeft = GetControlLeft(tsFilterBar) - 5 - GetLayoutWidth(lblFilterInfo);
                SetControlLocation(lblFilterInfo, new Point(filterLeft, GetControlLocation(lblFilterInfo).Y));
            }
        }

        /// <summary>
        /// Centers the viewpoint management toolbar vertically and aligns it to the right within the middle section header.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void CenterViewpointManagement(object sender, EventArgs e)
        {
            // Vertical centering uses integer division; a 40 px header and a 25 px toolbar give a
            // top of 7.
            SetControlTop(tsViewpointManagement, (GetPanelHeight(panelMiddleSectionHeader) - GetPanelHeight(tsViewpointManagement)) / 2);
            // Right-aligns the toolbar flush with the header's right edge.
            SetControlLeft(tsViewpointManagement, GetLayoutWidth(panelMiddleSectionHeader) - GetLayoutWidth(tsViewpointManagement));
        }

        /// <summary>
        /// Manages the visibility of separators in the viewpoint management toolbar based on the visibility of its buttons.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void UpdateViewpointToolbarState(object sender, EventArgs e)
        {
            // Events from the two separators are ignored; only the buttons' visibility feeds the
            // calculation.
            if (sender == tsSeparator_VPSeparator1 || sender == tsSeparator_VPSeparator2)
                return;

            bool hasFirstGroup = GetToolStripItemVisible(tsButton_VPZoomMessage) || GetToolStripItemVisible(tsButton_VPBoundingBox);
            bool hasSecondGroup = GetToolStripItemVisible(tsSplitButton_VPCaptureViewpoint) || GetToolStripItemVisible(tsButton_VPEditImage) || GetToolStripItemVisible(tsButton_VPDelete);
            bool hasThirdGroup = GetToolStripItemVisible(tsSplitButton_VPZoomTo) || GetToolStripItemVisible(tsButton_VPViewpointInfo) || GetToolStripItemVisible(tsButton_VPMakeDefault) || GetToolStripItemVisible(tsButton_VPLargeView);

            // Separator 1 shows only when the first group and at least one later group are
            // visible. With only the first and third groups visible, one separator sits between
            // them and separator 2 stays hidden.
            SetToolStripItemVisible(tsSeparator_VPSeparator1, hasFirstGroup && (hasSecondGroup | hasThirdGroup));
            SetToolStripItemVisible(tsSeparator_VPSeparator2, hasSecondGroup & hasThirdGroup);

            // Recenters because showing or hiding items changes the toolbar's width.
            CenterViewpointManagement(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Moves the focus to the viewpoint management toolbar after a menu item click, unless the drop-down of the clicked split button is pressed.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnViewpointMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // If the sender is not a split button, the focus always moves.
            ToolStripSplitButton splitButton = sender as ToolStripSplitButton;

            if (splitButton != null && IsDropDownButtonPressed(splitButton))
                return;

            FocusControl(tsViewpointManagement);
        }

        /// <summary>
        /// Zooms to the selected viewpoint of the current issue when the button part of tsSplitButton_VPZoomTo is clicked and a model is loaded.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnZoomToIssueClicked(object sender, EventArgs e)
        {
            // When the drop-down part is pressed, nothing is zoomed.
            if (IsDropDownButtonPressed(tsSplitButton_VPZoomTo))
                return;

            // Zooming needs both a loaded model and a selected issue; otherwise the click is
            // ignored.
            if (!App_Interface.hasModel || !HasSelectedIssue())
                return;

            // The viewpoint is identified by the comment selected in the details control, passed
            // with the current issue index.
            uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);

            ZoomTo(_issueDataIssueIndex, commentIndex);
        }

        private void OnSaveIssueClicked(object sender, EventArgs e)
        {
            SaveSelectedIssue();
        }

        private void OnRefreshIssueClicked(object sender, EventArgs e)
        {
            ApplyImageModification();
        }

        /// <summary>
        /// Sets the selected viewpoint of the current issue as its default viewpoint.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnSetDefaultViewpointClicked(object sender, EventArgs e)
        {
            uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);

            // uint.MaxValue means no comment is selected, so there is no viewpoint to make
            // default.
            if (commentIndex == uint.MaxValue)
                return;

            IssueModels.NativeObject issue = GetIssueByIndex(_issueDataIssueIndex);
            // The command item wraps the issue, its index and the comment index, and is handed to
            // the request; the analytics event is recorded after the request starts.
            BeginUrlRequest(CreateMenuItem(commandFactory, this, issue, _issueDataIssueIndex, commentIndex));

            TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.SetViewpointAsDefault);
        }

        private void OnCaptureViewpointClicked(object sender, EventArgs e)
        {
            // Acts only when the button part is pressed.
            if (!IsButtonPressed(tsSplitButton_VPCaptureViewpoint))
                return;

            // The stored capture mode picks paste, snapshot or open-image; any other mode does
            // nothing.
            switch (AppSettings.viewpointCaptureMode)
            {
                case ViewpointCaptureMode.CaptureOrPasteImage:
                    PasteClipboardImage();
                    break;

                case ViewpointCaptureMode.LinkObjects:
                    SaveSnapshot();
                    break;

                case ViewpointCaptureMode.OpenImage:
                    OpenImageFile();
                    break;
            }
        }

        /// <summary>
        /// Updates the check state of the viewpoint capture mode in the tool strip menu based on the selected mode.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCaptureMenuOpened(object sender, EventArgs e)
        {
            UpdateCaptureMenuChecks();
        }

        private void OnCaptureMenuOpening(object sender, CancelEventArgs e)
        {
            UpdateCaptureMenuChecks();
        }

        /// <summary>
        /// Called from both the Opening and Opened handlers, so the check marks match the settings
        /// at both points.
        /// </summary>
        private void UpdateCaptureMenuChecks()
        {
            switch (AppSettings.viewpointCaptureMode)
            {
                case ViewpointCaptureMode.CaptureOrPasteImage:
                    ToolStripExtension.CheckMenuItem(tsMenu_VPCaptureOrPasteImage, true, true);
                    break;

                case ViewpointCaptureMode.LinkObjects:
                    // In link-objects mode, the linked-objects option picks which save item is
                    // checked; a value matching none of the five options checks no item.
                    if (AppSettings.sLinkObjects == AppSettings.COMPONENT_OPTION_AUTO)
                        ToolStripExtension.CheckMenuItem(tsMenu_VPSaveAutoVisibleHidden, true, true);
                    else if (AppSettings.sLinkObjects == AppSettings.COMPONENT_OPTION_HIDDEN)
                        ToolStripExtension.CheckMenuItem(tsMenu_VPSaveHidden, true, true);
                    else if (AppSettings.sLinkObjects == AppSettings.COMPONENT_OPTION_NONE)
                        ToolStripExtension.CheckMenuItem(tsMenu_VPSaveCameraPropertiesOnly, true, true);
                    else if (AppSettings.sLinkObjects == AppSettings.COMPONENT_OPTION_SELECTED)
                        ToolStripExtension.CheckMenuItem(tsMenu_VPSaveSelected, true, true);
                    else if (AppSettings.sLinkObjects == AppSettings.COMPONENT_OPTION_VISIBLE)
                        ToolStripExtension.CheckMenuItem(tsMenu_VPSaveVisible, true, true);

                    break;

                case ViewpointCaptureMode.OpenImage:
                    ToolStripExtension.CheckMenuItem(tsMenu_VPOpenImage, true, true);
                    break;
            }

            // The save-selections check follows its own flag, independent of the capture mode.
            ToolStripExtension.CheckMenuItem(tsMenu_VPSaveSelections, AppSettings.bSaveSelected, true);
        }

        /// <summary>
        /// Runs handler c on the viewpoint at the selected comment index, then refreshes views and
        /// details. If it runs, it either syncs the issue or updates the toolbar.
        /// </summary>
        private void SaveIssueDetails(CommandHandler c)
        {
            try
            {
                uint commentIndex = GetSelectedCommentIndex(ucIssueDetails);

                IssueModels.NativeObject issue = GetIssueByIndex(_issueDataIssueIndex);
                // The cast throws if the record is not a NativeWrapper; that goes to the catch
                // below like any other failure.
                Entities.NativeWrapper viewpoint = (Entities.NativeWrapper)GetIssueRecordAt(issue, commentIndex);

                // A null handler, or one returning false, ends here with nothing refreshed or
                // synced.
                bool executed = c != null && InvokeCommand(c, viewpoint);
                if (!executed)
                    return;

                ApplyIssueSelection(issue);

                // Only the view currently shown, tiles or grid, is redrawn.
                if (AppSettings._isTileView)
                    RedrawControl(lvIssueTiles);
                else
                    RedrawControl(dgvIssues);

                RefreshIssue(_issueDataIssueIndex);
                ReloadDetails(ucIssueDetails);

                if (CanSyncIssues())
                {
                    // Single-item lists in which the issue and its index share position 0, as
                    // SyncIssueChanges takes them in parallel.
                    IList<IssueModels.NativeObject> issues = new List<IssueModels.NativeObject>
                    {
                        issue
                    };
                    IList<uint> issueIndices = new List<uint>
                    {
                        _issueDataIssueIndex
                    };

                    SyncIssueChanges(issues, issueIndices, false);
                }
                else
                {
                    // Without sync, the toolbar is still refreshed to reflect the changed issue.
                    UpdateToolbarState();
                }

                // Reselects the comment index read at the start, after the details were reloaded,
                // and shows the comments section.
                SetSelectedCommentIndex(ucIssueDetails, commentIndex);
                ApplySection(IssueSection.CommentsSection, false);
                FocusControl2(ucIssueDetails);
            }
            catch (Exception e)
            {
                // Any exception from the steps above is passed to this call instead of
                // propagating.
                SaveAutoSyncSetting(e);
            }
        }

        private void SaveSelectedIssue()
        {
            // Saving needs both a selected issue and a selected comment, because the viewpoint is
            // looked up by comment index.
            if ((!HasSelectedIssue()) ||
                (GetSelectedCommentIndex(ucIssueDetails) == uint.MaxValue))
                return;

            SaveIssueDetails(DelegateCache.Instance5.ProcessViewpoint);
        }
    }
}
