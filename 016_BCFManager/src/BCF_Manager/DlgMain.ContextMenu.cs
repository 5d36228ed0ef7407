/*
 * Builds the right-click menu for the issues selected in the list or tile view. One pass over the
 * selection records, for each issue, which of three colour favourites it carries and which actions
 * its state allows. The colour flags are folded into a shared FavoritesStatus and the action flags
 * go into a list of IssueRow values. Most entries are then added only when a cached predicate
 * holds for every row, with separators between groups. Each entry's Click is bound to a single
 * DialogEventHandlers object that carries this dialog and the collected favourite data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Configuration;
using Events;
using FavoriteItems;
using Filters;
using IssueRows;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        #region Private Methods: BuildContextMenu
        /// <summary>
        /// A new strip and a new handlers object are created on every call, so the menu reflects
        /// the selection and settings at the moment it is built.
        /// </summary>
        private ContextMenuStrip BuildContextMenu(int selectedIssueCount)
        {
            // One handlers object serves every entry. Its Dialog and eventData are set here so the
            // Click methods bound below can reach this dialog and the favourite data collected in
            // the loop.
            DialogEventHandlers handlers = new DialogEventHandlers();
            handlers.Dialog = this;
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            List<IssueRow> issueDatas = new List<IssueRow>();
            handlers.eventData = new FavoritesStatus();

            // The index lists come from the tile or row selection, depending on the view mode. The
            // loop reads them at the same position as issueWrappers, so they need at least as many
            // entries or List indexing throws ArgumentOutOfRangeException.
            List<uint> selectionIndexs = AppSettings._isTileView ? GetSelectedTileIssueIndices() : GetSelectedIssueIndices();
            List<int> selectionRows = AppSettings._isTileView ? GetSelectedTileIndices() : GetSelectedRowIndices();
            List<NativeObject> issueWrappers = GetSelectedIssues(true);
            bool anyIssueActive = AnyIssueIsActive(issueWrappers);
            SetControlAutoSize(contextMenu, true);
            // Only an exact count of one counts as a single selection. It gates the View in BC
            // entry and the separator before the status entries.
            bool singleSelection = GetIssueRecordListCount(issueWrappers) == 1;
            // These start true and are overwritten for each issue. After the loop they hold the
            // last issue's flags, or stay true when nothing is selected. The favourite icons at
            // the end read them.
            bool enabledRed = true, enabledYellow = true, enabledGreen = true;

            handlers.eventData.ItemData = new List<FavoriteItem>();

            #region Collect the state of each selected issue
            for (int pos = 0; pos < GetIssueRecordListCount(issueWrappers); pos++)
            {
                // Ids 0, 1 and 2 are read as the red, yellow and green favourites, matching the
                // flags they are stored in.
                enabledRed = ContainsId(issueWrappers[pos], 0u);
                enabledYellow = ContainsId(issueWrappers[pos], 1u);
                enabledGreen = ContainsId(issueWrappers[pos], 2u);

                // Folds this issue into the shared status. An All flag is cleared by any issue
                // lacking that colour, and a None flag by any issue having it. With two issues
                // where only the first is red, the first pass leaves AllFavoritesRed as it was and
                // the second clears it. NoneFavoritesRed is already cleared on the first pass.
                SetAllFavoritesRed(handlers.eventData, GetAllFavoritesRed(handlers.eventData) & enabledRed);
                SetAllFavoritesYellow(handlers.eventData, GetAllFavoritesYellow(handlers.eventData) & enabledYellow);
                SetAllFavoritesGreen(handlers.eventData, GetAllFavoritesGreen(handlers.eventData) & enabledGreen);
                SetNoneFavoritesRed(handlers.eventData, GetNoneFavoritesRed(handlers.eventData) && !enabledRed);
                SetNoneFavoritesYellow(handlers.eventData, GetNoneFavoritesYellow(handlers.eventData) && !enabledYellow);
                SetNoneFavoritesGreen(handlers.eventData, GetNoneFavoritesGreen(handlers.eventData) && !enabledGreen);

                // One FavoriteItem per issue carries the issue, its issue index, its row or tile
                // index and its three colour flags into eventData.ItemData, where the favourite
                // Click handlers can read them.
                FavoriteItem favoriteItem = new FavoriteItem();
                SetIssue(favoriteItem, issueWrappers[pos]);
                SetIssueIndex(favoriteItem, selectionIndexs[pos]);
                SetItemIndex(favoriteItem, selectionRows[pos]);
                SetIsFavoriteRed(favoriteItem, enabledRed);
                SetIsFavoriteYellow(favoriteItem, enabledYellow);
                SetIsFavoriteGreen(favoriteItem, enabledGreen);
                handlers.eventData.ItemData.Add(favoriteItem);

                // Each row starts from the default value, so only the flags set below are on.
                IssueRow issueData = default(IssueRow);
                // Publish problems are looked up by the issue's title.
                bool hasPublishProblem = publishIssueProblems.ContainsKey((string)ReadRecordTitle(issueWrappers[pos]));
                NativeObject issue = issueWrappers[pos];
                bool hasSnapshot;
                // Only whether GetIssueSnapshot throws matters, and its result is dropped. Any
                // exception counts as no snapshot rather than stopping the menu from being built.
                try
                {
                    GetIssueSnapshot(issue);
                    hasSnapshot = true;
                }
                catch (Exception)
                {
                    hasSnapshot = false;
                }

                // Publishing needs all three conditions: the record is active, has no recorded
                // publish problem and is not hidden.
                if (IsRecordActive(issue) && !hasPublishProblem && !IsRecordHidden(issue))
                {
                    issueData.AllowPublish = true;
                }

                if (hasSnapshot)
                {
                    issueData.ViewInBc = true;
                }

                // The priority value is read as a status code of 0, 1 or 2. Each transition below
                // is offered only when the issue has the source status and IsIssueFieldSet allows
                // the target. For example, status 1 with targets 2 and 0 allowed sets Close. It
                // also sets Reactivate when AppSettings.mWS_Params.IsEnabled is on and the issue
                // has neither approve nor disapprove.
                uint status = ReadRecordPriority(issue);
                // Having either operation also suppresses Reactivate in the status block below.
                bool canApproveOrReject = ContainsEntry(issue, IssueOperation.operationIssueActionApprove) || ContainsEntry(issue, IssueOperation.operationIssueActionDisapprove);

                if (ContainsEntry(issue, IssueOperation.operationIssueChangeStatus))
                {
                    if (status == 0u && IsIssueFieldSet(issue, IssueOperation.operationIssueChangeStatus, 1u))
                    {
                        issueData.Resolve = true;
                    }
                    if (status == 0u && IsIssueFieldSet(issue, IssueOperation.operationIssueChangeStatus, 2u))
                    {
                        issueData.ResolveClose = true;
                    }
                    if (status == 1u && IsIssueFieldSet(issue, IssueOperation.operationIssueChangeStatus, 2u))
                    {
                        issueData.Close = true;
                    }
                    if (status == 1u && IsIssueFieldSet(issue, IssueOperation.operationIssueChangeStatus, 0u) && AppSettings.mWS_Params.IsEnabled && !canApproveOrReject)
                    {
                        issueData.Reactivate = true;
                    }
                    if (status == 2u && IsIssueFieldSet(issue, IssueOperation.operationIssueChangeStatus, 0u))
                    {
                        issueData.Reopen = true;
                    }
                }

                // Approve and Reject are set independently, so an issue with only one of the two
                // operations gets only that flag.
                if (canApproveOrReject)
                {
                    if (ContainsEntry(issue, IssueOperation.operationIssueActionApprove))
                    {
                        issueData.Approve = true;
                    }
                    if (ContainsEntry(issue, IssueOperation.operationIssueActionDisapprove))
                    {
                        issueData.Reject = true;
                    }
                }

                // This check reads the data model's provider, not the issue, so it gives the same
                // answer for every issue in the selection.
                if (MatchesIssueFilter(GetIssueProvider(ReadValue(AppSettings.mDataModel)), IssueOperation.operationIssueCreateFavoritesSet))
                {
                    issueData.Favorites = true;
                }

                // A valid record discards every flag set above and keeps only ViewInBc.
                if (IsRecordValid(issue))
                {
                    issueData = default(IssueRow);
                    issueData.ViewInBc = true;
                }

                issueDatas.Add(issueData);
            }
            #endregion

            // Entries below use Enumerable.All over issueDatas, which returns true for an empty
            // list. With nothing selected, every All-gated entry, those separators and the three
            // favourite entries are added. View in BC and the separator that needs singleSelection
            // are not.
            DelegateCache predicates = DelegateCache.Instance5;

            #region editIssueMenuItem
            ToolStripMenuItem editIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_EDIT));
            SetToolStripItemAutoSize(editIssueMenuItem, true);
            editIssueMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(20956));
            editIssueMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            editIssueMenuItem.Click += new System.EventHandler(handlers.RefreshDialog);
            // The edit entry is the only one gated on activity rather than on a predicate. It is
            // left out as soon as any selected issue is active.
            if (!anyIssueActive)
            {
                contextMenu.Items.Add(editIssueMenuItem);
            }
            #endregion

            #region overwritePublishIssueMenuItem
            // Entries appear in the order they are added, so moving a block moves the entry in the
            // menu.
            if (issueDatas.All(predicates.IsOverwritePublish))
            {
                ToolStripMenuItem overwritePublishIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_MENU_OVERWRITE_PUBLISH));
                SetToolStripItemAutoSize(overwritePublishIssueMenuItem, true);
                overwritePublishIssueMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22266));
                overwritePublishIssueMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                overwritePublishIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventA);
                contextMenu.Items.Add(overwritePublishIssueMenuItem);
            }
            #endregion

            #region putOnHoldIssueMenuItem
            if (issueDatas.All(predicates.IsPutOnHold))
            {
                ToolStripMenuItem putOnHoldIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_MENU_PUT_ON_HOLD));
                SetToolStripItemAutoSize(putOnHoldIssueMenuItem, true);
                putOnHoldIssueMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22008));
                putOnHoldIssueMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                putOnHoldIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventB);
                contextMenu.Items.Add(putOnHoldIssueMenuItem);
            }
            #endregion

            #region allowPublishIssueMenuItem
            if (issueDatas.All(predicates.IsPublishAllowed))
            {
                ToolStripMenuItem allowPublishIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_MENU_ALLOW_PUBLISH));
                SetToolStripItemAutoSize(allowPublishIssueMenuItem, true);
                allowPublishIssueMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21940));
                allowPublishIssueMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                allowPublishIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventC);
                contextMenu.Items.Add(allowPublishIssueMenuItem);
            }
            #endregion

            // A separator closes the publish group when either condition holds for every row.
            if (issueDatas.All(predicates.IsPutOnHoldAlt) || issueDatas.All(predicates.IsPublishAllowedAlt))
            {
                contextMenu.Items.Add(new ToolStripSeparator());
            }

            #region publishIssueNowMenuItem
            // The publish-now entry uses the same icon id as the overwrite-publish entry above.
            if (issueDatas.All(predicates.IsPublishNow))
            {
                ToolStripMenuItem publishIssueNowMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_MENU_PUBLISH_NOW));
                SetToolStripItemAutoSize(publishIssueNowMenuItem, true);
                publishIssueNowMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22266));
                publishIssueNowMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                publishIssueNowMenuItem.Click += new System.EventHandler(handlers.ForwardEventD);
                contextMenu.Items.Add(publishIssueNowMenuItem);
            }
            #endregion

            #region discardReloadIssueMenuItem
            if (issueDatas.All(predicates.IsDiscardReload))
            {
                ToolStripMenuItem discardReloadIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_MENU_DISCARD_RELOAD));
                SetToolStripItemAutoSize(discardReloadIssueMenuItem, true);
                discardReloadIssueMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22300));
                discardReloadIssueMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                discardReloadIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventE);
                contextMenu.Items.Add(discardReloadIssueMenuItem);
            }
            #endregion

            #region reloadIssueMenuItem
            // The reload entry uses the same icon id as discard-and-reload.
            if (issueDatas.All(predicates.IsReload))
            {
                ToolStripMenuItem reloadIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_MENU_RELOAD));
                SetToolStripItemAutoSize(reloadIssueMenuItem, true);
                reloadIssueMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22300));
                reloadIssueMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                reloadIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventF);
                contextMenu.Items.Add(reloadIssueMenuItem);
            }
            #endregion

            #region viewInBcMenuItem
            // The non-short-circuit & evaluates both sides. The entry needs exactly one selected
            // issue in addition to the predicate.
            if (issueDatas.All(predicates.IsViewInBc) & singleSelection)
            {
                // This separator uses the same condition that added the edit entry.
                if (!anyIssueActive)
                {
                    contextMenu.Items.Add(new ToolStripSeparator());
                }

                ToolStripMenuItem viewInBcMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_VIEW_IN_BC));
                SetToolStripItemAutoSize(viewInBcMenuItem, true);
                viewInBcMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(22326));
                viewInBcMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                viewInBcMenuItem.Click += new System.EventHandler(handlers.ForwardEventG);
                contextMenu.Items.Add(viewInBcMenuItem);
            }
            #endregion

            // The separator before the status and approval entries is only considered for a single
            // selection, even though those entries themselves are not limited to one issue.
            if (singleSelection)
            {
                if (issueDatas.All(predicates.IsResolve) || issueDatas.All(predicates.IsResolveClose) || issueDatas.All(predicates.IsClose)
                    || issueDatas.All(predicates.IsReactivate) || issueDatas.All(predicates.IsReopen) || issueDatas.All(predicates.IsApprove)
                    || issueDatas.All(predicates.IsReject) || issueDatas.All(predicates.IsFavorite))
                {
                    contextMenu.Items.Add(new ToolStripSeparator());
                }
            }

            #region resolveIssueMenuItem
            // The status and approval entries set no image, unlike the entries above.
            if (issueDatas.All(predicates.IsResolveAlt))
            {
                ToolStripMenuItem resolveIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_RESOLVE));
                SetToolStripItemAutoSize(resolveIssueMenuItem, true);
                resolveIssueMenuItem.Click += new System.EventHandler(handlers.ResolveNowClicked);
                contextMenu.Items.Add(resolveIssueMenuItem);
            }
            #endregion

            #region resolveCloseIssueMenuItem
            if (issueDatas.All(predicates.IsResolveCloseAlt))
            {
                ToolStripMenuItem resolveCloseIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_RESOLVE_CLOSE));
                SetToolStripItemAutoSize(resolveCloseIssueMenuItem, true);
                resolveCloseIssueMenuItem.Click += new System.EventHandler(handlers.ResolveAndCloseNowClicked);
                contextMenu.Items.Add(resolveCloseIssueMenuItem);
            }
            #endregion

            #region closeIssueMenuItem
            if (issueDatas.All(predicates.IsCloseAlt))
            {
                ToolStripMenuItem closeIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_CLOSE));
                SetToolStripItemAutoSize(closeIssueMenuItem, true);
                closeIssueMenuItem.Click += new System.EventHandler(handlers.CloseNowClicked);
                contextMenu.Items.Add(closeIssueMenuItem);
            }
            #endregion

            #region reactivateIssueMenuItem
            if (issueDatas.All(predicates.IsReactivateAlt))
            {
                ToolStripMenuItem reactivateIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_REACTIVATE));
                SetToolStripItemAutoSize(reactivateIssueMenuItem, true);
                reactivateIssueMenuItem.Click += new System.EventHandler(handlers.ReactivateNowClicked);
                contextMenu.Items.Add(reactivateIssueMenuItem);
            }
            #endregion

            #region reopenIssueMenuItem
            if (issueDatas.All(predicates.IsReopenAlt))
            {
                ToolStripMenuItem reopenIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_REOPEN));
                SetToolStripItemAutoSize(reopenIssueMenuItem, true);
                reopenIssueMenuItem.Click += new System.EventHandler(handlers.ReopenNowClicked);
                contextMenu.Items.Add(reopenIssueMenuItem);
            }
            #endregion

            // A separator after the status entries is added when any of these groups holds for
            // every row. The reopen case counts only together with an approval, rejection or
            // favourite condition.
            if (issueDatas.All(predicates.IsResolveAlt2) || issueDatas.All(predicates.IsResolveCloseAlt2) || issueDatas.All(predicates.IsCloseAlt2)
                || issueDatas.All(predicates.IsReactivateAlt2)
                || (issueDatas.All(predicates.IsReopenAlt2) && (issueDatas.All(predicates.IsApproveAlt) || issueDatas.All(predicates.IsRejectAlt) || issueDatas.All(predicates.IsFavoriteAlt))))
            {
                contextMenu.Items.Add(new ToolStripSeparator());
            }

            #region approveIssueMenuItem
            // Approve and reject are wired to separate forwarding handlers on the same handlers
            // object.
            if (issueDatas.All(predicates.IsApproveAlt2))
            {
                ToolStripMenuItem approveIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_APPROVE));
                SetToolStripItemAutoSize(approveIssueMenuItem, true);
                approveIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventH);
                contextMenu.Items.Add(approveIssueMenuItem);
            }
            #endregion

            #region rejectIssueMenuItem
            if (issueDatas.All(predicates.IsRejectAlt2))
            {
                ToolStripMenuItem rejectIssueMenuItem = new ToolStripMenuItem(GetLocalizedText(AppSettings.GUI_REJECT));
                SetToolStripItemAutoSize(rejectIssueMenuItem, true);
                rejectIssueMenuItem.Click += new System.EventHandler(handlers.ForwardEventI);
                contextMenu.Items.Add(rejectIssueMenuItem);
            }
            #endregion

            // This separator is added only when an approval-related predicate and a favourite
            // predicate both hold for every row.
            if ((issueDatas.All(predicates.IsApproveAlt3) || issueDatas.All(predicates.IsRejectAlt3)) && issueDatas.All(predicates.IsFavoriteAlt2))
            {
                contextMenu.Items.Add(new ToolStripSeparator());
            }

            // When the favourite predicate fails for any row, the menu is returned here without
            // the three colour entries.
            if (!issueDatas.All(predicates.IsFavoriteAlt3))
            {
                return contextMenu;
            }

            #region setRedFavoriteMenuItem
            ToolStripMenuItem setRedFavoriteMenuItem = new ToolStripMenuItem();
            // The text switches to the reset string when AllFavoritesRed survived the loop,
            // meaning every selected issue already has red. The icon instead follows enabledRed,
            // the last issue's red flag.
            setRedFavoriteMenuItem.Text = GetLocalizedText(GetAllFavoritesRed(handlers.eventData) ? AppSettings.GUI_MENU_RESET_RED_FAVORITE : AppSettings.GUI_MENU_SET_RED_FAVORITE);
            SetToolStripItemAutoSize(setRedFavoriteMenuItem, true);
            setRedFavoriteMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)(enabledRed ? WrapIntValue(22356) : WrapIntValue(21442)));
            setRedFavoriteMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            setRedFavoriteMenuItem.Click += new System.EventHandler(handlers.SetRedFavoritesClicked);
            contextMenu.Items.Add(setRedFavoriteMenuItem);
            #endregion

            #region setYellowFavoriteMenuItem
            ToolStripMenuItem setYellowFavoriteMenuItem = new ToolStripMenuItem();
            // The yellow entry follows the same pattern: its text comes from the combined
            // AllFavoritesYellow flag, and its icon from the last issue's yellow flag.
            setYellowFavoriteMenuItem.Text = GetLocalizedText(GetAllFavoritesYellow(handlers.eventData) ? AppSettings.GUI_MENU_RESET_YELLOW_FAVORITE : AppSettings.GUI_MENU_SET_YELLOW_FAVORITE);
            SetToolStripItemAutoSize(setYellowFavoriteMenuItem, true);
            setYellowFavoriteMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)(enabledYellow ? WrapIntValue(22400) : WrapIntValue(21468)));
            setYellowFavoriteMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            setYellowFavoriteMenuItem.Click += new System.EventHandler(handlers.SetYellowFavoritesClicked);
            contextMenu.Items.Add(setYellowFavoriteMenuItem);
            #endregion

            #region setGreenFavoriteMenuItem
            ToolStripMenuItem setGreenFavoriteMenuItem = new ToolStripMenuItem();
            // The green entry follows the same pattern: its text comes from AllFavoritesGreen, and
            // its icon from the last issue's green flag.
            setGreenFavoriteMenuItem.Text = GetLocalizedText(GetAllFavoritesGreen(handlers.eventData) ? AppSettings.GUI_MENU_RESET_GREEN_FAVORITE : AppSettings.GUI_MENU_SET_GREEN_FAVORITE);
            SetToolStripItemAutoSize(setGreenFavoriteMenuItem, true);
            setGreenFavoriteMenuItem.Image = IconResources.IconLoader.LoadIconBitmap((string)(enabledGreen ? WrapIntValue(22444) : WrapIntValue(21494)));
            setGreenFavoriteMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            setGreenFavoriteMenuItem.Click += new System.EventHandler(handlers.SetGreenFavoritesClicked);
            contextMenu.Items.Add(setGreenFavoriteMenuItem);
            #endregion

            // The strip is returned without being shown, so the caller decides where and when to
            // display it.
            return contextMenu;
        }
        #endregion
    }
}
