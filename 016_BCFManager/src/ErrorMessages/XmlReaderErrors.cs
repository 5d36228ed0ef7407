/*
 * Holds the message texts that the XML readers raise on malformed input, plus a helper that moves
 * an XmlReader past whitespace. The static constructor loads each message once through a numeric
 * resource lookup. The helpers take the reader as object and cast it to XmlReader, so passing any
 * other type fails with an InvalidCastException.
 */
namespace ErrorMessages
{
    internal static class XmlReaderErrors
    {
        public static readonly string EX_WRONG_NODE_TYPE;
        public static readonly string EX_WRONG_ELEMENT_NAME;
        public static readonly string EX_HAS_NO_ATTRIBUTES;
        public static readonly string EX_READ_ERROR;
        public static readonly string EX_VALUE_CONVERSION_ERROR;
        /// <summary>
        /// Skips each consecutive whitespace node, then at most one node of type None. The reader
        /// is left on the next node with content, so a following ReadXml call can start on an
        /// element.
        /// </summary>
        public static void SkipWhitespaceNodes(this object reader)
        {
            while (GetNodeType(reader) == System.Xml.XmlNodeType.Whitespace)
                SkipNode(reader);
            if (GetNodeType(reader) == System.Xml.XmlNodeType.None)
                SkipNode(reader);
        }
        static XmlReaderErrors()
        {
            // The tracing set-up runs before any resource lookup, so the message fields are filled
            // only after it.
            InitializeTracing();
            XmlReaderErrors.EX_WRONG_NODE_TYPE = (string)GetResourceString(74064);
            XmlReaderErrors.EX_WRONG_ELEMENT_NAME = (string)GetResourceString(74128);
            XmlReaderErrors.EX_HAS_NO_ATTRIBUTES = (string)GetResourceString(74192);
            XmlReaderErrors.EX_READ_ERROR = (string)GetResourceString(74272);
            XmlReaderErrors.EX_VALUE_CONVERSION_ERROR = (string)GetResourceString(74328);
        }

        internal static void SkipNode(object reader)
        {
            ((System.Xml.XmlReader)reader).Skip();
        }

        internal static System.Xml.XmlNodeType GetNodeType(object reader)
        {
            return ((System.Xml.XmlReader)reader).NodeType;
        }

        internal static void InitializeTracing()
        {
            RuntimeSupport.Bootstrapper.Initialize();
        }

        internal static object GetResourceString(int id)
        {
            return ResourceLookup.ResourceLookup.GetString(id);
        }
    }
}
