/*
 * One-line static adapters that take untyped object arguments, cast each one to a concrete type
 * and forward to a single member. The targets are issue models, BCF projects, app settings,
 * WinForms image lists, tool strips and grids, DataTable columns, persisted settings and the issue
 * filter. The adapters share no state and cache nothing, so each call reads or writes the live
 * object it is given. For the most part, a non-null argument of the wrong type throws
 * InvalidCastException at the cast, and a null argument throws when the member is dereferenced.
 * Order matters only where callers chain adapters, such as filling the IssueFilterValues setters
 * before ApplyIssueFilter reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreTia;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Returns whatever AppSettings.GetApprovalMessage yields for the argument; nothing is
        /// unwrapped or cast here.
        /// </summary>
        internal static object UnwrapValue(object c) { return Configuration.AppSettings.GetApprovalMessage(c); }
        /// <summary>
        /// Yields the uint from AppSettings.ReadFlags, passing the argument through uncast.
        /// </summary>
        internal static uint UnwrapUInt(object c) { return Configuration.AppSettings.ReadFlags(c); }

        /// <summary>
        /// Requires a DataAccess.BcfProject; any other non-null object fails the cast before
        /// HasField runs.
        /// </summary>
        internal static bool CollectionContains(object c, FieldDefinitions.FieldIds e) { return ((DataAccess.BcfProject)c).HasField(e); }
        /// <summary>
        /// Returns the issue type code from GetIssueType, so callers receive a type value rather
        /// than an identifier.
        /// </summary>
        internal static uint ReadRecordId(object c) { return ((IssueModels.NativeObject)c).GetIssueType(); }
        /// <summary>
        /// Yields the milestone value of the issue as a uint.
        /// </summary>
        internal static uint ReadRecordSize(object c) { return ((IssueModels.NativeObject)c).GetMilestone(); }
        /// <summary>
        /// Returns the deadline in ISO form as an untyped object; ParseDate casts such values to
        /// string before parsing.
        /// </summary>
        internal static object ReadRecordValue(object c) { return ((IssueModels.NativeObject)c).GetISODeadline(); }
        /// <summary>
        /// DateTime.Parse uses the current culture, throws ArgumentNullException for null and
        /// FormatException for text it cannot read.
        /// </summary>
        internal static DateTime ParseDate(object c) { return DateTime.Parse((string)c); }
        /// <summary>
        /// Strict comparison: two equal instants return false, so a deadline equal to the reference
        /// time does not count as after it.
        /// </summary>
        internal static bool IsAfter(DateTime c, DateTime e) { return (c > e); }
        /// <summary>
        /// Returns GetDeadline as an object, while ReadRecordFlags below gives the same deadline as
        /// an epoch uint.
        /// </summary>
        internal static object ReadRecordName(object c) { return ((IssueModels.NativeObject)c).GetDeadline(); }
        internal static uint ReadRecordFlags(object c) { return ((IssueModels.NativeObject)c).GetEpochDeadline(); }
        /// <summary>
        /// Looks up by a uint position in the project's milestone deadline list and returns the
        /// epoch form; GetRecordAt returns the object form for the same index.
        /// </summary>
        internal static uint LookupRecordIndex(object c, uint e) { return ((DataAccess.BcfProject)c).GetEpochMilestoneDeadlineByIndex(e); }
        internal static object GetRecordAt(object c, uint e) { return ((DataAccess.BcfProject)c).GetMilestoneDeadlineByIndex(e); }
        internal static uint ReadRecordOffset(object c) { return ((IssueModels.NativeObject)c).GetPriority(); }
        internal static uint ReadRecordLength(object c) { return ((IssueModels.NativeObject)c).GetVisibility(); }
        internal static uint ReadRecordByKey(object c, FieldDefinitions.FieldIds e) { return ((IssueModels.NativeObject)c).GetCustomSelectFieldValueById(e); }
        /// <summary>
        /// Result comes from IsDeleted, so true marks a deleted issue.
        /// </summary>
        internal static bool IsRecordValid(object c) { return ((IssueModels.NativeObject)c).IsDeleted(); }
        internal static uint ReadRecordPriority(object c) { return ((IssueModels.NativeObject)c).GetStatus(); }
        /// <summary>
        /// True once IsApprovalComplete reports the approval finished.
        /// </summary>
        internal static bool IsRecordClosed(object c) { return ((IssueModels.NativeObject)c).IsApprovalComplete(); }
        internal static uint ReadRecordIndex(object c) { return ((IssueModels.NativeObject)c).GetDeadlineStatus(); }
        /// <summary>
        /// Forwards both the object and the flag unchanged to AppSettings.LoadImage and returns its
        /// result.
        /// </summary>
        internal static object ConvertBoolValue(object c, bool e) { return Configuration.AppSettings.LoadImage(c, e); }
        /// <summary>
        /// True when HasChanges reports unsaved edits on the issue.
        /// </summary>
        internal static bool IsRecordActive(object c) { return ((IssueModels.NativeObject)c).HasChanges(); }
        /// <summary>
        /// Reports IsIncludedInPublish for the issue.
        /// </summary>
        internal static bool IsRecordHidden(object c) { return ((IssueModels.NativeObject)c).IsIncludedInPublish(); }
        /// <summary>
        /// Returns the issue GUID as an object.
        /// </summary>
        internal static object ReadRecordTitle(object c) { return ((IssueModels.NativeObject)c).GetGuid(); }
        /// <summary>
        /// Modified time as an epoch uint; ReadRecordOwner returns the same timestamp as an object.
        /// </summary>
        internal static uint ReadRecordScore(object c) { return ((IssueModels.NativeObject)c).GetEpochModifiedOn(); }
        internal static object ReadRecordOwner(object c) { return ((IssueModels.NativeObject)c).GetModifiedOn(); }
        /// <summary>
        /// Created time as an epoch uint, paired with ReadRecordDetail for the object form.
        /// </summary>
        internal static uint ReadRecordCategory(object c) { return ((IssueModels.NativeObject)c).GetEpochCreatedOn(); }
        internal static object ReadRecordDetail(object c) { return ((IssueModels.NativeObject)c).GetCreatedOn(); }
        /// <summary>
        /// ImageList.ImageSize throws ArgumentException when either dimension is below 1 or above
        /// 256.
        /// </summary>
        internal static void SetImageListSize(object c, Size e) { ((ImageList)c).ImageSize = e; }
        internal static object GetImageListImages(object c) { return ((ImageList)c).Images; }
        internal static object GetCheckIcon() { return BcfManagerResources.Resources.Icon_Check_Sign; }
        internal static void AddImageToCollection(object c, object e) { ((ImageList.ImageCollection)c).Add((Image)e); }
        /// <summary>
        /// Graphics.FromImage throws for images with an indexed pixel format; the returned Graphics
        /// is IDisposable and stays owned by the caller.
        /// </summary>
        internal static object CreateGraphicsFromImage(object c) { return Graphics.FromImage((Image)c); }
        internal static object GetTransparentBrush() { return Brushes.Transparent; }
        /// <summary>
        /// The four ints go to FillRectangle as x, y, width and height, in that order.
        /// </summary>
        internal static void FillRectangleArea(object c, object e, int g, int o, int p, int r) { ((Graphics)c).FillRectangle((Brush)e, g, o, p, r); }
        internal static void ClearToolStripItems(object c) { ((ToolStripItemCollection)c).Clear(); }
        /// <summary>
        /// The second argument must be a ToolStripItem[]; a list or other sequence fails the cast.
        /// </summary>
        internal static void AddToolStripItems(object c, object e) { ((ToolStripItemCollection)c).AddRange((ToolStripItem[])e); }
        /// <summary>
        /// Returns the index at which the item landed in the collection.
        /// </summary>
        internal static int AddToolStripItem(object c, object e) { return ((ToolStripItemCollection)c).Add((ToolStripItem)e); }
        internal static object GetToolStripItemName(object c) { return ((ToolStripItem)c).Name; }
        internal static object GetNodeValue(object c) { return ((NativeCollections.NativeCollectionBase)c).GetName(); }
        /// <summary>
        /// True for null, empty and whitespace-only text; a null argument casts to a null string
        /// without error.
        /// </summary>
        internal static bool IsBlankText(object c) { return (string.IsNullOrWhiteSpace((string)c)); }
        internal static bool IsToolStripItemEnabled(object c) { return (((ToolStripItem)c).Enabled); }
        internal static bool IsBandVisible(object c) { return ((DataGridViewBand)c).Visible; }
        internal static object GetColumnName(object c) { return ((DataGridViewColumn)c).Name; }
        /// <summary>
        /// StateChanged names the one state flag whose change raised the event, such as Visible.
        /// </summary>
        internal static DataGridViewElementStates GetColumnStateChanged(object c) { return ((DataGridViewColumnStateChangedEventArgs)c).StateChanged; }
        /// <summary>
        /// Builds the per-user key through PersistentSettingsStorage.GeneratePersistUserId from the
        /// given string.
        /// </summary>
        internal static object BuildPersistUserId(object c) { return PersistentSettingsStorage.GeneratePersistUserId((string)c); }
        internal static object GetPersistedSetting(object c, object e, object g) { return PersistentSettingsStorage.Get((string)c, (string)e, (string)g); }
        /// <summary>
        /// Load hands failures to the supplied delegate and returns a success flag.
        /// </summary>
        internal static bool LoadPersistedSettings(object c, object e) { return ((PersistentSettingsStorage)c).Load((PersistentSettingsStorage.HandleExceptionDelegate)e); }
        internal static object GetPersistedValue(object c, object e) { return ((PersistentSettingsStorage)c)[(string)e]; }
        /// <summary>
        /// Creates a named group in the storage for per-column grid state.
        /// </summary>
        internal static object CreateColumnGroup(object c, object e) { return ((PersistentSettingsStorage)c).CreateColumnSettingsGroup((string)e); }
        /// <summary>
        /// Indexes the column state group by column name.
        /// </summary>
        internal static object GetColumnStateByName(object c, object e) { return ((DataGridColumnStateGroup)c)[(string)e]; }
        internal static int GetColumnDisplayIndex(object c) { return ((DataGridViewColumn)c).DisplayIndex; }
        internal static void SetColumnStateDisplayIndex(object c, int value) { ((DataGridColumnState)c).DisplayIndex = value; }
        internal static void SetColumnStateVisible(object c, bool value) { ((DataGridColumnState)c).Visible = value; }
        internal static int GetColumnWidth(object c) { return ((DataGridViewColumn)c).Width; }
        internal static void SetColumnStateWidth(object c, int value) { ((DataGridColumnState)c).Width = value; }
        /// <summary>
        /// Save mirrors LoadPersistedSettings: exceptions go to the delegate and the bool reports
        /// the outcome.
        /// </summary>
        internal static bool SavePersistedSettings(object c, object e) { return ((PersistentSettingsStorage)c).Save((PersistentSettingsStorage.HandleExceptionDelegate)e); }
        internal static object ReadRecordLink(object c) { return ((DataAccess.BcfProject)c).GetId(); }
        /// <summary>
        /// A null first argument throws NullReferenceException, because Equals is called on it.
        /// </summary>
        internal static bool TextEquals(object c, object e, StringComparison g) { return ((string)c).Equals((string)e, g); }
        internal static bool GroupContainsKey(object c, object e) { return ((SettingsGroup)c).Contains((string)e); }
        internal static bool IsColumnStateVisible(object c) { return ((DataGridColumnState)c).Visible; }
        internal static void SetBandVisible(object c, bool e) { ((DataGridViewBand)c).Visible = e; }
        internal static int GetColumnStateWidth(object c) { return ((DataGridColumnState)c).Width; }
        /// <summary>
        /// Example: MaxInt(-5, 20) returns 20, which lets a caller put a lower bound on a stored
        /// width.
        /// </summary>
        internal static int MaxInt(int c, int e) { return Math.Max(c, e); }
        internal static void SetColumnWidth(object c, int e) { ((DataGridViewColumn)c).Width = e; }
        internal static int GetColumnStateDisplayIndex(object c) { return ((DataGridColumnState)c).DisplayIndex; }
        internal static void SetColumnDisplayIndex(object c, int e) { ((DataGridViewColumn)c).DisplayIndex = e; }
        /// <summary>
        /// The enumerator is returned as object, so callers cast it back before iterating.
        /// </summary>
        internal static object GetBaseCollectionEnumerator(object c) { return ((BaseCollection)c).GetEnumerator(); }
        internal static object GetColumnCellTemplate(object c) { return ((DataGridViewColumn)c).CellTemplate; }
        /// <summary>
        /// Gives the cell template's ValueType, which callers can pass to AddTypedDataColumn.
        /// </summary>
        internal static Type GetCellValueType(object c) { return ((DataGridViewCell)c).ValueType; }
        internal static object GetTableColumns(object c) { return ((DataTable)c).Columns; }
        /// <summary>
        /// DataColumnCollection.Add throws DuplicateNameException when the table already holds a
        /// column of that name.
        /// </summary>
        internal static object AddTypedDataColumn(object c, object e, Type g) { return ((DataColumnCollection)c).Add((string)e, g); }
        internal static object AddDataColumn(object c, object e) { return ((DataColumnCollection)c).Add((string)e); }
        /// <summary>
        /// Expects a List&lt;DataGridViewColumn&gt;; other collection types fail the cast.
        /// </summary>
        internal static int GetColumnListCount(object c) { return ((System.Collections.Generic.List<DataGridViewColumn>)c).Count; }
        internal static void AddDataColumnObject(object c, object e) { ((DataColumnCollection)c).Add((DataColumn)e); }
        /// <summary>
        /// The DataColumnCollection indexer returns null rather than throwing when no column has
        /// that name.
        /// </summary>
        internal static object GetDataColumnByName(object c, object e) { return ((DataColumnCollection)c)[(string)e]; }
        /// <summary>
        /// DefaultValue fills this column in new rows that do not set it.
        /// </summary>
        internal static void SetDataColumnDefault(object c, object e) { ((DataColumn)c).DefaultValue = e; }
        internal static void TrackAnalyticsEvent(object c, object e) { SharedAnalytics.TrackEvent((string)c, (string)e); }
        internal static void SetFilterShowActive(object c, bool filterShowActive) { ((IssueFilterValues)c).SetShowActive(filterShowActive); }
        internal static void SetFilterShowResolved(object c, bool filterShowResolved) { ((IssueFilterValues)c).SetShowResolved(filterShowResolved); }
        internal static void SetFilterShowClosed(object c, bool filterShowClosed) { ((IssueFilterValues)c).SetShowClosed(filterShowClosed); }
        internal static void SetFilterShowToApprove(object c, bool filterShowToApprove) { ((IssueFilterValues)c).SetShowToApprove(filterShowToApprove); }
        internal static void SetFilterHideInvisibleForAll(object c, bool filterHideInvisibleForAll) { ((IssueFilterValues)c).SetHideInvisibleForAll(filterHideInvisibleForAll); }
        internal static void SetFilterAreaIndex(object c, int filterAreaIndex) { ((IssueFilterValues)c).SetAreaIndex(filterAreaIndex); }
        internal static void SetFilterMilestoneIndex(object c, int filterMilestoneIndex) { ((IssueFilterValues)c).SetMilestoneIndex(filterMilestoneIndex); }
        internal static void SetFilterLabelIndex(object c, int filterLabelIndex) { ((IssueFilterValues)c).SetLabelIndex(filterLabelIndex); }
        internal static void SetFilterTypeIndex(object c, int filterTypeIndex) { ((IssueFilterValues)c).SetTypeIndex(filterTypeIndex); }
        internal static void SetFilterCustom1Index(object c, int filterCustom1Index) { ((IssueFilterValues)c).SetCustom1Index(filterCustom1Index); }
        internal static void SetFilterCustom2Index(object c, int filterCustom2Index) { ((IssueFilterValues)c).SetCustom2Index(filterCustom2Index); }
        internal static void SetFilterPriorityIndex(object c, int filterPriorityIndex) { ((IssueFilterValues)c).SetPriorityIndex(filterPriorityIndex); }
        internal static void SetFilterPriorityOperator(object c, OperatorType filterPriorityOperator) { ((IssueFilterValues)c).SetPriorityOperator(filterPriorityOperator); }
        internal static void SetFilterDeadline(object c, uint filterDeadline) { ((IssueFilterValues)c).SetDeadline(filterDeadline); }
        internal static void SetFilterDeadlineOperator(object c, OperatorType filterDeadlineOperator) { ((IssueFilterValues)c).SetDeadlineOperator(filterDeadlineOperator); }
        internal static void SetFilterAssignedToEmail(object c, object e) { ((IssueFilterValues)c).SetAssignedToEmail((string)e); }
        internal static void SetFilterCreatedByEmail(object c, object e) { ((IssueFilterValues)c).SetCreatedByEmail((string)e); }
        internal static void SetFilterApprovalEmail(object c, object e) { ((IssueFilterValues)c).SetApprovalEmail((string)e); }
        internal static void SetFilterFavoriteSet(object c, uint favoriteSet) { ((IssueFilterValues)c).SetFavoriteSet(favoriteSet); }
        internal static void SetFilterSearchText(object c, object e) { ((IssueFilterValues)c).SetSearchText((string)e); }
        internal static void SetFilterSearchComments(object c, bool searchComments) { ((IssueFilterValues)c).SetSearchComments(searchComments); }
        /// <summary>
        /// Runs the filter for the project at selectedProjectIndex using the values set above and
        /// writes the matches into the IssueIndexVector.
        /// </summary>
        internal static void ApplyIssueFilter(int selectedProjectIndex, object c, object e) { IssueFilterController.FilterIssues(selectedProjectIndex, (IssueFilterValues)c, (IssueIndexVector)e); }
        /// <summary>
        /// Clears the selected cells and rows only; the rows stay in the grid.
        /// </summary>
        internal static void ClearGridSelection(object c) { ((DataGridView)c).ClearSelection(); }
        internal static object GetGridRows(object c) { return ((DataGridView)c).Rows; }
        /// <summary>
        /// Removes every row from the collection.
        /// </summary>
        internal static void ClearGridRows(object c) { ((DataGridViewRowCollection)c).Clear(); }
        /// <summary>
        /// Count of issue indexes the vector holds, such as after ApplyIssueFilter has run.
        /// </summary>
        internal static int GetIssueIndexCount(object c) { return ((IssueIndexVector)c).Count; }
    }
}
