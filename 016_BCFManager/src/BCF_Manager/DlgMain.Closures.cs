/*
 * Small sealed helper classes nested in DlgMain, each holding state in public fields and exposing
 * one or a few methods meant to be passed on as delegates or event handlers. Their jobs are
 * matching and hiding grid columns by name, looking up issue labels and approvers by index,
 * forwarding menu and button events to DlgMain methods or to commands from its command factory,
 * writing snapshot images through SnapshotIO, and computing column widths from the dialog's stored
 * layout. The caller must assign the fields before any method runs, because none of the methods
 * checks them for null.
 */
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;
using DataAccess;
using Entities;
using Events;
using ImageSnapshots;
using Interop.Descriptors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        private sealed partial class ColumnMenuItemMatcher
        {
            /// <summary>
            /// Uses string.Equals, which is ordinal and case-sensitive, so a column named "Status"
            /// does not match a menu item named "status".
            /// </summary>
            internal bool MatchesColumn(DataGridViewColumn column)
            {
                return column.Name.Equals(menuItem.Name);
            }
        }

        private sealed class ColumnVisibilityState
        {
            public IEnumerable<string> visibleFields;

            /// <summary>
            /// An item is hidden when its Name is not in visibleFields. Contains uses the default,
            /// case-sensitive comparer and enumerates visibleFields again on every call.
            /// </summary>
            internal bool IsHidden(ToolStripMenuItem item)
            {
                return !visibleFields.Contains(item.Name);
            }
        }

        private sealed class ExportContext
        {
            public BcfProject project;
            public NativeObject issue;

            /// <summary>
            /// Two-step lookup: the issue gives the label at the position, then the project turns
            /// that label into its display text. The int is cast to uint, so callers pass
            /// non-negative positions.
            /// </summary>
            internal string GetFieldValue(int index)
            {
                return project.GetIssueLabelLabelByIndex(issue.GetLabelByIndex((uint)index));
            }
        }

        private sealed class IssueExportContext
        {
            public NativeObject issue;

            /// <summary>
            /// Returns only the user descriptor of the approver at the given position, not the
            /// approver record itself.
            /// </summary>
            internal NativeDescriptor GetIssueItem(int index)
            {
                return issue.GetApproverByIndex((uint)index).m_pUser;
            }
        }

        /// <summary>
        /// Each forwarding handler ignores its own EventArgs and passes the stored eventData to the
        /// dialog instead. The stored eventData therefore decides what the action applies to, not
        /// the event that fired.
        /// </summary>
        private sealed class DialogEventHandlers
        {
            public DlgMain Dialog;
            public FavoritesStatus eventData;

            /// <summary>
            /// Uses neither sender, e nor the stored fields. It rebuilds the view from the current
            /// AppSettings.mDataModel value.
            /// </summary>
            internal void RefreshDialog(object sender, EventArgs e)
            {
                RefreshView(ReadValue(AppSettings.mDataModel));
            }

            internal void ForwardEventA(object sender, EventArgs e)
            {
                Dialog.RebuildIssueView(sender, eventData);
            }

            internal void ForwardEventB(object sender, EventArgs e)
            {
                Dialog.PutIssuesOnHold(sender, eventData);
            }

            internal void ForwardEventC(object sender, EventArgs e)
            {
                Dialog.AllowIssuesToPublish(sender, eventData);
            }

            internal void ForwardEventD(object sender, EventArgs e)
            {
                Dialog.PublishIssues(sender, eventData);
            }

            internal void ForwardEventE(object sender, EventArgs e)
            {
                Dialog.ReloadIssues(sender, eventData);
            }

            /// <summary>
            /// Does the same thing as ForwardEventE, so two separate event sources both lead to
            /// ReloadIssues.
            /// </summary>
            internal void ForwardEventF(object sender, EventArgs e)
            {
                Dialog.ReloadIssues(sender, eventData);
            }

            internal void ForwardEventG(object sender, EventArgs e)
            {
                Dialog.OpenItemsExternally(sender, eventData);
            }

            internal void ResolveNowClicked(object sender, EventArgs e)
            {
                // Each click builds a new filtered-search command with the chosen status and runs
                // it at once. The five status handlers differ only in that status value.
                Dialog.commandFactory.CreateFilteredSearchCommand(Dialog, ContextMenuStatus.ResolveNow, eventData).Execute();
            }

            internal void ResolveAndCloseNowClicked(object sender, EventArgs e)
            {
                Dialog.commandFactory.CreateFilteredSearchCommand(Dialog, ContextMenuStatus.ResolveAndCloseNow, eventData).Execute();
            }

            internal void CloseNowClicked(object sender, EventArgs e)
            {
                Dialog.commandFactory.CreateFilteredSearchCommand(Dialog, ContextMenuStatus.CloseNow, eventData).Execute();
            }

            internal void ReactivateNowClicked(object sender, EventArgs e)
            {
                Dialog.commandFactory.CreateFilteredSearchCommand(Dialog, ContextMenuStatus.ReactivateNow, eventData).Execute();
            }

            internal void ReopenNowClicked(object sender, EventArgs e)
            {
                Dialog.commandFactory.CreateFilteredSearchCommand(Dialog, ContextMenuStatus.ReopenNow, eventData).Execute();
            }

            /// <summary>
            /// Approve and disapprove go straight to dialog methods rather than through the command
            /// factory.
            /// </summary>
            internal void ForwardEventH(object sender, EventArgs e)
            {
                Dialog.OnApproveCommand(sender, eventData);
            }

            internal void ForwardEventI(object sender, EventArgs e)
            {
                Dialog.OnDisapproveCommand(sender, eventData);
            }

            internal void SetRedFavoritesClicked(object sender, EventArgs e)
            {
                // The three favorites handlers differ only in the ColumnDescriptor colour passed
                // to the column command.
                Dialog.commandFactory.CreateColumnCommand(Dialog, ColumnDescriptor.SetRedFavorites, eventData).Execute();
            }

            internal void SetYellowFavoritesClicked(object sender, EventArgs e)
            {
                Dialog.commandFactory.CreateColumnCommand(Dialog, ColumnDescriptor.SetYellowFavorites, eventData).Execute();
            }

            internal void SetGreenFavoritesClicked(object sender, EventArgs e)
            {
                Dialog.commandFactory.CreateColumnCommand(Dialog, ColumnDescriptor.SetGreenFavorites, eventData).Execute();
            }
        }

        private sealed class IssueImageState
        {
            public byte[] modifiedImageData;

            /// <summary>
            /// Writes the raw bytes to the wrapper. Unlike the savers below, it does not remove an
            /// existing viewpoint first.
            /// </summary>
            internal bool SaveModifiedImage(NativeWrapper wrapper)
            {
                return SnapshotIO.TryWriteSnapshot(wrapper, modifiedImageData, true);
            }
        }

        private sealed class ImageFileSaver
        {
            public string imageFileName;

            /// <summary>
            /// Clears any current viewpoint before writing the file, and returns whether the write
            /// succeeded.
            /// </summary>
            internal bool SaveImageFile(NativeWrapper wrapper)
            {
                if (wrapper.HasViewPoint())
                {
                    wrapper.RemoveViewPoint();
                }
                return SnapshotIO.TryWriteSnapshotFile(wrapper, imageFileName, true);
            }
        }

        private sealed class ClipboardImageSaver
        {
            public Image clipboardImage;

            /// <summary>
            /// Follows the same order as SaveImageFile: remove the viewpoint, then write, but with
            /// an in-memory Image as the source.
            /// </summary>
            internal bool SaveClipboardImage(NativeWrapper wrapper)
            {
                if (wrapper.HasViewPoint())
                {
                    wrapper.RemoveViewPoint();
                }
                return SnapshotIO.TryWriteImageSnapshot(wrapper, clipboardImage, true);
            }
        }

        private sealed class ImageArraySaver
        {
            public byte[] imageArray;
            public DlgMain Dialog;
            public bool Is2D;

            internal bool SaveImageArray(NativeWrapper wrapper)
            {
                if (wrapper.HasViewPoint())
                {
                    wrapper.RemoveViewPoint();
                }
                // The dialog is synced only after a successful write. On failure it returns false
                // without touching the view state.
                bool saved = SnapshotIO.TryWriteSnapshot(wrapper, imageArray, true);
                if (saved)
                {
                    NativeProxy parent = wrapper.GetViewPoint();
                    // Passes !Is2D, so a 3D snapshot (Is2D false) sends true, together with the
                    // saved component colour setting.
                    Dialog.SyncViewPointState(!Is2D, parent, AppSettings.saveComponentColor);
                }
                return saved;
            }
        }

        private sealed class ColumnWidthCalculator
        {
            public DlgMain Dialog;
            public uint MinWidth;

            /// <summary>
            /// Falls back to MinWidth when the column has no layout entry. Otherwise it takes the
            /// larger value: with MinWidth 60, an OptimalWidth of 40 gives 60 and an OptimalWidth
            /// of 120 gives 120.
            /// </summary>
            internal int GetColumnWidth(DataGridViewColumn column)
            {
                ColumnLayout layout;
                if (!Dialog.IssueGridColumnLayoutInfo.TryGetValue(column.Name, out layout))
                {
                    return (int)MinWidth;
                }
                return (int)Math.Max(layout.OptimalWidth, MinWidth);
            }

            /// <summary>
            /// Same rule as GetColumnWidth, but based on the header's optimal width.
            /// </summary>
            internal int GetHeaderWidth(DataGridViewColumn column)
            {
                ColumnLayout layout;
                if (!Dialog.IssueGridColumnLayoutInfo.TryGetValue(column.Name, out layout))
                {
                    return (int)MinWidth;
                }
                return (int)Math.Max(layout.HeaderOptimalWidth, MinWidth);
            }
        }

        private sealed partial class ConnectTimerHandler
        {
            /// <summary>
            /// Keeps the dialog and an index together in one object, so both travel with its
            /// handler.
            /// </summary>
            public DlgMain Dialog;
            public int idx;
        }
    }
}
