/*
 * Gives the AppSettings partial class a flat set of static helpers that take values typed as
 * object, cast each one to the type the call needs, and hand it to a single framework or project
 * member, returning that member's result. A wrong type makes the cast throw InvalidCastException
 * before anything runs, and a null receiver fails only at the member access. The helpers hold no
 * state of their own except the static isAutoSyncEnabled flag, which SetAutoSyncEnabled writes and
 * IsAutoSyncOn reads. Several groups, such as enumerators, regex matches and Graphics objects,
 * must be called in a fixed order.
 */
#pragma warning disable CS1591
namespace AppConfiguration {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using BCFLicenseManager;
    using BCF_Manager;

    internal partial class AppSettings
    {
        internal static void InvokeInitialization()
        {
            InitializeActivation();
        }
        /// <summary>
        /// The argument must be a ProductActivation, and IsActivated is read straight from it, so
        /// the result is as current as that object's last check.
        /// </summary>
        internal static bool ReadActivationState(object activation)
        {
            return ((BCFLicenseManager.ProductActivation)activation).IsActivated;
        }
        /// <summary>
        /// Replaces the process-wide ServicePointManager.SecurityProtocol, so every
        /// ServicePointManager-managed connection opened afterwards in the process uses the new
        /// protocol set, not just the caller's.
        /// </summary>
        internal static void SetSecurityProtocol(System.Net.SecurityProtocolType protocol)
        {
            System.Net.ServicePointManager.SecurityProtocol = protocol;
        }
        /// <summary>
        /// IntPtr.Size reports the running process's bitness: 4 in a 32-bit process and 8 in a
        /// 64-bit one, whatever the operating system is.
        /// </summary>
        internal static int GetPointerSize()
        {
            return System.IntPtr.Size;
        }
        internal static object GetStoredValue()
        {
            return LoadStoredText();
        }
        /// <summary>
        /// Returns the UserEmail held by the ProductActivation object as an object, so callers cast
        /// it back to string themselves.
        /// </summary>
        internal static object GetActivationUserEmail(object activation)
        {
            return ((BCFLicenseManager.ProductActivation)activation).UserEmail;
        }
        /// <summary>
        /// A null argument casts to a null string and yields true, the same result as an empty
        /// string.
        /// </summary>
        internal static bool IsEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }
        internal static void ExecuteDeferredAction()
        {
            SaveSettingsToRegistry();
        }
        internal static void RunPendingOperation(object model)
        {
            ((DataAccess.DataModel)model).RunPendingOperation();
        }
        internal static BCFLicenseManager.ActivationExitCode GetActivationExitCode(object activation)
        {
            return ((BCFLicenseManager.ProductActivation)activation).ExitCode;
        }
        internal static bool GetPaidUserStatus(object activation)
        {
            return ((BCFLicenseManager.ProductActivation)activation).BCFMPaidUser;
        }
        /// <summary>
        /// The key is cast to string and passed unchanged to Localization.GetText; the text
        /// returned is that call's result.
        /// </summary>
        internal static object LocalizeText(object key)
        {
            return PRIVIVEX.Localization.GetText((string)key);
        }
        internal static System.Windows.MessageBoxResult ShowMessageBox(object message, object caption, System.Windows.MessageBoxButton buttons, System.Windows.MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show((string)message, (string)caption, buttons, icon);
        }
        /// <summary>
        /// The result comes solely from IsProductActivated; no network call is made here.
        /// </summary>
        internal static bool CheckNetworkAccess()
        {
            return IsProductActivated();
        }
        internal static void DispatchMessage(object owner)
        {
            ShowExportUnavailableMessage(owner);
        }
        internal static void ApplyTextSetting(object sink, object text)
        {
            ((ReportSink)sink).ApplyTextSetting((string)text);
        }
        /// <summary>
        /// Name is the full name of the assembly the runtime failed to find, as handed to an
        /// AssemblyResolve handler, and can be split or compared before calling
        /// LoadAssemblyFromPath.
        /// </summary>
        internal static object GetResolvedAssemblyName(object args)
        {
            return ((System.ResolveEventArgs)args).Name;
        }
        /// <summary>
        /// With a null or empty separator array String.Split breaks on white space; adjacent
        /// separators give empty entries, so "a,,b" split on ',' gives "a", "" and "b".
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        internal static object LoadAssemblyFromPath(object path)
        {
            return System.Reflection.Assembly.LoadFrom((string)path);
        }
        /// <summary>
        /// Process.Start returns the started Process, or null when no new process is started, so
        /// callers must check before using IsProcessExited.
        /// </summary>
        internal static object StartProcess(object fileName, object arguments)
        {
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }
        internal static object GetWaitCursor()
        {
            return System.Windows.Forms.Cursors.WaitCursor;
        }
        /// <summary>
        /// Setting Cursor.Current affects only the current thread's UI and is undone by the next
        /// message pump cycle, so it suits a GetWaitCursor ... GetDefaultCursor bracket around
        /// blocking work.
        /// </summary>
        internal static void SetCurrentCursor(object cursor)
        {
            System.Windows.Forms.Cursor.Current = (System.Windows.Forms.Cursor)cursor;
        }
        /// <summary>
        /// Blocks the calling thread for the given milliseconds; on the UI thread the window does
        /// not repaint or respond meanwhile.
        /// </summary>
        internal static void PauseThread(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
        internal static bool IsProcessExited(object process)
        {
            return ((System.Diagnostics.Process)process).HasExited;
        }
        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// OpenSubKey returns null when the subkey does not exist, so the result must be checked
        /// before passing it on as a key.
        /// </summary>
        internal static object OpenRegistryKey(object key, object name, bool writable)
        {
            return ((Microsoft.Win32.RegistryKey)key).OpenSubKey((string)name, writable);
        }
        /// <summary>
        /// GetValue returns defaultValue when the named value is absent, which lets callers skip a
        /// separate existence check.
        /// </summary>
        internal static object ReadRegistryValue(object key, object name, object defaultValue)
        {
            return ((Microsoft.Win32.RegistryKey)key).GetValue((string)name, defaultValue);
        }
        /// <summary>
        /// CreateSubKey opens the subkey if it already exists and creates it otherwise, so repeated
        /// calls are harmless.
        /// </summary>
        internal static object CreateRegistryKey(object key, object name)
        {
            return ((Microsoft.Win32.RegistryKey)key).CreateSubKey((string)name);
        }
        internal static object GetLanguageCodeFor(object cultureName)
        {
            return PRIVIVEX.Localization.GetLanguageCode((string)cultureName);
        }
        internal static bool IsSupportedLanguageCode(object languageCode)
        {
            return BCF_Manager.SettingsLanguage.IsValidLanguageCode((string)languageCode);
        }
        internal static object GetCurrentUICulture()
        {
            return System.Globalization.CultureInfo.CurrentUICulture;
        }
        /// <summary>
        /// TwoLetterISOLanguageName drops the region, so a culture named "de-AT" yields "de", which
        /// can then be checked with IsSupportedLanguageCode.
        /// </summary>
        internal static object GetTwoLetterLanguageName(object culture)
        {
            return ((System.Globalization.CultureInfo)culture).TwoLetterISOLanguageName;
        }
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        /// <summary>
        /// String != compares ordinally and accepts nulls, so two nulls are equal and null differs
        /// from "".
        /// </summary>
        internal static bool IsNotEqualText(object left, object right)
        {
            return (string)left != (string)right;
        }
        /// <summary>
        /// The value is passed unchanged to OpenSettingsRegistryKey and its result returned.
        /// </summary>
        internal static object ResolveValue(object value)
        {
            return OpenSettingsRegistryKey(value);
        }
        internal static object GetCurrentValue()
        {
            return ReadCurrentValue();
        }
        /// <summary>
        /// Unlike IsEqualText, a null first argument throws NullReferenceException here because
        /// Equals is called on it.
        /// </summary>
        internal static bool TextEquals(object text, object other)
        {
            return ((string)text).Equals((string)other);
        }
        internal static void SetAutoSyncEnabled(bool enabled)
        {
            isAutoSyncEnabled = enabled;
        }
        internal static void ProcessItem(object item)
        {
            HandleItem(item);
        }
        internal static void RefreshItem(object item)
        {
            LoadRecentProjects(item);
        }
        internal static void ApplyItem(object item)
        {
            ApplyEntry(item);
        }
        /// <summary>
        /// Forwards to ChecksumCodec.TryUnwrapVerified; TransformValue calls WrapWithChecksum, the
        /// matching outward step.
        /// </summary>
        internal static object ConvertValue2(object value)
        {
            return Codec.ChecksumCodec.TryUnwrapVerified(value);
        }
        /// <summary>
        /// The state is handed to NoOp and nothing else is done with it.
        /// </summary>
        internal static void PersistState(object state)
        {
            NoOp(state);
        }
        internal static void ClearStringList(object list)
        {
            ((System.Collections.Generic.List<string>)list).Clear();
        }
        internal static void ClearEntryList(object list)
        {
            ((System.Collections.Generic.List<AppSettings.MruConnectEntry>)list).Clear();
        }
        internal static void ClearRecordList(object list)
        {
            ((System.Collections.Generic.List<AppSettings.IssueFilterState>)list).Clear();
        }
        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, since 2147483648 does not fit in an
        /// int.
        /// </summary>
        internal static int GetAbsoluteValue(int value)
        {
            return System.Math.Abs(value);
        }
        /// <summary>
        /// SetValue creates or overwrites the named value and needs a key opened writable, else it
        /// throws UnauthorizedAccessException.
        /// </summary>
        internal static void WriteRegistryValue(object key, object name, object value)
        {
            ((Microsoft.Win32.RegistryKey)key).SetValue((string)name, value);
        }
        internal static bool IsAutoSyncOn()
        {
            return isAutoSyncEnabled;
        }
        internal static object TransformValue(object value)
        {
            return Codec.ChecksumCodec.WrapWithChecksum(value);
        }
        /// <summary>
        /// Forwards to SaveRecentProjects; UpdateDisplay and CloseResource likewise forward to
        /// SaveRecentConnections and SaveProjectFilters.
        /// </summary>
        internal static void ApplyChanges(object value)
        {
            SaveRecentProjects(value);
        }
        internal static void UpdateDisplay(object value)
        {
            SaveRecentConnections(value);
        }
        internal static void CloseResource(object value)
        {
            SaveProjectFilters(value);
        }
        /// <summary>
        /// With throwOnMissingValue false, deleting a value that is absent is silently ignored;
        /// with true it throws ArgumentException.
        /// </summary>
        internal static void DeleteRegistryValue(object key, object name, bool throwOnMissingValue)
        {
            ((Microsoft.Win32.RegistryKey)key).DeleteValue((string)name, throwOnMissingValue);
        }
        internal static int GetStringListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }
        internal static int GetEntryListCount(object list)
        {
            return ((System.Collections.Generic.List<AppSettings.MruConnectEntry>)list).Count;
        }
        internal static int GetRecordListCount(object list)
        {
            return ((System.Collections.Generic.List<AppSettings.IssueFilterState>)list).Count;
        }
        internal static object GetComboItems(object comboBox)
        {
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }
        /// <summary>
        /// The enumerator starts before the first item, so MoveEnumeratorNext must return true
        /// before GetEnumeratorCurrent is read; changing the Items collection while enumerating
        /// invalidates it.
        /// </summary>
        internal static object GetComboItemEnumerator(object items)
        {
            return ((System.Windows.Forms.ComboBox.ObjectCollection)items).GetEnumerator();
        }
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        internal static object GetLabelText(object item)
        {
            return ((WorkItem)item).Label;
        }
        internal static object GetControlFont(object control)
        {
            return ((System.Windows.Forms.Control)control).Font;
        }
        /// <summary>
        /// TextRenderer.MeasureText returns the rendered size in pixels for the given font, which
        /// SetDropDownWidth can take as a width.
        /// </summary>
        internal static System.Drawing.Size MeasureTextSize(object text, object font)
        {
            return System.Windows.Forms.TextRenderer.MeasureText((string)text, (System.Drawing.Font)font);
        }
        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        /// <summary>
        /// Any IDisposable is accepted; a non-disposable argument fails the cast before Dispose
        /// runs.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }
        internal static void SetDropDownWidth(object comboBox, int width)
        {
            ((System.Windows.Forms.ComboBox)comboBox).DropDownWidth = width;
        }
        /// <summary>
        /// Match always returns a Match object; an unmatched input gives one whose Success is false
        /// rather than null.
        /// </summary>
        internal static object MatchRegex(object regex, object input)
        {
            return ((System.Text.RegularExpressions.Regex)regex).Match((string)input);
        }
        internal static bool IsGroupSuccessful(object group)
        {
            return ((System.Text.RegularExpressions.Group)group).Success;
        }
        internal static object GetMatchGroups(object match)
        {
            return ((System.Text.RegularExpressions.Match)match).Groups;
        }
        /// <summary>
        /// Group 0 is the whole match and numbered groups follow; an index past the last group
        /// returns a failed group with an empty Value instead of throwing.
        /// </summary>
        internal static object GetGroupAt(object groups, int index)
        {
            return ((System.Text.RegularExpressions.GroupCollection)groups)[index];
        }
        internal static object GetCaptureValue(object capture)
        {
            return ((System.Text.RegularExpressions.Capture)capture).Value;
        }
        /// <summary>
        /// int.Parse throws FormatException for non-numeric text, ArgumentNullException for null
        /// and OverflowException beyond the int range.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }
        /// <summary>
        /// The count caps the number of parts, with the remainder kept whole in the last one:
        /// "a,b,c" split on ',' with 2 gives "a" and "b,c".
        /// </summary>
        internal static object SplitTextWithLimit(object text, object separators, int count)
        {
            return ((string)text).Split((char[])separators, count);
        }
        internal static uint ComputeHash(object text)
        {
            return HashUtil.ComputeStringHash((string)text);
        }
        /// <summary>
        /// String == is ordinal and null-tolerant, so it never throws on null arguments.
        /// </summary>
        internal static bool IsEqualText(object left, object right)
        {
            return (string)left == (string)right;
        }
        internal static void InvokeOperation(object record)
        {
            ((Models.EditableRecord)record).InvokeOperation();
        }
        internal static bool CheckCondition(object record)
        {
            return ((Models.EditableRecord)record).CheckCondition();
        }
        internal static void SetOperationFlag(object record, bool flag)
        {
            ((Models.EditableRecord)record).SetOperationFlag(flag);
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        /// <summary>
        /// Contains is ordinal and case-sensitive; an empty part always yields true.
        /// </summary>
        internal static bool ContainsText(object text, object part)
        {
            return ((string)text).Contains((string)part);
        }
        /// <summary>
        /// GetVersionInfo throws FileNotFoundException for a missing file, and FileVersion can be
        /// null when the file has no version resource.
        /// </summary>
        internal static object GetFileVersionInfo(object path)
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo((string)path);
        }
        internal static object GetFileVersionText(object versionInfo)
        {
            return ((System.Diagnostics.FileVersionInfo)versionInfo).FileVersion;
        }
        internal static uint GetRawValue(object collection)
        {
            return ((Storage.RecordCollection)collection).GetRawValue();
        }
        internal static object GetValueByKey(object collection, uint key)
        {
            return ((Storage.RecordCollection)collection).GetValueByKey(key);
        }
        internal static bool IsInterfaceReady(object reference)
        {
            return ((Serialization.ItemReference)reference).IsInterfaceReady();
        }
        internal static object GetInterfaceData(object reference)
        {
            return ((Serialization.ItemReference)reference).GetInterfaceData();
        }
        internal static object GetInterfaceName(object reference)
        {
            return ((Serialization.ItemReference)reference).GetInterfaceName();
        }
        internal static object GetPendingOperation(object model)
        {
            return ((DataAccess.DataModel)model).GetPendingOperation();
        }
        /// <summary>
        /// Unlike most helpers here this returns a typed TeamMemberRole value, so no cast is needed
        /// by the caller.
        /// </summary>
        internal static Teams.TeamMemberRole GetRecordResult(object reference)
        {
            return ((Serialization.ItemReference)reference).GetRecordResult();
        }
        /// <summary>
        /// GDI+ reads the image lazily, so the stream must stay open for as long as the returned
        /// Image is in use.
        /// </summary>
        internal static object LoadImageFromStream(object stream)
        {
            return System.Drawing.Image.FromStream((System.IO.Stream)stream);
        }
        internal static System.Drawing.Size GetClientSize(object control)
        {
            return ((System.Windows.Forms.Control)control).ClientSize;
        }
        internal static object GetPictureImage(object pictureBox)
        {
            return ((System.Windows.Forms.PictureBox)pictureBox).Image;
        }
        internal static int GetImageWidth(object image)
        {
            return ((System.Drawing.Image)image).Width;
        }
        internal static int GetImageHeight(object image)
        {
            return ((System.Drawing.Image)image).Height;
        }
        /// <summary>
        /// The image and rectangle go unchanged to CropBitmap, which produces the result.
        /// </summary>
        internal static object CropImage(object image, System.Drawing.Rectangle area)
        {
            return CropBitmap(image, area);
        }
        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((System.Windows.Forms.PictureBox)pictureBox).Image = (System.Drawing.Image)image;
        }
        /// <summary>
        /// The Graphics draws onto the image itself; it must be released with DisposeGraphics once
        /// drawing is done.
        /// </summary>
        internal static object CreateGraphicsFromImage(object image)
        {
            return System.Drawing.Graphics.FromImage((System.Drawing.Image)image);
        }
        /// <summary>
        /// The source rectangle, measured in the given unit, is scaled to fill the destination
        /// rectangle, so a 100x50 source drawn into 200x100 is doubled in both directions.
        /// </summary>
        internal static void DrawImageRegion(object graphics, object image, System.Drawing.Rectangle destination, System.Drawing.Rectangle source, System.Drawing.GraphicsUnit unit)
        {
            ((System.Drawing.Graphics)graphics).DrawImage((System.Drawing.Image)image, destination, source, unit);
        }
        internal static int GetControlWidth(object control)
        {
            return ((System.Windows.Forms.Control)control).Width;
        }
        internal static int GetControlHeight(object control)
        {
            return ((System.Windows.Forms.Control)control).Height;
        }
        /// <summary>
        /// Convert.ToInt16 rounds to the nearest integer with ties to even, so 2.5 gives 2 and 3.5
        /// gives 4; values outside -32768 to 32767 throw OverflowException.
        /// </summary>
        internal static short ConvertToShort(float value)
        {
            return System.Convert.ToInt16(value);
        }
        internal static float GetHorizontalResolution(object image)
        {
            return ((System.Drawing.Image)image).HorizontalResolution;
        }
        internal static float GetVerticalResolution(object image)
        {
            return ((System.Drawing.Image)image).VerticalResolution;
        }
        /// <summary>
        /// SetResolution changes only the DPI metadata, not the pixel dimensions, and is commonly
        /// copied from GetHorizontalResolution and GetVerticalResolution of a source image.
        /// </summary>
        internal static void SetBitmapResolution(object bitmap, float horizontal, float vertical)
        {
            ((System.Drawing.Bitmap)bitmap).SetResolution(horizontal, vertical);
        }
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        /// <summary>
        /// Clear fills the whole drawing surface with the colour, ignoring any clip, so it is
        /// called before DrawImageRegion to set a background such as GetWhiteColor.
        /// </summary>
        internal static void ClearGraphics(object graphics, System.Drawing.Color color)
        {
            ((System.Drawing.Graphics)graphics).Clear(color);
        }
        /// <summary>
        /// The interpolation mode affects only drawing that scales, so it must be set before
        /// DrawImageRegion to take effect.
        /// </summary>
        internal static void SetInterpolationMode(object graphics, System.Drawing.Drawing2D.InterpolationMode mode)
        {
            ((System.Drawing.Graphics)graphics).InterpolationMode = mode;
        }
        internal static void DisposeGraphics(object graphics)
        {
            ((System.Drawing.Graphics)graphics).Dispose();
        }
        /// <summary>
        /// All nineteen arguments pass to BuildFilterText in the same order and unchanged; any
        /// reordering here would silently swap flags, numbers or operators.
        /// </summary>
        internal static object InvokeOperatorCall(bool flag1, bool flag2, bool flag3, bool flag4, bool flag5, object text1, int number1, int number2, int number3, int number4, OperatorType operator1, object text2, int number5, int number6, object text3, object text4, int number7, int number8, OperatorType operator2)
        {
            return BuildFilterText(flag1, flag2, flag3, flag4, flag5, text1, number1, number2, number3, number4, operator1, text2, number5, number6, text3, text4, number7, number8, operator2);
        }
        /// <summary>
        /// The argument must be a string array; null elements are treated as empty strings by
        /// String.Concat.
        /// </summary>
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }
    }
}
#pragma warning restore CS1591
