namespace BCF_Manager
{
    using ActionCatalog;
    using BCF_Manager.IssueModels;
    using Bindings;
    using Commands;
    using Configuration;
    using Entities;
    using Events;
    using FavoriteItems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class DlgMain : UserControl
    {
        internal partial class CellCommand : Commands.ICommand
        {
            /// <summary>
            /// Does nothing unless mCommentIndex is in range and the comment has a viewpoint with a
            /// snapshot. In that case the snapshot is invalidated, and the issue is reselected,
            /// synced, redrawn and shown with that comment selected.
            /// </summary>
            public void Execute()
            {
                bool lHasGlobalIssueFilter;
                IList<uint> lIssueIndices;
                DataRow lDataRow;
                IList<NativeObject> lIssuesToSelect;
                try
                {
                    if (mCommentIndex < mIssue.GetNumberOfComments())
                    {
                        NativeWrapper lComment = mIssue.GetCommentByIndex(mCommentIndex);
                        lHasGlobalIssueFilter = false;
                        if (lComment.HasViewPoint())
                        {
                            NativeProxy lSelectedIssues = lComment.GetViewPoint();
                            if (lSelectedIssues.HasSnapshot())
                            {
                                lSelectedIssues.Invalidate();
                                lHasGlobalIssueFilter = true;
                            }
                        }

                        if (lHasGlobalIssueFilter)
                        {
                            mDlgMain.ApplyIssueSelection(mIssue);
                            lIssueIndices = new List<uint> { mIssueIndex };
                            if (mDlgMain.CanSyncIssues())
                            {
                                lIssuesToSelect = new List<NativeObject> { mIssue };
                                mDlgMain.SyncIssueChanges(lIssuesToSelect, lIssueIndices, false);
                            }

                            // If this lookup throws, every refresh step below is skipped and the
                            // exception goes to HandleIgnoredException. The snapshot has already
                            // been invalidated by then.
                            lDataRow = mDlgMain.dataTable.Rows[mDlgMain._dictIssueIndexToItemIndex[mIssueIndex]];
                            mDlgMain.UpdateIssue(mIssue, lDataRow);
                            if (AppSettings._isTileView)
                                mDlgMain.lvIssueTiles.Invalidate();
                            else
                                mDlgMain.dgvIssues.Invalidate();
                            mDlgMain.SelectIssueByIssueIndex(mIssueIndex);
                            mDlgMain.ucIssueDetails.ReloadIssueData();
                            mDlgMain.ucIssueDetails.CommentsSelectedCommentIndex = mCommentIndex;
                            mDlgMain.UpdateToolbarState();
                            mDlgMain.ApplySection(IssueSection.IssuesSection, false);
                            if (AppSettings._isTileView)
                            {
                                mDlgMain.RefreshTilesForIssues(lIssueIndices);
                                mDlgMain.lvIssueTiles.Focus();
                            }
                            else
                            {
                                mDlgMain.dgvIssues.Focus();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppSettings.HandleIgnoredException(ex);
                }
            }
        }

        internal class ApprovalCommandHandler : Commands.ICommand
        {
            private readonly DlgMain mDlgMain;
            private readonly ApprovalChoice mApprovalCommand;
            private readonly FavoritesStatus mRightClickEventData;

            public ApprovalCommandHandler(DlgMain aDlgMain, ApprovalChoice aApprovalCommand, FavoritesStatus aRightClickEventData)
            {
                mDlgMain = aDlgMain;
                mApprovalCommand = aApprovalCommand;
                mRightClickEventData = aRightClickEventData;
            }

            public void Execute()
            {
                List<NativeObject> lissues = mRightClickEventData.ItemData.Select(c => c.Issue).ToList();
                List<uint> lIssueIndices = mRightClickEventData.ItemData.Select(c => c.IssueIndex).ToList();
                bool lExecuteCommand = false;
                bool lApprove = mApprovalCommand == ApprovalChoice.Approve;
                // Which operation each issue must allow depends on the choice: approve or
                // disapprove.
                Filters.IssueOperation lCommandCount = lApprove ? Filters.IssueOperation.operationIssueActionApprove : Filters.IssueOperation.operationIssueActionDisapprove;

                foreach (FavoriteItem lIssueItemData in mRightClickEventData.ItemData)
                {
                    NativeObject lIssue = lIssueItemData.Issue;
                    if (!lIssue.IsOperationAllowed(lCommandCount))
                        continue;
                    lExecuteCommand = true;
                    lIssue.Approve(lApprove);
                    mDlgMain.ApplyIssueSelection(lIssue);
                    mDlgMain.UpdateIssueRow(lIssue, lIssueItemData.IssueIndex);
                }

                if (!lExecuteCommand)
                    return;

                if (lApprove)
                    SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.ApproveIssue);
                else
                    SharedAnalytics.TrackEvent(AppLabels.IssueManagement, CommandLabels.RejectIssue);

                // lissues and lIssueIndices hold every right-clicked item, including the ones
                // skipped above for lack of the operation right.
                if (mDlgMain.CanSyncIssues())
                    mDlgMain.SyncIssueChanges(lissues, lIssueIndices, false);

                string lApprovalColumnName = AppSettings.ISSUE_COLUMNNAME_APPROVAL;
                DataGridViewColumn lNewColumn = mDlgMain.newColumn;
                string lNewColumnName = lNewColumn == null ? null : lNewColumn.Name;
                if (lApprovalColumnName == lNewColumnName)
                {
                    // The selected index is read before RefreshIssueView runs, so that it can be
                    // selected again afterwards.
                    uint lCurrentIssueIndex = mDlgMain.GetSelectedIssueIndex();
                    mDlgMain.RefreshIssueView();
                    mDlgMain.SelectIssueByIssueIndex(lCurrentIssueIndex, true);
                    mDlgMain.ShowIssueIndexes(lIssueIndices);
                }

                mDlgMain.RefreshIssueView(true);
                mDlgMain.UpdateIssueView(true);
            }
        }
    }
}
