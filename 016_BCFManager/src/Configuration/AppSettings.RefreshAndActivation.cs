/*
 * Static helpers on the shared AppSettings state cover filter and zoom-message bookkeeping, path
 * and text tweaks, license and activation checks, web-service setup, assembly resolution, process
 * launching, registry settings lookup and email syncing. InitializeWebServices builds the
 * ProductActivation stored in _activation and caches bLicenseCheckedAndValid. IsLicenseValid,
 * IsActivated and IsActivationSuccessful all read that stored object, so they depend on it having
 * been created first. Email values move from the activation object into mWS_Params, and
 * SyncUserEmail later normalizes the offline copy, falling back to activationEmail or a
 * placeholder text.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Diagnostics;
using BCFLicenseManager;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Threading;
using PRIVIVEX;
using Microsoft.Win32.SafeHandles;
using System.Xml.XPath;

namespace Configuration
{
    internal partial class AppSettings
    {
        // auto sync flag
        public static bool isAutoSyncEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isAutoSyncEnabled; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isAutoSyncEnabled = value; }
        }
        /// <summary>
        /// Read-only and derived on each call from zoomToMode, so it has no backing field to keep
        /// in sync.
        /// </summary>
        public static bool useQuickZoom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return zoomToMode == BCF_Manager.ZoomToMode.QuickZoom; }
        }

        /// <summary>
        /// Forwards to SetProxyOptions for the shared mDataModel. For example, a call with
        /// projects, issues and views all false but bRefreshSettings true is widened so projects,
        /// issues and views are all true.
        /// </summary>
        public static void RefreshDataModel(bool bFullRefresh, bool bRefreshProjects, bool bRefreshIssues, bool bRefreshViews, bool bRefreshSettings)
        {
            // when nothing is requested, refresh everything
            if (!bRefreshProjects && !bRefreshIssues && !bRefreshViews)
            {
                bRefreshProjects = true;
                bRefreshIssues = true;
                bRefreshViews = true;
            }

            // The settings flag is merged into the issues argument with a bitwise OR, so a
            // settings refresh also refreshes issues.
            SetProxyOptions(mDataModel, bFullRefresh, bRefreshProjects, bRefreshIssues | bRefreshSettings, bRefreshViews);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddZoomMessage(object sMessage, int iOrder)
        {
            ZoomMessage zoomMessage = new ZoomMessage();
            zoomMessage.sMessage = (string)sMessage;
            // set iOrder
            zoomMessage.iOrder = iOrder;

            // loop over zoomMessages, find the right place.
            int j;
            for (j = 0; j < lZoomMessages.Count; j++)
            {
                if (lZoomMessages[j].iOrder > iOrder)
                {
                    break;
                }
            }
            // insert in the current index, or at the end
            lZoomMessages.Insert(j, zoomMessage);
        }

        /// <summary>
        /// The two replacements run in sequence, so the second one also sees any text produced by
        /// the first.
        /// </summary>
        public static void NormalizeText(ref string strJsonContent)
        {
            strJsonContent = strJsonContent.Replace(GetResourceString(22172), GetResourceString(15844));
            strJsonContent = strJsonContent.Replace(GetResourceString(71072), GetResourceString(71080));
        }
        /// <summary>
        /// Appends the separator string only when it is missing, so calling it twice leaves a
        /// single separator.
        /// </summary>
        private static string EnsureTrailingSlash(object sDirectory)
        {
            string sFoundDirectory = (string)sDirectory;
            if (!sFoundDirectory.EndsWith(GetResourceString(22190)))
            {
                sFoundDirectory = sFoundDirectory + GetResourceString(22190);
            }
            return sFoundDirectory;
        }
        /// <summary>
        /// Strips one trailing separator when present; any earlier repeated separator stays in
        /// place.
        /// </summary>
        private static string TrimTrailingSlash(object sDirectory)
        {
            string sFoundDirectory = (string)sDirectory;
            if (sFoundDirectory.EndsWith(GetResourceString(22190)))
            {
                // remove last character
                sFoundDirectory = sFoundDirectory.Substring(0, sFoundDirectory.Length - 1);
            }
            return sFoundDirectory;
        }

        /// <summary>
        /// Only the five boolean flags depend on the argument; with the default true they all
        /// become false. Every index filter goes to -1, the email filters and the current project
        /// and space become empty, and the operators return to Equals and LessThanOrEquals whatever
        /// the argument.
        /// </summary>
        public static void ResetFilters(bool isSetToTrue = true)
        {
            bHideInvisibleForAll = !isSetToTrue;

            // show active
            bShowActive = !isSetToTrue;
            bShowResolved = !isSetToTrue;
            bShowClosed = !isSetToTrue;
            bShowToApprove = !isSetToTrue;
            iFilterAreaIndex = -1;
            sFilterAssignedToEmail = "";
            sFilterCreatedByEmail = "";
            sFilterApprovalEmail = "";
            iFilterMilestoneIndex = -1;
            iFilterLabelIndex = -1;
            iFilterTypeIndex = -1;
            iFilterCustom1Index = -1;
            iFilterCustom2Index = -1;
            iFilterPriorityIdx = -1;
            filterPriorityOperator = OperatorType.Equals;
            iFilterFavoriteIdx = -1;
            iFilterDeadline = 0;
            filterDeadlineOperator = OperatorType.LessThanOrEquals;

            sCurrentProjectGuid = "";
            sCurrentSpace = "";
        }

        public static bool IsActivationSuccessful()
        {
            bool result = false;
            // Success means the exit code equals the enum's default, or zero, value.
            if (GetActivationExitCode(_activation) == default(ActivationExitCode))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Checks run from cheapest to most costly: the live activation object, then the cached
        /// flag set by InitializeWebServices, then the license checker file on disk. Startup tasks
        /// run only after all of those and the file check pass.
        /// </summary>
        public static bool IsLicenseValid()
        {
            if (_activation != null && IsProductActivated(_activation))
            {
                return true;
            }

            bool bIsValid = bLicenseCheckedAndValid;
            if (bIsValid)
            {
                return bIsValid;
            }

            if (!File.Exists(sLicenseManagerPath))
            {
                // Reports the missing license checker file by name, with the product name wrapped
                // on both sides by the same resource text, and makes the check fail without
                // running startup tasks.
                ShowMessage(PRIVIVEX.Localization.GetText(LICENSE_CHECKER_MISSING_MESSAGE, new object[] { FILENAME_LICENSE_CHECKER, GetResourceString(71086) + GetProductName() + GetResourceString(71086) }),
                    GetResourceString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            ExecuteStartupTasks();
            // Re-evaluated after ExecuteStartupTasks, and false when no activation object exists.
            bIsValid = (_activation != null) ? IsLicenseActivated(_activation) : false;
            return bIsValid;
        }
        public static void InitializeWebServices()
        {
            // Forces TLS 1.2 for all later ServicePointManager connections in the process when the
            // interface flag asks for it.
            if (BCF_Manager.App_Interface.setSecurityProtocol)
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }

            // setup activation
            bool bIs32Bit = IntPtr.Size == 4;
            ProductActivation productActivation = new ProductActivation(GetResourceString(71092) + (bIs32Bit ? GetResourceString(71110) : GetResourceString(71102)) + GetResourceString(22190) + sWSToken,
                (string)GetActivationInfo(), sLanguage);
            // Stored before anything else reads it, since the email lookup and the later license
            // checks use _activation.
            _activation = productActivation;

            string sActivationEmailFromActivation;
            // A missing or empty email is replaced by a resource text, so activationEmail and both
            // web-service email fields are always set to something.
            if (string.IsNullOrEmpty((string)GetUserEmail(productActivation)))
            {
                sActivationEmailFromActivation = GetResourceString(42462);
            }
            else
            {
                sActivationEmailFromActivation = (string)GetUserEmail(productActivation);
            }
            activationEmail = sActivationEmailFromActivation;

            mWS_Params.User_email = sActivationEmailFromActivation;
            mWS_Params.User_email_OFFLINE = sActivationEmailFromActivation;
            // Clears session data after the email change so the next web-service calls start
            // fresh.
            ClearSessionData();

            if (mDataModel != null)
            {
                RefreshDataModel(mDataModel);
            }

            // Cached here so IsLicenseValid can return early without running the license checker.
            bLicenseCheckedAndValid = IsProductActivated(productActivation);
        }
        public static bool IsActivated()
        {
            return IsPaidUser(_activation);
        }
        public static void ShowExportUnavailableMessage(object sCaption)
        {
            ShowWpfMessage(GetLocalizedText(GUI_EXPORT_BCF_UNAVAILABLE), sCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
        }
        public static void ReportIfEnabled(object owner)
        {
            // Opens settings only when web services are disabled and the activation state check
            // also fails.
            if (!mWS_Params.IsEnabled && !CheckActivationState())
            {
                OpenSettingsWindow(owner);
            }
        }
        public static void ShowMessageWindow(object owner)
        {
            ShowForm(new BcfManagerSetup.NewVersionForm(), owner);
        }
        public static System.Reflection.Assembly LoadAssembly(object sender, object args)
        {
            try
            {
                string sAssemblyName = ((ResolveEventArgs)args).Name.Split(new char[] { ',' }).FirstOrDefault();

                // load assembly and return it, if the file exists.
                string sAssemblyFullName = GetDirectoryOfPath(GetAssemblyLocation(GetCurrentAssembly())) + GetResourceString(20470) + sAssemblyName + GetResourceString(71118);

                if (File.Exists(sAssemblyFullName))
                {
                    return Assembly.LoadFrom(sAssemblyFullName);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Blocks the caller, polling every 500 ms until the started process exits. Start failures
        /// are swallowed, and the cursor is reset to the default on both paths.
        /// </summary>
        public static void StartProcess(object sFileName, string e = "")
        {
            try
            {
                // start process
                Process prcProcess = Process.Start((string)sFileName, e);
                Cursor.Current = Cursors.WaitCursor;
                while (!prcProcess.HasExited)
                {
                    // delay until exit
                    Thread.Sleep(500);
                }
            }
            catch (Exception)
            {
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Finds the settings key and sets sLanguage as a side effect. If the first key lacks the
        /// last-started-version value, it creates that key and prefers the second key when that one
        /// holds the value. For example, if only the second key has the value, the second key is
        /// returned; otherwise the first key is used.
        /// </summary>
        private static RegistryKey OpenSettingsRegistryKey(object rootKey)
        {
            RegistryKey rkRoot = (RegistryKey)rootKey;
            RegistryKey rkSettings = rkRoot.OpenSubKey(REG_KEY_JALTATRA, true);
            bool bHasLastStartedVersion = false;
            if (rkSettings != null && rkSettings.GetValue(REG_VALUE_LAST_STARTED_VERSION, null) != null)
            {
                bHasLastStartedVersion = true;
            }

            if (!bHasLastStartedVersion)
            {
                RegistryKey rkCreated = rkRoot.CreateSubKey(REG_KEY_JALTATRA);
                rkSettings = rkRoot.OpenSubKey(REG_KEY_BCF, true);
                if (rkSettings == null)
                {
                    rkSettings = rkCreated;
                }
                else if (rkSettings.GetValue(REG_VALUE_LAST_STARTED_VERSION, null) == null)
                {
                    rkSettings = rkRoot.OpenSubKey(REG_KEY_JALTATRA, true);
                }
            }

            // The registry language is tried first, then the current culture's language, then a
            // resource default, and the first supported one wins.
            string sRegLanguage = ReadRegistryString(rkSettings, REG_VALUE26, (string)ToLanguageCode(""));
            if (IsSupportedLanguage(sRegLanguage))
            {
                sLanguage = sRegLanguage;
            }
            else
            {
                string sCultureLanguage = (string)GetLanguageName(GetCurrentCulture());
                if (!IsSupportedLanguage(sCultureLanguage))
                {
                    sCultureLanguage = (string)ToLanguageCode(GetResourceString(12686));
                }
                sLanguage = sCultureLanguage;
            }
            return rkSettings;
        }
        /// <summary>
        /// The stored offline email is trimmed and lower-cased. The placeholder text is compared in
        /// lower case, so it is treated as having no email and the value falls back to
        /// activationEmail, or to the placeholder itself when that is empty.
        /// </summary>
        public static void SyncUserEmail()
        {
            string sUserEmail;
            sUserEmail = mWS_Params.User_email_OFFLINE;
            sUserEmail = sUserEmail.Trim().ToLower();

            string sEmptyUserName = TEXT_SETTINGS_EMPTY_USERNAME;
            string sEmptyUserNameLower = sEmptyUserName.ToLower();

            if (!string.IsNullOrEmpty(sUserEmail) && sUserEmail != sEmptyUserNameLower)
            {
                mWS_Params.User_email_OFFLINE = sUserEmail;
                return;
            }

            if (string.IsNullOrEmpty(activationEmail))
            {
                mWS_Params.User_email_OFFLINE = sEmptyUserName;
            }
            else
            {
                mWS_Params.User_email_OFFLINE = activationEmail;
            }
        }
    }
}
