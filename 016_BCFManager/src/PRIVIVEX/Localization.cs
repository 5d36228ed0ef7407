using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace PRIVIVEX {


	/// <summary>
	/// Provides functionality for loading, managing, and retrieving localized text in multiple languages.
	/// </summary>
	public static class Localization {
		
		/// <summary>
		/// These flags are not reset by LoadText failures. Once set, later load calls return true
		/// without reading anything until ClearText (file loads only) clears them.
		/// </summary>
		private static readonly object LoadTextLock = new object();
		public const string DEFAULT_LANGUAGE_CODE = "en";
		public const string DEFAULT_LANGUAGE_NAME = "English";
		public const string CUSTOM_LANGUAGE_CODE = "custom";

		private static bool _hasLoaded = false;
		private static bool _hasLoadedFromResource = false;

		/// <summary>
		/// This is replaced wholesale by a successful load rather than edited in place, so a
		/// reference taken from Texts before a reload keeps the old entries.
		/// </summary>
		private static Dictionary<string, string> _texts = new Dictionary<string, string>();

		public static bool HasLoadedTranslation {
			get { return _hasLoaded; }
		}

		public static bool HasLoadedTranslationFromResource {
			get { return _hasLoadedFromResource; }
		}

		public static Dictionary<string, string> Texts {
			get { return _texts; }
		}

		/// <summary>
		/// Retrieves the localized text associated with the specified key.
		/// </summary>
		/// <param name="key">The unique identifier for the desired text. Must not be null or empty.</param>
		/// <returns>The localized string corresponding to the specified key, or an empty string if the key is not found.</returns>
		public static string GetText(string key) {
			string value;
			// A missing key and a key stored with a null value both yield an empty string, so
			// callers cannot tell a missing entry from an empty one.
			if (!_texts.TryGetValue(key, out value)) value = string.Empty;
			if (value == null) return string.Empty;
			return value;
		}

		/// <summary>
		/// Gets a formatted localized text string for the specified key and optional arguments.
		/// </summary>
		/// <remarks>
		/// The method applies formatting to the localized text using the provided arguments.
		/// </remarks>
		/// <param name="key">The key used to retrieve the localized text.</param>
		/// <param name="args">An array of objects to format into the localized text. Can be empty if no formatting is required.</param>
		/// <returns>
		/// The formatted localized text associated with the specified key and arguments.
		/// </returns>
		public static string GetText(string key, params object[] args) {
			// A missing key formats an empty string. A translation whose placeholders index past
			// args.Length throws FormatException from string.Format.
			return string.Format(GetText(key), args);
		}

		/// <summary>
		/// Clears all translation entries.
		/// </summary>
		public static void ClearText() {
			// This resets only the file-load flag. _hasLoadedFromResource stays set, so
			// LoadTextFromResource still returns early after a clear.
			_texts = new Dictionary<string, string>();
			_hasLoaded = false;
		}

		// Loads the text from given lines.
		public static bool LoadText(ref string[] fileLines, ref Dictionary<string, string> languageDictionary) {
			bool bValue = true;
			bool bOpen = false;
			languageDictionary.Clear();
			string[] lines = fileLines;
			for (int i = 0; i < lines.Length; i++) {
				string line = lines[i].Trim();
				// Lines under two characters are skipped, so the two-character checks below cannot
				// index past the end.
				if (line.Length < 2) continue;
				if (bOpen) {
					if (line[0] == '*' && line[1] == '/') bOpen = false;
					continue;
				}
				if (line[0] == '/') {
					if (line[1] == '/') continue;
					if (line[1] == '*') {
						if (line.IndexOf(ResourceLookup.ResourceLookup.GetString(12378)) == -1) bOpen = true;
						continue;
					}
				}
				int index = line.IndexOf(',');
				if (index == -1) {
					bValue = false;
					continue;
				}
				// Only the first comma splits. The key is taken as is (the whole line was
				// trimmed), and later commas stay in the value. "a,b,c" gives key "a" and value
				// "b,c".
				string key = line.Substring(0, index);
				string value = line.Substring(index + 1).Trim();
				// A literal backslash-n in the file becomes a real line break.
				if (value.Contains("\\n")) value = value.Replace("\\n", Environment.NewLine);
				try {
					// On a duplicate key, Add throws and the exception is swallowed, so the first
					// occurrence wins.
					languageDictionary.Add(key, value);
				} catch (Exception) {
				}
			}
			return bValue;
		}

		/// <summary>
		/// Parses the chosen language, then adds only the keys it lacks from the default lines. An
		/// empty default array skips the merge entirely. _texts is replaced only if every step
		/// succeeded, so a failed load leaves the previous texts in place.
		/// </summary>
		static bool LoadText(ref string[] fileLines, ref string[] defaultFile) {
			bool bValue = false;
			Dictionary<string, string> languageDictionary = new Dictionary<string, string>();
			bValue = LoadText(ref fileLines, ref languageDictionary);
			if (bValue && defaultFile.Length != 0) {
				Dictionary<string, string> defaultDictionary = new Dictionary<string, string>();
				bValue = LoadText(ref defaultFile, ref defaultDictionary);
				if (bValue) {
					Dictionary<string, string>.KeyCollection keys = defaultDictionary.Keys;
					foreach (string key in keys) {
						if (!languageDictionary.ContainsKey(key)) {
							try {
								languageDictionary.Add(key, defaultDictionary[key]);
							} catch (Exception) {
								bValue = false;
							}
						}
					}
				}
			}
			if (bValue) _texts = languageDictionary;
			return bValue;
		}

		/// <summary>
		/// Retrieves a list of language codes corresponding to files found in the specified directory that match the
		/// given extension.
		/// </summary>
		/// <remarks>Use this method to discover available language resources in a directory, for example
		/// when populating a language selection menu. The method only considers files that match the provided extension;
		/// nested directories are not included.</remarks>
		/// <param name="path">The directory path to search for language files. Must be an existing directory.</param>
		/// <param name="extension">The file extension to match when searching for language files. Should begin with a period, such
		/// as ".lang".</param>
		/// <returns>A list of language codes extracted from the file names in the specified directory that match the given
		/// extension. The list will be empty if no matching files are found.</returns>
		public static List<string> GetLanguageCodeList(string path, string extension) {
			List<string> list = new List<string>();
			try {
				// The extension is matched with exactly one leading dot, whether or not it was given.
				string ext = extension.StartsWith(".") ? extension : "." + extension;
				string[] files = Directory.GetFiles(path, "*" + ext);
				foreach (string file in files) {
					// This strips the leading path.Length characters, so path must be written
					// exactly as the prefix GetFiles returns for each file, including its trailing
					// separator. Any exception ends the loop and returns whatever was collected,
					// unsorted.
					string str = file.Substring(path.Length, file.Length - path.Length - ext.Length);
					list.Add(str);
				}
				list.Sort();
			} catch (Exception) {
			}
			return list;
		}

		/// <summary>
		/// Loads language text from the specified directory files for the given language code, falling back to a
		/// default language if needed.
		/// </summary>
		/// <param name="languagePath">The directory path where the language specific text file is located.</param>
		/// <param name="languageCode">The language code used to identify which language file to load.</param>
		/// <param name="defaultLanguagePath">The directory path of the default language file, used if the main file cannot be loaded.</param>
		/// <returns>true if the language text file was loaded successfully; otherwise, false.</returns>
		public static bool LoadLanguageTextFile(string languagePath, string languageCode, string defaultLanguagePath) {
			// Paths are joined by plain concatenation, so both directories need a trailing
			// separator. The default file name is fixed regardless of DEFAULT_LANGUAGE_CODE.
			string fileName = languagePath + languageCode + ".txt";
			string defaultFileName = defaultLanguagePath + "en.txt";
			return LoadText(fileName, defaultFileName);
		}

		/// <summary>
		/// Loads the text content of a file located in the specified folder path and subfolder, using the given
		/// language code and file extension.
		/// </summary>
		/// <remarks>If the specified language file cannot be loaded, the method attempts to load a default text file
		/// located at the same location. This method does not throw exceptions if the file is missing.</remarks>
		/// <param name="languageCode">The language code used to identify the language-specific text file to load. Cannot be null or empty.</param>
		/// <param name="path">The root directory path to search for the language text file. Defaults to an empty string, which uses the
		/// current directory.</param>
		/// <param name="subfolder">The subfolder within the root path where language files are stored. Defaults to "languages\".</param>
		/// <param name="extension">The file extension for the language text file, including the leading dot. Defaults to ".txt".</param>
		/// <returns>true if the language text file or its default fallback file was successfully loaded; otherwise, false.</returns>
		public static bool LoadTextFile(string languageCode, string path = "", string subfolder = @"languages\", string extension = ".txt") {
			// With languageCode equal to DEFAULT_LANGUAGE_CODE, both names are the same. LoadText
			// then skips the default read, and the language file is parsed alone.
			string fileName = path + subfolder + languageCode + extension;
			string defaultFileName = path + subfolder + DEFAULT_LANGUAGE_CODE + extension;
			return LoadText(fileName, defaultFileName);
		}

		/// <summary>
		/// Loads the text files for the specified language using the given path, subfolder, and file extension.
		/// </summary>
		/// <param name="languageCode">The language code identifying which language text files to load. Cannot be null or empty.</param>
		/// <param name="path">The base directory path containing the language text files. Defaults to an empty string, which uses the
		/// current directory.</param>
		/// <param name="subfolder">The subfolder within the base path where language subdirectories reside. Defaults to "languages\".</param>
		/// <param name="extension">The file extension used for language text files, including the leading dot. Defaults to ".txt".</param>
		/// <returns>true if the text files were loaded successfully; otherwise, false.</returns>
		public static bool LoadTextFiles(string languageCode, string path = "", string subfolder = @"languages\", string extension = ".txt") {
			return LoadTextFile(languageCode, path, subfolder, extension);
		}

		/// <summary>
		/// Maps a language name to its corresponding language code.
		/// </summary>
		/// <remarks>The comparison with the known language names is case-insensitive. A name equal to the
		/// custom language name is mapped to the custom language code.</remarks>
		/// <param name="languageName">The language name to look up.</param>
		/// <returns>The code of the language corresponding to the specified name if the name is recognized;
		/// otherwise, the original name.</returns>
		public static string GetLanguageCode(string languageName) {
			string str;
			// Names are lowercased before comparison. The names after index 0 are tested in order,
			// and the first match wins.
			if (languageName.ToLowerInvariant().Equals(ResourceLookup.ResourceLookup.GetString(12436))) str = ResourceLookup.ResourceLookup.GetString(12454);
			else if (languageName.ToLowerInvariant().Equals(ResourceLookup.ResourceLookup.GetString(12462))) str = ResourceLookup.ResourceLookup.GetString(12482);
			else if (languageName.ToLowerInvariant().Equals(ResourceLookup.ResourceLookup.GetString(12490))) str = ResourceLookup.ResourceLookup.GetString(12508);
			else if (languageName.ToLowerInvariant().Equals("english")) str = "en";
			else if (languageName.ToLowerInvariant().Equals(ResourceLookup.ResourceLookup.GetString(12534))) str = ResourceLookup.ResourceLookup.GetString(12544);
			else if (languageName.ToLowerInvariant().Equals(ResourceLookup.ResourceLookup.GetString(12552))) str = ResourceLookup.ResourceLookup.GetString(12576);
			else if (languageName.ToLowerInvariant().Equals(ResourceLookup.ResourceLookup.GetString(12584))) str = ResourceLookup.ResourceLookup.GetString(12606);
			else if (languageName.ToLowerInvariant().Equals(GetCustomLanguageName().ToLowerInvariant())) {
				// If no "languageName" entry exists, the custom name is empty. An empty input then
				// matches here and is returned unchanged rather than mapped to "custom".
				if (languageName.Equals("")) str = languageName;
				else str = "custom";
			} else str = languageName;
			return str;
		}

		/// <summary>
		/// Returns the full language name corresponding to the specified language code.
		/// </summary>
		/// <remarks>If the code is not recognized, an empty string is returned. Language codes are case-insensitive.</remarks>
		/// <param name="languageCode">The language code to look up. Case-insensitive.</param>
		/// <returns>A string containing the full name of the language corresponding to the provided code. Returns an empty string
		/// if the specified code is not recognized or supported.</returns>
		public static string GetLanguageName(string languageCode) {
			string str = languageCode.ToLowerInvariant();
			if (str.Equals(ResourceLookup.ResourceLookup.GetString(12454))) return ResourceLookup.ResourceLookup.GetString(12630);
			if (str.Equals(ResourceLookup.ResourceLookup.GetString(12482))) return ResourceLookup.ResourceLookup.GetString(12648);
			if (str.Equals(ResourceLookup.ResourceLookup.GetString(12508))) return ResourceLookup.ResourceLookup.GetString(12668);
			if (str.Equals("en")) return "English";
			if (str.Equals(ResourceLookup.ResourceLookup.GetString(12544))) return ResourceLookup.ResourceLookup.GetString(12534);
			if (str.Equals(ResourceLookup.ResourceLookup.GetString(12576))) return ResourceLookup.ResourceLookup.GetString(12704);
			if (str.Equals(ResourceLookup.ResourceLookup.GetString(12606))) return ResourceLookup.ResourceLookup.GetString(12728);
			// This returns whatever "languageName" holds in the loaded texts, or an empty string
			// if none is loaded.
			if (str.Equals("custom")) return GetCustomLanguageName();
			return "";
		}

		/// <summary>
		/// Loads the text contents of the specified file, falling back to a default file if the primary file cannot be
		/// read.
		/// </summary>
		/// <param name="filePath">The path to the primary text file to load. If the file cannot be read, the method attempts to load from the
		/// default file specified by defaultFilePath.</param>
		/// <param name="defaultFilePath">The path to the default text file to use if the primary file cannot be loaded. If the path is the same as
		/// filePath, the default file will not be attempted again.</param>
		/// <returns>true if the text was successfully loaded or had already been loaded; otherwise, false.</returns>
		public static bool LoadText(string filePath, string defaultFilePath) {
			bool bValue = false;
			// The early return makes the first load stick. Changing language requires ClearText
			// first.
			if (_hasLoaded) return true;
			// The clear runs before reading, so GetText returns empty strings for the whole load.
			_texts.Clear();
			try {
				string[] fileLines = new string[0];
				try {
					// A missing or unreadable primary file leaves an empty array. Parsing that
					// succeeds with no entries, so every text then comes from the default file.
					fileLines = File.ReadAllLines(filePath);
				} catch {
				}
				string[] defaultFileLines = new string[0];
				if (filePath != defaultFilePath) {
					// Unlike the primary read, failure here is not caught locally. It falls to the
					// outer catch and the load fails.
					defaultFileLines = File.ReadAllLines(defaultFilePath);
				}
				bValue = LoadText(ref fileLines, ref defaultFileLines);
			} catch (Exception) {
				bValue = false;
			}
			// This is set even when loading failed, so a later call reports success without
			// retrying.
			_hasLoaded = true;
			return bValue;
		}

		// Loads the text from the specified embedded resource name.
		public static bool LoadTextFromResource(string resourceName) {
			bool bValue = false;
			if (_hasLoadedFromResource) return true;
			_texts.Clear();
			try {
				// The resource is looked up in the entry assembly. A missing resource makes the
				// reader constructor throw, which the catch below absorbs, leaving the result
				// false.
				using (StreamReader textReader = new StreamReader(System.Reflection.Assembly.GetEntryAssembly().GetManifestResourceStream(resourceName))) {
					List<string> fileLines = new List<string>();
					string text;
					while ((text = textReader.ReadLine()) != null) fileLines.Add(text);
					string[] defaultFileLines = fileLines.ToArray();
					string[] otherFileLines = new string[0];
					// The resource lines are parsed as the only language, with an empty default
					// array, so no fallback merge happens.
					bValue = LoadText(ref defaultFileLines, ref otherFileLines);
				}
			} catch (Exception) {
			}
			// As with file loads, this is set whether or not parsing succeeded.
			_hasLoadedFromResource = true;
			return bValue;
		}

		public static string GetCustomLanguageName() {
			return GetText("languageName");
		}

	}


}
