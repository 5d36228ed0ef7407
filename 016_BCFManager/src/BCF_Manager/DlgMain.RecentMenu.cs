/*
 * Handles closing of the main form, shows an enlarged snapshot for the current issue and comment,
 * and keeps the recent-files menu and recent-projects list. AddRecentItem updates the shared list
 * Configuration.AppSettings.MRUs and then calls RebuildRecentMenu, which rebuilds the Open split
 * button's dropdown from that list. SelectProjectByService finds a service and project name pair
 * in MRUs_Project and passes its index to OpenProjectAt, which hands the entry to
 * AfterSelectProject. On close, SaveOnExit decides first, and the base closing logic and the data
 * model flush run only when the close goes ahead.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Linq;


namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMainFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A false result from SaveOnExit sets Cancel, which keeps the form open.
            e.Cancel = !SaveOnExit(true); // True to allow the user to cancel
            // This runs before the cancel check, so it happens even when the close is cancelled.
            ShutdownAnalytics();

            if (e.Cancel)
                return;

            // The base closing logic runs before the pending data model is flushed.
            OnFormClosing(sender, e);
            FlushPending(Configuration.AppSettings.mDataModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandlePlaceholderEvent(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleUnusedEvent(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateToolbarButtons()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowZoomSnapshot(UInt32 indexItem, UInt32 indexView)
        {
            try
            {
                // UInt32.MaxValue means no selection: with no item nothing is shown, and with no
                // view the item's default viewpoint is used.
                if (indexItem != UInt32.MaxValue)
                {
                    Bindings.NativeProxy viewPoint = null;

                    if (indexView != UInt32.MaxValue)
                        viewPoint = FindEntry(indexItem, indexView);

                    // This also covers a given view index for which FindEntry finds nothing.
                    if (viewPoint == null)
                        viewPoint = FindViewpointForIndex(indexItem); // Use default view

                    Image bitmap = null;

                    bool found = false;
                    if (viewPoint != null)
                    {
                        Interop.Streams.NativeStream snapshot = null;
                        snapshot = (Interop.Streams.NativeStream)GetHistoryCurrent(viewPoint);
                        if (snapshot != null)
                        {
                            try
                            {
                                // The buffer is sized from the stream's reported length, filled
                                // from the stream, then turned into an Image by ResolveValue.
                                UInt32 cbsize = GetBufferLength(snapshot);

                                byte[] buffer;
                                buffer = new byte[(int)cbsize];

                                WriteBytes(snapshot, buffer, cbsize);
                                bitmap = (Image)ResolveValue(buffer);

                                found = true;
                            }
                            catch (Exception)
                            {
                                // A failure while reading or converting only leaves found false,
                                // so no dialog opens; exceptions from the lookups or from showing
                                // the image go to the outer catch.
                                found = false;
                            }
                        }
                    }

                    if (found == true)
                    {
                        TrackAnalyticsEvent(ActionCatalog.AppLabels.IssueDetails, Commands.CommandLabels.ShowZoomSnapshotDialog);

                        ShowImage(new ImagePreview.ImagePreviewForm(), bitmap);
                    }
                }
            }
            catch(Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ucIssueDetails_SnapshotZoom(object sender, System.EventArgs e)
        {
            // The current issue index is the item, and the selected comment index picks the view.
            ShowZoomSnapshot(_issueDataIssueIndex, GetSelectedCommentIndex(ucIssueDetails));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildRecentMenu()
        {
            ToolStripMenuItem entry;
            // The tag counts only the entries that are added, so tags match dropdown positions
            // rather than list indexes; for example ["a", "", "b"] gives tags 0 and 1, and the
            // clear item gets tag 2.
            int tag = 0;
            tsSplitButton_Open.DropDownItems.Clear();

            for (int i = 0; i < Configuration.AppSettings.MRUs.Count; i++)
            {
                if (string.IsNullOrEmpty(Configuration.AppSettings.MRUs[i]))
                    continue;

                entry = new ToolStripMenuItem();
                entry.Text = Configuration.AppSettings.MRUs[i];
                entry.Tag = tag;
                tsSplitButton_Open.DropDownItems.Add(entry);
                tag++;
            }

            // The separator and clear item are added whenever the list has any entry, even if
            // every entry is empty.
            if (Configuration.AppSettings.MRUs.Count > 0)
            {
                tsSplitButton_Open.DropDownItems.Add(new ToolStripSeparator());

                ToolStripMenuItem clearMenu = new ToolStripMenuItem();
                clearMenu.Text = GetLocalizedText(Configuration.AppSettings.GUI_CLEAR_MENU);
                clearMenu.Tag = tag;
                clearMenu.Image = IconResources.IconLoader.LoadIconBitmap((string)WrapIntValue(21142));
                tsSplitButton_Open.DropDownItems.Add(clearMenu);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRecentItem(string path)
        {
            int i;

            if (string.IsNullOrEmpty(path))
                return;

            if (Configuration.AppSettings.MRUs.Count == 0)
            {
                Configuration.AppSettings.MRUs.Add(path);
            }
            else
            {
                // The new path goes first, then the search from index 1 removes the first older
                // copy, ignoring case; for example ["C:\x", "D:\y"] plus "c:\X" becomes ["c:\X",
                // "D:\y"].
                Configuration.AppSettings.MRUs.Insert(0, path);

                for (i = 1; i < Configuration.AppSettings.MRUs.Count; i++)
                {
                    if (Configuration.AppSettings.MRUs[i].ToUpper() == path.ToUpper())
                    {
                        Configuration.AppSettings.MRUs.RemoveAt(i);
                        break; // match
                    }
                }

                // The oldest entries are dropped from the end until the count is at most MAX_MRU;
                // the empty-list branch skips this trim.
                while (Configuration.AppSettings.MRUs.Count > Configuration.AppSettings.MAX_MRU)
                    Configuration.AppSettings.MRUs.RemoveAt(Configuration.AppSettings.MRUs.Count - 1);
            }

            ResetSessionState();
            RebuildRecentMenu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenProjectAt(int index)
        {
            int projectIndex;

            this.Cursor = Cursors.WaitCursor;

            // An index of -1 returns here before any project is opened.
            if (index == -1)
                return;

            // Other out-of-range values are clamped, so any other negative picks entry 0 and, with
            // three projects, an index of 5 picks entry 2.
            if (index < 0)
                projectIndex = 0; // error in the index
            else if (index >= Configuration.AppSettings.MRUs_Project.Count)
                projectIndex = Configuration.AppSettings.MRUs_Project.Count - 1;
            else
                projectIndex = index;

            var proj = Configuration.AppSettings.MRUs_Project[projectIndex];

            AfterSelectProject(proj, true);

            this.Cursor = Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SelectProjectByService(string service, string projectName)
        {
            bool ret = false;
            int foundIndex, i;

            this.Cursor = Cursors.WaitCursor;

            // First we search for the matching service and project
            foundIndex = -1;
            for (i = 0; i < Configuration.AppSettings.MRUs_Project.Count; i++)
            {
                // Both fields must match exactly, with case taken into account, and the first
                // matching entry wins.
                if (Configuration.AppSettings.MRUs_Project[i].sService != service)
                    continue; // not a match

                if (Configuration.AppSettings.MRUs_Project[i].sProjectName != projectName)
                    continue; // not a match

                foundIndex = i;
                ret = true;
                break;
            }

            if (foundIndex > -1)
                OpenProjectAt(foundIndex);

            // The result is true only when a match was found and passed on to OpenProjectAt.
            return ret;
        }

    }
}
