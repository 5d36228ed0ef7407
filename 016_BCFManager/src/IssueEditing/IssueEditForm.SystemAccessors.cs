/*
 * Holds one-line static wrappers that take loosely typed object arguments, cast them to a concrete
 * type and forward to one member. The targets include WinForms controls, dialogs, processes,
 * images, BcfProject, NativeObject, NativeDescriptor and CheckItem. No state is stored and no call
 * order is enforced; any sequence, such as filling a ProcessStartInfo and then starting it, is
 * built by the callers. Each cast is unchecked, so an argument of the wrong type throws
 * InvalidCastException, and a null target throws NullReferenceException when its member is used.
 * Several wrapper names do not describe the member they forward to, so read each body before
 * relying on a name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BCF_Manager;
using BCF_Manager.IssueModels;
using Approval;
using Bindings;
using CheckableItems;
using Configuration;
using DataAccess;
using FieldValues;
using Filters;
using Interop.Descriptors;

namespace IssueEditing
{
	internal partial class IssueEditForm : Form
	{
		/// <summary>
		/// NoInlining keeps this wrapper, like every other one here, as its own call frame instead
		/// of letting the JIT fold it into the caller. The cursor set here stays in effect until it
		/// is replaced, for example by the value from GetDefaultCursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentCursor(object c)
		{
			Cursor.Current = (Cursor)c;
		}

		/// <summary>
		/// Invokes the SetViewHandler delegate in c with the flags and the NativeProxy, and returns
		/// the delegate's bool result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InvokeValidator(object c, bool b3D, object e, bool bOverrideColors)
		{
			return ((SetViewHandler)c)(b3D, (NativeProxy)e, bOverrideColors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TestStringCondition(object c, object e)
		{
			// Invokes the CreateSnapshotHandler delegate in c with the string in e, and returns
			// its bool result.
			return ((CreateSnapshotHandler)c)((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadImageFromStream(object c)
		{
			// GDI+ requires the stream to stay open for as long as the returned Image is in use.
			return Image.FromStream((Stream)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFileName(object c, object e)
		{
			((FileDialog)c).FileName = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogFilter(object c, object e)
		{
			((FileDialog)c).Filter = (string)e;
		}

		/// <summary>
		/// Blocks until the dialog closes and returns which button ended it, for example
		/// DialogResult.OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowCommonDialog(object c)
		{
			return ((System.Windows.Forms.CommonDialog)c).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDialogFileName(object c)
		{
			return ((FileDialog)c).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TestNullOrEmpty(object c)
		{
			// Passes c through without a string cast, so any object can be tested by
			// AppSettings.IsBlankValue.
			return AppSettings.IsBlankValue(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Guid CreateNewGuid()
		{
			return Guid.NewGuid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectoryAt(object c)
		{
			// Returns the DirectoryInfo and does not fail when the directory already exists.
			return Directory.CreateDirectory((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveImageAs(object c, object e, object g)
		{
			((Image)c).Save((string)e, (ImageFormat)g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetUtcNow()
		{
			// Returns UTC, while GetFileLastWriteTime returns local time. DateTime comparison and
			// subtraction ignore Kind, so both values must be of the same kind to compare
			// correctly.
			return DateTime.UtcNow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetFileLastWriteTime(object c)
		{
			return File.GetLastWriteTime((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessStartInfo(object c)
		{
			return ((Process)c).StartInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartFileName(object c, object e)
		{
			((ProcessStartInfo)c).FileName = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartVerb(object c, object e)
		{
			((ProcessStartInfo)c).Verb = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartProcess(object c)
		{
			// Returns false when an existing process resource is reused instead of a new one being
			// started.
			return ((Process)c).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartArguments(object c, object e)
		{
			((ProcessStartInfo)c).Arguments = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseThread(int c)
		{
			// The delay is in milliseconds and blocks the calling thread. On the UI thread, the
			// form does not repaint while it waits.
			Thread.Sleep(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsProcessExited(object c)
		{
			// Throws InvalidOperationException if no process is associated with the Process
			// object.
			return ((Process)c).HasExited;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLaterThan(DateTime c, DateTime e)
		{
			// The comparison is strict, so equal times give false.
			return c > e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetNodeCount(object c)
		{
			// Returns the value of NativeObject.GetStatus.
			return ((NativeObject)c).GetStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool InsertNodeAt(object c, IssueOperation e, uint g)
		{
			// Returns whether NativeObject.IsOperationAllowed permits operation e with argument g;
			// nothing is inserted.
			return ((NativeObject)c).IsOperationAllowed(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object c, object e)
		{
			// Instance Equals compares ordinally and throws when c is null. StringsAreEqual is the
			// null-tolerant variant.
			return ((string)c).Equals((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlEnabled(object c)
		{
			return ((Control)c).Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object c)
		{
			return ((Control)c).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
		{
			// Uses the current culture, so the result for characters such as 'I' depends on the
			// user's locale.
			return ((string)c).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDifferentText(object c, object e)
		{
			// The != operator compares values ordinally and accepts nulls; for example, null and
			// "" differ.
			return (string)c != (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetHandleCount(object c)
		{
			// Returns the issue-label count of the project. GetItemAt and HasItemAt read the label
			// text and active flag for the same uint index.
			return ((BcfProject)c).GetNumberOfIssueLabels();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemAt(object c, uint e)
		{
			return ((BcfProject)c).GetIssueLabelLabelByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasItemAt(object c, uint e)
		{
			// Returns the active flag of the issue label at index e.
			return ((BcfProject)c).GetIssueLabelActiveByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetItemIndex(object c, uint e)
		{
			// Returns NativeObject.GetLabelByIndex for index e.
			return ((NativeObject)c).GetLabelByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCountValue(object c)
		{
			// Returns NativeObject.GetIndex.
			return ((NativeObject)c).GetIndex();
		}

		/// <summary>
		/// Forwards e to CheckItem.SetUsedByAll.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedLevel(object c, int e)
		{
			((CheckItem)c).SetUsedByAll(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearComboItems(object c)
		{
			((ComboCollection<ComboBoxItem>)c).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItemValue(object c)
		{
			// Returns CheckItem.GetStateIcon.
			return ((CheckItem)c).GetStateIcon();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboItem(object c, object e)
		{
			return ((ComboCollection<ComboBoxItem>)c).Add((ComboBoxItem)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDropDownWidth(object c)
		{
			return ((ComboBox)c).DropDownWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendText(object c, object e)
		{
			// Append returns the same builder, so calls can be chained on the result.
			return ((StringBuilder)c).Append((string)e);
		}

		/// <summary>
		/// Setting Rtf with text that is not valid RTF throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRichText(object c, object e)
		{
			((System.Windows.Forms.RichTextBox)c).Rtf = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountComboItems(object c)
		{
			return ((ComboCollection<ComboBoxItem>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDroppedDown(object c)
		{
			return ((ComboBox)c).DroppedDown;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedComboItem(object c)
		{
			// Returns null when no item is selected.
			return ((ComboBox)c).SelectedItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComboItemIndex(object c)
		{
			return ((ComboBoxItem)c).Index;
		}

		/// <summary>
		/// Forwards to CheckItem.ResetMixedState.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetSelection(object c)
		{
			((CheckItem)c).ResetMixedState();
		}

		/// <summary>
		/// Forwards to CheckItem.ClearSelection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshListItems(object c)
		{
			((CheckItem)c).ClearSelection();
		}

		/// <summary>
		/// Forwards to CheckItem.RestoreState.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReloadItems(object c)
		{
			((CheckItem)c).RestoreState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetPressedKey(object c)
		{
			return ((KeyEventArgs)c).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(object c, int e)
		{
			((Control)c).Width = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPanelVisible(object c)
		{
			return ((Control)c).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEntry(object c, uint e)
		{
			// Returns the milestone deadline at index e.
			return ((BcfProject)c).GetMilestoneDeadlineByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetPickerDate(object c)
		{
			return ((DateTimePicker)c).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetToday()
		{
			// Local date with the time set to midnight.
			return DateTime.Today;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException if e lies outside the picker's MinDate and MaxDate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPickerDate(object c, DateTime e)
		{
			((DateTimePicker)c).Value = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedValue(object c)
		{
			// Returns null when nothing is selected.
			return ((ListControl)c).SelectedValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsAreEqual(object c, object e)
		{
			// The static Equals accepts nulls: two nulls give true, and null against "" gives
			// false.
			return string.Equals((string)c, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan GetTimeDifference(DateTime c, DateTime e)
		{
			// Negative when e is later; for example, 10:00 minus 09:30 gives 00:30, and 09:30
			// minus 10:00 gives -00:30.
			return c - e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGuidValue(object c)
		{
			// Reads the GUID member of a LabelEntry.
			return ((LabelEntry)c).GUID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ContainsIndex(object c, uint e)
		{
			// Returns whether the project has an area-responsible user at index e; GetEntryAt
			// fetches that user.
			return ((BcfProject)c).HasAreaResponsibleUserByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryAt(object c, uint e)
		{
			return ((BcfProject)c).GetAreaResponsibleUserByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRecordValid(object c)
		{
			// Returns NativeDescriptor.IsReadOnly.
			return ((NativeDescriptor)c).IsReadOnly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetForeColor(object c)
		{
			return ((DrawItemEventArgs)c).ForeColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemFont(object c)
		{
			return ((DrawItemEventArgs)c).Font;
		}

		/// <summary>
		/// Paints the item background for an owner-drawn list. Text and the focus frame are drawn
		/// afterwards by DrawTextInRect and DrawFocusFrame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawItemBackground(object c)
		{
			((DrawItemEventArgs)c).DrawBackground();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDrawItemIndex(object c)
		{
			// Owner-draw events can report -1 when there is no item to draw, so check before
			// indexing.
			return ((DrawItemEventArgs)c).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemGraphics(object c)
		{
			return ((DrawItemEventArgs)c).Graphics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetItemBounds(object c)
		{
			return ((DrawItemEventArgs)c).Bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RectangleF ToRectangleF(Rectangle c)
		{
			// Implicit Rectangle to RectangleF conversion; integer coordinates are kept exactly
			// within the float range used for screen sizes.
			return c;
		}

		/// <summary>
		/// Drawing into a RectangleF wraps the text to the rectangle's width and clips it at the
		/// bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawTextInRect(object c, object e, object g, object o, RectangleF p)
		{
			((Graphics)c).DrawString((string)e, (System.Drawing.Font)g, (Brush)o, p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawFocusFrame(object c)
		{
			((DrawItemEventArgs)c).DrawFocusRectangle();
		}

		/// <summary>
		/// Returns the project's user count; GetRowAt reads the user at a given index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetRowCount(object c)
		{
			return ((BcfProject)c).GetNumberOfUsers();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object c, uint e)
		{
			return ((BcfProject)c).GetUserByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasPendingChanges(object c)
		{
			// Returns NativeDescriptor.IsArchived.
			return ((NativeDescriptor)c).IsArchived();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareStrings(object c, object e)
		{
			// CompareTo is culture-sensitive and throws when c is null. A null e gives a positive
			// result.
			return ((string)c).CompareTo((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeAt(object c, uint e)
		{
			// Returns the notified user at index e; GetNodeLevel returns how many notified users
			// there are.
			return ((NativeObject)c).GetNotifiedUserByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetNodeLevel(object c)
		{
			return ((NativeObject)c).GetNumberOfNotifiedUsers();
		}

		/// <summary>
		/// Returns NativeObject.GetEpochModifiedOn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetNodeFlags(object c)
		{
			return ((NativeObject)c).GetEpochModifiedOn();
		}

		/// <summary>
		/// Returns BcfProject.HasResponsibleUser; GetLastChildEntry returns that user.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNodeExpanded(object c)
		{
			return ((BcfProject)c).HasResponsibleUser();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastChildEntry(object c)
		{
			return ((BcfProject)c).GetResponsibleUser();
		}

		/// <summary>
		/// Returns BcfProject.IsUnassignedIssueAllowed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasNodeChildren(object c)
		{
			return ((BcfProject)c).IsUnassignedIssueAllowed();
		}

		/// <summary>
		/// Returns the approver count; GetNodeValueAt reads the approver at index e.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetNodeSize(object c)
		{
			return ((NativeObject)c).GetNumberOfApprovers();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeValueAt(object c, uint e)
		{
			return ((NativeObject)c).GetApproverByIndex(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUser(object c)
		{
			// Reads the m_pUser field of the approver directly.
			return ((Approvers.BC_Approver)c).m_pUser;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNodeSelected(object c)
		{
			// Returns NativeDescriptor.IsHidden.
			return ((NativeDescriptor)c).IsHidden();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSelected(object c, bool e)
		{
			((SelectionStates.SelectionState)c).Selected = e;
		}

		/// <summary>
		/// Reads the approver's m_hasApproved field; SetApproved and IsApproved store the flag on a
		/// SelectionState.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasApprovalFlag(object c)
		{
			return ((Approvers.BC_Approver)c).m_hasApproved;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetApproved(object c, bool e)
		{
			((SelectionStates.SelectionState)c).Approved = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsItemSelected(object c)
		{
			return ((SelectionStates.SelectionState)c).Selected;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsApproved(object c)
		{
			return ((SelectionStates.SelectionState)c).Approved;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLanguageCode()
		{
			// Returns the language code from SettingsLanguage.GetUrlApplicationLanguageCode.
			return SettingsLanguage.GetUrlApplicationLanguageCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c)
		{
			// Null elements in the array are treated as empty strings; for example, {"a", null,
			// "b"} gives "ab".
			return string.Concat((string[])c);
		}

		/// <summary>
		/// A Verb set with SetStartVerb only takes effect when UseShellExecute is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseShellExecute(object c, bool e)
		{
			((ProcessStartInfo)c).UseShellExecute = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcessWithInfo(object c)
		{
			// May return null when no new process is started, for example when an existing one
			// handles the request.
			return Process.Start((ProcessStartInfo)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetLength(object c)
		{
			// Returns NativeObject.GetMilestone.
			return ((NativeObject)c).GetMilestone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearControlText(object c)
		{
			((Control)c).ResetText();
		}

		/// <summary>
		/// The removal needs a delegate equal to the one attached; removing one that is not
		/// attached does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UnhookSelectionChanged(object c, object e)
		{
			((ComboBox)c).SelectedIndexChanged -= (EventHandler)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedText(object c, object e)
		{
			((ComboBox)c).SelectedText = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryData(object c)
		{
			// Returns NativeDescriptor.GetLabel.
			return ((NativeDescriptor)c).GetLabel();
		}

		/// <summary>
		/// Sorts in place with the default, culture-sensitive string comparer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SortStringList(object c)
		{
			((List<string>)c).Sort();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountBoolList(object c)
		{
			return ((List<bool>)c).Count;
		}

		/// <summary>
		/// Useful for formatting and parsing that must not change with the user's locale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInvariantCulture()
		{
			return CultureInfo.InvariantCulture;
		}
	}
}
