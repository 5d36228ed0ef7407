/*
 * Stores a grid column's visibility, width and display order, and converts it to and from one XML
 * element that carries the three values as attributes. The element is named after the runtime
 * type. The attribute names come from resource strings that the static constructor loads once, and
 * the error texts come from XmlReaderErrors. ReadXml checks the reader position, the element name
 * and every attribute before it changes any property. It then moves the reader past the element
 * and any trailing whitespace, so a containing serializer can read the next sibling.
 */
using System;

namespace MelreTia
{
    public class DataGridColumnState : System.Xml.Serialization.IXmlSerializable
    {
        private static readonly string XML_ATTR_VISIBLE;
        private static readonly string XML_ATTR_WIDTH;
        private static readonly string XML_ATTR_DISPLAYINDEX;

        public bool Visible { get; set; }

        public int Width { get; set; }

        public int DisplayIndex { get; set; }

        /// <summary>
        /// No schema is supplied, so the format is defined only by ReadXml and WriteXml.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema() => null;

        /// <summary>
        /// The reader must be positioned on this element itself. A missing, non-numeric or
        /// non-boolean attribute throws before any property is assigned, so a failed read leaves
        /// the object unchanged.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            try
            {
                if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_NODE_TYPE);
                if (!reader.Name.Equals(this.GetType().Name))
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_ELEMENT_NAME);
                if (!reader.HasAttributes)
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);
                object attribute1 = (object)reader.GetAttribute(DataGridColumnState.XML_ATTR_DISPLAYINDEX);
                string attribute2 = (string)reader.GetAttribute(DataGridColumnState.XML_ATTR_VISIBLE);
                string attribute3 = (string)reader.GetAttribute(DataGridColumnState.XML_ATTR_WIDTH);
                if (attribute1 == null)
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);
                if (attribute2 == null)
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);
                if (attribute3 == null)
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);
                int result1 = -1;
                int result2 = -1;
                if (!int.TryParse((string)attribute1, out result1))
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_VALUE_CONVERSION_ERROR);
                if (!int.TryParse(attribute3, out result2))
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_VALUE_CONVERSION_ERROR);
                // bool.TryParse ignores case, so it accepts the "True" or "False" text that
                // WriteXml produces from bool.ToString.
                if (!bool.TryParse(attribute2, out bool result3))
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_VALUE_CONVERSION_ERROR);
                // Negative numbers parse successfully but are clamped here. For example,
                // Width="-20" becomes 0, while Width="abc" has already thrown.
                this.DisplayIndex = Math.Max(result1, 0);
                this.Width = Math.Max(result2, 0);
                this.Visible = result3;
                // Moves off this element to the following node. A false result means the end of
                // input, which is treated as an error.
                if (!reader.Read())
                    throw new Exception(ErrorMessages.XmlReaderErrors.EX_READ_ERROR);
                ErrorMessages.XmlReaderErrors.SkipWhitespaceNodes(reader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Using GetType().Name matches the element-name check in ReadXml, so output from an
            // instance reads back into an instance of the same type.
            writer.WriteStartElement(this.GetType().Name);
            writer.WriteAttributeString(DataGridColumnState.XML_ATTR_VISIBLE, this.Visible.ToString());
            writer.WriteAttributeString(DataGridColumnState.XML_ATTR_WIDTH, this.Width.ToString());
            writer.WriteAttributeString(DataGridColumnState.XML_ATTR_DISPLAYINDEX, this.DisplayIndex.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// New columns default to visible, while Width and DisplayIndex start at zero.
        /// </summary>
        public DataGridColumnState()
        {
            InitializeDiagnostics();
            this.Visible = true;
        }

        static DataGridColumnState()
        {
            InitializeDiagnostics();
            DataGridColumnState.XML_ATTR_VISIBLE = (string)GetResourceString(19434);
            DataGridColumnState.XML_ATTR_WIDTH = (string)GetResourceString(74022);
            DataGridColumnState.XML_ATTR_DISPLAYINDEX = (string)GetResourceString(74036);
        }

        internal static void InitializeDiagnostics()
        {
            RuntimeSupport.Bootstrapper.Initialize();
        }

        internal static object GetResourceString(int id)
        {
            return ResourceLookup.ResourceLookup.GetString(id);
        }
    }
}
