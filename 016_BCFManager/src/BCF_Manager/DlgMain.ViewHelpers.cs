namespace BCF_Manager 
{
    public partial class DlgMain : global::System.Windows.Forms.UserControl
    {
		/// <summary>
		/// Every helper here takes its target as object and casts it. A target of the wrong type
		/// throws InvalidCastException at the cast, and a null target throws once its member is
		/// used. NoInlining keeps each helper a separate call with its own stack frame.
		/// BeginLoadData suspends notifications, index upkeep and constraints until EndTableLoad,
		/// so the two must be paired.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BeginTableLoad(object c) =>
			((global::System.Data.DataTable)c).BeginLoadData();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetIssueIndex(object c, int index) =>
			((global::IssueIndexVector)c)[index];
		/// <summary>
		/// DrawIssueTile calls this inside a try and treats any failure as no issue.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEntryAt(object c, uint e) =>
			((global::DataAccess.BcfProject)c).GetIssueByIndex(e);
		/// <summary>
		/// Constraints are checked again here, so rows loaded since BeginTableLoad can make this
		/// throw ConstraintException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndTableLoad(object c) =>
			((global::System.Data.DataTable)c).EndLoadData();
		/// <summary>
		/// The cast goes to the shared base of the row, column and table collections, so any of
		/// them works.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object c) =>
			((global::System.Data.InternalDataCollectionBase)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object c, int e) =>
			((global::System.Data.DataRowCollection)c)[e];
		/// <summary>
		/// The key is cast to string, so lookup is always by column name. An unknown name throws
		/// ArgumentException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowField(object c, object e) =>
			((global::System.Data.DataRow)c)[(string)e];
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGridRowAt(object c, int e) =>
			((global::System.Windows.Forms.DataGridViewRowCollection)c)[e];
		/// <summary>
		/// DataGridViewBand is the base of both rows and columns, so this selects either.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandSelected(object c, bool e) =>
			((global::System.Windows.Forms.DataGridViewBand)c).Selected = e;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetGridRowCount(object c) =>
			((global::System.Windows.Forms.DataGridView)c).RowCount;
		/// <summary>
		/// Returns false when the control cannot take focus, for example while it is hidden.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object c) =>
			((global::System.Windows.Forms.Control)c).Focus();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReloadIssueDetails(object c) =>
			((UcIssueDetails)c).RefreshDetails();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBandDefaultStyle(object c) =>
			((global::System.Windows.Forms.DataGridViewBand)c).DefaultCellStyle;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleNullValue(object c, object e) =>
			((global::System.Windows.Forms.DataGridViewCellStyle)c).NullValue = e;
		/// <summary>
		/// Invalidate only queues a repaint, which happens later when the message loop paints.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RedrawControl(object c) =>
			((global::System.Windows.Forms.Control)c).Invalidate();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetListItems(object c) =>
			((global::System.Windows.Forms.ListView)c).Items;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetListItemAt(object c, int e) =>
			((global::System.Windows.Forms.ListView.ListViewItemCollection)c)[e];
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetListItemSelected(object c, bool e) =>
			((global::System.Windows.Forms.ListViewItem)c).Selected = e;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetListItemFocused(object c, bool e) =>
			((global::System.Windows.Forms.ListViewItem)c).Focused = e;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowListItem(object c) =>
			((global::System.Windows.Forms.ListViewItem)c).EnsureVisible();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetListItemCount(object c) =>
			((global::System.Windows.Forms.ListView.ListViewItemCollection)c).Count;
		/// <summary>
		/// Null when no item has focus.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFocusedListItem(object c) =>
			((global::System.Windows.Forms.ListView)c).FocusedItem;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetListItemIndex(object c) =>
			((global::System.Windows.Forms.ListViewItem)c).Index;
		/// <summary>
		/// Null when the grid has no current cell.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentGridRow(object c) =>
			((global::System.Windows.Forms.DataGridView)c).CurrentRow;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetBandIndex(object c) =>
			((global::System.Windows.Forms.DataGridViewBand)c).Index;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object c) =>
			((global::System.Windows.Forms.DataGridViewRow)c).Cells;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellAt(object c, int e) =>
			((global::System.Windows.Forms.DataGridViewCellCollection)c)[e];
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCurrentGridCell(object c, object e) =>
			((global::System.Windows.Forms.DataGridView)c).CurrentCell = (global::System.Windows.Forms.DataGridViewCell)e;
		/// <summary>
		/// true also counts a partly visible last row.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountDisplayedRows(object c, bool e) =>
			((global::System.Windows.Forms.DataGridView)c).DisplayedRowCount(e);
		/// <summary>
		/// An index below 0 or past the last row throws ArgumentOutOfRangeException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFirstDisplayedRow(object c, int e) =>
			((global::System.Windows.Forms.DataGridView)c).FirstDisplayedScrollingRowIndex = e;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedGridRows(object c) =>
			((global::System.Windows.Forms.DataGridView)c).SelectedRows;
		/// <summary>
		/// BaseCollection is the common base of the grid's selected-row, -column and -cell
		/// collections.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetBaseCollectionCount(object c) =>
			((global::System.Windows.Forms.BaseCollection)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetGridRowTotal(object c) =>
			((global::System.Windows.Forms.DataGridViewRowCollection)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedRowAt(object c, int e) =>
			((global::System.Windows.Forms.DataGridViewSelectedRowCollection)c)[e];
		/// <summary>
		/// These are positions in the Items collection, in ascending order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedListIndices(object c) =>
			((global::System.Windows.Forms.ListView)c).SelectedIndices;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndexCount(object c) =>
			((global::System.Windows.Forms.ListView.SelectedIndexCollection)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndexAt(object c, int e) =>
			((global::System.Windows.Forms.ListView.SelectedIndexCollection)c)[e];
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetListItemTag(object c) =>
			((global::System.Windows.Forms.ListViewItem)c).Tag;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetDocumentCount(object c) =>
			((global::DataAccess.BcfProject)c).GetNumberOfIssues();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetSelectedCommentIndex(object c) =>
			((UcIssueDetails)c).CommentsSelectedCommentIndex;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIssueRecordAt(object c, uint e) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).GetCommentByIndex(e);
		/// <summary>
		/// The result comes from HasViewPoint.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasCommentBody(object c) =>
			((global::Entities.NativeWrapper)c).HasViewPoint();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CheckIssueRecord(object c) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).HasDefaultSnapShot();
		/// <summary>
		/// The value returned is GetCreator's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCommentBodyText(object c) =>
			((global::Entities.NativeWrapper)c).GetCreator();
		/// <summary>
		/// The value returned is GetDriverName's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPropertyBagValue(object c) =>
			((global::Messaging.Session)c).GetDriverName();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CommentBodyMatches(object c, global::Filters.IssueOperation e) =>
			((global::Entities.NativeWrapper)c).IsOperationAllowed(e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCommentBodyDetail(object c) =>
			((global::Entities.NativeWrapper)c).GetViewPoint();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHistoryCurrent(object c) =>
			((global::Bindings.NativeProxy)c).GetItem();
		/// <summary>
		/// true means HasChanges reported changes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsDocumentLoaded(object c) =>
			((global::DataAccess.BcfProject)c).HasChanges();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ContainsDocumentFilter(object c, global::Filters.IssueOperation e) =>
			((global::DataAccess.BcfProject)c).IsOperationAllowed(e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIssueRecordValue(object c) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).GetDefaultViewPoint();
		/// <summary>
		/// Reads the modifier state at call time, which may differ from the state when an input
		/// event was raised.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Windows.Forms.Keys GetModifierKeys() =>
			global::System.Windows.Forms.Control.ModifierKeys;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetWaitCursor() =>
			global::System.Windows.Forms.Cursors.WaitCursor;
		/// <summary>
		/// Cursor.Current lasts only until the message loop next processes mouse input.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCurrentCursor(object c) =>
			global::System.Windows.Forms.Cursor.Current = (global::System.Windows.Forms.Cursor)c;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetIssueRecordCount(object c) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).GetNumberOfViewPoints();
		/// <summary>
		/// The value returned is GetFlags's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetHistoryPosition(object c) =>
			((global::Bindings.NativeProxy)c).GetFlags();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDocumentItem(object c, uint e) =>
			((global::DataAccess.BcfProject)c).GetProjectionTypeLabelByIndex(e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ResolveService(object c) =>
			global::BcfExport.ViewPointConverter.BuildViewPoint(c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetServiceDefault() =>
			global::BcfExport.ViewPointConverter.CreateSettings();
		/// <summary>
		/// c must be a ViewPoint and e a Settings, otherwise the cast throws.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyZoom2D(object c, object e) =>
			App_Interface.ZoomTo2D((ViewPoint)c, (Settings)e);
		/// <summary>
		/// The value returned is GetCapacity's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetHistoryLength(object c) =>
			((global::Bindings.NativeProxy)c).GetCapacity();
		/// <summary>
		/// Calls SetLength with the given value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHistoryStep(object c, uint e) =>
			((global::Bindings.NativeProxy)c).SetLength(e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyZoom3D(object c, object e, bool g, bool o) =>
			App_Interface.ZoomTo3D((ViewPoint)c, (Settings)e, g, o);
		/// <summary>
		/// The value returned is GetLength's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetHistoryIndex(object c) =>
			((global::Bindings.NativeProxy)c).GetLength();
		/// <summary>
		/// The value returned is IsLoaded's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CanHistoryMove(object c) =>
			((global::Bindings.NativeProxy)c).IsLoaded();
		/// <summary>
		/// Also creates missing parent folders, and does nothing if the folder already exists.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object EnsureDirectory(object c) =>
			global::System.IO.Directory.CreateDirectory((string)c);
		/// <summary>
		/// This 3D variant returns SetView3D's bool, while ApplyView2D returns nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ApplyView3D(object c, object e) =>
			App_Interface.SetView3D((ViewPoint)c, (Settings)e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyView2D(object c, object e) =>
			App_Interface.SetView2D((ViewPoint)c, (Settings)e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetUintListCount(object c) =>
			((global::System.Collections.Generic.List<uint>)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetIssueRecordListCount(object c) =>
			((global::System.Collections.Generic.List<global::BCF_Manager.IssueModels.NativeObject>)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetActiveDetailPage(object c, UcIssueDetails.DetailPage value) =>
			((UcIssueDetails)c).ActivePage = value;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetIsCommentsLoading(object c) =>
			((UcIssueDetails)c).IsCommentsLoading;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetIssueRecordTotal(object c) =>
			((global::System.Collections.Generic.ICollection<global::BCF_Manager.IssueModels.NativeObject>)c).Count;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEditComment(object c, object e) =>
			((UcEditComment)c).Comment = (global::Entities.NativeWrapper)e;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object c) =>
			((global::System.Windows.Forms.Control)c).Visible;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsValidFileEntry(object c) =>
			global::Configuration.AppSettings.IsBlankValue(c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDialogFileName(object c, object e) =>
			((global::System.Windows.Forms.FileDialog)c).FileName = (string)e;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDialogInitialDirectory(object c, object e) =>
			((global::System.Windows.Forms.FileDialog)c).InitialDirectory = (string)e;
		/// <summary>
		/// Blocks until the dialog closes. FileName holds the chosen path only when the result is
		/// OK.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Windows.Forms.DialogResult ShowFileDialog(object c) =>
			((global::System.Windows.Forms.CommonDialog)c).ShowDialog();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDialogFileName(object c) =>
			((global::System.Windows.Forms.FileDialog)c).FileName;
		/// <summary>
		/// File.Exists never throws. It returns false for null, empty or invalid paths, and when
		/// access is denied.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CheckFileExists(object c) =>
			global::System.IO.File.Exists((string)c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RaiseDisconnected(object c, object e) =>
			((global::BCF_Manager.DlgMain)c).OnDisconnected((global::System.EventArgs)e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadDocument(object c, object e) =>
			((global::DataAccess.BcfProject)c).Load((string)e);
		/// <summary>
		/// The value returned is HasActiveError's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CanSaveIssueRecord(object c) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).HasActiveError();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIssueRecordFlag(object c, bool e) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).IncludeInPublish(e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RemoveDocumentItem(object c, uint e) =>
			((global::DataAccess.BcfProject)c).RemoveIssueByIndex(e);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetPropertyBagCount(object c) =>
			((global::Messaging.Session)c).GetRowCount();
		/// <summary>
		/// Creates an auto-sync command for the given dialog, and e must be a DlgMain.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object BuildTreeNode(object c, object e) =>
			((global::BCF_Manager.DlgMain.CommandFactory)c).CreateAutoSyncCommand((global::BCF_Manager.DlgMain)e);
		/// <summary>
		/// Keeps only the part after the last separator, so "a\b.txt" gives "b.txt" and a path
		/// ending in a separator gives an empty string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileNameOnly(object c) =>
			global::System.IO.Path.GetFileName((string)c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetInvalidNameCharList() =>
			global::System.IO.Path.GetInvalidFileNameChars();
		/// <summary>
		/// Escapes regex metacharacters so the text matches literally. For example, "a.b" becomes
		/// "a\.b".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object EscapeRegexText(object c) =>
			global::System.Text.RegularExpressions.Regex.Escape((string)c);
		/// <summary>
		/// c is the Regex, e the input and g the replacement. A "$" in g starts a substitution, and
		/// "$$" gives a literal dollar sign.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReplaceRegexText(object c, object e, object g) =>
			((global::System.Text.RegularExpressions.Regex)c).Replace((string)e, (string)g);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CreateViewSnapshot(object c) =>
			App_Interface.CreateSnapshot((string)c);
		/// <summary>
		/// Calls ReportIfEnabled with the given value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearFileCache(object c) =>
			global::Configuration.AppSettings.ReportIfEnabled(c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearRecordDictionary(object c) =>
			((global::System.Collections.Generic.Dictionary<string, global::BCF_Manager.IssueModels.NativeObject>)c).Clear();
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddPropertyBagEntry(object c, object e, object g) =>
			((global::Messaging.Session)c).SetOption((string)e, (string)g);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint GetPropertyBagSize(object c) =>
			((global::Messaging.Session)c).GetColumnCount();
		/// <summary>
		/// Calls CloseStatement with the given index.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RemovePropertyBagEntry(object c, uint e) =>
			((global::Messaging.Session)c).CloseStatement(e);
		/// <summary>
		/// GDI+ reads from the stream for the whole life of the image, so the stream must stay open
		/// until the image is disposed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadImageFromStream(object c) =>
			global::System.Drawing.Image.FromStream((global::System.IO.Stream)c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CheckFileHelperState(object c) =>
			global::Configuration.AppSettings.HasMatchingItem(c);
		/// <summary>
		/// The value returned is GetProject's result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIssueRecordName(object c) =>
			((global::BCF_Manager.IssueModels.NativeObject)c).GetProject();
		/// <summary>
		/// No exception when the file is already gone, but a missing folder throws
		/// DirectoryNotFoundException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c) =>
			global::System.IO.File.Delete((string)c);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearHistory(object c) =>
			((global::Bindings.NativeProxy)c).Flush();
	}
}
