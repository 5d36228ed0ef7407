/*
 * Searches subkeys of a LocalMachine registry key for the first entry whose value starts with a
 * given prefix, and returns another value from that entry as an install path. TryGetInstallPath
 * tries one base key and falls back to a second when the first yields null or an empty string. The
 * key paths and value names come from LookupResourceString by numeric id. Small static helpers
 * wrap each registry and string call behind object parameters and casts. The other namespaces hold
 * an initializer with an empty body, a command interface and two enums.
 */
using Microsoft.Win32;

namespace InstallLocator
{
    internal class RegistryInstallLocator // Locates the install location of an application from the uninstall registry entries
    {
        // Define all registry keys and values we will be using //
        private const string DISPLAY_NAME = "DisplayName";
        private const string INSTALL_LOCATION = "InstallLocation";
        private const string REG_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        private const string REG_PATH_WOW64 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// Calls RunStaticInit, which reaches EnsureInitialized, whose shown body is empty.
        /// </summary>
        public RegistryInstallLocator()
        {
            RunStaticInit();
        }

        /// <summary>
        /// IsSupported always returns true, so the caller's incoming path is always overwritten by
        /// the first search. The fallback search runs only if that search gives null or "". Returns
        /// true only for a non-empty result.
        /// </summary>
        public bool TryGetInstallPath(string type, ref string path)
        {
            if (IsSupported())
            {
                path = FindInstallLocation(type, LookupResourceString(73258) as string);
            }
            if (IsNullOrEmptyString(path))
            {
                path = FindInstallLocation(type, LookupResourceString(73390) as string);
            }
            return !IsNullOrEmptyString(path); // if path is null than return false
        }

        /// <summary>
        /// Returns "" when the base key or its subkey list is missing or no entry matches. The
        /// first matching entry ends the search and gives its value as a string, or null.
        /// </summary>
        private string FindInstallLocation(string relKPath, string kPath)
        {
            RegistryKey registryKey = OpenRegistryKey(Registry.LocalMachine, kPath) as RegistryKey;
            if (registryKey == null)
            {
                return "";
            }
            string[] subKeyNames = GetSubKeyNamesOf(registryKey) as string[];
            if (subKeyNames == null)
            {
                return "";
            }
            foreach (string text in subKeyNames)
            {
                // Child paths are built by plain concatenation, so kPath needs its own trailing
                // separator. Children that fail to open are skipped.
                RegistryKey registryKey2 = OpenRegistryKey(Registry.LocalMachine, JoinPath(kPath, text)) as RegistryKey;
                if (registryKey2 == null)
                {
                    continue;
                }
                object value2 = GetRegistryValue(registryKey2, LookupResourceString(73498));
                string text3 = value2 != null ? value2.ToString() : null;
                // StartsWith(string) compares using the current culture and is case-sensitive.
                if (text3 == null || !StartsWithPrefix(text3, relKPath))
                {
                    continue;
                }
                RegistryKey registryKey3 = OpenRegistryKey(Registry.LocalMachine, JoinPath(kPath, text)) as RegistryKey;
                if (registryKey3 == null)
                {
                    // Unlike the earlier skip, a failed reopen here returns null instead of trying
                    // later entries.
                    return null;
                }
                object value = GetRegistryValue(registryKey3, LookupResourceString(73524));
                if (value != null)
                {
                    return value.ToString();
                }
                // A match without the second value still ends the search, so later entries are
                // never checked.
                return null;
            }
            return "";
        }

        internal static object LookupResourceString(int id)
        {
            return ResourceLookup.StringResources.lrOe7brh83(id);
        }

        internal static bool IsNullOrEmptyString(object value)
        {
            // Null and "" both count as empty. A non-string argument throws InvalidCastException.
            return string.IsNullOrEmpty((string)value);
        }

        internal static bool IsSupported()
        {
            return true;
        }

        internal static object OpenRegistryKey(object key, object subKeyPath)
        {
            // OpenSubKey opens the key read-only and returns null when it does not exist.
            return ((RegistryKey)key).OpenSubKey((string)subKeyPath);
        }

        internal static object GetSubKeyNamesOf(object key)
        {
            return ((RegistryKey)key).GetSubKeyNames();
        }

        internal static object JoinPath(object first, object second)
        {
            // Inserts no separator, so "A\" and "B" give "A\B", but "A" and "B" give "AB".
            return string.Concat((string)first, (string)second);
        }

        internal static object GetRegistryValue(object key, object name)
        {
            // GetValue returns null when the named value is absent.
            return ((RegistryKey)key).GetValue((string)name);
        }

        internal static bool StartsWithPrefix(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        internal static void RunStaticInit()
        {
            Runtime.StartupHelper.EnsureInitialized();
        }
    }
}

namespace Runtime
{
    internal class StartupHelper
    {
        internal static void EnsureInitialized()
        {
        }
    }
}

namespace Commands
{
    internal interface ICommand
    {
        void Execute();
    }
}

namespace SelectionState
{
    internal enum SelectionState2
    {
        SelectedNone,
        SelectedMixed,
        SelectedAll
    }
}

namespace WorkItemFields
{
    /// <summary>
    /// fieldIdUnknown is first with value 0, so default(FieldId) is fieldIdUnknown.
    /// </summary>
    internal enum FieldId
    {
        fieldIdUnknown,
        fieldIdOwner,
        fieldIdTitle,
        fieldIdStatus,
        fieldIdType,
        fieldIdMilestone,
        fieldIdArea,
        fieldIdPriority,
        fieldIdVisibility,
        fieldIdDeadline,
        fieldIdDescription,
        fieldIdCustomSelect1,
        fieldIdCustomSelect2,
        fieldIdCustomText1,
        fieldIdCustomText2,
        fieldIdLabels,
        fieldIdApprovers
    }
}
