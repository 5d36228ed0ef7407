// Stand-in for the hidden string store of BCF_Manager (compiled into BCF_Manager).
// The product's texts, registry names and icon keys are numeric lookups into a store that is
// not in the tree. This stand-in holds no text: every lookup answers the id it was given, and
// the payload codec passes values through unchanged. It decodes nothing.

namespace ResourceLookup
{
    internal static class ResourceLookup
    {
        internal static string GetString(int id) => id.ToString();
    }

    internal static class StringResources
    {
        internal static string GetString(int id) => id.ToString();

        internal static string lrOe7brh83(int id) => id.ToString();
    }
}

namespace Codec
{
    internal static class HexPayloadCodec
    {
        internal static object WrapWithChecksum(object value) => value;

        internal static object UnwrapPayload(object value) => value;
    }
}

namespace Fan9SootKojp08jGe1W
{
    internal static class ResourceLoader
    {
        internal static string cdOhHmGg3t(int id) => id.ToString();
    }
}

namespace MessageCatalog
{
    internal static class StringTable
    {
        internal static string GetString(int id) => id.ToString();
    }
}
