/*
 * Keeps the static application settings in step with licence activation, filters, the data-model
 * view and the registry. InitializeActivation builds a ProductActivation and stores it in
 * _activation. It also sets the activation and offline emails and caches the licence result in
 * bLicenseCheckedAndValid. IsLicenseValid then checks that object and flag before it falls back to
 * the licence checker and CheckActive. The other helpers order zoom messages, tidy service URLs,
 * reset filters, load plugin assemblies, start processes and choose the registry key and language.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Net;
using System.Windows;
using System.Windows.Forms;


using BCFLicenseManager;
using Microsoft.Win32;
using PRIVIVEX;
using BCF_AAA;
using Environment = System.Environment;
using OS_Control;

// ReSharper disable once CheckNamespace
namespace AppConfiguration
{
	partial class AppSettings
	{
		#region GLOBAL VARIABLES

		public static bool isAutoSyncEnabled
		{
			get { return _isAutoSyncEnabled; }
			set { _isAutoSyncEnabled = value; }
		}

		public static bool useQuickZoom
		{
			get { return zoomToMode == BCF_Manager.ZoomToMode.QuickZoom; }
		}

		#endregion

		#region CLASS METHODS

		/// <summary>
		/// When none of e, g and o is set, all three are switched on, so a call that sets only c or
		/// p still refreshes everything; p only widens g, so (false,false,false,false,true) passes
		/// e, g and o as true.
		/// </summary>
		public static void RefreshDataModelView(bool c, bool e, bool g, bool o, bool p)
		{
			if (!e && !g && !o)
			{
				e = true;
				g = true;
				o = true;
			}

			SetProxyOptions(mDataModel, c, e, g || p, o);
		}

		/// <summary>
		/// The scan stops at the first entry with a larger iOrder, so equal orders keep their
		/// arrival order; inserting order 3 into [1,3,3,5] lands at index 3, before the 5.
		/// </summary>
		public static void InsertZoomMessageSorted(object c, int e)
		{
			var g = new ZoomMessage() { sMessage = (string)c, iOrder = e };

			var o = 0;

			while (o < lZoomMessages.Count)
			{
				if (lZoomMessages[o].iOrder > e)
				{
					break;
				}

				o++;
			}

			lZoomMessages.Insert(o, g);
		}

		private static string EnsureTrailingSeparator(object c)
		{
			var e = (string)c;

			if (!e.EndsWith("/"))
			{
				e = e + "/";
			}

			return e;
		}

		/// <summary>
		/// Every trailing slash is removed, so "a//" becomes "a" and "///" becomes an empty string.
		/// </summary>
		private static string RemoveTrailingSeparator(object c)
		{
			var e = (string)c;

			while (e.EndsWith("/"))
			{
				e = e.Substring(0, e.Length - 1);
			}

			return e;
		}

		/// <summary>
		/// The second replacement runs on the output of the first, so text produced by the first
		/// can still be rewritten by the second.
		/// </summary>
		public static void NormalizeServiceUrl(ref string c)
		{
			c = c.Replace("auth/signalr", "rce");
			c = c.Replace("authapi/rce", GetResourceString(70852));
		}

		/// <summary>
		/// Every index is set to -1, and the deadline, operators and emails are cleared whatever c
		/// is; only the visibility flags follow c, and they are false for the default true.
		/// </summary>
		public static void ResetFilters(bool c = true)
		{
			bHideInvisibleForAll = !c;

			iFilterAreaIndex = -1;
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
			sFilterAssignedToEmail = "";
			sFilterCreatedByEmail = "";
			sFilterApprovalEmail = "";

			bShowActive = !c;
			bShowResolved = !c;
			bShowClosed = !c;
			bShowToApprove = !c;

			sCurrentProjectGuid = "";
			sCurrentSpace = "";
		}

		/// <summary>
		/// Checks run cheapest first: the live activation object, then the cached flag, then the
		/// checker file. CheckActive runs only when the file exists; a missing file shows a message
		/// and returns false.
		/// </summary>
		public static bool IsLicenseValid()
		{
			if (_activation != null && IsProductActivated(_activation))
			{
				return true;
			}

			if (bLicenseCheckedAndValid)
			{
				return true;
			}

			if (!System.IO.File.Exists(sLicenseManagerPath))
			{
				System.Windows.Forms.MessageBox.Show(Localization.GetText(LICENSE_CHECKER_MISSING_MESSAGE, FILENAME_LICENSE_CHECKER, BuildLanguagePath(GetResourceString(70858), GetProductName(), GetResourceString(70858))),
					GetResourceString(16200),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				return false;
			}

			CheckActive();

			// The field is read once into a local so the null test and the Value read use the same
			// object.
			var activation = _activation;
			return activation != null && activation.Value;
		}

		public static void InitializeActivation()
		{
			//Needed For TLS1.2 necessary for CheckActive on .NET 4.5 or higher
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			// Authority mode 4 picks a different resource segment for the activation URL, which
			// ends with "/" and sWSToken.
			var useSpecialAuthority = GetAuthorityMode() == 4;
			var url = string.Concat(GetResourceString(70864),
				useSpecialAuthority ? GetResourceString(70882) : GetResourceString(70874),
				"/",
				sWSToken);

			var activation = new ProductActivation(url, GetProductCode(), sLanguage);

			_activation = activation;

			// If the activation has no email, a resource default is used and copied to both the
			// online and offline user emails.
			var email = string.IsNullOrEmpty(GetActivationEmail(activation))
				? GetResourceString(42298)
				: GetActivationEmail(activation);

			activationEmail = email;
			mWS_Params.User_email = email;
			mWS_Params.User_email_OFFLINE = email;

			NotifyActivationChanged();

			if (mDataModel != null)
			{
				ResetDataModel(mDataModel);
			}

			// The result is cached last so that IsLicenseValid can return early on later calls.
			bLicenseCheckedAndValid = IsProductActivated(activation);
		}

		public static bool IsActivationSuccessful()
		{
			return _activation.exitCode == default(ActivationExitCode);
		}

		public static bool IsProductActivated()
		{
			return ActivationSucceeded(_activation);
		}

		public static void ShowExportUnavailableMessage(object c)
		{
			System.Windows.MessageBox.Show(GUI_EXPORT_BCF_UNAVAILABLE.Localize(),
				(string)c,
				System.Windows.MessageBoxButton.OK,
				System.Windows.MessageBoxImage.Warning);
		}


		/// <summary>
		/// The unavailable handler runs only when the service is disabled and its state is also not
		/// valid.
		/// </summary>
		public static void CheckServiceState(object c)
		{
			if (!mWS_Params.IsEnabled && !IsServiceStateValid())
			{
				HandleServiceUnavailable(c);
			}
		}

		public static void ReportError(object c)
		{
			var h = new ReportSink();
			SendReport(h, c);
		}

		/// <summary>
		/// The simple name is the text before the first comma; "Foo, Version=1.0" maps to
		/// plugin_x64\Foo.dll beside the executing assembly. The method returns null when the file
		/// is absent or anything throws.
		/// </summary>
		public static Assembly ResolveAssembly(object c, object e)
		{
			try
			{
				var nameArray = ((string)e).Split(',');
				var baseName = nameArray.FirstOrDefault();

				string filename;

				const string arch64Folder = @"plugin_x64";

				filename = $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\\{arch64Folder}\\{baseName}.dll";

				if (File.Exists(filename))
					return Assembly.LoadFrom(filename);
				else
					return null;
			}
			catch (Exception)
			{
				//ignored
				return null;
			}
		}

		/// <summary>
		/// Polls every 500 ms with Refresh until the process reports Responding, showing a wait
		/// cursor; the default cursor comes back even when the start fails.
		/// </summary>
		public static void StartProcessAndWait(object c, string e = "")
		{
			try
			{
				var process = Process.Start((string)c, e);

				Cursor.Current = Cursors.WaitCursor;

				while (!process.Responding)
				{
					Thread.Sleep(500);
					process.Refresh();
				}

			} catch (Exception) { }

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Uses the JALTATRA key if it has a last-started version; otherwise it creates that key,
		/// takes the BCF key only if it exists with that value, and else uses JALTATRA. The
		/// language comes from the stored value if supported, then from the current culture, then
		/// from a resource default.
		/// </summary>
		private static RegistryKey OpenSettingsRegistryKey(object c)
		{
			var rootKey = (RegistryKey)c;

			var regKey = rootKey.OpenSubKey(REG_KEY_JALTATRA, true);

			var bHasStartedVersion = false;

			if (regKey != null && regKey.GetValue(REG_VALUE_LAST_STARTED_VERSION, null) != null)
			{
				bHasStartedVersion = true;
			}

			if (!bHasStartedVersion)
			{
				var newKey = rootKey.CreateSubKey(REG_KEY_JALTATRA);

				regKey = rootKey.OpenSubKey(REG_KEY_BCF, true);

				if (regKey == null)
				{
					regKey = newKey;
				}
				else if (regKey.GetValue(REG_VALUE_LAST_STARTED_VERSION, null) == null)
				{
					regKey = rootKey.OpenSubKey(REG_KEY_JALTATRA, true);
				}
			}

			var res = ReadRegistryString(regKey, REG_VALUE26, NormalizeText(""));

			if (IsSupportedLanguage(res))
			{
				sLanguage = res;
				return regKey;
			}

			var language = GetLanguageCode(GetCurrentCulture());

			if (!IsSupportedLanguage(language))
			{
				language = NormalizeText(GetResourceString(12720));
			}

			sLanguage = language;
			return regKey;
		}

		/// <summary>
		/// An offline email that matches the empty-username placeholder is stored trimmed and
		/// lowercased; otherwise the activation email wins, and the placeholder is the fallback.
		/// </summary>
		public static void SyncUserEmail()
		{
			var offlineEmail = TrimText(mWS_Params.User_email_OFFLINE).ToLower();

			var email = TEXT_SETTINGS_EMPTY_USERNAME;
			var emptyUserName = email.ToLower();

			if (!string.IsNullOrEmpty(offlineEmail) && AreEqualTexts(offlineEmail, emptyUserName))
			{
				mWS_Params.User_email_OFFLINE = offlineEmail;
				return;
			}

			if (string.IsNullOrEmpty(activationEmail))
			{
				mWS_Params.User_email_OFFLINE = email;
			}
			else
			{
				mWS_Params.User_email_OFFLINE = activationEmail;
			}
		}

        #endregion
    }
}
