/*
 * Implements the commands the issue dialog runs to change issue owners or apply favorite markings
 * to selected issues. It also holds small static helpers that cast object arguments and forward
 * them to issue, dialog, grid, analytics and logging calls. OwnerChangeJob holds a list of issues,
 * their parallel indices and a target owner index. Its Execute changes each permitted issue and
 * marks it for publishing, then hands both lists back to the dialog to sync or reload, but only if
 * at least one change completed. ColumnCommand builds the same pair of lists from right-click
 * data, applies the favorite action its descriptor selects, then syncs or repaints the dialog and
 * reloads its issues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using FavoriteItems;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        internal partial class IssueAccessors : Commands.ICommand
        {
            /// <summary>
            /// Returns the value of GetStatus on the issue; the argument must be a NativeObject or
            /// the cast throws InvalidCastException, as with every helper here that casts an object
            /// argument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint GetIssueNumber(object issue)
            {
                return ((NativeObject)issue).GetStatus();
            }
            /// <summary>
            /// Asks the issue itself whether the given operation is permitted for it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool CanPerform(object issue, Filters.IssueOperation operation)
            {
                return ((NativeObject)issue).IsOperationAllowed(operation);
            }
            /// <summary>
            /// Passes the candidate value along with the operation, so the issue's permission check
            /// sees what would be applied.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool CanUpdateOwner(object issue, Filters.IssueOperation operation, uint value)
            {
                return ((NativeObject)issue).IsOperationAllowed(operation, value);
            }
            /// <summary>
            /// Writes the value through SetStatus on the issue.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetOwner(object issue, uint value)
            {
                ((NativeObject)issue).SetStatus(value);
            }
            /// <summary>
            /// Forwards the flag unchanged to IncludeInPublish on the issue.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MarkFlagged(object issue, bool value)
            {
                ((NativeObject)issue).IncludeInPublish(value);
            }
            /// <summary>
            /// Hands the exception to the application's ignored-exception handler; nothing is
            /// rethrown.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LogException(object exception)
            {
                Configuration.AppSettings.HandleIgnoredException(exception);
            }
            /// <summary>
            /// Both arguments are cast to string before reaching the shared analytics tracker, so a
            /// non-string value throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void TrackEvent(object category, object action)
            {
                SharedAnalytics.TrackEvent((string)category, (string)action);
            }
            /// <summary>
            /// Reports the dialog's CanSyncIssues result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasIssues(object dialog)
            {
                return ((DlgMain)dialog).CanSyncIssues();
            }
            /// <summary>
            /// Returns the grid column's Name property.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetColumnName(object column)
            {
                return ((DataGridViewColumn)column).Name;
            }
            /// <summary>
            /// Uses the string == operator, an ordinal value comparison: two nulls are equal, and
            /// null against any non-null string is false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AreStringsEqual(object first, object second)
            {
                return (string)first == (string)second;
            }
            /// <summary>
            /// Asks the dialog to rebuild its issue view.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RefreshIssueList(object dialog)
            {
                ((DlgMain)dialog).RefreshIssueView();
            }
            /// <summary>
            /// Requires a List&lt;NativeObject&gt;; any other IList implementation fails the cast.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetIssueCount(object issues)
            {
                return ((List<NativeObject>)issues).Count;
            }
            /// <summary>
            /// Requires a List&lt;uint&gt;, for the same reason.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetIndexCount(object indices)
            {
                return ((List<uint>)indices).Count;
            }
            /// <summary>
            /// Returns the issue stored on a favorites item.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetIssue(object item)
            {
                return ((FavoriteItem)item).Issue;
            }
            /// <summary>
            /// Passes the issue to the dialog's ApplyIssueSelection.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void UpdateIssue(object dialog, object issue)
            {
                ((DlgMain)dialog).ApplyIssueSelection((NativeObject)issue);
            }
            /// <summary>
            /// Returns the issue index stored on a favorites item.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint GetIssueIndex(object item)
            {
                return ((FavoriteItem)item).IssueIndex;
            }
            /// <summary>
            /// Passes the issue and value to the dialog's UpdateIssueRow.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ApplyOwner(object dialog, object issue, uint value)
            {
                ((DlgMain)dialog).UpdateIssueRow((NativeObject)issue, value);
            }
            /// <summary>
            /// Holds one shared instance and two delegate fields typed to project favorite items to
            /// issues or indices; its instance methods read the same two item properties as the
            /// static readers below.
            /// </summary>
            [Serializable]
            private sealed class IssueSelectors
            {
                /// <summary>
                /// Created by the static constructor only after the bootstrapper has run.
                /// </summary>
                public static readonly IssueSelectors Instance2;

                public static Func<FavoriteItem, NativeObject> IssueSelector;

                public static Func<FavoriteItem, uint> IssueIndexSelector;

                /// <summary>
                /// Runs the bootstrapper before creating Instance2; because the instance
                /// constructor calls it again, Initialize is invoked twice while the type
                /// initializes.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                static IssueSelectors()
                {
                    EnsureInitialized();
                    Instance2 = new IssueSelectors();
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public IssueSelectors()
                {
                    EnsureInitialized();
                }

                /// <summary>
                /// Delegates to ReadIssue and casts the result back to NativeObject.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal NativeObject SelectIssue(FavoriteItem item)
                {
                    return (NativeObject)ReadIssue(item);
                }

                /// <summary>
                /// Delegates to ReadIssueIndex.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal uint SelectIssueIndex(FavoriteItem item)
                {
                    return ReadIssueIndex(item);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static void EnsureInitialized()
                {
                    RuntimeSupport.Bootstrapper.Initialize();
                }

                /// <summary>
                /// Constant result with no side effects.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static bool AlwaysTrue()
                {
                    return true;
                }

                /// <summary>
                /// Constant result with no side effects.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static bool AlwaysFalse()
                {
                    return false;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static object ReadIssue(object item)
                {
                    return ((FavoriteItem)item).Issue;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static uint ReadIssueIndex(object item)
                {
                    return ((FavoriteItem)item).IssueIndex;
                }
            }

        }

        /// <summary>
        /// Command that changes or clears the owner of a batch of issues and then asks the dialog
        /// to sync or reload them.
        /// </summary>
        internal class OwnerChangeJob : Commands.ICommand
        {
            /// <summary>
            /// Dialog that supplies the web-service and sync checks and receives the changed lists.
            /// </summary>
            private readonly DlgMain mDlgMain;

            /// <summary>
            /// Issues to change; passed whole to the dialog afterwards, including any that were
            /// skipped.
            /// </summary>
            private readonly IList<NativeObject> mIssues;

            /// <summary>
            /// Indices paired with mIssues; the constructor does not check that the two lengths
            /// match.
            /// </summary>
            private readonly IList<uint> mIssueIndices;

            /// <summary>
            /// Owner index written through SetOwnerByIndex and compared with GetOwnerIndex.
            /// </summary>
            private readonly uint mNewOwner;

            /// <summary>
            /// When true, owners are removed and mNewOwner plays no part.
            /// </summary>
            private readonly bool mUnassigned;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public OwnerChangeJob(DlgMain dlgMain, IList<NativeObject> issues, IList<uint> issueIndices, uint newOwner, bool unassigned)
            {
                // The bootstrapper runs on every construction, before any field is stored.
                RuntimeSupport.Bootstrapper.Initialize();
                mDlgMain = dlgMain;
                mIssues = issues;
                mIssueIndices = issueIndices;
                mNewOwner = newOwner;
                mUnassigned = unassigned;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Execute()
            {
                // Becomes true once any issue's owner change completes; it decides whether the
                // dialog is updated at all.
                bool flag = false;
                foreach (NativeObject issue in mIssues)
                {
                    try
                    {
                        // Issues that refuse the change-owner operation are skipped silently and
                        // cannot set the flag.
                        if (!issue.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeOwner))
                        {
                            continue;
                        }
                        // With the web service enabled, an owner that already matches is left
                        // untouched; the path below writes unconditionally.
                        if (mDlgMain.IsWebServiceEnabled())
                        {
                            try
                            {
                                // Unassigning removes the issue's owner through RemoveOwner instead of writing an
                                // owner value, so mNewOwner is ignored on this path.
                                if (mUnassigned)
                                {
                                    issue.RemoveOwner();
                                    issue.IncludeInPublish(true);
                                    flag = true;
                                }
                                else if (!issue.HasOwner() || GetOwner(issue) != mNewOwner)
                                {
                                    // Reached when the issue has no owner or its owner index
                                    // differs; for example, current index 3 with mNewOwner 3 skips
                                    // the write and leaves the flag as it was.
                                    issue.SetOwnerByIndex(mNewOwner);
                                    // IncludeInPublish(true) comes after the owner is written, so it is
                                    // only reached when SetOwnerByIndex did not throw.
                                    issue.IncludeInPublish(true);
                                    flag = true;
                                }
                            }
                            catch (Exception e)
                            {
                                Configuration.AppSettings.HandleIgnoredException(e);
                                // A message box is shown for each issue that fails, then the loop
                                // continues with the next issue.
                                MessageBox.Show(PRIVIVEX.Localization.GetText(Configuration.AppSettings.TEXT_ERROR_INTERNAL, ResourceLookup.ResourceLookup.GetString(34346)), ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // Prevents the issue from also taking the unconditional path below, so
                            // each issue goes through exactly one path.
                            continue;
                        }
                        // Without the web service, the owner is written even when it already
                        // equals mNewOwner.
                        try
                        {
                            if (mUnassigned)
                            {
                                issue.RemoveOwner();
                                issue.IncludeInPublish(true);
                            }
                            else
                            {
                                issue.SetOwnerByIndex(mNewOwner);
                                issue.IncludeInPublish(true);
                            }
                            // The flag is set only when RemoveOwner or SetOwnerByIndex and IncludeInPublish all
                            // completed without throwing.
                            flag = true;
                        }
                        catch (Exception e2)
                        {
                            Configuration.AppSettings.HandleIgnoredException(e2);
                            // Same per-issue message as the web-service path; the loop then moves
                            // on.
                            MessageBox.Show(PRIVIVEX.Localization.GetText(Configuration.AppSettings.TEXT_ERROR_INTERNAL, ResourceLookup.ResourceLookup.GetString(34346)), ResourceLookup.ResourceLookup.GetString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception e3)
                    {
                        // Catches failures from the permission check or the web-service query;
                        // these are only logged, with no message shown.
                        Configuration.AppSettings.HandleIgnoredException(e3);
                    }
                }
                // If no issue changed, the dialog is neither synced nor reloaded.
                if (!flag)
                {
                    return;
                }
                // The full lists go to the dialog either way, not just the issues that changed.
                if (mDlgMain.CanSyncIssues())
                {
                    mDlgMain.SyncIssueChanges(mIssues, mIssueIndices, false);
                }
                else
                {
                    mDlgMain.ReloadIssues(mIssues, mIssueIndices, false, false, false, true);
                }
            }

            /// <summary>
            /// Same permission query as CanPerform, kept on this class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsOperationAllowed(object issue, Filters.IssueOperation operation)
            {
                return ((NativeObject)issue).IsOperationAllowed(operation);
            }
            /// <summary>
            /// Returns whether the dialog's web service is enabled.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsIssueListVisible(object dialog)
            {
                return ((DlgMain)dialog).IsWebServiceEnabled();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearAssignee(object issue)
            {
                ((NativeObject)issue).RemoveOwner();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MarkFlagged(object issue, bool value)
            {
                ((NativeObject)issue).IncludeInPublish(value);
            }
            /// <summary>
            /// Reports HasOwner on the issue.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsAssigned(object issue)
            {
                return ((NativeObject)issue).HasOwner();
            }
            /// <summary>
            /// Used by Execute to compare the current owner index with mNewOwner.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint GetOwner(object issue)
            {
                return ((NativeObject)issue).GetOwnerIndex();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AssignOwner(object issue, uint owner)
            {
                ((NativeObject)issue).SetOwnerByIndex(owner);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LogError(object exception)
            {
                Configuration.AppSettings.HandleIgnoredException(exception);
            }
            /// <summary>
            /// Looks up a localized string by its numeric resource id.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetLocalizedText(int id)
            {
                return ResourceLookup.ResourceLookup.GetString(id);
            }
            /// <summary>
            /// Casts the text and caption to string before showing the message box.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                return MessageBox.Show((string)text, (string)caption, buttons, icon);
            }
            /// <summary>
            /// Advances a non-generic enumerator passed as object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool MoveNextItem(object enumerator)
            {
                return ((IEnumerator)enumerator).MoveNext();
            }
            /// <summary>
            /// Requires the enumerator to implement IDisposable, or the cast throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisposeEnumerator(object enumerator)
            {
                ((IDisposable)enumerator).Dispose();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasIssues(object dialog)
            {
                return ((DlgMain)dialog).CanSyncIssues();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }
        }

        internal partial class ColumnCommand : Commands.ICommand
        {
            /// <summary>
            /// Dialog whose views are synced, repainted and reloaded after the change.
            /// </summary>
            private readonly DlgMain mDlgMain;
            /// <summary>
            /// Selects which favorite action Execute applies.
            /// </summary>
            private readonly ColumnDescriptor mContextMenuFavoritesCommand;
            /// <summary>
            /// Right-click data whose ItemData supplies the selected favorite items.
            /// </summary>
            private readonly Events.FavoritesStatus mRightClickEventData;

            /// <summary>
            /// InitializeModule runs before any field is stored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ColumnCommand(DlgMain dlgMain, ColumnDescriptor command, Events.FavoritesStatus rightClickEventData)
            {
                InitializeModule();
                mDlgMain = dlgMain;
                mContextMenuFavoritesCommand = command;
                mRightClickEventData = rightClickEventData;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Execute()
            {
                // Two projections of ItemData give the issues and their indices as separate lists.
                List<NativeObject> issues = mRightClickEventData.ItemData.Select((FavoriteItem item) => item.Issue).ToList();
                List<uint> issueIndices = mRightClickEventData.ItemData.Select((FavoriteItem item) => item.IssueIndex).ToList();
                // Stops when nothing is selected or the lists differ in length, for example 3
                // issues and 2 indices; this also guarantees issueIndices[0] exists below.
                if (GetIssueNodeCount(issues) == 0 || GetUintListCount(issueIndices) != GetIssueNodeCount(issues))
                {
                    return;
                }
                // Descriptor values other than these three apply no favorite change, yet still
                // reach the tracking, repaint and reload steps.
                switch (mContextMenuFavoritesCommand)
                {
                    case ColumnDescriptor.SetRedFavorites:
                        ApplyFavoritesToAllIssues();
                        break;
                    case ColumnDescriptor.SetYellowFavorites:
                        ApplyFavoritesWithReset();
                        break;
                    case ColumnDescriptor.SetGreenFavorites:
                        ApplyGreenFavorites();
                        break;
                }
                // Recorded for every non-empty, matched selection, whichever descriptor was used.
                TrackAnalyticsEvent(ActionCatalog.AppLabels.IssueManagement, Commands.CommandLabels.SetFavorite);
                // When IsDirty reports true, the changes are synced; otherwise only the visible
                // control is repainted, chosen by the tile-view setting.
                if (IsDirty(mDlgMain))
                {
                    mDlgMain.SyncIssueChanges(issues, issueIndices, false);
                }
                else if (Configuration.AppSettings._isTileView)
                {
                    InvalidateControl(mDlgMain.lvIssueTiles);
                }
                else
                {
                    InvalidateControl(mDlgMain.dgvIssues);
                }
                DataGridViewColumn column = mDlgMain.newColumn;
                // A null newColumn passes null, which matches only if the status column name is
                // itself null.
                if (AreStringsEqual(Configuration.AppSettings.ISSUE_COLUMNNAME_STATUS, (column == null) ? null : GetColumnName(column)))
                {
                    RefreshDisplay(mDlgMain);
                    // Reselects the first selected issue after the status-column refresh, then
                    // shows all selected indices.
                    mDlgMain.SelectIssueByIssueIndex(issueIndices[0], false);
                    mDlgMain.ShowIssueIndexes(issueIndices);
                    mDlgMain.RefreshIssueView(true);
                    mDlgMain.UpdateIssueView(true);
                }
                // Runs for every non-empty, matched selection, including after the status-column
                // refresh.
                ReloadIssues(mDlgMain);
            }
        }
    }
}
