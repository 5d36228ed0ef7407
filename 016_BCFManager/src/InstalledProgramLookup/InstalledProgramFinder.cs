/*
 * Finds where a program is installed by scanning uninstall entries under HKEY_LOCAL_MACHINE.
 * TryGetInstallPath tries one registry path and, if that yields null or an empty string, a second
 * one. FindInstallLocation opens each subkey, reads a name value and, on the first subkey whose
 * name starts with the requested display name, returns that subkey's install-location value. Paths
 * and value names come from GetStringResource, and the finder holds no state between calls.
 */
namespace InstalledProgramLookup {
    internal partial class InstalledProgramFinder {
        static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        private const string DISPLAY_NAME = "DisplayName";
        private const string INSTALL_LOCATION = "InstallLocation";
        private const string REG_PATH = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
        private const string REG_PATH_WOW64 = "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryGetInstallPath(string displayName, ref string installPath) {
            installPath = FindInstallLocation(displayName, (string)GetStringResource(73486));
            // A null from FindInstallLocation also counts as empty, so the second path is searched
            // then as well.
            if (IsEmptyString(installPath)) {
                installPath = FindInstallLocation(displayName, (string)GetStringResource(73618));
            }
            // True only when a non-empty path was found, which installPath then holds.
            return !IsEmptyString(installPath);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FindInstallLocation(string displayName, string registryPath) {
            // Null if the key is missing; subKeyNames then stays null and "" is returned.
            object uninstallKey = OpenRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, registryPath);
            string[] subKeyNames = (string[])(uninstallKey != null ? GetSubKeyNames2(uninstallKey) : null);
            if (subKeyNames == null) {
                return "";
            }
            // Subkeys are scanned in the order GetSubKeyNames returns them, and the first match
            // ends the search.
            for (int i = 0; i < subKeyNames.Length; i++) {
                string subKeyName = subKeyNames[i];
                object subKey = OpenRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, ConcatPath(registryPath, subKeyName));
                object nameValue = subKey != null ? GetRegistryValue(subKey, GetStringResource(73726)) : null;
                string name = nameValue != null ? nameValue.ToString() : null;
                // Subkeys without the name value are skipped; StartsWith is a case-sensitive
                // prefix test, so "Foo" matches "Foo 2.1" but not "foo".
                if (name == null || !StartsWithText(name, displayName)) {
                    continue;
                }
                // The matching subkey path is opened again to read the install location.
                object installKey = OpenRegistrySubKey(Microsoft.Win32.Registry.LocalMachine, ConcatPath(registryPath, subKeyName));
                if (installKey == null) {
                    // Once a name matches, a missing key or value ends the search with null
                    // instead of trying later subkeys.
                    return null;
                }
                object location = GetRegistryValue(installKey, GetStringResource(73752));
                if (location == null) {
                    return null;
                }
                return location.ToString();
            }
            // No subkey matched the display name.
            return "";
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InstalledProgramFinder() {
            InitializeState();
            InitializeInstance(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStringResource(int c) {
            return ResourceLookup.ResourceLookup.GetString(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEmptyString(object c) {
            // Casts to string first, so a non-string argument throws instead of counting as empty.
            return string.IsNullOrEmpty((string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenRegistrySubKey(object c, object g) {
            // OpenSubKey opens read-only and returns null when the subkey does not exist.
            return ((Microsoft.Win32.RegistryKey)c).OpenSubKey((string)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubKeyNames2(object c) {
            return ((Microsoft.Win32.RegistryKey)c).GetSubKeyNames();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatPath(object c, object g) {
            // Plain concatenation, so the base path must already end with a backslash for the
            // result to name a subkey.
            return string.Concat((string)c, (string)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRegistryValue(object c, object g) {
            // GetValue returns null when the value name is absent.
            return ((Microsoft.Win32.RegistryKey)c).GetValue((string)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object g) {
            return ((string)c).StartsWith((string)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeState() {
            // The constructor calls this before InitializeInstance.
            RuntimeSupport.Bootstrapper.Initialize();
        }
    }
}
