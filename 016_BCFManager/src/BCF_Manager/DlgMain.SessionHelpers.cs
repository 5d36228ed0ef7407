/*
 * Gives the rest of DlgMain static one-step helpers that take most operands as object, cast each
 * to a fixed concrete type, and then read a property, set a property or call a single member,
 * returning the result as it comes. No state is held here and no helper calls another, so call
 * order matters only through the objects passed in. Each cast is a direct cast, so an argument of
 * another type throws InvalidCastException, and a null target that is cast and then used throws
 * NullReferenceException. Every helper is marked NoInlining, so each stays a separate method call
 * at runtime. Several names differ from the member they reach, so each body is the guide to what
 * the helper does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns the proxy's GetRecord result as object, so callers cast it back to the type they
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentValue(object target)
        {
            return ((Bindings.NativeProxy)target).GetRecord();
        }

        /// <summary>
        /// Returns the target's IsVisible result, and the cast needs a Native.Handles.NativeObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckReadyState(object target)
        {
            return ((Native.Handles.NativeObject)target).IsVisible();
        }

        /// <summary>
        /// Returns IsLocked, so true here means the target reports itself locked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable(object target)
        {
            return ((Native.Handles.NativeObject)target).IsLocked();
        }

        /// <summary>
        /// Returns the target's GetDescription value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSource(object target)
        {
            return ((Native.Handles.NativeObject)target).GetDescription();
        }

        /// <summary>
        /// Returns what MoveNext on the proxy reports, so each call of IsValid is one call of
        /// MoveNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValid(object target)
        {
            return ((Bindings.NativeProxy)target).MoveNext();
        }

        /// <summary>
        /// Invokes the delegate directly, so a null handler throws NullReferenceException. The cast
        /// to EventArgs accepts any derived args type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseEvent(object handler, object sender, object args)
        {
            ((SelectionChangedHandler)handler).Invoke(sender, (EventArgs)args);
        }

        /// <summary>
        /// Reads SnapshotImage from the show-large-snapshot args and passes it back as object, in
        /// the form ShowImage takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSnapshotImage(object args)
        {
            return ((EditCommentShowLargeSnapshotEventArgs)args).SnapshotImage;
        }

        /// <summary>
        /// The image must be an Image or null, because any other type fails the cast before
        /// DisplayImage runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowImage(object form, object image)
        {
            ((ImagePreview.ImagePreviewForm)form).DisplayImage((Image)image);
        }

        /// <summary>
        /// Returns CommentEditText as object, and a string cast at the caller recovers it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommentText(object control)
        {
            return ((UcEditComment)control).CommentEditText;
        }

        /// <summary>
        /// A null text stays null through the string cast, so SetText decides how null is handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyCommentText(object target, object text)
        {
            ((Entities.NativeWrapper)target).SetText((string)text);
        }

        /// <summary>
        /// The index is unsigned, so a negative comment index cannot be passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedCommentIndex(object details, uint value)
        {
            ((UcIssueDetails)details).CommentsSelectedCommentIndex = value;
        }

        /// <summary>
        /// Reads IsHandled from the take-snapshot args. With SetSnapshotImage and SetIsHandled
        /// below, these are the helpers here that touch that args type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsHandled(object args)
        {
            return ((EditCommentTakeSnapshotEventArgs)args).IsHandled;
        }

        /// <summary>
        /// A value that is not an Image fails the cast, while null is stored as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSnapshotImage(object args, object image)
        {
            ((EditCommentTakeSnapshotEventArgs)args).SnapshotImage = (Image)image;
        }

        /// <summary>
        /// Sets the same IsHandled flag that GetIsHandled reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsHandled(object args, bool value)
        {
            ((EditCommentTakeSnapshotEventArgs)args).IsHandled = value;
        }

        /// <summary>
        /// Returns IsOperationAllowed for the operation, so the answer is whether the target
        /// permits it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsEntry(object target, Filters.IssueOperation operation)
        {
            return ((IssueModels.NativeObject)target).IsOperationAllowed(operation);
        }

        /// <summary>
        /// Works on the same target type as ResetState and SelectIndex below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetTotalCount(object target)
        {
            // Returns GetNumberOfNotifiedUsers from the target, an unsigned count.
            return ((IssueModels.NativeObject)target).GetNumberOfNotifiedUsers();
        }

        /// <summary>
        /// Calls RemoveAllNotifiedUsers on the target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState(object target)
        {
            ((IssueModels.NativeObject)target).RemoveAllNotifiedUsers();
        }

        /// <summary>
        /// Forwards to AddNotifiedUserByIndex on the target, so this adds the user at index; it does
        /// not only move a selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectIndex(object target, uint index)
        {
            ((IssueModels.NativeObject)target).AddNotifiedUserByIndex(index);
        }

        /// <summary>
        /// Shows a modal box with only text and caption, so its single button is OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// Returns Control.Focus's result, which is false when the control cannot take focus, for
        /// example while it is hidden or disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl2(object details)
        {
            return ((UcIssueDetails)details).Focus();
        }

        /// <summary>
        /// Returns IsPublished, so proceeding here depends on the target reporting itself
        /// published.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanProceed(object target)
        {
            return ((IssueModels.NativeObject)target).IsPublished();
        }

        /// <summary>
        /// Hands the value to AppSettings.ReloadSingleIssue without a cast and returns its bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyValue(object value)
        {
            return Configuration.AppSettings.ReloadSingleIssue(value);
        }

        /// <summary>
        /// Returns CanRemoveIssueByIndex, asking whether the issue at that index may be removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsIndex(object project, uint index)
        {
            return ((DataAccess.BcfProject)project).CanRemoveIssueByIndex(index);
        }

        /// <summary>
        /// A negative Minimum throws ArgumentOutOfRangeException, and a Minimum above Maximum
        /// raises Maximum to match, so set the range before Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMinimum(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Minimum = value;
        }

        /// <summary>
        /// Maximum may not be negative, and lowering it below Minimum pulls Minimum down to match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressMaximum(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Maximum = value;
        }

        /// <summary>
        /// Value must lie within Minimum..Maximum or the setter throws ArgumentOutOfRangeException.
        /// With a range of 0 to 10, a value of 11 throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Value = value;
        }

        /// <summary>
        /// Step is the amount that each AdvanceProgress call adds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressStep(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Step = value;
        }

        /// <summary>
        /// PerformStep adds Step and clamps the result to the range. With Maximum 10, Step 3 and
        /// Value 9, one call leaves Value at 10 instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AdvanceProgress(object progressBar)
        {
            ((ProgressBar)progressBar).PerformStep();
        }

        /// <summary>
        /// Calls Refresh on the project.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshView(object project)
        {
            ((DataAccess.BcfProject)project).Refresh();
        }

        /// <summary>
        /// Runs an ordinal, case-sensitive substring test in which an empty value matches. A null
        /// text throws NullReferenceException, and a null value throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Location is relative to the parent's client area, not to the screen as GetCursorPosition
        /// is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetLocation(object control)
        {
            return ((Control)control).Location;
        }

        /// <summary>
        /// Setting Cancel only matters if the code that raised the event checks it afterwards, as
        /// GetCancel reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool value)
        {
            ((CancelEventArgs)args).Cancel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCancel(object args)
        {
            return ((CancelEventArgs)args).Cancel;
        }

        /// <summary>
        /// Returns the stream's GetPosition. GetDataLength below is the helper that reaches
        /// GetLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetBufferLength(object stream)
        {
            return ((Interop.Streams.NativeStream)stream).GetPosition();
        }

        /// <summary>
        /// Calls the stream's Read with the buffer and count, while ReadBytes below is the helper
        /// that calls Append. The buffer must be a byte[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object stream, object buffer, uint count)
        {
            ((Interop.Streams.NativeStream)stream).Read((byte[])buffer, count);
        }

        /// <summary>
        /// Forwards to AppSettings.LoadImageFromBytes without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object value)
        {
            return Configuration.AppSettings.LoadImageFromBytes(value);
        }

        /// <summary>
        /// The item must be a ToolStripDropDownItem, such as a menu item or a drop-down button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        /// <summary>
        /// Tag holds any object, and ToolStrip itself ignores it, so callers can read it back to
        /// tell items apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        /// <summary>
        /// Returns the count of a List&lt;string&gt;, while GetEntryCount2 is the counterpart for
        /// the filter-state list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount2(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// ToUpper uses the current culture, so results can vary by locale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// RemoveAt shifts later items down, so removing index 1 of three items puts the old third
        /// item at index 1. An index outside 0..Count-1 throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveStringAt(object list, int index)
        {
            ((List<string>)list).RemoveAt(index);
        }

        /// <summary>
        /// A list of any element type other than ProjectFilterState fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEntryCount2(object list)
        {
            return ((List<Configuration.AppSettings.ProjectFilterState>)list).Count;
        }

        /// <summary>
        /// Returns PrepareStatement for the index on the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt2(object session, uint index)
        {
            return ((Messaging.Session)session).PrepareStatement(index);
        }

        /// <summary>
        /// Returns AppSettings.FindMatchingItemName with the two values in the order given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineValues(object first, object second)
        {
            return Configuration.AppSettings.FindMatchingItemName(first, second);
        }

        /// <summary>
        /// Passes the five flags to RefreshDataModel in the same order, so swapping arguments at a
        /// call site changes their meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyFlags(bool first, bool second, bool third, bool fourth, bool fifth)
        {
            Configuration.AppSettings.RefreshDataModel(first, second, third, fourth, fifth);
        }

        /// <summary>
        /// Asks the factory for a reload command bound to the given DlgMain, and owner must be a
        /// DlgMain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ProcessOwner(object factory, object owner)
        {
            return ((CommandFactory)factory).CreateReloadCommand((DlgMain)owner);
        }

        /// <summary>
        /// Returns Cursor.Current, the cursor shown now, boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCursor()
        {
            return Cursor.Current;
        }

        /// <summary>
        /// Takes no session argument and only calls AppSettings.ApplyProxySettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSession()
        {
            Configuration.AppSettings.ApplyProxySettings();
        }

        /// <summary>
        /// Calls SetMode on the session with the name and option kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadItem(object session, object name, Options.OptionKind kind)
        {
            ((Messaging.Session)session).SetMode((string)name, kind);
        }

        /// <summary>
        /// Passes server, user and switchUser to Connect in that order, and both string casts fail
        /// for non-string values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectToServer(object session, object server, object user, bool switchUser)
        {
            ((Messaging.Session)session).Connect((string)server, (string)user, switchUser);
        }

        /// <summary>
        /// Returns GetCurrentDatabase from the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSession(object session)
        {
            return ((Messaging.Session)session).GetCurrentDatabase();
        }

        /// <summary>
        /// Narrows GetRecordCount's result to int with an explicit cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object value)
        {
            return (int)BcfConnect.ProjectSelectionForm.GetRecordCount(value);
        }

        /// <summary>
        /// Follows the same shifting and range rule as RemoveStringAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveEntryAt(object list, int index)
        {
            ((List<Configuration.AppSettings.ProjectFilterState>)list).RemoveAt(index);
        }

        /// <summary>
        /// Counts an ArrangedElementCollection, the base of a control's Controls collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrangedCount(object collection)
        {
            return ((ArrangedElementCollection)collection).Count;
        }

        /// <summary>
        /// Empties the filter-state list but keeps its capacity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearEntries2(object list)
        {
            ((List<Configuration.AppSettings.ProjectFilterState>)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearStrings(object list)
        {
            ((List<string>)list).Clear();
        }

        /// <summary>
        /// KeyCode excludes modifier bits, so Ctrl+S reports Keys.S.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// The item's Text may be null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText2(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        /// <summary>
        /// Moves focus to the control that the host wraps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FocusHost(object host)
        {
            ((ToolStripControlHost)host).Focus();
        }

        /// <summary>
        /// Returns ShowSettingsDialog's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialog2(object form)
        {
            return ((SettingsUi.SettingsForm)form).ShowSettingsDialog();
        }

        /// <summary>
        /// Reads the form's ConnectWasCalled flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WasConnectCalled(object form)
        {
            return ((BcfConnect.ProjectSelectionForm)form).ConnectWasCalled;
        }

        /// <summary>
        /// Calls ShowVersionDialog with the session and returns its DialogResult, and no connection
        /// is checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ValidateConnection(object form, object session)
        {
            return ((AboutDialogs.AboutForm)form).ShowVersionDialog((Messaging.Session)session);
        }

        /// <summary>
        /// Returns the project's GetTitle value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object project)
        {
            return ((DataAccess.BcfProject)project).GetTitle();
        }

        /// <summary>
        /// Returns AppSettings.GetRoleLabel for the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapValue(object value)
        {
            return Configuration.AppSettings.GetRoleLabel(value);
        }

        /// <summary>
        /// Calls OnConnected on whichever DlgMain is passed in, not necessarily this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOnConnected(object dialog, object args)
        {
            ((DlgMain)dialog).OnConnected((EventArgs)args);
        }

        /// <summary>
        /// Calls Cancel with the index on the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessIndex(object session, uint index)
        {
            ((Messaging.Session)session).Cancel(index);
        }

        /// <summary>
        /// Returns HasSnapshot on the proxy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsConnected(object target)
        {
            return ((Bindings.NativeProxy)target).HasSnapshot();
        }

        /// <summary>
        /// Returns IsAtEnd, so true means the stream reports that it is at its end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasData(object stream)
        {
            return ((Interop.Streams.NativeStream)stream).IsAtEnd();
        }

        /// <summary>
        /// Returns GetLength as an unsigned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetDataLength(object stream)
        {
            return ((Interop.Streams.NativeStream)stream).GetLength();
        }

        /// <summary>
        /// Calls Append with the buffer and count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadBytes(object stream, object buffer, uint count)
        {
            ((Interop.Streams.NativeStream)stream).Append((byte[])buffer, count);
        }

        /// <summary>
        /// Returns HasData, so true means the stream reports that it has data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStreamEnd(object stream)
        {
            return ((Interop.Streams.NativeStream)stream).HasData();
        }

        /// <summary>
        /// Returns GetDefaultSnapShot for the issue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookupValue(object target)
        {
            return ((IssueModels.NativeObject)target).GetDefaultSnapShot();
        }

        /// <summary>
        /// Decides what a header click does: Automatic, Programmatic or NotSortable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortMode(object column, DataGridViewColumnSortMode sortMode)
        {
            ((DataGridViewColumn)column).SortMode = sortMode;
        }

        /// <summary>
        /// The enumerator is non-generic, so callers get items as object and must cast them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemEnumerator(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        /// <summary>
        /// DataBoundItem is null for an unbound row, and for a DataTable source it is a
        /// DataRowView, which GetDataRow unwraps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoundItem(object row)
        {
            return ((DataGridViewRow)row).DataBoundItem;
        }

        /// <summary>
        /// Row is the DataRow inside the table, so edits to it change the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object rowView)
        {
            return ((DataRowView)rowView).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object cellStyle, Color color)
        {
            ((DataGridViewCellStyle)cellStyle).ForeColor = color;
        }

        /// <summary>
        /// RemovePreviewKeyDownHandler detaches only a delegate equal to this one, with the same
        /// method and target. Removing one that was never added does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPreviewKeyDownHandler(object control, object handler)
        {
            ((Control)control).PreviewKeyDown += (PreviewKeyDownEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemovePreviewKeyDownHandler(object control, object handler)
        {
            ((Control)control).PreviewKeyDown -= (PreviewKeyDownEventHandler)handler;
        }

        /// <summary>
        /// KeyCode excludes modifiers, as in GetKeyCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetPreviewKeyCode(object args)
        {
            return ((PreviewKeyDownEventArgs)args).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClickedItem(object args)
        {
            return ((ToolStripItemClickedEventArgs)args).ClickedItem;
        }

        /// <summary>
        /// ImageIndex is -1 when no ImageList image is set by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageIndex(object item)
        {
            return ((ToolStripItem)item).ImageIndex;
        }

        /// <summary>
        /// The button may be MouseButtons.None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        /// <summary>
        /// Returns the mouse position in screen coordinates, the same space ShowDropDown expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetCursorPosition()
        {
            return Cursor.Position;
        }

        /// <summary>
        /// Show(Point) takes screen coordinates, so a point from GetCursorPosition opens the menu
        /// at the mouse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDown(object dropDown, Point location)
        {
            ((ToolStripDropDown)dropDown).Show(location);
        }

        /// <summary>
        /// ColumnIndex is -1 when the row header was clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
        }

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for -1, so check GetColumnIndex's result
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderCell(object column)
        {
            return ((DataGridViewColumn)column).HeaderCell;
        }

        /// <summary>
        /// The glyph only draws the arrow, and sorting the data is separate, as with
        /// SetSortExpression.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortGlyphDirection(object headerCell, SortOrder sortOrder)
        {
            ((DataGridViewColumnHeaderCell)headerCell).SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// DefaultView is shared by the table, so changing its Sort affects every control bound to
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }

        /// <summary>
        /// Sort takes column names each followed by ASC or DESC and separated by commas, for
        /// example "Name DESC".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortExpression(object view, object sort)
        {
            ((DataView)view).Sort = (string)sort;
        }

        /// <summary>
        /// ToTable copies the rows in the view's current sort and filter into a new DataTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToDataTable(object view)
        {
            return ((DataView)view).ToTable();
        }

        /// <summary>
        /// Clears the uint-to-int map, while ClearCodeMap clears the separate int-to-uint map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearIndexMap(object map)
        {
            ((Dictionary<uint, int>)map).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCodeMap(object map)
        {
            ((Dictionary<int, uint>)map).Clear();
        }

        /// <summary>
        /// Enumerates a DataTable's rows or columns as plain objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// True while the current cell holds an edit that has not been committed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellDirty(object grid)
        {
            return ((DataGridView)grid).IsCurrentCellDirty;
        }

        /// <summary>
        /// False means the pending value was not committed and the cell stays dirty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CommitCellEdit(object grid, DataGridViewDataErrorContexts context)
        {
            return ((DataGridView)grid).CommitEdit(context);
        }

        /// <summary>
        /// RowIndex -1 is the column header row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }
    }
}
