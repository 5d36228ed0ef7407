using System.Text;

namespace ApplicationBranding
{
    partial class VersionInfo
    {
        static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
        public static string sDisplayVersion;
        public static string sDisplayCopyRight;

        static VersionInfo()
        {
            // The bootstrapper runs before the two resource lookups below, which read strings by
            // numeric index.
            Initialize();
            sDisplayVersion = (string)GetStringResource(74400);
            sDisplayCopyRight = (string)GetStringResource(74410);
        }

        public VersionInfo()
        {
            Initialize();
            InitializeInstance(this);
        }

        internal static void Initialize()
        {
            RuntimeSupport.Bootstrapper.Initialize();
        }

        internal static object GetStringResource(int index)
        {
            return ResourceLookup.ResourceLookup.GetString(index);
        }
    }
}
