/*
 * Startup helpers for language checks, value and flag tests, icon choice, text splitting, screen
 * placement and proxy setup, plus thin wrappers that pass framework calls through object-typed
 * parameters. GetLanguageStatus2 works out a language status from whether language files exist.
 * ValidateLanguage turns a status into a warning and, when the selected language is missing, falls
 * back to a resource-defined code and reapplies it. Paths, codes and message texts all come from
 * GetResourceString by numeric id. Static state such as sLanguage, mDataModel and the proxy fields
 * is shared with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AppConfiguration
{
	internal partial class AppSettings
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BCF_Manager.languageStatus GetLanguageStatus2()
		{
			// Both flags start false, so an empty language list or an empty sLanguage leaves them
			// unset.
			bool defaultLanguageFound = false;
			bool selectedLanguageFound = false;
			string defaultLanguagePath = BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH;
			// Only a code equal to the fixed resource entry triggers a file check under the
			// default folder, and each matching code overwrites the flag.
			foreach (string item in PRIVIVEX.Localization.GetLanguageCodeList(defaultLanguagePath, (string)GetResourceString(12434)))
			{
				if (TextEquals(item, GetResourceString(12462)))
				{
					defaultLanguageFound = FileExists(ConcatStrings(BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH, GetResourceString(12446)));
				}
			}
			// With sLanguage null or empty the selected flag stays false, so the result is
			// SelectedLanguageNotFound unless the default file is also missing.
			if (HasText(sLanguage))
			{
				string customLanguagePath = BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH;
				// One resource value of sLanguage picks the custom folder and every other value
				// the default one. BuildLanguagePath only concatenates folder, code and suffix, so
				// the folder string must already end with a separator.
				string languagePath = TextEquals(sLanguage, GetResourceString(12648)) ? customLanguagePath : defaultLanguagePath;
				selectedLanguageFound = FileExists(BuildLanguagePath(languagePath, sLanguage, GetResourceString(12434)));
			}
			// The default file is checked first, so a missing default gives
			// DefaultLanguageNotFound whatever the selected file's state.
			if (!defaultLanguageFound)
			{
				return BCF_Manager.languageStatus.DefaultLanguageNotFound;
			}
			if (selectedLanguageFound)
			{
				return BCF_Manager.languageStatus.OK;
			}
			return BCF_Manager.languageStatus.SelectedLanguageNotFound;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ValidateLanguage()
		{
			// Any exception from the status lookup, the message box or ApplyLanguage ends in
			// false.
			bool flag = false;
			try
			{
				BCF_Manager.languageStatus languageStatus = GetLanguageStatus();
				if (languageStatus == BCF_Manager.languageStatus.OK)
				{
					flag = true;
				}
				else if (languageStatus == BCF_Manager.languageStatus.SelectedLanguageNotFound)
				{
					string text;
					// This branch chooses the name shown in the warning: a fixed resource text for
					// the custom-folder code, otherwise the looked-up language name.
					if (TextEquals(sLanguage, GetResourceString(12648)))
					{
						text = (string)GetResourceString(72598);
					}
					else
					{
						text = (string)GetLanguageName(sLanguage);
					}
					ShowMessage(BuildLanguagePath(GetResourceString(72620), text, GetResourceString(72692)), GetResourceString(16200), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// After the warning, sLanguage is reset and reapplied, and true is returned so
					// startup can go on.
					sLanguage = (string)GetResourceString(12462);
					ApplyLanguage();
					flag = true;
				}
				else if (languageStatus == BCF_Manager.languageStatus.DefaultLanguageNotFound)
				{
					// The flag stays false here, so the caller sees a failure after the warning.
					ShowMessage(GetResourceString(72744), GetResourceString(16200), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (Exception)
			{
				flag = false;
			}
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsCheckedValue(object value)
		{
			// Returns true only when the value matches the first text and matches neither of the
			// other two.
			if (!MatchesText(value, GetResourceString(72898)))
			{
				return false;
			}
			if (MatchesText(value, GetResourceString(70858)))
			{
				return false;
			}
			if (MatchesText(value, GetResourceString(72904)))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static uint ToBitFlags(object value)
		{
			// Presence of indexes 0, 1 and 2 adds 1, 2 and 4. For example, indexes 0 and 2 present
			// give 5, so the result lies in 0..7.
			uint num = 0u;
			if (IsPresent(value, 0u))
			{
				num++;
			}
			if (IsPresent(value, 1u))
			{
				num += 2u;
			}
			if (IsPresent(value, 2u))
			{
				num += 4u;
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image LoadIconImage(object value, bool alternate)
		{
			string text = "";
			// Counts 1 to 7 each select a resource pair, and alternate takes the second of the
			// pair. Any other count, including 0, leaves text empty, and null is returned without
			// loading anything.
			switch (CountItems(value))
			{
			case 1u:
				text = (string)(alternate ? GetResourceString(72910) : GetResourceString(21278));
				break;
			case 2u:
				text = (string)(alternate ? GetResourceString(72942) : GetResourceString(21304));
				break;
			case 3u:
				text = (string)(alternate ? GetResourceString(73002) : GetResourceString(72974));
				break;
			case 4u:
				text = (string)(alternate ? GetResourceString(73036) : GetResourceString(21330));
				break;
			case 5u:
				text = (string)(alternate ? GetResourceString(73096) : GetResourceString(73068));
				break;
			case 6u:
				text = (string)(alternate ? GetResourceString(73158) : GetResourceString(73130));
				break;
			case 7u:
				text = (string)(alternate ? GetResourceString(73222) : GetResourceString(73192));
				break;
			}
			if (IsNullOrEmptyText(text))
			{
				return null;
			}
			return ImageLoader.LoadImage(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ContainsValue(object list, uint value)
		{
			uint num = 0u;
			// Linear scan that re-reads ReadLimit on every pass. A limit of 0 returns false at
			// once.
			while (num < ReadLimit(list))
			{
				if (ComputeOffset(list, num) == value)
				{
					return true;
				}
				num++;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasElements(object list)
		{
			return ReadLimit(list) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsDefinedValue(object value)
		{
			return IsBlank(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasModifier(Keys keys, Keys modifier)
		{
			// Every bit of modifier must be set in keys, so Keys.None as modifier always yields
			// true.
			return (keys & modifier) == modifier;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string[] SplitByDelimiter(object text, object delimiters)
		{
			// Non-whitespace delimiters stay attached to the piece before them, while a whitespace
			// delimiter becomes its own entry. For example, "a,b c" with comma and space gives
			// "a,", "b", " ", "c". The remainder after the last delimiter is always added, so "a,"
			// gives "a," and "".
			List<string> list = new List<string>();
			int num = 0;
			while (true)
			{
				int num2 = IndexOfAnyFrom(text, delimiters, num);
				if (num2 == -1)
				{
					break;
				}
				string item = (string)SubstringOf(text, num, num2 - num);
				char delimiter = GetCharAt(SubstringOf(text, num2, 1), 0);
				if (!IsWhiteSpaceChar(delimiter))
				{
					list.Add((string)ConcatStrings(item, delimiter.ToString()));
				}
				else
				{
					list.Add(item);
					list.Add(delimiter.ToString());
				}
				num = num2 + 1;
			}
			list.Add((string)SubstringFrom(text, num));
			return (string[])ToArrayCopy(list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ResetLocation(object form)
		{
			// A form that IsEmptyValue reports as empty is left where it is. Otherwise it moves to
			// the origin.
			if (!IsEmptyValue(form))
			{
				SetFormLocation(form, new Point(0, 0));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsOnScreen(object control)
		{
			// True only when the control's whole rectangle fits inside a single screen's working
			// area, so a window spanning two monitors gives false.
			Screen[] array = (Screen[])GetAllScreens();
			for (int num = 0; num < array.Length; num++)
			{
				Screen screen = array[num];
				Rectangle rectangle = new Rectangle(GetControlLeft(control), GetControlTop(control), GetControlWidth(control), GetControlHeight(control));
				Rectangle bounds = GetWorkingArea(screen);
				if (bounds.Contains(rectangle))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyProxySettings()
		{
			// The refresh runs whether or not the proxy is enabled. Server, port and credentials
			// are only passed on when bProxyEnabled is set.
			ExecuteRefresh(mDataModel);
			if (bProxyEnabled)
			{
				NotifyUpdate(mDataModel, sProxyServer, (uint)iProxyPort, sProxyName, sProxyPass);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FindLanguageFile(object language, ref string path)
		{
			// A new LanguageFinder is made on each call, and the found path comes back through the
			// ref parameter.
			return new LanguageFinder().FindLanguageFile((string)language, ref path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppSettings()
		{
			// Dependencies are set up before InitializeInstance receives this instance.
			InitializeDependencies();
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
			Launcher.AppStartup.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppToken()
		{
			return BCF_Manager.App_Interface.GetToken();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRegistryPrefix()
		{
			return BCF_Manager.App_Interface.GetRegistryValuePrefix();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UnwrapValue(object value)
		{
			return RemoveTrailingSeparator(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(object value)
		{
			return EnsureTrailingSeparator(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
		{
			// Environment.GetFolderPath returns an empty string when the folder does not exist.
			return Environment.GetFolderPath(folder);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return MessageCatalog.StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePaths(object first, object second)
		{
			// Unlike ConcatStrings and BuildLanguagePath, Path.Combine inserts a directory
			// separator between the parts.
			return Path.Combine((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLanguageFilesFolder()
		{
			return BCF_Manager.App_Interface.GetLanguageFilesPath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetApplicationName()
		{
			return BCF_Manager.App_Interface.GetApplicationName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildLanguagePath(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentAssembly()
		{
			return Assembly.GetExecutingAssembly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAssemblyLocation(object assembly)
		{
			return ((Assembly)assembly).Location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryOfPath(object path)
		{
			// Path.GetDirectoryName returns null for a root path.
			return Path.GetDirectoryName((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinFourStrings(object first, object second, object third, object fourth)
		{
			return (string)first + (string)second + (string)third + (string)fourth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			// ToLower uses the current culture.
			return ((string)text).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object value)
		{
			// StartsWith with a string argument compares using the current culture.
			return ((string)text).StartsWith((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int startIndex, int length)
		{
			// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of
			// the text.
			return ((string)text).Substring(startIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProxyOptions(object model, bool first, bool second, bool third, bool fourth)
		{
			((DataAccess.DataModel)model).SetProxyOptions(first, second, third, fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			// The list must be a List<ZoomMessage>; any other type throws InvalidCastException.
			return ((List<ZoomMessage>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsProductActivated(object activation)
		{
			return ((BCFLicenseManager.ProductActivation)activation).IsActivated;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			// File.Exists returns false instead of throwing for null, empty, invalid or
			// inaccessible paths.
			return File.Exists((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProductName()
		{
			// Application.ProductName is read from the assembly's attributes.
			return Application.ProductName;
		}
	}
}
