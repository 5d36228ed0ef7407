using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Interop.Descriptors;
using NativeCollections;
using TeamRoles;

namespace Configuration
{
    /// <summary>
    /// Members of AppSettings that its partial files call and none of them holds, written from
    /// their call sites. Most are the small forwarders the rest of the class is built from.
    /// </summary>
    internal partial class AppSettings
    {
        /// <summary>The issue table's column of modification times in seconds, by which the date column sorts.</summary>
        public static readonly string ISSUE_SORT_COLUMNNAME_MODIFIEDON = GetResourceString(20476);

        /// <summary>The non-public Control property the issue panel's SetDoubleBuffered sets by reflection.</summary>
        internal static readonly string BUTTONS_269 = "DoubleBuffered";

        #region Logging

        /// <summary>Writes an exception the code recovers from to the trace log; nothing is shown.</summary>
        public static void HandleIgnoredException(object exception) => Trace.TraceWarning("{0}", exception);

        internal static void LogException(object exception) => Trace.TraceError("{0}", exception);

        internal static void ReportException(object exception) => LogException(exception);

        internal static object GetExceptionText(object exception) => ((Exception)exception).Message;

        #endregion

        #region Text

        internal static bool TextEquals(object text1, object text2) => (string)text1 == (string)text2;

        internal static bool AreEqual(object text1, object text2) => (string)text1 == (string)text2;

        internal static bool StringsEqual(object text1, object text2) => string.Equals((string)text1, (string)text2);

        internal static bool IsNullOrEmptyValue(object text) => string.IsNullOrEmpty((string)text);

        internal static bool HasText(object text) => !string.IsNullOrEmpty((string)text);

        internal static bool TextStartsWith(object text, object prefix) => ((string)text).StartsWith((string)prefix);

        internal static bool ContainsText(object text, object part) => ((string)text).Contains((string)part);

        internal static object NormalizeText(object text) => ((string)text).Trim();

        internal static object FormatValue(object format, DateTime value) => value.ToString((string)format);

        #endregion

        #region Language

        internal static object ToLanguageCode(object languageName) => GetLanguageCodeOf(languageName);

        /// <summary>A language is supported when the text files know a name for its code.</summary>
        internal static bool IsSupportedLanguage(object languageCode) =>
            !string.IsNullOrEmpty((string)languageCode) && PRIVIVEX.Localization.GetLanguageName((string)languageCode) != "";

        internal static object GetCurrentCulture() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        internal static bool VersionsEqual(object version1, object version2) => (string)version1 == (string)version2;

        #endregion

        #region Project, users and fields

        internal static DescriptorKind GetMemberRole(object user) => ((NativeDescriptor)user).GetKind();

        internal static object GetCollectionTitle(object field) => ((NativeCollectionBase)field).GetName();

        internal static void ReloadIssue(object issue) => ((NativeObject)issue).Refresh();

        internal static bool HasIssueError(object issue) => ((NativeObject)issue).HasActiveError();

        internal static void UpdateIssueState(object issue, bool includeInPublish) => ((NativeObject)issue).IncludeInPublish(includeInPublish);

        #endregion

        #region Images and windows

        public static object BytesToImage(object data) => LoadImageFromBytes(data);

        public static object GetDataItem(object data) => LoadImageFromBytes(data);

        internal static Bitmap CropBitmap(Bitmap source, Rectangle area) => source.Clone(area, source.PixelFormat);

        internal static Color GetCanvasColor() => Color.White;

        internal static void ClearCanvas(Graphics graphics, Color color) => graphics.Clear(color);

        internal static int GetWidth(object control) => ((Control)control).Width;

        internal static int GetHeight(object control) => ((Control)control).Height;

        internal static void ShowForm(object form, object owner) => ((Form)form).ShowDialog((IWin32Window)owner);

        #endregion

        #region Settings

        public static void RefreshUserIdentity() => SyncUserEmail();

        internal static void LoadPreSaveChecks(object key) => LoadProjectFilters(key);

        internal static void SaveProjectFilters(object key) => SaveMruProjects2(key);

        /// <summary>Version of this assembly, handed to the licence service as activation info.</summary>
        internal static object ResolvePath(object path) => GetFileVersionInfo(path);

        internal static object ReadSettingFrom(object versionInfo) => GetFileVersion(versionInfo);

        internal static object CreateDefault() => new AppSettings();

        /// <summary>The stored proxy password is protected for the current user (DPAPI).</summary>
        internal static string EncryptPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return "";
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        internal static class Encryption
        {
            /// <summary>Reverses EncryptPassword; a value it cannot read gives an empty password.</summary>
            internal static string DecryptString(string stored)
            {
                try
                {
                    return string.IsNullOrEmpty(stored) ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
                {
                    return "";
                }
            }
        }

        #endregion
    }
}
