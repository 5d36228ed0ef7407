/*
 * Supplies one-line static helpers for the DlgMain user control. Each takes controls, styles,
 * handlers and values typed as object, casts them to the concrete WinForms or issue-control type,
 * and then sets one property, attaches one event handler, or returns one resource image or color.
 * An argument of the wrong type therefore fails only at run time, with an InvalidCastException at
 * the cast. The helpers keep no state of their own. The layout and init helpers wrap WinForms
 * calls that complete a control's set-up after its properties are assigned. The nested
 * ArrowRenderer draws its own drop-down arrow for one item type and leaves every other item to the
 * professional renderer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region Grid helpers

        /// <summary>
        /// The style object becomes the grid's DefaultCellStyle, which cells inherit from unless a
        /// row, column or cell style overrides a value.
        /// </summary>
        internal static void SetGridDefaultCellStyle(object c, object e)
        {
            ((DataGridView)c).DefaultCellStyle = (DataGridViewCellStyle)e;
        }

        internal static Color GetControlLightColor()
        {
            // SystemColors values follow the current Windows theme, so the returned color can
            // differ between machines, unlike the fixed Color.White and Color.Black returned by
            // the helpers below.
            return SystemColors.ControlLight;
        }

        internal static void SetGridColor(object c, Color e)
        {
            ((DataGridView)c).GridColor = e;
        }

        internal static void SetRowHeadersCellStyle(object c, object e)
        {
            ((DataGridView)c).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)e;
        }

        internal static void SetRowHeadersVisible(object c, bool e)
        {
            ((DataGridView)c).RowHeadersVisible = e;
        }

        /// <summary>
        /// The grid throws InvalidOperationException when FullColumnSelect or ColumnHeaderSelect is
        /// set while any column still has SortMode Automatic, so column sort modes must be changed
        /// first.
        /// </summary>
        internal static void SetGridSelectionMode(object c, DataGridViewSelectionMode e)
        {
            ((DataGridView)c).SelectionMode = e;
        }

        internal static void SetShowCellErrors(object c, bool e)
        {
            ((DataGridView)c).ShowCellErrors = e;
        }

        internal static void SetShowRowErrors(object c, bool e)
        {
            ((DataGridView)c).ShowRowErrors = e;
        }

        /// <summary>
        /// Every Bind helper attaches with +=, so calling one twice with the same delegate attaches
        /// it twice and the handler then runs twice per event.
        /// </summary>
        internal static void BindCellClick(object c, object e)
        {
            ((DataGridView)c).CellClick += (DataGridViewCellEventHandler)e;
        }

        internal static void BindCellDoubleClick(object c, object e)
        {
            ((DataGridView)c).CellDoubleClick += (DataGridViewCellEventHandler)e;
        }

        internal static void BindCellMouseClick(object c, object e)
        {
            ((DataGridView)c).CellMouseClick += (DataGridViewCellMouseEventHandler)e;
        }

        internal static void BindCellMouseEnter(object c, object e)
        {
            ((DataGridView)c).CellMouseEnter += (DataGridViewCellEventHandler)e;
        }

        /// <summary>
        /// The grid raises CellValueNeeded for unbound cells when VirtualMode is true; the handler
        /// supplies the cell's value through e.Value.
        /// </summary>
        internal static void BindCellValueNeeded(object c, object e)
        {
            ((DataGridView)c).CellValueNeeded += (DataGridViewCellValueEventHandler)e;
        }

        internal static void BindColumnHeaderMouseClick(object c, object e)
        {
            ((DataGridView)c).ColumnHeaderMouseClick += (DataGridViewCellMouseEventHandler)e;
        }

        internal static void BindCurrentCellDirtyStateChanged(object c, object e)
        {
            ((DataGridView)c).CurrentCellDirtyStateChanged += (EventHandler)e;
        }

        internal static void BindDataBindingComplete(object c, object e)
        {
            ((DataGridView)c).DataBindingComplete += (DataGridViewBindingCompleteEventHandler)e;
        }

        /// <summary>
        /// Without a DataError handler the grid shows its own error dialog when formatting, parsing
        /// or committing a value fails; an attached handler decides through ThrowException whether
        /// the exception is rethrown.
        /// </summary>
        internal static void BindDataError(object c, object e)
        {
            ((DataGridView)c).DataError += (DataGridViewDataErrorEventHandler)e;
        }

        /// <summary>
        /// SortCompare is raised only when the grid sorts without a data source; the handler sets
        /// SortResult and Handled, otherwise the default comparison of cell values is used.
        /// </summary>
        internal static void BindSortCompare(object c, object e)
        {
            ((DataGridView)c).SortCompare += (DataGridViewSortCompareEventHandler)e;
        }

        internal static void SetColumnAutoSizeMode(object c, DataGridViewAutoSizeColumnMode e)
        {
            ((DataGridViewColumn)c).AutoSizeMode = e;
        }

        /// <summary>
        /// The format string is applied through the cell value's IFormattable.ToString, e.g. "N2"
        /// shows 1234.5 as 1,234.50 under an English culture.
        /// </summary>
        internal static void SetCellStyleFormat(object c, object e)
        {
            ((DataGridViewCellStyle)c).Format = (string)e;
        }

        internal static void SetBandCellStyle(object c, object e)
        {
            ((DataGridViewBand)c).DefaultCellStyle = (DataGridViewCellStyle)e;
        }

        /// <summary>
        /// FillWeight matters only for columns in Fill auto-size mode: two fill columns weighted
        /// 100 and 50 split the free width 2:1. The grid rejects weights that are not positive or
        /// whose total exceeds 65535.
        /// </summary>
        internal static void SetColumnFillWeight(object c, float e)
        {
            ((DataGridViewColumn)c).FillWeight = e;
        }

        /// <summary>
        /// Freezing a column also freezes every column to its left in display order, and freezing a
        /// row also freezes the rows above it.
        /// </summary>
        internal static void SetBandFrozen(object c, bool e)
        {
            ((DataGridViewBand)c).Frozen = e;
        }

        internal static void SetColumnName(object c, object e)
        {
            ((DataGridViewColumn)c).Name = (string)e;
        }

        internal static void SetBandResizable(object c, DataGridViewTriState e)
        {
            ((DataGridViewBand)c).Resizable = e;
        }

        #endregion

        #region Picture and tool strip helpers

        /// <summary>
        /// Each icon getter returns the resource image typed as object, so callers must cast it
        /// back to Image before assigning it.
        /// </summary>
        internal static object GetJaltaTraLogo()
        {
            return BcfManagerResources.Resources.JaltaTra_logo;
        }

        /// <summary>
        /// InitialImage is shown while an image loads asynchronously from ImageLocation;
        /// WaitOnLoad, set through SetPictureWaitOnLoad, makes that loading block instead.
        /// </summary>
        internal static void SetPictureInitialImage(object c, object e)
        {
            ((PictureBox)c).InitialImage = (Image)e;
        }

        internal static void SetPictureSizeMode(object c, PictureBoxSizeMode e)
        {
            ((PictureBox)c).SizeMode = e;
        }

        internal static void SetPictureTabIndex(object c, int e)
        {
            ((PictureBox)c).TabIndex = e;
        }

        internal static void SetPictureTabStop(object c, bool e)
        {
            ((PictureBox)c).TabStop = e;
        }

        internal static void BindControlClick(object c, object e)
        {
            ((Control)c).Click += (EventHandler)e;
        }

        internal static object GetRemoveIcon()
        {
            return BcfManagerResources.Resources.Icon_Remove_16;
        }

        internal static void BindToolStripEnabledChanged(object c, object e)
        {
            ((ToolStripItem)c).EnabledChanged += (EventHandler)e;
        }

        internal static object GetAddIcon()
        {
            return BcfManagerResources.Resources.Icon_Add_16;
        }

        internal static object GetEditIcon()
        {
            return BcfManagerResources.Resources.Icon_Edit_16;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetPictureWaitOnLoad(object c, bool e)
        {
            ((PictureBox)c).WaitOnLoad = e;
        }

        internal static Color GetControlDarkColor()
        {
            return SystemColors.ControlDark;
        }

        internal static void SetToolStripBackColor(object c, Color e)
        {
            ((ToolStripItem)c).BackColor = e;
        }

        internal static object GetInfoViewpointIcon()
        {
            return BcfManagerResources.Resources.Icon_InfoViewpoint_16;
        }

        internal static void BindToolStripVisibleChanged(object c, object e)
        {
            ((ToolStripItem)c).VisibleChanged += (EventHandler)e;
        }

        internal static object GetImportIcon()
        {
            return BcfManagerResources.Resources.Icon_Import_16;
        }

        internal static object GetZoomToIcon()
        {
            return BcfManagerResources.Resources.Icon_ZoomTo_16;
        }

        internal static object GetOverrideIssueIcon()
        {
            return BcfManagerResources.Resources.Icon_OverrideIssueVP_16;
        }

        internal static object GetCameraIcon()
        {
            return BcfManagerResources.Resources.Icon_Camera_16;
        }

        internal static void BindDropDownOpening(object c, object e)
        {
            ((ToolStripDropDownItem)c).DropDownOpening += (EventHandler)e;
        }

        /// <summary>
        /// Unlike DropDownOpening, the Opening event passes a CancelEventArgs, so the handler can
        /// keep the menu from opening by setting Cancel.
        /// </summary>
        internal static void BindDropDownMenuOpening(object c, object e)
        {
            ((ToolStripDropDown)c).Opening += (CancelEventHandler)e;
        }

        internal static object GetLargeImageIcon()
        {
            return BcfManagerResources.Resources.Icon_LargeImage_16;
        }

        internal static object GetDeleteIcon()
        {
            return BcfManagerResources.Resources.Icon_Delete_16;
        }

        internal static object GetBoundingBoxIcon()
        {
            return BcfManagerResources.Resources.Icon_Boundingbox_16;
        }

        internal static object GetErrorIcon()
        {
            return BcfManagerResources.Resources.Icon_Error_16;
        }

        #endregion

        #region Issue control helpers

        /// <summary>
        /// The issue helpers cast to the program's own issue controls and attach handlers of their
        /// specific delegate types; a delegate of another type fails the cast even when its
        /// signature matches.
        /// </summary>
        internal static void BindIssueCommentsSelectionChanged(object c, object e)
        {
            ((UcIssueDetails)c).CommentsSelectionChanged += (EventHandler)e;
        }

        internal static void BindIssueCommentDoubleClick(object c, object e)
        {
            ((UcIssueDetails)c).CommentDoubleClick += (EventHandler)e;
        }

        internal static void BindIssueCommentsKeyDown(object c, object e)
        {
            ((UcIssueDetails)c).CommentsKeyDown += (KeyEventHandler)e;
        }

        internal static void BindIssueCommentsKeyUp(object c, object e)
        {
            ((UcIssueDetails)c).CommentsKeyUp += (KeyEventHandler)e;
        }

        internal static void BindChangeIssueStatus(object c, object e)
        {
            ((UcQuickEditIssues)c).ChangeIssueStatus += (ChangeIssueStatusEventHandler)e;
        }

        internal static void BindChangeIssueOwner(object c, object e)
        {
            ((UcQuickEditIssues)c).ChangeIssueOwner += (ChangeIssueOwnerEventHandler)e;
        }

        internal static void BindAddQuickComment(object c, object e)
        {
            ((UcQuickComment)c).AddQuickComment += (AddQuickCommentEventHandler)e;
        }

        internal static void BindCameraDropDownClick(object c, object e)
        {
            ((UcQuickComment)c).CameraDropDownClick += (EventHandler)e;
        }

        internal static void BindControlDoubleClick(object c, object e)
        {
            ((Control)c).DoubleClick += (EventHandler)e;
        }

        internal static void BindQuickIssueLargeSnapshotClick(object c, object e)
        {
            ((UcQuickIssueInfo)c).ShowLargeSnapshotClick += (EventHandler)e;
        }

        internal static void BindQuickIssueViewpointInfoClick(object c, object e)
        {
            ((UcQuickIssueInfo)c).ShowViewpointInfoClick += (EventHandler)e;
        }

        internal static void BindAbortCommentTextEdit(object c, object e)
        {
            ((UcEditComment)c).AbortCommentTextEdit += (EventHandler)e;
        }

        internal static void BindSaveCommentTextChanges(object c, object e)
        {
            ((UcEditComment)c).SaveCommentTextChanges += (EventHandler)e;
        }

        internal static void BindEditCommentLargeSnapshotClick(object c, object e)
        {
            ((UcEditComment)c).ShowLargeSnapshotClick += (EditCommentShowLargeSnapshotEventHandler)e;
        }

        internal static void BindEditCommentViewpointInfoClick(object c, object e)
        {
            ((UcEditComment)c).ShowViewpointInfoClick += (EventHandler)e;
        }

        internal static void BindEditCommentTakeSnapshotClick(object c, object e)
        {
            ((UcEditComment)c).TakeSnapshotClick += (EditCommentTakeSnapshotEventHandler)e;
        }

        internal static void BindNotifiableUsersSelectionChanged(object c, object e)
        {
            ((UcSelectNotifiedUsers)c).NotifiableUsersSelectionChanged += (EventHandler)e;
        }

        /// <summary>
        /// The check and image margins are the strips left of each item's text; hiding them narrows
        /// the menu.
        /// </summary>
        internal static void SetMenuShowCheckMargin(object c, bool e)
        {
            ((ToolStripDropDownMenu)c).ShowCheckMargin = e;
        }

        internal static void SetMenuShowImageMargin(object c, bool e)
        {
            ((ToolStripDropDownMenu)c).ShowImageMargin = e;
        }

        /// <summary>
        /// The Closing handler receives the CloseReason and can set Cancel to keep the drop-down
        /// open.
        /// </summary>
        internal static void BindDropDownClosing(object c, object e)
        {
            ((ToolStripDropDown)c).Closing += (ToolStripDropDownClosingEventHandler)e;
        }

        #endregion

        #region InitializeComponent

        internal static void SetControlAccessibleName(object c, object e)
        {
            ((Control)c).AccessibleName = (string)e;
        }

        /// <summary>
        /// AutoScaleDimensions records the size the layout was designed at. With the AutoScaleMode
        /// set next, WinForms scales the control by the ratio of the current size to this one, e.g.
        /// designed at 6x13 and running at 12x26 doubles every size.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, SizeF e)
        {
            ((ContainerControl)c).AutoScaleDimensions = e;
        }

        internal static void SetAutoScaleMode(object c, AutoScaleMode e)
        {
            ((ContainerControl)c).AutoScaleMode = e;
        }

        internal static void SetAutoValidate(object c, AutoValidate e)
        {
            ((ContainerControl)c).AutoValidate = e;
        }

        internal static void SetClientSize(object c, Size e)
        {
            ((Control)c).ClientSize = e;
        }

        /// <summary>
        /// Returns the ControlCollection typed as object, so the caller must cast it before adding
        /// child controls.
        /// </summary>
        internal static object GetControlCollection(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// ApplyLayout and RefreshLayout make the same PerformLayout call, which forces the control
        /// to lay out its children immediately.
        /// </summary>
        internal static void ApplyLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// EndInit closes a BeginInit block on components such as DataGridView and PictureBox;
        /// property changes made in between are applied here.
        /// </summary>
        internal static void FinishInit(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        /// <summary>
        /// ResumeLayout(true) also runs any layout postponed since SuspendLayout; with false it
        /// only re-enables layout without running it.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        #endregion

        #region Methods

        internal static void RefreshLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// Returns whatever Configuration.AppSettings.IsActivated reports; nothing is cached here,
        /// so each call queries it again.
        /// </summary>
        internal static bool IsHelperAvailable()
        {
            return Configuration.AppSettings.IsActivated();
        }

        /// <summary>
        /// Despite its name, it only passes its argument on to
        /// Configuration.AppSettings.ShowExportUnavailableMessage.
        /// </summary>
        internal static void InitializeHelper(object c)
        {
            Configuration.AppSettings.ShowExportUnavailableMessage(c);
        }

        /// <summary>
        /// string.Concat treats null as empty, so ("a", null, "b", "c") yields "abc"; a non-string
        /// argument throws InvalidCastException at its cast.
        /// </summary>
        internal static object ConcatStrings(object c, object e, object g, object o)
        {
            return string.Concat((string)c, (string)e, (string)g, (string)o);
        }

        /// <summary>
        /// Forwards both flags and the third argument unchanged to AskSaveConfirmation and returns
        /// its DialogResult.
        /// </summary>
        internal static DialogResult ShowConfirmDialog(bool c, bool e, object g)
        {
            return AskSaveConfirmation(c, e, g);
        }

        /// <summary>
        /// FilterIndex is one-based, so a selection of the dialog's first filter entry returns 1,
        /// not 0.
        /// </summary>
        internal static int GetFileFilterIndex(object c)
        {
            return ((FileDialog)c).FilterIndex;
        }

        /// <summary>
        /// Passes the path string and the chosen BCF version straight to BcfProject.Save; any
        /// exception from saving reaches the caller.
        /// </summary>
        internal static void SaveBcfFile(object c, object e, BcfVersions.BcfVersion sBcfVersion)
        {
            ((DataAccess.BcfProject)c).Save((string)e, sBcfVersion);
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        #endregion

        #region Internal classes
        internal partial class ArrowRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// Draws its own arrow only for items whose exact runtime type equals the type resolved
            /// from the metadata token; every other item keeps the arrow drawn by
            /// ToolStripProfessionalRenderer.
            /// </summary>
            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs c)
            {
                // GetType() with != compares exact types, so an instance of a class derived from
                // the resolved type also takes the base path.
                if (GetArrowItem(c).GetType() != GetTypeFromHandle(GetTypeHandleFromToken(16777502)))
                {
                    // Falls back to the default arrow and returns, so the custom drawing below
                    // never runs for these items.
                    base.OnRenderArrow(c);
                    return;
                }

                Rectangle e = c.ArrowRectangle;
                List<Point> g = new List<Point>();
                // The offsets below are in unscaled pixels and are multiplied by this factor, so
                // the arrow grows with the returned render scale.
                int o = (int)GetRenderScale();
                // The three points form a downward triangle near the right edge. With factor 1,
                // Right 100 and Height 20, they are (89,7), (97,7) and (93,12). The y values come
                // from half the rectangle's height alone.
                g.Add(new Point(e.Right - 11 * o, e.Height / 2 - 3 * o));
                g.Add(new Point(e.Right - 3 * o, e.Height / 2 - 3 * o));
                g.Add(new Point(e.Right - 7 * o, e.Height / 2 + 2 * o));
                // Anti-aliasing smooths the two slanted edges of the triangle.
                c.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Brushes.Black is a shared, cached brush, so it is not disposed here.
                c.Graphics.FillPolygon(Brushes.Black, g.ToArray());
            }

            /// <summary>
            /// Casts to ToolStripArrowRenderEventArgs and returns the item whose arrow is being
            /// drawn, typed as object; OnRenderArrow then reads its runtime type.
            /// </summary>
            internal static object GetArrowItem(object c)
            {
                return ((ToolStripArrowRenderEventArgs)c).Item;
            }

            /// <summary>
            /// Converts the integer token into a RuntimeTypeHandle through
            /// MetadataResolver.TypeHandleResolver. GetTypeFromHandle below turns that handle into
            /// the Type compared in OnRenderArrow.
            /// </summary>
            internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
            {
                return MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
            }

            /// <summary>
            /// Type.GetTypeFromHandle maps the handle to its Type object; comparing with != in
            /// OnRenderArrow relies on that object being the same one GetType returns for the
            /// item's class.
            /// </summary>
            internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
            {
                return Type.GetTypeFromHandle(c);
            }
        }
        #endregion
    }
}
