/*
 * Nested helper types for the DlgMain control: a per-row record for the issue list, Win32 interop
 * that sets list view item state and turns redrawing off and on, a column width calculation,
 * immutable event argument classes, tool strip renderers, and a factory that builds command
 * objects bound to a DlgMain instance. Interop helpers take their controls as object and cast to
 * Control, so a non-control argument fails with an InvalidCastException. SuspendRedraw is meant to
 * be paired with a later ResumeRedraw on the same control, which turns painting back on and forces
 * a refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Events;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Structs

        /// <summary>
        /// Tracks one displayed row: which issue it shows, which cached image it uses, and whether
        /// it is flagged deleted. Because this is a struct, setting IsDeleted on a copy read out of
        /// a collection leaves the stored element unchanged; the changed value has to be written
        /// back.
        /// </summary>
        private struct IssueRowState
        {
            #region Public Fields

            public uint IssueIndex;
            public int CachedImageIndex;
            public bool IsDeleted;

            #endregion Public Fields

            #region Public Constructors

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IssueRowState(uint issueIndex, int cachedImageIndex)
            {
                // A new row always starts with IsDeleted false, whatever issue index and image
                // index are passed.
                IssueIndex = issueIndex;
                CachedImageIndex = cachedImageIndex;
                IsDeleted = false;
            }

            #endregion Public Constructors
        }

        #endregion Structs

        #region NativeMethods
        internal static class BoundsSetter
        {
            /// <summary>
            /// Mirrors the native list view item structure and is passed by reference to
            /// SendMessage, so field order and types must match the native layout exactly;
            /// reordering or removing a field breaks marshalling. CharSet.Auto picks the wide
            /// character form for pszText on current Windows.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct ListViewItemInfo
            {
                public int mask;
                public int iItem;
                public int iSubItem;
                public int state;
                public int stateMask;
                [MarshalAs(UnmanagedType.LPTStr)]
                public string pszText;
                public int cchTextMax;
                public int iImage;
                public IntPtr lParam;
                public int iIndent;
                public int iGroupId;
                public int cColumns;
                public IntPtr puColumns;
            }

            private const int LVM_FIRST = 0x1000;
            /// <summary>
            /// LVM_SETITEMSTATE is the list view message offset 43 from the list view message base.
            /// </summary>
            private const int LVM_SETITEMSTATE = (LVM_FIRST + 43);
            public const int LVIS_SELECTED = 0x0002;

            /// <summary>
            /// Untyped overload used for simple messages whose parameters are plain integers or
            /// pointers, such as WM_SETREDRAW.
            /// </summary>
            [DllImport("User32.dll")]
            public static extern
                IntPtr SendMessage(IntPtr aPointer, int aMsg, IntPtr wParam, IntPtr lParam);

            /// <summary>
            /// Typed overload that marshals the item structure by reference for LVM_SETITEMSTATE.
            /// </summary>
            [DllImport("User32.dll", CharSet = CharSet.Auto)]
            public static extern
                IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref ListViewItemInfo lvI);

            [DllImport("User32.dll")]
            public static extern
                bool LockWindowUpdate(IntPtr aPointer);

            /// <summary>
            /// Process error mode interop; both calls exchange the flags as Native3.ErrorMode
            /// values.
            /// </summary>
            [DllImport("kernel32.dll")]
            internal static extern Native3.ErrorMode SetErrorMode(Native3.ErrorMode uMode);

            [DllImport("kernel32.dll")]
            internal static extern Native3.ErrorMode GetErrorMode();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void SetListViewItemState(object control, int index, int mask, int state)
            {
                // Only stateMask and state are filled; the list view changes just the state bits
                // named in mask. For example, mask and state both LVIS_SELECTED select the item,
                // while mask LVIS_SELECTED with state 0 deselects it. Per Win32, index -1 applies
                // the change to every item.
                ListViewItemInfo lvItem = new ListViewItemInfo();
                lvItem.stateMask = mask;
                lvItem.state = state;
                SendMessage(new HandleRef(control, GetHandle(control)), LVM_SETITEMSTATE, index, ref lvItem);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void SuspendRedraw(object control)
            {
                // WM_SETREDRAW with wParam 0 tells the window to stop repainting until redraw is
                // turned back on.
                int WM_SETREDRAW = 11;
                SendMessage(GetHandle(control), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ResumeRedraw(object control)
            {
                int WM_SETREDRAW = 11;
                // Setting the redraw flag back to 1 does not repaint by itself, so RefreshControl
                // follows to show changes made while painting was off.
                SendMessage(GetHandle(control), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                RefreshControl(control);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IntPtr GetHandle(object control)
            {
                // Reading Control.Handle creates the window handle if it does not yet exist, so
                // calling these helpers before the control is shown still yields a valid handle.
                return ((Control)control).Handle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RefreshControl(object control)
            {
                ((Control)control).Refresh();
            }
        }
        #endregion NativeMethods

        #region Structures

        /// <summary>
        /// Width measurements for one issue column, gathered separately for the header text and the
        /// widest cell.
        /// </summary>
        private class ColumnLayout
        {
            #region Public Fields

            /// <summary>
            /// Width in pixels needed to show the header text.
            /// </summary>
            public uint HeaderOptimalWidth;
            public uint CellOptimalWidth;
            public uint CellOptimalChars;
            /// <summary>
            /// Marks whether the column may take extra space beyond its optimal width.
            /// </summary>
            public bool Growable;

            #endregion Public Fields

            #region Public Properties

            public uint OptimalWidth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The result is never below MIN_ISSUE_COLUMN_WIDTH_PX. For example, a header
                    // width of 40 and a cell width of 120 give 120 as long as the minimum is
                    // smaller; if both are tiny the minimum wins.
                    return Math.Max(DlgMain.MIN_ISSUE_COLUMN_WIDTH_PX,
                    Math.Max(HeaderOptimalWidth, CellOptimalWidth));
                }
            }
            #endregion Public Properties
        }
        #endregion Structures

        /// <summary>
        /// Carries the new enabled state; the private setter makes it read-only after construction.
        /// </summary>
        internal class EnabledChangedEventArgs : EventArgs
        {
            private bool enabled;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EnabledChangedEventArgs(bool enabled)
            {
                Enabled = enabled;
            }

            #region Public Properties

            public bool Enabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return enabled; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set { enabled = value; }
            }
            #endregion Public Properties
        }

        #region Events

        #region MenuEvents

        internal class SplitterMovedArgs : EventArgs
        {
            private int splitterDistance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SplitterMovedArgs(object sender, int distance)
            {
                // Only the distance is stored on the args object.
                SplitterDistance = distance;
            }

            #region Public Properties

            public int SplitterDistance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return splitterDistance; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private set { splitterDistance = value; }
            }
            #endregion Public Properties
        }

        #endregion MenuEvents

        /// <summary>
        /// Same as ArrowRenderer but draws no tool strip border, because the override leaves the
        /// border step empty instead of calling the base renderer.
        /// </summary>
        internal class BorderlessToolStripRenderer : ArrowRenderer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BorderlessToolStripRenderer() : base()
            {
            }
        }

        internal partial class ArrowRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Reference comparison of two Type objects, so two distinct types that merely share a
            /// name are not equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool TypeEquals(Type left, Type right)
            {
                return left == right;
            }

            /// <summary>
            /// Each static helper below takes object arguments and casts them to the expected
            /// WinForms or GDI+ type, so passing a different type throws InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Rectangle GetArrowRectangle(object args)
            {
                return ((ToolStripArrowRenderEventArgs)args).ArrowRectangle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static float GetRenderScale()
            {
                // Scale factor used for sizing drawn arrows, obtained from the icon loader.
                return IconResources.IconLoader.GetScaleFactor();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetGraphics(object args)
            {
                return ((ToolStripArrowRenderEventArgs)args).Graphics;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetSmoothingMode(object graphics, SmoothingMode mode)
            {
                ((Graphics)graphics).SmoothingMode = mode;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetBlackBrush()
            {
                // Brushes.Black is a shared system brush, so callers must not dispose it.
                return Brushes.Black;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToPointArray(object points)
            {
                // Expects a List of Point; the returned array is the Point array form that
                // FillPolygon2 casts its points argument to.
                return ((List<Point>)points).ToArray();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FillPolygon2(object graphics, object brush, object points)
            {
                ((Graphics)graphics).FillPolygon((Brush)brush, (Point[])points);
            }

            /// <summary>
            /// Lets static code trigger the default arrow drawing for a given renderer instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RenderArrow(object renderer, object args)
            {
                ((ArrowRenderer)renderer).RenderBaseArrow((ToolStripArrowRenderEventArgs)args);
            }

            private void RenderBaseArrow(ToolStripArrowRenderEventArgs args)
            {
                // Calls the ToolStripProfessionalRenderer implementation directly, skipping any
                // OnRenderArrow override in this class; a base call only works from an instance
                // member, hence this private wrapper.
                base.OnRenderArrow(args);
            }
        }
        #endregion Events

        /// <summary>
        /// Each method builds one concrete command bound to the given DlgMain and passes its other
        /// arguments straight to the constructor; the concrete type each returns is fixed in its
        /// body, which is what a caller actually gets regardless of the method name.
        /// </summary>
        internal class CommandFactory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateAutoSyncCommand(DlgMain dlgMain)
            {
                return new AutoSyncEnableCommand(dlgMain);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateReloadCommand(DlgMain dlgMain)
            {
                // Returns an AutoSyncMenuUpdater.
                return new AutoSyncMenuUpdater(dlgMain);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateRefreshCommand(DlgMain dlgMain)
            {
                // Returns an AutoSyncToggler.
                return new AutoSyncToggler(dlgMain);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateIssueFilterCommand(DlgMain dlgMain, AutoSyncState state, IList<NativeObject> issues, IList<uint> issueIndices, bool flag)
            {
                // Returns an IssueAddSync that receives the state, issue list, indices and flag
                // unchanged.
                return new IssueAddSync(dlgMain, state, issues, issueIndices, flag);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateIssueSortCommand(DlgMain dlgMain, AutoSyncState state, IList<NativeObject> issues, IList<uint> issueIndices)
            {
                // Returns an IssueRemoveSync.
                return new IssueRemoveSync(dlgMain, state, issues, issueIndices);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateIssueSearchCommand(DlgMain dlgMain, List<NativeObject> issues, List<uint> issueIndices, uint index, string text)
            {
                // Returns an IssueAccessors built from issue lists, an index and text; the
                // overload in the next method builds the same type from menu and favorites status.
                return new IssueAccessors(dlgMain, issues, issueIndices, index, text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateFilteredSearchCommand(DlgMain dlgMain, ContextMenuStatus status, FavoritesStatus favorites)
            {
                return new IssueAccessors(dlgMain, status, favorites);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateColumnCommand(DlgMain dlgMain, ColumnDescriptor column, FavoritesStatus favorites)
            {
                return new ColumnCommand(dlgMain, column, favorites);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateSelectionCommand(DlgMain dlgMain, IList<NativeObject> issues, IList<uint> issueIndices, uint index, bool flag)
            {
                // Returns an OwnerChangeJob.
                return new OwnerChangeJob(dlgMain, issues, issueIndices, index, flag);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateCellCommand(DlgMain dlgMain, NativeObject issue, uint row, uint column)
            {
                return new CellCommand(dlgMain, issue, row, column);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateRowCommand(DlgMain dlgMain, ApprovalChoice choice, FavoritesStatus favorites)
            {
                // Returns an ApprovalCommandHandler.
                return new ApprovalCommandHandler(dlgMain, choice, favorites);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateExportCommand(DlgMain dlgMain)
            {
                // Returns a DialogHolder.
                return new DialogHolder(dlgMain);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Commands.ICommand CreateMainWindowCommand(DlgMain dlgMain)
            {
                return new MainWindowCommand(dlgMain);
            }
        }

        /// <summary>
        /// Syncs the enabled state of the AutoSync menu item with the dialog's web service setting
        /// each time it is executed.
        /// </summary>
        internal class AutoSyncEnableCommand : Commands.ICommand
        {
            private readonly DlgMain mDlgMain;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AutoSyncEnableCommand(DlgMain dlgMain)
            {
                mDlgMain = dlgMain;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Execute()
            {
                // The menu item is enabled exactly when IsWebServiceEnabled returns true and
                // disabled otherwise, so running it again after the setting changes brings the
                // menu up to date.
                SetMenuItemEnabled(mDlgMain.tsMenuItem_AutoSync, IsAutoSyncEnabled(mDlgMain));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsAutoSyncEnabled(object dlgMain)
            {
                return ((DlgMain)dlgMain).IsWebServiceEnabled();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetMenuItemEnabled(object item, bool enabled)
            {
                ((ToolStripItem)item).Enabled = enabled;
            }
        }

        internal partial class MainWindowCommand : Commands.ICommand
        {
            /// <summary>
            /// Dialog this command acts on, fixed at construction.
            /// </summary>
            private readonly DlgMain mDlgMain;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MainWindowCommand(DlgMain dlgMain)
            {
                mDlgMain = dlgMain;
            }
        }
    }
}
