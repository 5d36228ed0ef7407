/*
 * Thin static forwarders used by IssueEditForm. Most take their target as object, cast it to one
 * concrete type (a WinForms control, a string, a stream, or a BcfProject, NativeObject,
 * NativeWrapper, NativeProxy, NativeStream, NativeDescriptor, Session or NativeCollectionBase) and
 * make a single member call, returning the result unchanged. The rest call a static member of
 * AppSettings, Clipboard, File, ImageFormat, Cursors or SharedAnalytics. No state is kept here, so
 * the methods can be called in any order. An argument of the wrong type fails with
 * InvalidCastException at the cast, before the wrapped member runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;
using DataAccess;
using Entities;
using FieldDefinitions;
using FieldValues;
using Filters;
using Interop.Descriptors;
using Interop.Streams;
using Messaging;
using NativeCollections;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        /// <summary>
        /// Hands the object to AppSettings.HandleIgnoredException without any cast, so an object of
        /// any type reaches that method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseHandle(object c)
        {
            AppSettings.HandleIgnoredException(c);
        }
        /// <summary>
        /// Advances the enumerator by one step. A false result means it has moved past the last
        /// element, and Current must not be read after that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AdvanceEnumerator(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }
        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so a caller that uses the result as an
        /// index must check for that first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object c)
        {
            return ((ListControl)c).SelectedIndex;
        }
        /// <summary>
        /// Returns the project's issue visibility count as an unsigned number. GetItemAt2 and
        /// HasIndex read the label and the active flag of the same list by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ReadUnsignedValue(object c)
        {
            return ((BcfProject)c).GetNumberOfIssueVisibilities();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt2(object c, uint e)
        {
            return ((BcfProject)c).GetIssueVisibilityLabelByIndex(e);
        }
        /// <summary>
        /// Reads the visibility value of a single NativeObject, unlike the project-wide visibility
        /// list read by the neighbouring methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetUnsignedSize(object c)
        {
            return ((NativeObject)c).GetVisibility();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasIndex(object c, uint e)
        {
            return ((BcfProject)c).GetIssueVisibilityActiveByIndex(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool e)
        {
            ((Control)c).Visible = e;
        }
        /// <summary>
        /// Width and height are in pixels and include any border the control draws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWidth(object c)
        {
            return ((Control)c).Width;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeight(object c)
        {
            return ((Control)c).Height;
        }
        /// <summary>
        /// Sets the outer size of the form, so the client area is smaller by the border and title
        /// bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormSize(object c, Size e)
        {
            ((Form)c).Size = e;
        }
        /// <summary>
        /// Empties the Text of the box, which raises TextChanged if the text was not already empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearText(object c)
        {
            ((TextBoxBase)c).Clear();
        }
        /// <summary>
        /// Returns the collection's HasItems result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFieldUsed(object c)
        {
            return ((NativeCollectionBase)c).HasItems();
        }
        /// <summary>
        /// Asks the native object whether the given IssueOperation is allowed for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasEntry(object c, IssueOperation e)
        {
            return ((NativeObject)c).IsOperationAllowed(e);
        }
        /// <summary>
        /// A disabled control also disables every control it contains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object c, bool e)
        {
            ((Control)c).Enabled = e;
        }
        /// <summary>
        /// TestItem and GetItemIndex read the same custom select field by FieldIds: first whether
        /// the object has it, then its unsigned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TestItem(object c, FieldIds e)
        {
            return ((NativeObject)c).HasCustomSelectField(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetItemIndex(object c, FieldIds e)
        {
            return ((NativeObject)c).GetCustomSelectFieldValueById(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadValue(object c)
        {
            return ((NativeCollectionBase)c).GetName();
        }
        /// <summary>
        /// String equality compares by value, ordinal and case-sensitive. Two nulls count as equal,
        /// but null and an empty string do not. Non-string arguments throw at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object c, object e)
        {
            return (string)c == (string)e;
        }
        /// <summary>
        /// ContainsEntry and FetchEntry are the text-field counterparts of TestItem and
        /// GetItemIndex. They ask whether the custom text field exists, then read its value by id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsEntry(object c, FieldIds e)
        {
            return ((NativeObject)c).HasCustomTextField(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchEntry(object c, FieldIds e)
        {
            return ((NativeObject)c).GetCustomTextFieldValueById(e);
        }
        /// <summary>
        /// Returns the project's milestone count. GetEntryAt2 and IsIndexValid read each
        /// milestone's label and active flag by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetTotalCount(object c)
        {
            return ((BcfProject)c).GetNumberOfMilestones();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntryAt2(object c, uint e)
        {
            return ((BcfProject)c).GetMilestoneLabelByIndex(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsIndexValid(object c, uint e)
        {
            return ((BcfProject)c).GetMilestoneActiveByIndex(e);
        }
        /// <summary>
        /// GetItemCount and GetItem read the ComboBox item list. An index below 0 or at or above
        /// Count throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object c)
        {
            return ((ComboBox.ObjectCollection)c).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItem(object c, int e)
        {
            return ((ComboBox.ObjectCollection)c)[e];
        }
        /// <summary>
        /// Reads the Label of a LabelEntry, which callers can pass to CompareNames or show in a
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelText(object c)
        {
            return ((LabelEntry)c).Label;
        }
        /// <summary>
        /// Returns the int from StringHelpersW.CompareUnderscoreAwareCI unchanged. Both arguments
        /// must be strings or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareNames(object c, object e)
        {
            return StringHelpersW.CompareUnderscoreAwareCI((string)c, (string)e);
        }
        /// <summary>
        /// Inserts g at index e and shifts later items down by one. An e equal to Count appends;
        /// for example, with 3 items, index 3 puts the new item last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertItem(object c, int e, object g)
        {
            ((ComboBox.ObjectCollection)c).Insert(e, g);
        }
        /// <summary>
        /// Changing the selection this way raises the ComboBox's selection-changed events just as a
        /// user choice would.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedItem(object c, object e)
        {
            ((ComboBox)c).SelectedItem = e;
        }
        /// <summary>
        /// Each call adds one more subscription, so calling it twice makes the handler run twice
        /// per item. The ComboBox raises DrawItem only when its DrawMode is an owner-draw mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDrawItemHandler(object c, object e)
        {
            ((ComboBox)c).DrawItem += (DrawItemEventHandler)e;
        }
        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object c, bool e)
        {
            ((CheckBox)c).Checked = e;
        }
        /// <summary>
        /// Returns whatever AppSettings.LoadImage gives for the object and the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertFlag(object c, bool e)
        {
            return AppSettings.LoadImage(c, e);
        }
        /// <summary>
        /// The value must be an Image or null; null clears the picture box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object c, object e)
        {
            ((PictureBox)c).Image = (Image)e;
        }
        /// <summary>
        /// Invalidate only queues a repaint. Painting happens later, when the message loop handles
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshDisplay(object c)
        {
            ((Control)c).Invalidate();
        }
        /// <summary>
        /// Returns the session's GetNextStatement result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHandle(object c)
        {
            return ((Session)c).GetNextStatement();
        }
        /// <summary>
        /// Returns the object's HasOwner result, which tells whether GetCurrent has an owner to
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmpty(object c)
        {
            return ((NativeObject)c).HasOwner();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            return ((NativeObject)c).GetOwner();
        }
        /// <summary>
        /// Returns the descriptor's GetVersion result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue2(object c)
        {
            return ((NativeDescriptor)c).GetVersion();
        }
        /// <summary>
        /// A CustomFormat string set by SetCustomFormat is used only while Format is
        /// DateTimePickerFormat.Custom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateFormat(object c, DateTimePickerFormat e)
        {
            ((DateTimePicker)c).Format = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomFormat(object c, object e)
        {
            ((DateTimePicker)c).CustomFormat = (string)e;
        }
        /// <summary>
        /// Returns the object's GetDeadline value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayText(object c)
        {
            return ((NativeObject)c).GetDeadline();
        }
        /// <summary>
        /// The third argument is a length, not an end index: "abcdef" with 1 and 3 gives "bcd". A
        /// range past the end of the string throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExtractSubstring(object c, int e, int g)
        {
            return ((string)c).Substring(e, g);
        }
        /// <summary>
        /// ReadText and ReadContent return the native object's title and description.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadText(object c)
        {
            return ((NativeObject)c).GetTitle();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadContent(object c)
        {
            return ((NativeObject)c).GetDescription();
        }
        /// <summary>
        /// Replaces every ordinal occurrence of e with g. A null g removes the matches, while a
        /// null or empty e throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object g)
        {
            return ((string)c).Replace((string)e, (string)g);
        }
        /// <summary>
        /// Selects g characters starting at index e of the text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectText(object c, int e, int g)
        {
            ((TextBoxBase)c).Select(e, g);
        }
        /// <summary>
        /// Returns AppSettings.GetApprovalMessage for the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object c)
        {
            return AppSettings.GetApprovalMessage(c);
        }
        /// <summary>
        /// Joins three strings in order; a null argument counts as an empty string, so ("a", null,
        /// "c") gives "ac".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinText(object c, object e, object g)
        {
            return string.Concat((string)c, (string)e, (string)g);
        }
        /// <summary>
        /// Control.Select activates the control so that it takes keyboard focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FocusControl(object c)
        {
            ((Control)c).Select();
        }
        /// <summary>
        /// Sets the selection length to zero and leaves the caret where it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSelection(object c)
        {
            ((TextBoxBase)c).DeselectAll();
        }
        /// <summary>
        /// Returns the comment at index e. GetMaxLength returns the comment count, so valid indices
        /// run below that count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemByIndex(object c, uint e)
        {
            return ((NativeObject)c).GetCommentByIndex(e);
        }
        /// <summary>
        /// Returns the wrapper's GetText value; SetPageName writes the same value through SetText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveItem(object c)
        {
            return ((NativeWrapper)c).GetText();
        }
        /// <summary>
        /// SelectionStart and SelectionLength are separate properties, so setting the start first
        /// and then the length selects from that position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionStart(object c, int e)
        {
            ((TextBoxBase)c).SelectionStart = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionLength(object c, int e)
        {
            ((TextBoxBase)c).SelectionLength = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetMaxLength(object c)
        {
            return ((NativeObject)c).GetNumberOfComments();
        }
        /// <summary>
        /// IsAvailable and GetSourceValue ask the wrapper whether it has a viewpoint and then fetch
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable(object c)
        {
            return ((NativeWrapper)c).HasViewPoint();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceValue(object c)
        {
            return ((NativeWrapper)c).GetViewPoint();
        }
        /// <summary>
        /// IsSupported reports whether the proxy has a snapshot. GetStoredValue and GetDefaultValue
        /// return the proxy's GetItem and GetDescription results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSupported(object c)
        {
            return ((NativeProxy)c).HasSnapshot();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue(object c)
        {
            return ((NativeProxy)c).GetItem();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue(object c)
        {
            return ((NativeProxy)c).GetDescription();
        }
        /// <summary>
        /// Returns the stream's IsAtEnd flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFinished(object c)
        {
            return ((NativeStream)c).IsAtEnd();
        }
        /// <summary>
        /// Returns the stream's GetLength value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetPosition(object c)
        {
            return ((NativeStream)c).GetLength();
        }
        /// <summary>
        /// Calls the stream's Append with the byte array and the unsigned count g.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object c, object e, uint g)
        {
            ((NativeStream)c).Append((byte[])e, g);
        }
        /// <summary>
        /// Returns AppSettings.ConvertObject for the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToObject(object c)
        {
            return AppSettings.ConvertObject(c);
        }
        /// <summary>
        /// IsComplete returns HasData and GetLength2 returns GetPosition from the native stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComplete(object c)
        {
            return ((NativeStream)c).HasData();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetLength2(object c)
        {
            return ((NativeStream)c).GetPosition();
        }
        /// <summary>
        /// Calls the stream's Read, passing the byte array as the buffer and g as the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendBytes(object c, object e, uint g)
        {
            ((NativeStream)c).Read((byte[])e, g);
        }
        /// <summary>
        /// Returns the project's author.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSnapshot(object c)
        {
            return ((BcfProject)c).GetAuthor();
        }
        /// <summary>
        /// Asks the project whether it has the field with the given FieldIds value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRegistered(object c, FieldIds e)
        {
            return ((BcfProject)c).HasField(e);
        }
        /// <summary>
        /// Returns the descriptor's CheckFlag result for the IssueOperation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasValue(object c, IssueOperation e)
        {
            return ((NativeDescriptor)c).CheckFlag(e);
        }
        /// <summary>
        /// SetHeight and SetContentHeight both set Control.Height in pixels, so either can resize a
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object c, int e)
        {
            ((Control)c).Height = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentHeight(object c, int e)
        {
            ((Control)c).Height = e;
        }
        /// <summary>
        /// Formats with one argument, so the format string may refer only to {0}. A {1} throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object c, object e)
        {
            return string.Format((string)c, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReadOnly(object c)
        {
            return ((TextBoxBase)c).ReadOnly;
        }
        /// <summary>
        /// ShowDialog blocks until the form closes and returns how it was closed, such as OK or
        /// Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object c)
        {
            return ((Form)c).ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }
        /// <summary>
        /// Calls AppSettings.SaveSettingsToRegistry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState()
        {
            AppSettings.SaveSettingsToRegistry();
        }
        /// <summary>
        /// Both values must be strings; they are passed to SharedAnalytics.TrackEvent in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackAnalyticsEvent(object c, object e)
        {
            BCF_Manager.SharedAnalytics.TrackEvent((string)c, (string)e);
        }
        /// <summary>
        /// Creates a new issue on the project and returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCurrentItem(object c)
        {
            return ((BcfProject)c).CreateIssue();
        }
        /// <summary>
        /// Returns the wrapper's viewpoint GUID, which SetPageTitle writes through
        /// SetViewPointGuid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstItem(object c)
        {
            return ((NativeWrapper)c).GetViewPointGuid();
        }
        /// <summary>
        /// Clipboard calls need an STA thread. GetImage returns null when the clipboard holds no
        /// image, which is why ContainsImage can be checked first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ClipboardHasImage()
        {
            return Clipboard.ContainsImage();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipboardImage()
        {
            return Clipboard.GetImage();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImage(object c)
        {
            return ((PictureBox)c).Image;
        }
        /// <summary>
        /// Removes white space from both ends; a string that is only white space becomes empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }
        /// <summary>
        /// A null string throws NullReferenceException here rather than returning 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        /// <summary>
        /// Creates a new comment on the native object and returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRecord(object c)
        {
            return ((NativeObject)c).CreateComment();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageName(object c, object e)
        {
            ((NativeWrapper)c).SetText((string)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageTitle(object c, object e)
        {
            ((NativeWrapper)c).SetViewPointGuid((string)e);
        }
        /// <summary>
        /// GetPageTitle returns the wrapper's CreateDuplicateViewPoint result, and GetPageName
        /// returns GetFirstChild.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageTitle(object c)
        {
            return ((NativeWrapper)c).CreateDuplicateViewPoint();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageName(object c)
        {
            return ((NativeWrapper)c).GetFirstChild();
        }
        /// <summary>
        /// Removes the wrapper's viewpoint through RemoveViewPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadPage(object c)
        {
            ((NativeWrapper)c).RemoveViewPoint();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPngFormat()
        {
            return ImageFormat.Png;
        }
        /// <summary>
        /// Writes the image into the given stream in the given ImageFormat, for example the PNG
        /// format from GetPngFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveImage(object c, object e, object g)
        {
            ((Image)c).Save((Stream)e, (ImageFormat)g);
        }
        /// <summary>
        /// ToArray copies everything written to the MemoryStream, whatever its current Position, so
        /// no rewind is needed after SaveImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToByteArray(object c)
        {
            return ((MemoryStream)c).ToArray();
        }
        /// <summary>
        /// Calls the stream's Write with the byte array and the count g.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteChunk(object c, object e, uint g)
        {
            ((NativeStream)c).Write((byte[])e, g);
        }
        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path, or one
        /// the process cannot access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }
        /// <summary>
        /// File.Delete does not throw when the file is missing, but it does throw when the file is
        /// in use or the path is invalid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c)
        {
            File.Delete((string)c);
        }
        /// <summary>
        /// Returns the shared wait cursor instance, which callers can assign to show a busy state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }
    }
}
