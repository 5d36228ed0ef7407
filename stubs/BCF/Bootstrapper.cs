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

// The obfuscator replaced typeof(...) by a lookup of a metadata token of the protected build. The
// tokens mean nothing in this build; lock objects only need to be types and the palette's data
// columns take any value as object, so every token answers typeof(object).
namespace MetadataResolver
{
    internal static class TypeHandleResolver
    {
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token) => typeof(object).TypeHandle;
    }
}

namespace Metadata
{
    internal static class TypeHandleResolver
    {
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) => MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
    }
}

namespace ReflectionSupport
{
    internal static class TokenResolver
    {
        internal static System.RuntimeTypeHandle Wo4wJIX3hDoGd(int token) => MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
    }
}
