// Stand-in of the native start of the utility library (compiled into Cutil2dll): what the CAD
// program's native side does when it loads, and where the native stand-ins read its settings.
using System;

namespace Cutil2dll
{
    public static class NativeHost
    {
        private static bool initialized;

        /// <summary>The host's settings by key; null for a missing key.</summary>
        public static Func<string, string> Setting { get; set; }

        /// <summary>
        /// Hooks the translation and the locale backup of CutilDotNet to the native side, once.
        /// </summary>
        public static void Init(Func<string, string> setting)
        {
            Setting = setting;
            if (initialized)
                return;
            initialized = true;
            new TrtMsg().Init();
            new OsWrapLocale().InitCallbacks();
        }
    }
}
