/*
 * When the selection changes during auto-sync, issues that have just become selected and have no
 * pending changes are unloaded, and their grid rows, tiles and toolbar are refreshed.
 * AutoSyncState carries what persists between runs: the GUIDs of the previous selection and a flag
 * that suspends pulling. IssueRemoveSync reads and rewrites that GUID set on each run.
 * IssueAccessors sends its Execute to a context-menu command or to a status change, depending on
 * which constructor built it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BCF_Manager.IssueModels;
using Core.Pairs;
using Events;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        internal partial class IssueRemoveSync : IssueSyncBase
        {
            public override void Execute()
            {
                if (!mDlgMain.CanSyncIssues())
                    return;
                if (mAutoSyncState.AutoSyncPullSuspended)
                    return;

                // The two lists are filled in step, so position z in one matches position z in the
                // other. mIssueIndices must be at least as long as mIssues.
                List<NativeObject> newlySelectedIssues = new List<NativeObject>();
                List<uint> newlySelectedIssueIndices = new List<uint>();
                foreach (int i in Enumerable.Range(0, mIssues.Count))
                {
                    NativeObject item = mIssues[i];
                    // The GUID check ignores case. For example, if the last selection was {A, B}
                    // and the current one is {B, C}, only C is collected.
                    if (mAutoSyncState.IssueGuidsLastSelection.Contains(item.GetGuid()))
                        continue;
                    newlySelectedIssues.Add(item);
                    newlySelectedIssueIndices.Add(mIssueIndices[i]);
                }

                // The snapshot is replaced before the early returns below. Every run that passes
                // the guards therefore compares the next selection with this one, even when
                // nothing is new.
                mAutoSyncState.IssueGuidsLastSelection.Clear();
                foreach (string id in mIssues.Select(dt => dt.GetGuid()))
                {
                    mAutoSyncState.IssueGuidsLastSelection.Add(id);
                }

                if (newlySelectedIssues.Count == 0)
                    return;
                // The pairing below indexes both lists by position, so it needs equal lengths.
                if (newlySelectedIssueIndices.Count != newlySelectedIssues.Count)
                    return;

                bool updated = false;
                IEnumerable<IssuePair<NativeObject, uint>> pairs = Enumerable.Range(0, newlySelectedIssues.Count)
                    .Select(z => new IssuePair<NativeObject, uint>(newlySelectedIssues[z], newlySelectedIssueIndices[z]));
                foreach (IssuePair<NativeObject, uint> pair in pairs)
                {
                    // Issues with unsaved changes stay loaded. They are skipped here but still
                    // take part in the tile refresh below.
                    if (pair.issue.HasChanges())
                        continue;
                    pair.issue.Unload();
                    mDlgMain.UpdateIssueRow(pair.issue, pair.issueIndex);
                    updated = true;
                }

                // Views are redrawn only when at least one issue was unloaded.
                if (!updated)
                    return;

                // All newly selected indices are passed, including those of skipped issues.
                mDlgMain.RefreshTilesForIssues(newlySelectedIssueIndices);
                // Only the view that is currently shown is repainted.
                if (Configuration.AppSettings._isTileView)
                    mDlgMain.lvIssueTiles.Refresh();
                else
                    mDlgMain.dgvIssues.Refresh();
                mDlgMain.UpdateToolbarState();
            }
        }

        internal partial class IssueAccessors : Commands.ICommand
        {
            /// <summary>
            /// The issue lists, status and analytics event are set only by the status-change
            /// constructor. The command and event data are set by the context-menu constructor.
            /// </summary>
            private readonly DlgMain mDlgMain;
            private readonly List<NativeObject> mIssues;
            private readonly List<uint> mIssueIndices;
            private readonly uint mStatus;
            private readonly string mAnalyticsEvent;
            private readonly ContextMenuStatus mContextMenuStatusCommand;
            private readonly FavoritesStatus mRightClickEventData;

            /// <summary>
            /// Status-change form: the command is set to NoCommand, so Execute applies mStatus to the
            /// given issues.
            /// </summary>
            public IssueAccessors(DlgMain d, List<NativeObject> items, List<uint> itemIndices, uint status, string analyticsEvent)
            {
                mDlgMain = d;
                mIssues = items;
                mIssueIndices = itemIndices;
                mStatus = status;
                mAnalyticsEvent = analyticsEvent;
                mContextMenuStatusCommand = ContextMenuStatus.NoCommand;
            }

            /// <summary>
            /// Context-menu form: the issue lists stay null, so Execute must take the command branch.
            /// </summary>
            public IssueAccessors(DlgMain d, ContextMenuStatus command, FavoritesStatus eventArgs)
            {
                mDlgMain = d;
                mContextMenuStatusCommand = command;
                mRightClickEventData = eventArgs;
            }

            public void Execute()
            {
                // NoCommand marks an instance built for a status change. Any other command goes to
                // the context-menu handler.
                if (mContextMenuStatusCommand != ContextMenuStatus.NoCommand)
                    ExecuteStatusCommand();
                else
                    ApplyStatusChange();
            }
        }

        /// <summary>
        /// AutoSyncState lets one auto-sync run remember what the previous run saw.
        /// </summary>
        internal class AutoSyncState
        {
            /// <summary>
            /// The GUIDs selected at the last run. The set is created with a case-insensitive
            /// comparer, so GUIDs that differ only in letter case count as the same issue.
            /// </summary>
            private ISet<string> mIssueGuidsLastSelection;
            private bool mAutoSyncPullSuspended;
            /// <summary>
            /// While this is true, IssueRemoveSync.Execute returns at once and leaves the stored
            /// selection unchanged.
            /// </summary>
            public bool AutoSyncPullSuspended
            {
                get
                {
                    return mAutoSyncPullSuspended;
                }
                set
                {
                    mAutoSyncPullSuspended = value;
                }
            }
            /// <summary>
            /// The getter returns the live set rather than a copy, so callers modify the stored
            /// state directly.
            /// </summary>
            public ISet<string> IssueGuidsLastSelection
            {
                get { return mIssueGuidsLastSelection; }
            }
            public AutoSyncState()
            {
                mIssueGuidsLastSelection = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                mAutoSyncPullSuspended = false;
            }
            /// <summary>
            /// After this call, the next run treats every selected issue as newly selected.
            /// </summary>
            public void ClearLastSelection()
            {
                mIssueGuidsLastSelection.Clear();
            }
        }
    }
}
