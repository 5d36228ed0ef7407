/*
 * Provides one-line static wrappers over Windows Forms, registry, regex, imaging, process and
 * project APIs. Each takes its arguments as object where a reference type is involved, casts them
 * to the concrete type, and makes the single call it forwards to. Every member is marked
 * NoInlining, so the JIT keeps each one as its own call frame. A wrong argument type fails with
 * InvalidCastException at the cast, and a null string reaching an instance call throws
 * NullReferenceException. The only state touched is the class's static auto-sync flag. Several
 * groups fit together as steps, such as registry open, read and write, combo-item measuring, regex
 * group extraction, and graphics drawing over an image.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PRIVIVEX;
using Codec;
using BCF_Manager;
using BCF_Manager.IssueModels;
using DataAccess;
using FieldDefinitions;
using FieldValues;
using Interop.Descriptors;
using Messaging;
using NativeCollections;

namespace Configuration
{
    internal partial class AppSettings
    {
        /// <summary>
        /// Casts the form to NewVersionForm and the text to string, then shows the text in that
        /// form's message dialog; any other form type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardText(object form, object text) => ((BcfManagerSetup.NewVersionForm)form).ShowMessageDialog((string)text);

        /// <summary>
        /// ResolveEventArgs is what AppDomain resolve handlers receive, and Name is the requested
        /// assembly's display name; it pairs with LoadAssemblyFrom when a handler loads a matching
        /// file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResolveName(object args) => ((ResolveEventArgs)args).Name;

        /// <summary>
        /// Plain Split keeps empty entries, so "a,b;;c" split on ',' and ';' yields four parts, one
        /// of them an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators) => ((string)text).Split((char[])separators);

        /// <summary>
        /// Assembly.LoadFrom loads by file path, returning the already loaded assembly for a path
        /// seen before; a missing file throws FileNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadAssemblyFrom(object path) => Assembly.LoadFrom((string)path);

        /// <summary>
        /// The Process comes back boxed as object; Process.Start can return null when no new
        /// process is started, and that result must not reach HasProcessExited unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName, object arguments) => Process.Start((string)fileName, (string)arguments);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor() => Cursors.WaitCursor;

        /// <summary>
        /// Cursor.Current holds only until the application next processes messages, so a wait
        /// cursor set here lasts through synchronous work on the UI thread; GetDefaultCursor
        /// supplies the value to restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCursor(object cursor) => Cursor.Current = (Cursor)cursor;

        /// <summary>
        /// Blocks the calling thread; zero gives up the rest of the time slice, and a negative
        /// value other than -1 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepMilliseconds(int milliseconds) => Thread.Sleep(milliseconds);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasProcessExited(object process) => ((Process)process).HasExited;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor() => Cursors.Default;

        /// <summary>
        /// OpenSubKey returns null when the subkey does not exist, so check before reading or
        /// writing through the result; with writable false, a later SetValue on that key throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenRegistrySubKey(object key, object name, bool writable) => ((RegistryKey)key).OpenSubKey((string)name, writable);

        /// <summary>
        /// Returns defaultValue when the name is absent, so a missing setting falls back without an
        /// exception; a present value comes back as stored, for example int for a DWORD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegistryValue(object key, object name, object defaultValue) => ((RegistryKey)key).GetValue((string)name, defaultValue);

        /// <summary>
        /// CreateSubKey opens the subkey if it exists and creates it otherwise, returning a
        /// writable key in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRegistrySubKey(object key, object name) => ((RegistryKey)key).CreateSubKey((string)name);

        /// <summary>
        /// Turns a language name into a code through Localization; CheckLanguageCode then validates
        /// a code through SettingsLanguage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLanguageCodeOf(object language) => PRIVIVEX.Localization.GetLanguageCode((string)language);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckLanguageCode(object code) => SettingsLanguage.IsValidLanguageCode((string)code);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUiCulture() => CultureInfo.CurrentUICulture;

        /// <summary>
        /// Gives the two-letter ISO 639-1 code of the culture, for example "de" for de-AT, which
        /// fits the check in CheckLanguageCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTwoLetterLanguageName(object culture) => ((CultureInfo)culture).TwoLetterISOLanguageName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) => ((string)text).Trim();

        /// <summary>
        /// The string operator compares by value and accepts nulls: two nulls are equal, and null
        /// differs from "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotEqualText(object left, object right) => (string)left != (string)right;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertObject(object value) => ConvertValue(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultInstance() => CreateDefault();

        /// <summary>
        /// Unlike IsNotEqualText and AreTextsEqual, this uses instance Equals, so a null left
        /// throws NullReferenceException while a null right just yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right) => ((string)left).Equals((string)right);

        /// <summary>
        /// Sets the static auto-sync flag that GetAutoSyncEnabled reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSyncEnabled(bool enabled) => isAutoSyncEnabled = enabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallLoadMruList(object value) => LoadMruList(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallLoadProjectFilters(object value) => LoadProjectFilters(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallLoadMruConnectList(object value) => LoadMruConnectList(value);

        /// <summary>
        /// Forwards to HexPayloadCodec.UnwrapPayload; WrapHexPayloadWithChecksum is the matching
        /// call on the write side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapHexPayload(object value) => HexPayloadCodec.UnwrapPayload(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallHandleIgnoredException(object exception) => HandleIgnoredException(exception);

        /// <summary>
        /// The three Clear wrappers empty a list in place, so every reference to that list sees it
        /// empty; each casts to its own element type, and a list of another element type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearStringList(object list) => ((List<string>)list).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItemEntries(object list) => ((List<ConnectEntry>)list).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRecordEntries(object list) => ((List<ProjectFilterState>)list).Clear();

        /// <summary>
        /// Math.Abs(int.MinValue) throws OverflowException, because 2147483648 does not fit in an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int value) => Math.Abs(value);

        /// <summary>
        /// The registry type follows the value's type: an int is stored as DWORD and a string as
        /// REG_SZ. A key opened read-only throws UnauthorizedAccessException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRegistryValue(object key, object name, object value) => ((RegistryKey)key).SetValue((string)name, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAutoSyncEnabled() => isAutoSyncEnabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WrapHexPayloadWithChecksum(object value) => HexPayloadCodec.WrapWithChecksum(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSaveMruProjects(object value) => SaveMruProjects(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSaveMruConnections(object value) => SaveMruConnections(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallSaveMruProjects2(object value) => SaveMruProjects2(value);

        /// <summary>
        /// With throwOnMissing false, a missing name is ignored; with true, it throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteRegistryValue(object key, object name, bool throwOnMissing) => ((RegistryKey)key).DeleteValue((string)name, throwOnMissing);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list) => ((List<string>)list).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemEntryCount(object list) => ((List<ConnectEntry>)list).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRecordEntryCount(object list) => ((List<ProjectFilterState>)list).Count;

        /// <summary>
        /// These combo steps chain as follows: get Items, get its enumerator, loop MoveToNextItem
        /// and GetCurrentItem, read each Label, measure it with the control's Font, then call
        /// SetDropDownWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox) => ((ComboBox)comboBox).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItemEnumerator(object items) => ((ComboBox.ObjectCollection)items).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator) => ((IEnumerator)enumerator).Current;

        /// <summary>
        /// Each combo item must be a LabelEntry; a plain string item throws InvalidCastException
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemLabel(object entry) => ((LabelEntry)entry).Label;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object control) => ((Control)control).Font;

        /// <summary>
        /// TextRenderer returns the single-line extent of the text in pixels as GDI would draw it
        /// with that font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size MeasureTextSize(object text, object font) => TextRenderer.MeasureText((string)text, (Font)font);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        /// <summary>
        /// The argument must implement IDisposable, or the cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        /// <summary>
        /// DropDownWidth rejects values below 1 with ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownWidth(object comboBox, int width) => ((ComboBox)comboBox).DropDownWidth = width;

        /// <summary>
        /// The regex steps chain as Match, GetMatchGroups, GetGroupAt, IsGroupSuccessful, then
        /// GetCaptureValue. Group 0 is the whole match, so (\d+)x(\d+) on "640x480" gives "640" in
        /// group 1 and "480" in group 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MatchPattern(object regex, object input) => ((Regex)regex).Match((string)input);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGroupSuccessful(object group) => ((Group)group).Success;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatchGroups(object match) => ((Match)match).Groups;

        /// <summary>
        /// An index beyond the pattern's groups returns an unsuccessful group whose Value is ""
        /// instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupAt(object groups, int index) => ((GroupCollection)groups)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCaptureValue(object capture) => ((Capture)capture).Value;

        /// <summary>
        /// int.Parse uses the current culture, throws FormatException on "" or letters, and throws
        /// OverflowException beyond the int range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text) => int.Parse((string)text);

        /// <summary>
        /// The count caps the number of parts, and the remainder stays intact: "key=a=b" split on
        /// '=' with count 2 gives "key" and "a=b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitTextLimited(object text, object separators, int count) => ((string)text).Split((char[])separators, count);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text) => ((string)text).Length;

        /// <summary>
        /// An index outside 0 to Length-1 throws IndexOutOfRangeException; GetTextLength gives the
        /// bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt2(object text, int index) => ((string)text)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTextsEqual(object left, object right) => (string)left == (string)right;

        /// <summary>
        /// This wrapper and the next two cast to NativeObject and forward to Unload, HasActiveError
        /// and IncludeInPublish; the bool given to SetWorkerFlag goes straight to IncludeInPublish.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteWorker(object target) => ((NativeObject)target).Unload();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkerReady(object target) => ((NativeObject)target).HasActiveError();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerFlag(object target, bool locked) => ((NativeObject)target).IncludeInPublish(locked);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;

        /// <summary>
        /// Contains compares ordinally and is case-sensitive; an empty part matches any text, and a
        /// null part throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextContains(object text, object part) => ((string)text).Contains((string)part);

        /// <summary>
        /// GetVersionInfo throws FileNotFoundException for a missing path, and FileVersion is null
        /// when the file carries no version resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileVersionInfo(object path) => FileVersionInfo.GetVersionInfo((string)path);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileVersion(object info) => ((FileVersionInfo)info).FileVersion;

        /// <summary>
        /// Returns the project's user count from GetNumberOfUsers; GetResourceAt fetches a user by
        /// a uint index through GetUserByIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetResourceCount(object project) => ((BcfProject)project).GetNumberOfUsers();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceAt(object project, uint index) => ((BcfProject)project).GetUserByIndex(index);

        /// <summary>
        /// The four NativeDescriptor wrappers forward to IsReadOnly, GetLabel, GetComment and
        /// GetKind, the last one returning a TeamRoles.DescriptorKind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasNextFrame(object descriptor) => ((NativeDescriptor)descriptor).IsReadOnly();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFrameData(object descriptor) => ((NativeDescriptor)descriptor).GetLabel();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFrameImage(object descriptor) => ((NativeDescriptor)descriptor).GetComment();

        /// <summary>
        /// Returns whatever Session.GetNextStatement yields for the given session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemProvider(object session) => ((Session)session).GetNextStatement();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TeamRoles.DescriptorKind GetImageBundle(object descriptor) => ((NativeDescriptor)descriptor).GetKind();

        /// <summary>
        /// GDI+ needs the stream to stay open as long as the returned image lives; data that is not
        /// a valid image throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageFromStream(object stream) => Image.FromStream((Stream)stream);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetClientSize(object control) => ((Control)control).ClientSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureImage(object pictureBox) => ((PictureBox)pictureBox).Image;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object image) => ((Image)image).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object image) => ((Image)image).Height;

        /// <summary>
        /// Forwards to CropImage with the rectangle unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CropImage2(object image, Rectangle area) => CropImage(image, area);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object pictureBox, object image) => ((PictureBox)pictureBox).Image = (Image)image;

        /// <summary>
        /// Graphics.FromImage throws for indexed-pixel-format images, and the Graphics holds native
        /// resources until DisposeGraphics runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateGraphicsFromImage(object image) => Graphics.FromImage((Image)image);

        /// <summary>
        /// DrawImage scales the source rectangle into the destination: source 0,0,200,100 drawn
        /// into 0,0,100,50 halves both sides, with unit telling how the source is measured.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImageRegion(object graphics, object image, Rectangle destination, Rectangle source, GraphicsUnit unit) => ((Graphics)graphics).DrawImage((Image)image, destination, source, unit);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control) => ((Control)control).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control) => ((Control)control).Height;

        /// <summary>
        /// Convert.ToInt16 rounds ties to even, so 2.5 gives 2 and 3.5 gives 4; values outside
        /// -32768 to 32767 throw OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ConvertToInt16(float value) => Convert.ToInt16(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetHorizontalResolution(object image) => ((Image)image).HorizontalResolution;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetVerticalResolution(object image) => ((Image)image).VerticalResolution;

        /// <summary>
        /// Copying a source image's resolution onto a new bitmap keeps both at the same physical
        /// size when drawn; the cast requires a Bitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBitmapResolution(object bitmap, float horizontal, float vertical) => ((Bitmap)bitmap).SetResolution(horizontal, vertical);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor() => Color.White;

        /// <summary>
        /// Filling with white first leaves white wherever the later drawing does not cover the
        /// surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGraphics(object graphics, Color color) => ((Graphics)graphics).Clear(color);

        /// <summary>
        /// InterpolationMode sets the resampling used when DrawImageRegion scales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInterpolationMode(object graphics, InterpolationMode mode) => ((Graphics)graphics).InterpolationMode = mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeGraphics(object graphics) => ((Graphics)graphics).Dispose();

        /// <summary>
        /// Passes all nineteen arguments to BuildFilterDescription in the same order, so positions
        /// must match its parameters exactly; swapping two ints compiles but changes the meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeWithOperators(bool flag1, bool flag2, bool flag3, bool flag4, bool flag5, object value1, int number1, int number2, int number3, int number4, OperatorType operator1, object value2, int number5, int number6, object value3, object value4, int number7, int number8, OperatorType operator2)
            => BuildFilterDescription(flag1, flag2, flag3, flag4, flag5, value1, number1, number2, number3, number4, operator1, value2, number5, number6, value3, value4, number7, number8, operator2);

        /// <summary>
        /// string.Concat treats null elements as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object parts) => string.Concat((string[])parts);

        /// <summary>
        /// The BcfProject lookups here and below read labels by index: issue type here, and
        /// priority, area and issue label further down; GetResourceType and GetResourceData both
        /// read the priority label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceName(object project, uint index) => ((BcfProject)project).GetIssueTypeLabelByIndex(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceType(object project, uint index) => ((BcfProject)project).GetIssuePriorityLabelByIndex(index);

        /// <summary>
        /// "{0} of {1}" with 3 and 7 gives "3 of 7"; a placeholder above {1} throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg0, object arg1) => string.Format((string)format, arg0, arg1);

        /// <summary>
        /// Returns IsBlankValue's result for the value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidState(object value) => IsBlankValue(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceData(object project, uint index) => ((BcfProject)project).GetIssuePriorityLabelByIndex(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceStream(object project, uint index) => ((BcfProject)project).GetAreaLabelByIndex(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceSize(object project, uint index) => ((BcfProject)project).GetIssueLabelLabelByIndex(index);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatTextWithArg(object format, object arg0) => string.Format((string)format, arg0);

        /// <summary>
        /// Returns the project's field for the given FieldIds through GetFieldById.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResizeImage(object project, FieldIds field) => ((BcfProject)project).GetFieldById(field);

        /// <summary>
        /// Both collection wrappers cast to NativeCollectionBase, one reading GetName and the other
        /// GetElement at a uint index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeSource(object collection) => ((NativeCollectionBase)collection).GetName();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeAt(object collection, uint index) => ((NativeCollectionBase)collection).GetElement(index);
    }
}
