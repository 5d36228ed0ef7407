/*
 * Handles importing an issue record from a native stream, looking up comment detail by document
 * and entry index, rebuilding the issue list on synchronize, and the column-selection context menu
 * of the issue grid. The column menu is driven by flags shared between handlers. Opening clears
 * them and starts tracking Escape, item clicks set them, and closing reads them to decide whether
 * the menu stays open, which columns to show, and whether to lay out and save column state.
 * Closing then clears most of the flags. Synchronization resets the views, optionally syncs with
 * the server, reloads the data and reselects the first issue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.Versioning;

using AppInterface;
using BCF_Manager.IssueModels;
using ActionCatalog;
using Bindings;
using Commands;
using Configuration;
using DataAccess;
using Entities;
using Interop.Streams;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// A record is read only if it is non-null and passes CheckIssueRecord. Its lookup value is
        /// cast to NativeStream and handed to ReadRecord. Any exception is passed to
        /// SaveAutoSyncSetting instead of propagating.
        /// </summary>
        private bool ImportRecord(NativeObject record)
        {
            bool result = false;
            if (record != null)
            {
                try
                {
                    if (CheckIssueRecord(record))
                    {
                        NativeStream stream = (NativeStream)GetLookupValue(record);
                        ReadRecord(stream);
                    }
                }
                catch (Exception ex)
                {
                    SaveAutoSyncSetting(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves the document at index in the project held by AppSettings.mDataModel. An
        /// out-of-range index, for example index 3 when there are 3 documents, leaves item null,
        /// and ReadEntry then returns null.
        /// </summary>
        private NativeProxy FindEntry(uint index, uint entryIndex)
        {
            BcfProject project = (BcfProject)ReadValue(AppSettings.mDataModel);
            NativeObject item = null;
            uint count = GetDocumentCount(project);
            if (count > 0u && index < count)
            {
                item = (NativeObject)GetEntryAt(project, index);
            }
            return ReadEntry(item, entryIndex);
        }

        /// <summary>
        /// Returns comment detail only when entryIndex is below the count from GetIssueIdOrZero and
        /// the entry has a comment body. Every other case, and any exception, yields null.
        /// </summary>
        private NativeProxy ReadEntry(NativeObject item, uint entryIndex)
        {
            NativeProxy result = null;
            try
            {
                NativeWrapper entry = null;
                if (item != null)
                {
                    uint count = GetIssueIdOrZero(item, true);
                    if (count > 0u && entryIndex < count)
                    {
                        entry = (NativeWrapper)GetIssueRecordAt(item, entryIndex);
                    }
                }
                if (entry != null && HasCommentBody(entry))
                {
                    result = (NativeProxy)GetCommentBodyDetail(entry);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Two exclusive branches. When data is available, GetDataLength bytes are read; otherwise,
        /// at stream end, GetBufferLength bytes are written. Each buffer is sized exactly to the
        /// reported length. The result is true only when one branch ran, and false for a null
        /// stream or when neither condition holds.
        /// </summary>
        private bool ReadRecord(NativeStream stream)
        {
            bool result = false;
            if (stream == null)
            {
                return false;
            }
            if (HasData(stream))
            {
                uint length = GetDataLength(stream);
                byte[] buffer = new byte[length];
                ReadBytes(stream, buffer, length);
                UpdateZoomMessageVisibility();
                result = true;
            }
            else if (IsStreamEnd(stream))
            {
                uint length = GetBufferLength(stream);
                byte[] buffer = new byte[length];
                WriteBytes(stream, buffer, length);
                UpdateZoomMessageVisibility();
                result = true;
            }
            return result;
        }

        private void OnSynchronizeClicked(object sender, EventArgs e)
        {
            // The analytics event is recorded before the synchronization runs.
            TrackAnalyticsEvent(AppLabels.JaltaTra, CommandLabels.SynchronizeBCFM);
            RunSynchronization();
        }

        private void RunSynchronization()
        {
            ResetIssueViews(true);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The server step is skipped when web-service parameters are disabled, so the
                // local reload below still runs.
                if (AppSettings.mWS_Params.IsEnabled)
                {
                    SynchronizeWithServer();
                }
                LoadIssueData();
                FillIssueGrid();
                RefreshIssueView();
                // After the grid is refilled, the first issue is selected both in the model and in
                // the grid row, and the views are refreshed for it.
                SelectIssue(0);
                SelectIssueRow(0);
                RefreshIssueView(true);
                UpdateIssueView(false);
                UpdateControlStates();
                UpdateStatusBar();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
            // Runs after the try block, so auto-sync is disabled whether the synchronization
            // succeeded or threw.
            DisableAutoSync();
        }

        private void OnInfoRequested(object sender, EventArgs e)
        {
            // Only with pending changes is the file cache cleared and an empty project path
            // opened.
            if (HasPendingChanges())
            {
                ClearFileCache(sMessageBoxCaption);
                OpenProject(string.Empty, false);
            }
        }

        private void ClearMessage()
        {
            OpenProject(string.Empty, false);
        }

        private bool IsValidItem(NativeObject item)
        {
            return item != null && IsRecordActive(item);
        }

        private void OnIssuesDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Programmatic sort mode stops header clicks from sorting automatically, so any
                // sorting has to be done by code.
                foreach (DataGridViewColumn column in dgvIssues.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                foreach (DataGridViewRow row in dgvIssues.Rows)
                {
                    // Rows not bound to a DataRowView get no status colour.
                    DataRowView rowView = row.DataBoundItem as DataRowView;
                    if (rowView == null)
                    {
                        continue;
                    }
                    DataRow dataRow = rowView.Row;
                    if (dataRow == null)
                    {
                        continue;
                    }
                    row.DefaultCellStyle.ForeColor = GetStatusColor(dataRow);
                }
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
        }

        private void OnColumnMenuOpening(object sender, CancelEventArgs e)
        {
            bIssueColumnSelectEscapeKeyPressed = false;
            bIssueGridColumnStructureChanged = false;
            // Subscribed on every opening and removed in OnColumnMenuClosing only when the close
            // is not cancelled, so Escape keeps being tracked while the menu stays open.
            ctxIssueGridColumnSelect.PreviewKeyDown += OnColumnMenuPreviewKeyDown;
            UpdateColumnSelectMenu(GetVisibleIssueColumnNames());
        }

        private void OnColumnMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // After a column item is toggled the keep flag cancels the close, so several columns
            // can be toggled in one session. Escape overrides this, forcing the close and
            // discarding the pending structure change.
            e.Cancel = bKeepIssueGridColumnSelectVisible;
            if (bIssueColumnSelectEscapeKeyPressed)
            {
                e.Cancel = false;
                bIssueGridColumnStructureChanged = false;
            }
            else
            {
                IEnumerable<String> visibleColumns;
                if (bResetIssueGridColumnsVisibility)
                {
                    visibleColumns = mIssueGridColumnsDefaultVisible;
                }
                else
                {
                    // Visible columns are the names of menu items that pass both IsMenuItemTagged
                    // and IsMenuItemActionable.
                    visibleColumns = ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>()
                        .Where(DelegateCache.Instance5.IsMenuItemTagged).ToArray()
                        .Where(DelegateCache.Instance5.IsMenuItemActionable)
                        .Select(DelegateCache.Instance5.GetMenuItemName).ToArray();
                }

                // The suspend flag is held true across the visibility and layout changes and
                // lowered before a single explicit SaveColumnState.
                if (bResizeIssueGridColumns || bResetIssueGridColumnsVisibility)
                {
                    mIssueGridSuspendColumnStateSave = true;
                    if (bIssueGridColumnStructureChanged || bResetIssueGridColumnsVisibility)
                    {
                        ApplyColumnVisibility(visibleColumns, bResetIssueGridColumnsVisibility);
                    }
                    LayoutIssueColumns();
                    mIssueGridSuspendColumnStateSave = false;
                    SaveColumnState();
                }
                else if (!bKeepIssueGridColumnSelectVisible && bIssueGridColumnStructureChanged)
                {
                    mIssueGridSuspendColumnStateSave = true;
                    ApplyColumnVisibility(visibleColumns, bResetIssueGridColumnsVisibility);
                    mIssueGridSuspendColumnStateSave = false;
                    SaveColumnState();
                }

                if (bIssueGridColumnStructureChanged)
                {
                    // Fires on every closing pass while the change flag is set, including passes
                    // that are cancelled.
                    TrackAnalyticsEvent(AppLabels.IssueManagement, CommandLabels.CustomHeaderColumnUsed);
                }
            }

            if (!e.Cancel)
            {
                // Unsubscribing only on a real close pairs with the subscription in
                // OnColumnMenuOpening.
                ctxIssueGridColumnSelect.PreviewKeyDown -= OnColumnMenuPreviewKeyDown;
            }
            // bIssueGridColumnStructureChanged is deliberately left set, so it carries over to the
            // later real close.
            bResetIssueGridColumnsVisibility = false;
            bResizeIssueGridColumns = false;
            bKeepIssueGridColumnSelectVisible = false;
            bIssueColumnSelectEscapeKeyPressed = false;
        }

        private void OnColumnMenuPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any key other than Escape clears the flag, so only the last key pressed counts.
            bIssueColumnSelectEscapeKeyPressed = e.KeyCode == Keys.Escape;
        }

        private void OnColumnMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            if (item == tsMenuItem_ColumnContextReset)
            {
                bResetIssueGridColumnsVisibility = true;
            }
            else if (item == tsMenuItem_ColumnContextResize)
            {
                bResizeIssueGridColumns = true;
            }
            else
            {
                // Toggles the image between -1 (no image) and 0, which serves as the check mark.
                // The keep flag holds the menu open.
                item.ImageIndex = item.ImageIndex == -1 ? 0 : -1;
                bKeepIssueGridColumnSelectVisible = true;
                bIssueGridColumnStructureChanged = true;
            }
        }

        private void ApplyColumnVisibility(IEnumerable<String> visibleFields, Boolean resetOrder)
        {
            ColumnVisibilityState state = new ColumnVisibilityState();
            state.visibleFields = visibleFields;
            // Hidden columns are the keys of items that pass IsMenuItemMatched and that
            // state.IsHidden rejects against visibleFields.
            String[] hiddenColumns = ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>()
                .Where(DelegateCache.Instance5.IsMenuItemMatched).ToArray()
                .Where(state.IsHidden)
                .Select(DelegateCache.Instance5.GetMenuItemKey).ToArray();

            foreach (DataGridViewColumn column in dgvIssues.Columns.OfType<DataGridViewColumn>())
            {
                // The hidden check comes first, so a name in both lists ends up hidden. Columns
                // named in neither list keep their current visibility.
                if (hiddenColumns.Contains(column.Name))
                {
                    column.Visible = false;
                }
                else if (state.visibleFields.Contains(column.Name))
                {
                    column.Visible = true;
                }
            }

            if (resetOrder)
            {
                foreach (DataGridViewColumn column in dgvIssues.Columns.OfType<DataGridViewColumn>())
                {
                    // Setting DisplayIndex to Index restores the columns to their defined order,
                    // undoing any reordering the user did.
                    column.DisplayIndex = column.Index;
                }
            }
        }
    }
}
