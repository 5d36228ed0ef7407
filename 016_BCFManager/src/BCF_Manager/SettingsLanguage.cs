using PRIVIVEX;
using RuntimeSupport;
using Configuration;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BCF_Manager {
	public static class SettingsLanguage {
        private const string LANGUAGE_FOLDER_NAME = @"languages\";
        private const string CUSTOM_LANGUAGE_FOLDER_NAME = @"custom_languages\";

        public static string DEFAULT_LANGUAGE_PATH;
        public static string CUSTOM_LANGUAGE_PATH;


        // File extension of language files.
        public const string LANGUAGE_EXTENSION = ".txt";

        // The string denoting a custom, end-user provided language.
        public const string CUSTOM_LANGUAGE_CODE = "custom";

        // Settings for default language (used as a fallback)
        public const string DEFAULT_LANGUAGE_CODE = "en";
        public const string DEFAULT_LANGUAGE_NAME = "English";


        #region ----- Methods -----

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SettingsLanguage() {
            // The bootstrap must come before the string lookups below, because the static fields
            // depend on them.
            InitializeLanguageRuntime();
            // Paths are joined by plain concatenation, so the base folder must already end with a
            // separator.
            DEFAULT_LANGUAGE_PATH = (string)CombinePaths(GetLanguageFilesFolder(), LookupString(33728));
            CUSTOM_LANGUAGE_PATH = (string)CombinePaths(AppSettings.customLanguagePath, LookupString(33752));
        }

        /// <summary>
        /// Assuming the language directories have been generated correctly,
        /// this code returns a sorted list of all valid application languages.
        /// 
        /// Sorted alphabetically and custom language is always the last value
        /// in the list.
        /// </summary>
        /// <returns>
        /// A list of all language names (not codes).
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSortedApplicationLanguageNames() {
            // Only codes whose files are present and that are supported are listed. The custom
            // entry is added regardless of files.
            List<string> languageCodes = GetValidLanguageCodeList();
            List<string> sortedNames = new List<string>(languageCodes.Count);
            foreach (string code in languageCodes) {
                sortedNames.Add(GetLanguageName(code));
            }
            sortedNames.Sort();
            // The custom entry is added after Sort so it is always last, whatever its localized
            // name is. A valid code with no matching pair maps to "", which sorts first.
            sortedNames.Add(GetCustomLanguagePair().Item2);
            return sortedNames;
        }

        /// <summary>
        /// Returns the full list of valid language codes.
        /// 
        /// This list is a subset of languages that the application supports as
        /// specified by the <see cref="SettingsLanguage.GetAllLanguageCodeNames()"/>
        /// method.
        /// 
        /// This list represents the languages which currently have translation files on
        /// end-user machines.
        /// </summary>
        /// <returns>
        /// A list of valid language codes.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetValidLanguageCodeList() {
            string languageFilePath = DEFAULT_LANGUAGE_PATH;
            string extension = ResourceLookup.ResourceLookup.GetString(12400);
            List<string> languageCodeList = Localization
                .GetLanguageCodeList(languageFilePath, extension);
            List<string> validLanguageCodeList = new List<string>();
            // A translation file whose code is not supported is dropped here, so unknown files
            // never reach the menu.
            foreach(string c in languageCodeList) {
                if(IsValidLanguageCode(c)) {
                    validLanguageCodeList.Add(c);
                }
            }
            return validLanguageCodeList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUrlApplicationLanguageCode() {
            // The custom code cannot be used as a URL language. It is replaced by the code from
            // GetFallbackLanguagePair, which reads the same resource string.
            List<string> excludedCodes = new List<string>();
            excludedCodes.Add((string)LookupString(12614));

            var urlLanguageCode = GetCurrentOrDefaultLanguageCode();
            if (excludedCodes.Contains(urlLanguageCode)) {
                return (string)LookupString(12428);
            }
            return urlLanguageCode;
        }

        /// <summary>
        /// Returns the language code stored in the application settings.
        /// </summary>
        /// <returns>
        /// The stored language code.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCurrentOrDefaultLanguageCode() {
			return AppSettings.sLanguage;
		}

		/// <summary>
		/// Attempts to match the human-readable name of a language
		/// to a valid language code that the program supports.
		/// 
		/// If a valid language code is not found, a blank string is returned.
		/// </summary>
		/// <param name="languageName">
		/// The human-readable name of the language.
		/// </param>
		/// <returns>
		/// A valid language code OR a blank string if one was not found.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetLanguageCode(string languageName) {
			// The match is ordinal and case-sensitive, and the first match wins. A null name
			// throws NullReferenceException. The custom name is localized, so it only matches text
			// in the current UI language.
			foreach(var p in GetAllLanguagePairs()){
				if (languageName.Equals(p.Item2)) {
					return p.Item1;
				}
			}
			return "";
		}

		/// <summary>
		/// Attempts to match a string matching a language code to its
		/// human-readable name.
		/// 
		/// If a valid languageCode is not found, a blank string is returned.
		/// </summary>
		/// <param name="languageCode">
		/// The language code to attempt a lookup with.
		/// </param>
		/// <returns>
		/// Human-readable name of a given language OR an empty string is none
		/// is found.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetLanguageName(string languageCode) {
			// A null code throws NullReferenceException. An unknown code returns "" rather than
			// throwing.
			foreach(var p in GetAllLanguagePairs()){
				if (languageCode.Equals(p.Item1)) {
					return p.Item2;
				}
			}
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<Tuple<string, string>> GetAllLanguagePairs() {
			// GetAllLanguageCodeNames builds a new list on each call, so adding the custom pair
			// here never changes the supported list.
			var allCodes = GetAllLanguageCodeNames();
			allCodes.Add(GetCustomLanguagePair());
			return allCodes;
		}

		/// <summary>
		/// Gets a list of all language codes supported by the program.
		/// 
		/// This list simply specifies which languages the application can
		/// support. It is NOT an indicator of which languages the end user has
		/// the language files to use.
		/// </summary>
		/// <returns>
		/// A list of language codes and their human-readable names.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Tuple<string, string>> GetAllLanguageCodeNames() {
			// Capacity 7 matches the fixed entries. Each call rebuilds the list and repeats all
			// resource lookups.
			return new List<Tuple<string, string>>(7) {
				GetLanguagePair1(),
				GetFallbackLanguagePair(),
				GetLanguagePair3(),
				GetLanguagePair4(),
				GetLanguagePair5(),
				GetLanguagePair6(),
				GetLanguagePair7()
			};
		}

		/// <summary>
		/// Determines if the language code given is supported by the application.
		/// </summary>
		/// <param name="languageCode">
		/// Language code to check against the list of supported language codes.
		/// </param>
		/// <returns>
		/// True if the language is supported OR false if not.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsValidLanguageCode(string languageCode) {
			var allCodes = GetAllLanguageCodeNames();
			// Capacity 8 is the seven supported codes plus the custom code added below.
			List<string> validCodes = new List<string>(8);
			foreach(var p in allCodes){
				validCodes.Add(p.Item1);
			}
			// The custom code counts as valid, so custom language files pass the file filter.
			validCodes.Add((string)LookupString(12614));

			return validCodes.Contains(languageCode) ? true : false;
		}
		#endregion

		#region ----- Properties -----

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetFallbackLanguagePair() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12428), ResourceLookup.ResourceLookup.GetString(12686));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetLanguagePair1() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12508), ResourceLookup.ResourceLookup.GetString(12668));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetLanguagePair3() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12482), ResourceLookup.ResourceLookup.GetString(12648));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetLanguagePair4() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12454), ResourceLookup.ResourceLookup.GetString(12630));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetLanguagePair5() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12544), ResourceLookup.ResourceLookup.GetString(12534));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetLanguagePair6() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12576), ResourceLookup.ResourceLookup.GetString(12704));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetLanguagePair7() {
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12606), ResourceLookup.ResourceLookup.GetString(12728));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Tuple<string, string> GetCustomLanguagePair() {
			// The display name goes through Localization, so it changes with the active language.
			// The code stays fixed.
			var customLanguageName = PRIVIVEX.Localization.GetText(ResourceLookup.ResourceLookup.GetString(12750));
			return new Tuple<string, string>(ResourceLookup.ResourceLookup.GetString(12614), customLanguageName);
		}
        #endregion

        #region ----- Utilities -----

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id) {
            return ResourceLookup.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentLanguageCodeObject() {
            return GetCurrentOrDefaultLanguageCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameLanguage(object first, object second) {
            // The comparison is ordinal and case-sensitive. A null first argument throws.
            return ((string)first).Equals((string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeLanguageRuntime() {
            RuntimeSupport.Bootstrapper.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLanguageFilesFolder() {
            return App_Interface.GetLanguageFilesPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object basePath, object folder) {
            return string.Concat((string)basePath, (string)folder);
        }
        #endregion

    }
}
