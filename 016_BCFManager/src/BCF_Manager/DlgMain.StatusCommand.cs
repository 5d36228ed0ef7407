/*
 * Changes the status value of issues in two ways and then refreshes the issue dialog.
 * ApplyStatusChange applies the stored target mStatus to the stored mIssues list.
 * ExecuteStatusCommand works on the issues of a right-click selection and sends the chosen
 * context-menu command to one of five helpers, each of which moves matching items from one status
 * value to another. Both entry points share the same ending: the analytics event is tracked only
 * after at least one issue changed, then the dialog is synced or reloaded, and the list is
 * refreshed and reselected only when the status column is the current column.
 */
namespace BCF_Manager
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using ActionCatalog;
    using Commands;
    using Configuration;

    public partial class DlgMain : UserControl
    {
        internal partial class IssueAccessors : Commands.ICommand
        {
            /// <summary>
            /// Sets every permitted issue in mIssues to mStatus, flags it, and then updates
            /// mDlgMain once for the whole batch instead of once per issue.
            /// </summary>
            public void ApplyStatusChange()
            {
                bool changed = false;
                foreach (var issue in mIssues)
                {
                    // Issues whose value is 1 are left untouched when the user may approve or
                    // disapprove them, so they keep going through the approval actions instead of
                    // a direct status change.
                    if (GetIssueNumber(issue) == 1u
                        && (CanPerform(issue, Filters.IssueOperation.operationIssueActionApprove)
                            || CanPerform(issue, Filters.IssueOperation.operationIssueActionDisapprove)))
                    {
                        continue;
                    }

                    if (CanUpdateOwner(issue, Filters.IssueOperation.operationIssueChangeStatus, mStatus))
                    {
                        // A failure on one issue is logged and the loop goes on to the next.
                        // Because changed is set after SetOwner and MarkFlagged, an issue whose
                        // MarkFlagged throws does not count as changed.
                        try
                        {
                            SetOwner(issue, mStatus);
                            MarkFlagged(issue, true);
                            changed = true;
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }
                }

                // Without a single successful change, nothing is tracked or refreshed.
                if (!changed)
                {
                    return;
                }

                TrackEvent(AppLabels.IssueManagement, mAnalyticsEvent);

                // Existing rows are synced in place. Otherwise the issues are loaded through
                // ReloadIssues with its own flag set.
                if (HasIssues(mDlgMain))
                {
                    mDlgMain.SyncIssueChanges(mIssues, mIssueIndices, false);
                }
                else
                {
                    mDlgMain.ReloadIssues(mIssues, mIssueIndices, true, false, false, true);
                }

                // A null column gives a null name to the comparison. The list is resorted and
                // reselected only when the current column is the status column.
                DataGridViewColumn column = mDlgMain.newColumn;
                object columnName = column == null ? null : GetColumnName(column);
                if (AreStringsEqual(AppSettings.ISSUE_COLUMNNAME_STATUS, columnName))
                {
                    RefreshIssueList(mDlgMain);
                    // The first index in mIssueIndices becomes the selected issue, and the whole
                    // set is then shown.
                    mDlgMain.SelectIssueByIssueIndex(mIssueIndices[0], false);
                    mDlgMain.ShowIssueIndexes(mIssueIndices);
                    mDlgMain.RefreshIssueView(true);
                    mDlgMain.UpdateIssueView(true);
                }
            }

            /// <summary>
            /// Runs the status command chosen from the context menu on the right-clicked items and
            /// then refreshes the dialog the same way ApplyStatusChange does.
            /// </summary>
            private void ExecuteStatusCommand()
            {
                // Both lists are projected from the same ItemData in the same order, so issues[i]
                // and issueIndices[i] refer to the same item.
                var issues = mRightClickEventData.ItemData.Select(IssueSelectors.Instance2.SelectIssue).ToList();
                var issueIndices = mRightClickEventData.ItemData.Select(IssueSelectors.Instance2.SelectIssueIndex).ToList();

                // An empty selection stops here. This also guarantees that issueIndices has an
                // element for the later issueIndices[0] lookup.
                if (GetIssueCount(issues) == 0)
                {
                    return;
                }

                // Mismatched counts would break the pairing of issues with indices, so the command
                // is dropped.
                if (GetIndexCount(issueIndices) != GetIssueCount(issues))
                {
                    return;
                }

                bool changed = false;
                string analyticsEvent = string.Empty;

                // Each helper returns true only if it changed at least one item. If the command
                // matches no case, changed stays false and the method returns before the empty
                // analyticsEvent could be tracked.
                switch (mContextMenuStatusCommand)
                {
                    case ContextMenuStatus.ResolveNow:
                        changed = TryChangeStatusForItems();
                        analyticsEvent = CommandLabels.ResolveIssue;
                        break;
                    case ContextMenuStatus.ResolveAndCloseNow:
                        changed = ApplyCloseToItems();
                        analyticsEvent = CommandLabels.ResolveAndCloseIssue;
                        break;
                    case ContextMenuStatus.CloseNow:
                        changed = CloseIssuesOnItems();
                        analyticsEvent = CommandLabels.CloseIssue;
                        break;
                    case ContextMenuStatus.ReopenNow:
                        changed = ApplyApproveStatus();
                        analyticsEvent = CommandLabels.ReopenIssue;
                        break;
                    case ContextMenuStatus.ReactivateNow:
                        changed = ApplyApprovalActions();
                        analyticsEvent = CommandLabels.ReactivateIssue;
                        break;
                }

                if (!changed)
                {
                    return;
                }

                TrackEvent(AppLabels.IssueManagement, analyticsEvent);

                if (HasIssues(mDlgMain))
                {
                    mDlgMain.SyncIssueChanges(issues, issueIndices, false);
                }
                else
                {
                    mDlgMain.ReloadIssues(issues, issueIndices, true, false, false, true);
                }

                // Same column check as in ApplyStatusChange, but inverted into an early return.
                DataGridViewColumn column = mDlgMain.newColumn;
                object columnName = column == null ? null : GetColumnName(column);
                if (!AreStringsEqual(AppSettings.ISSUE_COLUMNNAME_STATUS, columnName))
                {
                    return;
                }

                RefreshIssueList(mDlgMain);
                mDlgMain.SelectIssueByIssueIndex(issueIndices[0], false);
                mDlgMain.ShowIssueIndexes(issueIndices);
                mDlgMain.RefreshIssueView(true);
                mDlgMain.UpdateIssueView(true);
            }

            /// <summary>
            /// Moves each item whose value is 0 to 1 if CanUpdateOwner allows that target. Each
            /// changed item is written back through UpdateIssue and applied at its own index, so a
            /// partial selection still updates only the qualifying rows.
            /// </summary>
            private bool TryChangeStatusForItems()
            {
                bool changed = false;
                foreach (var item in mRightClickEventData.ItemData)
                {
                    if (GetIssueNumber(GetIssue(item)) != 0u)
                    {
                        continue;
                    }

                    if (!CanUpdateOwner(GetIssue(item), Filters.IssueOperation.operationIssueChangeStatus, 1u))
                    {
                        continue;
                    }

                    changed = true;
                    SetOwner(GetIssue(item), 1u);
                    UpdateIssue(mDlgMain, GetIssue(item));
                    ApplyOwner(mDlgMain, GetIssue(item), GetIssueIndex(item));
                }

                return changed;
            }

            /// <summary>
            /// Same loop as TryChangeStatusForItems, but it moves items from 0 to 2. An item with
            /// value 1 is skipped here and is handled by CloseIssuesOnItems.
            /// </summary>
            private bool ApplyCloseToItems()
            {
                bool changed = false;
                foreach (var item in mRightClickEventData.ItemData)
                {
                    if (GetIssueNumber(GetIssue(item)) != 0u)
                    {
                        continue;
                    }

                    if (!CanUpdateOwner(GetIssue(item), Filters.IssueOperation.operationIssueChangeStatus, 2u))
                    {
                        continue;
                    }

                    changed = true;
                    SetOwner(GetIssue(item), 2u);
                    UpdateIssue(mDlgMain, GetIssue(item));
                    ApplyOwner(mDlgMain, GetIssue(item), GetIssueIndex(item));
                }

                return changed;
            }

            /// <summary>
            /// Moves items from 1 to 2. Items with value 0 or 2 are ignored, so mixed selections
            /// change only those already at 1.
            /// </summary>
            private bool CloseIssuesOnItems()
            {
                bool changed = false;
                foreach (var item in mRightClickEventData.ItemData)
                {
                    if (GetIssueNumber(GetIssue(item)) != 1u)
                    {
                        continue;
                    }

                    if (!CanUpdateOwner(GetIssue(item), Filters.IssueOperation.operationIssueChangeStatus, 2u))
                    {
                        continue;
                    }

                    changed = true;
                    SetOwner(GetIssue(item), 2u);
                    UpdateIssue(mDlgMain, GetIssue(item));
                    ApplyOwner(mDlgMain, GetIssue(item), GetIssueIndex(item));
                }

                return changed;
            }

            /// <summary>
            /// Moves items from 2 back to 0, checking permission for target 0 before each change.
            /// </summary>
            private bool ApplyApproveStatus()
            {
                bool changed = false;
                foreach (var item in mRightClickEventData.ItemData)
                {
                    if (GetIssueNumber(GetIssue(item)) != 2u)
                    {
                        continue;
                    }

                    if (!CanUpdateOwner(GetIssue(item), Filters.IssueOperation.operationIssueChangeStatus, 0u))
                    {
                        continue;
                    }

                    changed = true;
                    SetOwner(GetIssue(item), 0u);
                    UpdateIssue(mDlgMain, GetIssue(item));
                    ApplyOwner(mDlgMain, GetIssue(item), GetIssueIndex(item));
                }

                return changed;
            }

            /// <summary>
            /// Moves items from 1 to 0, but only when mWS_Params.IsEnabled is true and the user can
            /// neither approve nor disapprove the issue.
            /// </summary>
            private bool ApplyApprovalActions()
            {
                bool changed = false;
                foreach (var item in mRightClickEventData.ItemData)
                {
                    // Either permission is enough to skip the item, which matches the exclusion in
                    // ApplyStatusChange for value 1.
                    bool canVote = CanPerform(GetIssue(item), Filters.IssueOperation.operationIssueActionApprove)
                        || CanPerform(GetIssue(item), Filters.IssueOperation.operationIssueActionDisapprove);
                    if (!AppSettings.mWS_Params.IsEnabled || canVote)
                    {
                        continue;
                    }

                    if (GetIssueNumber(GetIssue(item)) != 1u)
                    {
                        continue;
                    }

                    if (!CanUpdateOwner(GetIssue(item), Filters.IssueOperation.operationIssueChangeStatus, 0u))
                    {
                        continue;
                    }

                    // changed becomes true on the first qualifying item, and later items keep it
                    // true. Example: a selection with values 1, 2, 1 and full permission changes
                    // two items and returns true.
                    changed = true;
                    SetOwner(GetIssue(item), 0u);
                    UpdateIssue(mDlgMain, GetIssue(item));
                    ApplyOwner(mDlgMain, GetIssue(item), GetIssueIndex(item));
                }

                return changed;
            }
        }
    }
}
