/*
 * Holds static startup helpers for the settings class. ValidateLanguage checks the language status
 * and, when the selected language is missing, warns, switches sLanguage to a fallback and saves
 * settings. LoadImage turns a code from 0 to 7 and a flag into an icon, and SplitByDelimiter
 * breaks text at delimiter characters while keeping them. ApplyProxySettings refreshes mDataModel
 * and, when enabled, passes the stored proxy values on. Most other members are one-line wrappers
 * around framework calls or other parts of the program; many take and return object and cast it
 * back, so a wrong argument type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;

namespace Configuration
{
   internal partial class AppSettings
      {
      /// <summary>
      /// Returns true when the language is usable as is or after a fallback. Status OK gives true.
      /// SelectedLanguageNotFound shows a warning naming the missing language, replaces sLanguage,
      /// saves settings through ClearSessionData and gives true. DefaultLanguageNotFound shows a
      /// warning and leaves false, as does any other status. An exception from the status lookup,
      /// the dialogs or the save is caught and gives false.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool ValidateLanguage()
         {
         bool c = false;
         try
            {
            switch (GetLanguageStatus())
               {
               case BCF_Manager.languageStatus.SelectedLanguageNotFound:
                  string g;
                  // The name shown in the warning is a fixed resource text when sLanguage equals a
                  // particular resource value, and otherwise the name looked up for sLanguage.
                  if (TextEquals(sLanguage, GetResourceString(12614)))
                     {
                     g = (string)GetResourceString(72826);
                     }
                  else
                     {
                     g = (string)GetLanguageName(sLanguage);
                     }

                  // The warning is built from three parts: a resource prefix, the language name g
                  // and a resource suffix.
                  ShowMessage(ConcatThreeStrings(GetResourceString(72848), g, GetResourceString(72920)), GetResourceString(16166), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                  // sLanguage is replaced before ClearSessionData, which saves settings, so that
                  // save runs with the fallback value already in place.
                  sLanguage = (string)GetResourceString(12428);
                  ClearSessionData();
                  c = true;
                  break;
               case BCF_Manager.languageStatus.OK:
                  c = true;
                  break;
               case BCF_Manager.languageStatus.DefaultLanguageNotFound:
                  ShowMessage(GetResourceString(72972), GetResourceString(16166), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                  break;
               }
            }
         catch (Exception)
            {
            c = false;
            }

         return c;
         }

      /// <summary>
      /// True only when c equals the first resource string and matches neither of the other two;
      /// StringsEqual decides each of the three comparisons.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool IsExcludedValue(object c)
         {
         bool e = false;
         if (StringsEqual(c, GetResourceString(73126)) && !StringsEqual(c, GetResourceString(71086)) && !StringsEqual(c, GetResourceString(73132)))
            {
            e = true;
            }

         return e;
         }

      /// <summary>
      /// Packs three flag tests into a bit mask: flag 0 adds 1, flag 1 adds 2 and flag 2 adds 4, so
      /// the result runs from 0 to 7. For example, flags 0 and 2 set give 1 + 4 = 5.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static uint ReadFlags(object c)
         {
         uint e = 0u;
         if (TestFlag(c, 0u))
            {
            e++;
            }

         if (TestFlag(c, 1u))
            {
            e += 2u;
            }

         if (TestFlag(c, 2u))
            {
            e += 4u;
            }

         return e;
         }

      /// <summary>
      /// Chooses one of two resource names for each code from 1 to 7, and e picks which of the
      /// pair. Code 0, or any code above 7, leaves no name, and then null is returned without
      /// calling the icon loader.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static System.Drawing.Image LoadImage(object c, bool e)
         {
         // A string's default is null, so a code that matches no case reaches the check below with
         // null.
         string g = default;
         switch (GetCodeValue(c))
            {
            case 0u:
               // Code 0 sets an empty name, which the check below treats like null, so it also
               // gives no image.
               g = "";
               break;
            case 1u:
               if (e)
                  {
                  g = (string)GetResourceString(73138);
                  }
               else
                  {
                  g = (string)GetResourceString(21442);
                  }

               break;
            case 2u:
               if (e)
                  {
                  g = (string)GetResourceString(73170);
                  }
               else
                  {
                  g = (string)GetResourceString(21468);
                  }

               break;
            case 3u:
               if (e)
                  {
                  g = (string)GetResourceString(73230);
                  }
               else
                  {
                  g = (string)GetResourceString(73202);
                  }

               break;
            case 4u:
               if (e)
                  {
                  g = (string)GetResourceString(73264);
                  }
               else
                  {
                  g = (string)GetResourceString(21494);
                  }

               break;
            case 5u:
               if (e)
                  {
                  g = (string)GetResourceString(73324);
                  }
               else
                  {
                  g = (string)GetResourceString(73296);
                  }

               break;
            case 6u:
               if (e)
                  {
                  g = (string)GetResourceString(73386);
                  }
               else
                  {
                  g = (string)GetResourceString(73358);
                  }

               break;
            case 7u:
               if (e)
                  {
                  g = (string)GetResourceString(73450);
                  }
               else
                  {
                  g = (string)GetResourceString(73420);
                  }

               break;
            }

         // IsNullOrEmptyText covers both the null left by an unmatched code and the empty name of
         // code 0.
         if (!IsNullOrEmptyText(g))
            {
            return ImageLookup.IconScaling.LoadIconBitmap(g);
            }

         return null;
         }

      /// <summary>
      /// Scans indexes 0 to GetLength(c) - 1 and stops at the first element equal to e. A length of
      /// zero gives false without reading any element. GetLength is called again on each pass of
      /// the loop.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool ContainsByte(object c, uint e)
         {
         bool g = false;
         for (uint o = 0u; o < GetLength(c); o++)
            {
            if (GetValueAt(c, o) == e)
               {
               g = true;
               break;
               }
            }

         return g;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool HasLength(object c)
         {
         return GetLength(c) != 0u;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool IsBlankValue(object c)
         {
         return IsBlank(c);
         }

      /// <summary>
      /// True only when every bit of e is also set in c; extra bits in c do not matter. An e of
      /// Keys.None is 0, so it always gives true. For example, c = Control | Shift | A with e =
      /// Control | Shift gives true.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool HasAllKeys(System.Windows.Forms.Keys c, System.Windows.Forms.Keys e)
         {
         bool result = (c & e) == e;
         return result;
         }

      /// <summary>
      /// Cuts c at each delimiter found by IndexOfAnyChar. A whitespace delimiter becomes its own
      /// entry after the text before it, and any other delimiter stays on the end of that text. For
      /// example, "a,b c" with e holding ',' and ' ' gives "a,", then "b" and " ", then "c".
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static string[] SplitByDelimiter(object c, object e)
         {
         List<string> g = new List<string>();
         int o = 0;
         while (true)
            {
            // Searching from o, just past the previous delimiter, keeps the loop moving forward;
            // -1 means no delimiter is left.
            int p = IndexOfAnyChar(c, e, o);
            if (p == -1)
               {
               // The remainder after the last delimiter is always added, so even text with no
               // delimiter gives one entry.
               g.Add((string)SubstringFrom(c, o));
               break;
               }

            string r = (string)SubstringOf(c, o, p - o);
            // Reads the delimiter as the first character of the one-character substring at p.
            char v = GetCharAt(SubstringOf(c, p, 1), 0);
            if (IsWhiteSpaceChar(v))
               {
               g.Add(r);
               g.Add(v.ToString());
               }
            else
               {
               g.Add((string)ConcatStrings(r, v.ToString()));
               }

            // Steps past the delimiter so that it is not found again on the next search.
            o = p + 1;
            }

         return (string[])ToStringArray(g);
         }

      /// <summary>
      /// Moves c to the point (0, 0) unless IsEmptyText reports it as empty.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void ResetWindowLocation(object c)
         {
         if (!IsEmptyText(c))
            {
            SetLocation(c, new System.Drawing.Point(0, 0));
            }
         }

      /// <summary>
      /// True when the rectangle built from c's left, top, width and height lies wholly inside the
      /// working area of some screen. A window that straddles two screens, or is partly off every
      /// screen, gives false. The rectangle is the same for every screen but is rebuilt on each
      /// pass.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static bool IsInsideAnyScreen(object c)
         {
         System.Windows.Forms.Screen[] e = (System.Windows.Forms.Screen[])GetAllScreens();
         for (int g = 0; g < e.Length; g++)
            {
            System.Windows.Forms.Screen x = e[g];
            System.Drawing.Rectangle o = new System.Drawing.Rectangle(GetLeft(c), GetTop(c), GetWidth(c), GetHeight(c));
            System.Drawing.Rectangle p = GetWorkingArea(x);
            if (p.Contains(o))
               {
               return true;
               }
            }

         return false;
         }

      /// <summary>
      /// Refreshes mDataModel first. Then, only when bProxyEnabled is set, it passes the stored
      /// server, port, name and password to SendRequest. The int port is cast to uint without a
      /// check, so a negative value would wrap to a large number.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void ApplyProxySettings()
         {
         Refresh(mDataModel);
         if (bProxyEnabled)
            {
            SendRequest(mDataModel, sProxyServer, (uint)iProxyPort, sProxyName, sProxyPass);
            }
         }

      /// <summary>
      /// Creates a new finder on each call. e is passed by ref so the finder can write the install
      /// path into it, and the return value comes straight from TryGetInstallPath.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static bool TryResolveName(object c, ref string e)
         {
         InstalledProgramLookup.InstalledProgramFinder finder = new InstalledProgramLookup.InstalledProgramFinder();
         return finder.TryGetInstallPath((string)c, ref e);
         }

      /// <summary>
      /// Each new instance runs the same static initialization as InitializeComponents, so the
      /// bootstrapper is called once per instance.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public AppSettings()
         {
         InitializeComponents();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void InitializeComponents()
         {
         RuntimeSupport.Bootstrapper.Initialize();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetAppToken()
         {
         return BCF_Manager.App_Interface.GetToken();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetRegistryPrefix()
         {
         return BCF_Manager.App_Interface.GetRegistryValuePrefix();
         }

      /// <summary>
      /// Passes c to TrimTrailingSlash and returns its result; ConvertResult below goes through
      /// EnsureTrailingSlash instead.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ConvertValue(object c)
         {
         return TrimTrailingSlash(c);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ConvertResult(object c)
         {
         return EnsureTrailingSlash(c);
         }

      /// <summary>
      /// Environment.GetFolderPath returns an empty string when the folder does not exist on this
      /// system.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetSpecialFolderPath(System.Environment.SpecialFolder c)
         {
         return System.Environment.GetFolderPath(c);
         }

      /// <summary>
      /// The numbered texts in this file, such as messages, language values and icon names, come
      /// through this lookup by integer key.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static string GetResourceString(int c)
         {
         return ResourceLookup.ResourceLookup.GetString(c);
         }

      /// <summary>
      /// If e is a rooted path, Path.Combine returns e alone and c is dropped.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object CombinePaths(object c, object e)
         {
         return System.IO.Path.Combine((string)c, (string)e);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ConcatStrings(object c, object e)
         {
         return string.Concat((string)c, (string)e);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetLanguageFilesPath()
         {
         return BCF_Manager.App_Interface.GetLanguageFilesPath();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetApplicationName()
         {
         return BCF_Manager.App_Interface.GetApplicationName();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ConcatThreeStrings(object c, object e, object g)
         {
         return string.Concat((string)c, (string)e, (string)g);
         }

      /// <summary>
      /// Returns the assembly that holds this code, so GetAssemblyLocation on it gives this
      /// program's own file path.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetCurrentAssembly()
         {
         return System.Reflection.Assembly.GetExecutingAssembly();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetAssemblyLocation(object c)
         {
         return ((System.Reflection.Assembly)c).Location;
         }

      /// <summary>
      /// Path.GetDirectoryName returns null for a root path or a null input.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetDirectoryOfPath(object c)
         {
         return System.IO.Path.GetDirectoryName((string)c);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ConcatFourStrings(object c, object e, object g, object o)
         {
         return string.Concat((string)c, (string)e, (string)g, (string)o);
         }

      /// <summary>
      /// ToLower uses the current culture, so the result can differ with the system language.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ToLowerText(object c)
         {
         return ((string)c).ToLower();
         }

      /// <summary>
      /// StartsWith(string) compares by culture rather than ordinally, and EndsWithText below does
      /// the same.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool StartsWithText(object c, object e)
         {
         return ((string)c).StartsWith((string)e);
         }

      /// <summary>
      /// Shows a modal box and returns the button pressed; ValidateLanguage ignores that result.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static System.Windows.Forms.DialogResult ShowMessage(object c, object e, System.Windows.Forms.MessageBoxButtons g, System.Windows.Forms.MessageBoxIcon o)
         {
         return System.Windows.Forms.MessageBox.Show((string)c, (string)e, g, o);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool AlwaysTrue()
         {
         return true;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool AlwaysFalse()
         {
         return false;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool EndsWithText(object c, object e)
         {
         return ((string)c).EndsWith((string)e);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetStringLength(object c)
         {
         return ((string)c).Length;
         }

      /// <summary>
      /// Throws ArgumentOutOfRangeException when e or g is negative or e + g runs past the end.
      /// SplitByDelimiter stays within range because p is never before o.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object SubstringOf(object c, int e, int g)
         {
         return ((string)c).Substring(e, g);
         }

      /// <summary>
      /// Forwards the four flags, in the same order, to SetIssueSelectionFilter on c, which must be
      /// a Messaging.Session.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetProxyOptions(object c, bool e, bool g, bool o, bool p)
         {
         ((Messaging.Session)c).SetIssueSelectionFilter(e, g, o, p);
         }

      /// <summary>
      /// c must be a List of AppSettings.ZoomMessage; any other type makes the cast throw.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetListCount(object c)
         {
         return ((System.Collections.Generic.List<AppSettings.ZoomMessage>)c).Count;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object ReplaceText(object c, object e, object g)
         {
         return ((string)c).Replace((string)e, (string)g);
         }

      /// <summary>
      /// Reads the same IsActivated property as IsLicenseActivated below.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool IsProductActivated(object c)
         {
         return ((BCFLicenseManager.ProductActivation)c).IsActivated;
         }

      /// <summary>
      /// File.Exists returns false, rather than throwing, for null, empty or invalid paths and for
      /// paths that cannot be accessed.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool FileExists(object c)
         {
         return System.IO.File.Exists((string)c);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetProductName()
         {
         return System.Windows.Forms.Application.ProductName;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void ExecuteStartupTasks()
         {
         InitializeWebServices();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool IsLicenseActivated(object c)
         {
         return ((BCFLicenseManager.ProductActivation)c).IsActivated;
         }

      /// <summary>
      /// Sets the process-wide default protocol that ServicePointManager uses for later
      /// connections.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void SetSecurityProtocol(System.Net.SecurityProtocolType c)
         {
         System.Net.ServicePointManager.SecurityProtocol = c;
         }

      /// <summary>
      /// 4 in a 32-bit process and 8 in a 64-bit process.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static int GetPointerSize()
         {
         return System.IntPtr.Size;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetActivationInfo()
         {
         return GetCurrentUserRole();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static object GetUserEmail(object c)
         {
         return ((BCFLicenseManager.ProductActivation)c).UserEmail;
         }

      /// <summary>
      /// The cast means c must be a string or null; any other type throws.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool IsNullOrEmptyText(object c)
         {
         return string.IsNullOrEmpty((string)c);
         }

      /// <summary>
      /// Only saves settings through SaveSettingsToRegistry; nothing is cleared here.
      /// ValidateLanguage calls it right after changing sLanguage.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void ClearSessionData()
         {
         SaveSettingsToRegistry();
         }

      /// <summary>
      /// Calls Rollback on c, which must be a Messaging.Session.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void RefreshDataModel(object c)
         {
         ((Messaging.Session)c).Rollback();
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static BCFLicenseManager.ActivationExitCode GetActivationExitCode(object c)
         {
         return ((BCFLicenseManager.ProductActivation)c).ExitCode;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool IsPaidUser(object c)
         {
         return ((BCFLicenseManager.ProductActivation)c).BCFMPaidUser;
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static string GetLocalizedText(object c)
         {
         return PRIVIVEX.Localization.GetText((string)c);
         }

      /// <summary>
      /// The WPF counterpart of ShowMessage; it blocks until the user closes the box and returns
      /// the button chosen.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static System.Windows.MessageBoxResult ShowWpfMessage(object c, object e, System.Windows.MessageBoxButton g, System.Windows.MessageBoxImage o)
         {
         return System.Windows.MessageBox.Show((string)c, (string)e, g, o);
         }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static bool CheckActivationState()
         {
         return IsActivated();
         }

      /// <summary>
      /// Only passes c on to ShowExportUnavailableMessage; no window is opened here.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal static void OpenSettingsWindow(object c)
         {
         ShowExportUnavailableMessage(c);
         }
      }
}
