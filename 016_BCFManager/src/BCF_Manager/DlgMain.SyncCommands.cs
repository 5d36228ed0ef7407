/*
 * Nested command objects of DlgMain, each run through Execute. One shows a palette window attached
 * to the host application's main window, two keep the auto-sync menu item and setting current, and
 * the issue-sync commands push changed issues back into the grid or tile view. The palette is
 * created on first use and forgotten when it reports closing, so the next Execute builds a new
 * one. IssueAddSync reads mIssues and mIssueIndices side by side, so the two lists must line up
 * index for index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ActionCatalog;
using BCF_Manager.IssueModels;
using BCF_Manager.UiHelpers;
using Commands;
using Configuration;
using IdsPalette;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Launching IDS Palette

        internal partial class MainWindowCommand : ICommand
        {
            /// <summary>
            /// Index for SetWindowLong that sets a window's owner, used when the host main window
            /// is not a WinForms Form.
            /// </summary>
            private const int GWL_HWNDPARENT = -8;

            public void Execute()
            {
                try
                {
                    if (mDlgMain.dlgIDSPalette == null)
                    {
                        mDlgMain.dlgIDSPalette = new PaletteForm();
                        // OnPaletteClosed removes this handler and clears the field, so a closed
                        // form is never shown again.
                        mDlgMain.dlgIDSPalette.PaletteClosed += OnPaletteClosed;
                    }

                    // Errors while attaching the owner are swallowed, so the palette is still
                    // shown unattached.
                    try
                    {
                        // Control.FromHandle yields null for a window not created by WinForms in
                        // this process, which is why the native owner call is the fallback.
                        Form owner = Control.FromHandle(App_Interface.GetApplicationMainWindowHandle()) as Form;
                        if (owner != null)
                            mDlgMain.dlgIDSPalette.Owner = owner;
                        else
                            NativeMethods.SetWindowLong(mDlgMain.dlgIDSPalette.Handle, GWL_HWNDPARENT, App_Interface.GetApplicationMainWindowHandle());
                    }

                    // ReSharper disable once EmptyGeneralCatchClause
                    catch
                    {
                    }

                    mDlgMain.dlgIDSPalette.Show();
                }
                catch (Exception)
                {
                }
            }

            private void OnPaletteClosed(object sender, EventArgs e)
            {
                mDlgMain.dlgIDSPalette.PaletteClosed -= OnPaletteClosed;
                mDlgMain.dlgIDSPalette = null;
            }
        }

        #endregion

        internal class AutoSyncMenuUpdater : ICommand
        {
            private readonly DlgMain mDlgMain;

            public AutoSyncMenuUpdater(DlgMain dlgMain)
            {
                mDlgMain = dlgMain;
            }

            public void Execute()
            {
                // Only the menu item's enabled state follows the web service; the stored auto-sync
                // setting is left as it is.
                mDlgMain.tsMenuItem_AutoSync.Enabled = mDlgMain.IsWebServiceEnabled();
            }
        }

        internal class AutoSyncToggler : ICommand
        {
            private readonly DlgMain mDlgMain;

            public AutoSyncToggler(DlgMain dlgMain)
            {
                mDlgMain = dlgMain;
            }

            public void Execute()
            {
                AppSettings.isAutoSyncEnabled = !AppSettings.isAutoSyncEnabled;

                string action = AppSettings.isAutoSyncEnabled
                    ? CommandLabels.AutoSyncOn
                    : CommandLabels.AutoSyncOff;
                SharedAnalytics.TrackEvent(AppLabels.JaltaTra, action);

                // The flipped value is saved before the menu is redrawn.
                AppSettings.SaveSettingsToRegistry();
                mDlgMain.UpdateAutoSyncMenu();

                IList<NativeObject> issues = mDlgMain.ucSelectNotifiedUsers.Issues;
                // The notified-user state gets true only when the selector holds at least one
                // issue; a null list counts as none.
                mDlgMain.UpdateSelectNotifiedUserState(issues != null && issues.Count > 0);
            }
        }

        #region Button States & Sync

        internal abstract class IssueSyncBase : ICommand
        {
            protected readonly DlgMain mDlgMain;
            protected readonly AutoSyncState mAutoSyncState;
            protected IList<NativeObject> mIssues;
            protected IList<uint> mIssueIndices;

            public abstract void Execute();

            protected IssueSyncBase(DlgMain dlgMain, AutoSyncState autoSyncState, IList<NativeObject> issues, IList<uint> issueIndices)
            {
                mDlgMain = dlgMain;
                mAutoSyncState = autoSyncState;
                // Null lists become empty ones, so Execute can loop without null checks.
                mIssues = issues ?? new List<NativeObject>();
                mIssueIndices = issueIndices ?? new List<uint>();
            }
        }

        internal class IssueAddSync : IssueSyncBase
        {
            private readonly bool mIsIssueAdd;

            public IssueAddSync(DlgMain dlgMain, AutoSyncState autoSyncState, IList<NativeObject> issues, IList<uint> issueIndices, bool isIssueAdd) : base(dlgMain, autoSyncState, issues, issueIndices)
            {
                mIsIssueAdd = isIssueAdd;
            }

            public override void Execute()
            {
                // Returns before touching any issue when syncing is not allowed.
                if (!mDlgMain.CanSyncIssues())
                    return;

                bool anyUpdated = false;
                // An index loop is used because mIssueIndices[currentIndex] gives the row of the
                // same issue; with issues [A, B] and indices [7, 3], A updates row 7 and B row 3.
                foreach (int currentIndex in Enumerable.Range(0, mIssues.Count))
                {
                    NativeObject issue = mIssues[currentIndex];
                    // Unchanged issues are skipped and do not set anyUpdated.
                    if (!issue.HasChanges())
                        continue;

                    try
                    {
                        // Errors here are ignored, so the row below is still updated from the
                        // issue's current state.
                        AppSettings.RefreshOrEvict(issue, mDlgMain.publishIssueProblems, !AppSettings.robotModeActive);
                    }
                    catch (Exception)
                    {
                    }

                    mDlgMain.UpdateIssueRow(issue, mIssueIndices[currentIndex]);

                    // In tile view, only issues that have a mapped item index get their caption
                    // rebuilt from the matching dataTable row.
                    if (AppSettings._isTileView && mDlgMain._dictIssueIndexToItemIndex.ContainsKey(mIssueIndices[currentIndex]))
                    {
                        DataRow dataRowToBeUpdated = mDlgMain.dataTable.Rows[mDlgMain._dictIssueIndexToItemIndex[mIssueIndices[currentIndex]]];
                        // The tile's ListViewItem is fetched through the same virtual-item handler
                        // the list view uses, then its text is overwritten.
                        var issueResizeView = new RetrieveVirtualItemEventArgs((int)mIssueIndices[currentIndex]);
                        mDlgMain.OnRetrieveVirtualItem(mDlgMain.lvIssueTiles, issueResizeView);
                        issueResizeView.Item.Text = mDlgMain.BuildTileCaption(dataRowToBeUpdated);
                    }

                    anyUpdated = true;
                }

                // If no issue changed, nothing is refreshed.
                if (!anyUpdated)
                    return;

                if (AppSettings._isTileView)
                    mDlgMain.lvIssueTiles.Refresh();
                else
                    mDlgMain.dgvIssues.Refresh();

                // The detail panels reload from the whole issue list, unchanged issues included.
                mDlgMain.ucQuickEditIssues.SetIssues(mIssues);
                mDlgMain.ucIssueDetails.RefreshDetails();
                mDlgMain.UpdateToolbarState();
            }
        }

        internal partial class IssueRemoveSync : IssueSyncBase
        {
            /// <summary>
            /// Passes everything to the base constructor, which swaps null lists for empty ones.
            /// </summary>
            public IssueRemoveSync(DlgMain dlgMain, AutoSyncState autoSyncState, IList<NativeObject> issues, IList<uint> issueIndices) : base(dlgMain, autoSyncState, issues, issueIndices)
            {
            }
        }

        #endregion
    }
}
