/*
 * Wraps single framework and project calls in static methods that take loosely typed object
 * arguments, cast them back to their real types, do one operation and return the result. The calls
 * cover Windows Forms control properties, ListView and ComboBox item collections, cursors, message
 * boxes, owner-drawn list items and layout, plus forwarding to ProjectController, ProjectData,
 * SessionSettings and two handler delegates. The methods keep no state of their own. Some pairs
 * depend on order: BeginListUpdate before EndListUpdate, MoveNextItem before GetEnumeratorCurrent,
 * and SuspendControlLayout before a matching resume. An argument of the wrong runtime type throws
 * InvalidCastException at the cast.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ServiceClient;
using PRIVIVEX;
using ProjectCore;
using SYxGutRrQlu1leybaBG;
using TPaxQjRMlwlcm0tKMA8;
using IconResources;
using Runtime;
using ResourceLookup;
using sDJDjpNEh9poBC9sb4;
namespace ProjectSelection
{
    internal partial class ConnectForm : Form
    {
        /// <summary>
        /// Returns the constant true. NoInlining stops the JIT from inlining the body, so a
        /// caller's branch on this value stays a real call instead of being folded into a constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Same as AlwaysTrue but returns false. Every method here carries NoInlining, so each one
        /// appears as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Passes id to StringResources.GetString and returns the lookup result typed as object.
        /// The integer itself is not returned, so a caller casts the result to string to use it as
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxInteger(int id)
        {
            return ResourceLookup.StringResources.GetString(id);
        }

        /// <summary>
        /// A non-string key throws InvalidCastException here, before Localization.GetText runs. A
        /// null key passes the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(object key)
        {
            return PRIVIVEX.Localization.GetText((string)key);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("Server: ", null) yields "Server: ".
        /// Only a non-string object fails, at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Works on any Control. On a Form this sets the title bar, on a TextBox its contents, and
        /// the change can raise that control's TextChanged event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Calls Runtime.StartupHelper.EnsureInitialized and nothing more. No data is read or
        /// returned here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadData()
        {
            Runtime.StartupHelper.EnsureInitialized();
        }

        /// <summary>
        /// Hands the form, still typed as object, to IconLoader.ApplyControlIcons. Nothing is saved
        /// or committed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyChanges(object form)
        {
            IconResources.IconLoader.ApplyControlIcons(form);
        }

        /// <summary>
        /// Disabling a control also disables its children, and a disabled control cannot take focus
        /// or input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        /// <summary>
        /// Hiding a parent hides its children. A child set Visible stays unseen until its parent is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Returns the ListView's live item collection, not a copy. The collection helpers below
        /// read and change the ListView itself through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItems(object listView)
        {
            return ((ListView)listView).Items;
        }

        /// <summary>
        /// Expects the collection from GetListViewItems, not the ListView. Passing the ListView
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearListViewItems(object items)
        {
            ((ListView.ListViewItemCollection)items).Clear();
        }

        /// <summary>
        /// Forwards to SessionSettings.Reset with no arguments. Whatever it resets lives in
        /// SessionSettings, not in this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState()
        {
            ServiceClient.SessionSettings.Reset();
        }

        /// <summary>
        /// The returned ObjectCollection is the combo box's live list, used with GetComboItemCount,
        /// ClearComboItems and AddComboItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// An empty combo box gives 0. SetListSelectedIndex then accepts only -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComboItemCount(object items)
        {
            return ((ComboBox.ObjectCollection)items).Count;
        }

        /// <summary>
        /// ListControl covers both ComboBox and ListBox. A value of -1 clears the selection, and an
        /// index at or past the item count throws ArgumentOutOfRangeException. A change raises
        /// SelectedIndexChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        /// <summary>
        /// Counts a List of SessionSettings.ConnectionEntry, the same list type RemoveEntryAt
        /// removes from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEntryCount(object entries)
        {
            return ((List<SessionSettings.ConnectionEntry>)entries).Count;
        }

        /// <summary>
        /// Blocks until the form closes, then returns its DialogResult. A form closed after
        /// ShowDialog is hidden, not disposed, so the caller still owns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowAsDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshView()
        {
            ServiceClient.SessionSettings.Refresh();
        }

        /// <summary>
        /// Uses a culture-sensitive comparison: "a" against "b" gives a negative result. A null
        /// second argument gives a positive result, while a null first argument throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareStrings(object first, object second)
        {
            return ((string)first).CompareTo((string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisconnectSession(object controller)
        {
            ((ProjectController)controller).Disconnect();
        }

        /// <summary>
        /// Returns Text as object for chaining. For example, "  MyServer " through TrimString gives
        /// "MyServer", and through LowerCaseString gives "myserver".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Removes leading and trailing whitespace only, so "my  server" keeps its inner spaces. A
        /// null argument throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Lowercases with the current culture, so the same input can give different results under
        /// different locales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LowerCaseString(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Reading the current cursor first lets a caller put it back with SetCurrentCursor after
        /// switching to GetWaitCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCursor()
        {
            return Cursor.Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCache()
        {
            ServiceClient.SessionSettings.ClearCache();
        }

        /// <summary>
        /// Casts name to string and passes mode through to ProjectController.RegisterCallback
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterCallback(object controller, object name, ConnectMode mode)
        {
            ((ProjectController)controller).RegisterCallback((string)name, mode);
        }

        /// <summary>
        /// Cursors.Default is a shared instance, so it can be reused freely and is never disposed
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCursor(object cursor)
        {
            Cursor.Current = (Cursor)cursor;
        }

        /// <summary>
        /// Casts server and user to string and forwards switchUser. Any exception from Connect
        /// propagates unchanged, and GetExceptionMessage can read its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectServer(object controller, object server, object user, bool switchUser)
        {
            ((ProjectController)controller).Connect((string)server, (string)user, switchUser);
        }

        /// <summary>
        /// Passes settings to SessionSettings.Save untyped, so no cast happens at this level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object settings)
        {
            ServiceClient.SessionSettings.Save(settings);
        }

        /// <summary>
        /// Reads Message from any Exception subtype. A non-exception object throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object items)
        {
            return ServiceClient.SessionSettings.CountItems(items);
        }

        /// <summary>
        /// Forwards source and key to SessionSettings.Lookup, which is a separate method from the
        /// one ResolveValue calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupValue(object source, object key)
        {
            return ServiceClient.SessionSettings.Lookup(source, key);
        }

        /// <summary>
        /// Blocks until the user closes the box. The result names the button pressed, so with
        /// MessageBoxButtons.YesNo it is Yes or No.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Ordinal and case-sensitive: "MyServer" does not contain "server". A case-insensitive
        /// check needs LowerCaseString on both sides first. A null value throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Must be paired with EndListUpdate. Between the two calls the ListView does not repaint,
        /// so many added rows draw once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginListUpdate(object listView)
        {
            ((ListView)listView).BeginUpdate();
        }

        /// <summary>
        /// Invokes the ClearAllHandler delegate with both flags in order. A null handler throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeRefresh(object handler, bool refreshDialog, bool deleteUnzipDir)
        {
            ((ClearAllHandler)handler).Invoke(refreshDialog, deleteUnzipDir);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetVersionNumber(object controller)
        {
            return ((ProjectController)controller).GetVersionNumber();
        }

        /// <summary>
        /// Looks up a project item through the controller, keyed by a uint handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemByHandle(object controller, uint handle)
        {
            return ((ProjectController)controller).GetItemByHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object project)
        {
            return ((ProjectData)project).GetCurrentItem();
        }

        /// <summary>
        /// Asks ProjectData whether an item may be added for the given IssueAction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanAddItem(object project, IssueAction action)
        {
            return ((ProjectData)project).CanAddItem(action);
        }

        /// <summary>
        /// Creates a ListViewItem with the given text, appends it and returns it. SetItemTag and
        /// SetItemBackColor can then act on that new row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddListViewItem(object items, object text)
        {
            return ((ListView.ListViewItemCollection)items).Add((string)text);
        }

        /// <summary>
        /// Tag accepts any object, so a row can carry its data and hand it back through GetItemTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTag(object item, object tag)
        {
            ((ListViewItem)item).Tag = tag;
        }

        /// <summary>
        /// An index outside 0 to count minus 1 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItemAt(object items, int index)
        {
            return ((ListView.ListViewItemCollection)items)[index];
        }

        /// <summary>
        /// WhiteSmoke is a fixed named color, not a system color, so it does not follow the desktop
        /// theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteSmokeColor()
        {
            return Color.WhiteSmoke;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemBackColor(object item, Color color)
        {
            ((ListViewItem)item).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListViewItemCount(object items)
        {
            return ((ListView.ListViewItemCollection)items).Count;
        }

        /// <summary>
        /// Enumeration runs in this order: get the enumerator, call MoveNextItem, and read
        /// GetEnumeratorCurrent only while MoveNextItem last returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemEnumerator(object items)
        {
            return ((ListView.ListViewItemCollection)items).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemTag(object item)
        {
            return ((ListViewItem)item).Tag;
        }

        /// <summary>
        /// Selecting an item adds its index to SelectedIndices. With MultiSelect off, selecting one
        /// item deselects the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSelected(object item, bool selected)
        {
            ((ListViewItem)item).Selected = selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Casts to IDisposable and calls Dispose. An object that does not implement the interface
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedIndices(object listView)
        {
            return ((ListView)listView).SelectedIndices;
        }

        /// <summary>
        /// A count of 0 means nothing is selected. Check it before calling GetSelectedItemAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndexCount(object indices)
        {
            return ((ListView.SelectedIndexCollection)indices).Count;
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is disabled or
        /// hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndListUpdate(object listView)
        {
            ((ListView)listView).EndUpdate();
        }

        /// <summary>
        /// Compares by value and is case-sensitive. Two nulls are equal, but null and "" are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Counts a List of ConnectedProjectInfo, a different element type from GetEntryCount.
        /// Passing the other list throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object projects)
        {
            return ((List<SessionSettings.ConnectedProjectInfo>)projects).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadData(object controller)
        {
            return ((ProjectController)controller).LoadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Invokes the OfflineProjectHandler delegate with the one flag. A null handler throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeSave(object handler, bool saveOnExit)
        {
            ((OfflineProjectHandler)handler).Invoke(saveOnExit);
        }

        /// <summary>
        /// Once set, pressing Enter on the form clicks that button. Passing null clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptButton(object form, object button)
        {
            ((Form)form).AcceptButton = (IButtonControl)button;
        }

        /// <summary>
        /// True for both null and "", but false for "  ". Trim first to treat blank input as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextItem(object project)
        {
            return ((ProjectData)project).GetNextItem();
        }

        /// <summary>
        /// On a form shown through ShowAsDialog, any value other than None closes the form and
        /// becomes ShowDialog's return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult2(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object source, object key)
        {
            return ServiceClient.SessionSettings.ResolveValue(source, key);
        }

        /// <summary>
        /// Forwards five bools by position. Because they share one type, swapping two compiles
        /// without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyFlags(bool flag1, bool flag2, bool flag3, bool flag4, bool flag5)
        {
            ServiceClient.SessionSettings.ApplyFlags(flag1, flag2, flag3, flag4, flag5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionInfo(object controller)
        {
            return ((ProjectController)controller).GetConnectionInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItems(object listView)
        {
            return ((ListView)listView).SelectedItems;
        }

        /// <summary>
        /// Indexes the selected items only. Index 0 with nothing selected throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItemAt(object items, int index)
        {
            return ((ListView.SelectedListViewItemCollection)items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Returns the zero-based index where the item landed. In a sorted combo box this need not
        /// be the last slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// Later entries shift down by one. For example, removing index 1 from three entries moves
        /// the old index 2 to index 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveEntryAt(object entries, int index)
        {
            ((List<SessionSettings.ConnectionEntry>)entries).RemoveAt(index);
        }

        /// <summary>
        /// Returns -1 when nothing is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object listControl)
        {
            return ((ListControl)listControl).SelectedIndex;
        }

        /// <summary>
        /// Forwards nineteen arguments by position to SessionSettings.CreateRecord. The runs of
        /// bool, int and object parameters mean a misordered argument still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRecord(bool flag1, bool flag2, bool flag3, bool flag4, bool flag5, object name, int value1, int value2, int value3, int value4, OperatorType operator1, object text1, int value5, int value6, object text2, object text3, int value7, int value8, OperatorType operator2)
        {
            return ServiceClient.SessionSettings.CreateRecord(flag1, flag2, flag3, flag4, flag5, name, value1, value2, value3, value4, operator1, text1, value5, value6, text2, text3, value7, value8, operator2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlToolTip(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        /// <summary>
        /// The exact negation of AreStringsEqual, with the same null rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// DrawListViewItemEventArgs comes from a ListView's DrawItem event, which fires only when
        /// OwnerDraw is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawItem(object args)
        {
            return ((DrawListViewItemEventArgs)args).Item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItemSelected(object item)
        {
            return ((ListViewItem)item).Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetItemBackColor(object item)
        {
            return ((ListViewItem)item).BackColor;
        }

        /// <summary>
        /// Highlight and HighlightText are the system selection colors. Together with
        /// IsItemSelected they let a drawer choose between them and the item's own colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetItemForeColor(object item)
        {
            return ((ListViewItem)item).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        /// <summary>
        /// The Graphics object is valid only during the draw event and must not be kept afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawGraphics(object args)
        {
            return ((DrawListViewItemEventArgs)args).Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetDrawBounds(object args)
        {
            return ((DrawListViewItemEventArgs)args).Bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillArea(object graphics, object brush, Rectangle bounds)
        {
            ((Graphics)graphics).FillRectangle((Brush)brush, bounds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText(object item)
        {
            return ((ListViewItem)item).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        /// <summary>
        /// The Rectangle to RectangleF conversion is exact, since the integer coordinates become
        /// floats without loss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF ToRectangleF(Rectangle bounds)
        {
            return (RectangleF)bounds;
        }

        /// <summary>
        /// For horizontal text, LineAlignment sets vertical placement, so Center places the text
        /// midway down the bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineAlignment(object format, StringAlignment alignment)
        {
            ((StringFormat)format).LineAlignment = alignment;
        }

        /// <summary>
        /// Draws the text inside the float bounds using the given StringFormat, which controls
        /// alignment and wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawText(object graphics, object text, object font, object brush, RectangleF bounds, object format)
        {
            ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, bounds, (StringFormat)format);
        }

        /// <summary>
        /// ClientSize excludes borders and scroll bars. That makes it the usable width when sizing
        /// a column to fill the view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetClientSize(object control)
        {
            return ((Control)control).ClientSize;
        }

        /// <summary>
        /// Width is in pixels. A value of -1 sizes the column to its content and -2 sizes it to its
        /// header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((ColumnHeader)column).Width = width;
        }

        /// <summary>
        /// Dispose(true) also releases the form's components. Afterward the form cannot be shown
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((ConnectForm)form).Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout. Suspend calls nest, so each one
        /// needs its own resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same call as SuspendControlLayout, with the same pairing rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// AutoSizeMode takes effect only while AutoSize is true. GrowAndShrink lets the panel
        /// shrink to its content, while GrowOnly lets it only grow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelAutoSizeMode(object panel, AutoSizeMode mode)
        {
            ((Panel)panel).AutoSizeMode = mode;
        }

        /// <summary>
        /// TableLayoutPanel adds or removes columns to match the new count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCount(object panel, int count)
        {
            ((TableLayoutPanel)panel).ColumnCount = count;
        }

    }
}
