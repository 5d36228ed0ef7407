// Stand-in for the obfuscator's runtime hooks of BCF_Manager (compiled into BCF_Manager).
// The protected build called these before a type was first used; they do nothing here.

namespace RuntimeSupport
{
    internal static class Bootstrapper
    {
        internal static void Initialize()
        {
        }
    }
}

namespace Bootstrap9
{
    internal static class Bootstrapper
    {
        internal static void Touch()
        {
        }
    }
}
