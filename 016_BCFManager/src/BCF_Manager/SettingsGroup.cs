using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using ErrorMessages;
using MelreTia;

// Class representing group of settings
// (e.g. DataGridStyle)

namespace BCF_Manager
{
    public abstract class SettingsGroupBase
    {

        // Name of the group
        string _name;

        public string Name
        {
            get { return _name; }
            protected set { _name = value; }
        }

        protected SettingsGroupBase(string name)
        {
            Name = name;
        }
    }//class

    /// <summary>
    /// Represents group of settings (e.g. application, datagrid, report window).
    /// Allows for writing a group into XML.
    /// </summary>
    public class SettingsGroup : SettingsGroupBase, IXmlSerializable
    {
        // storage of the individual setting (Name, value)
        protected Dictionary<string, object> storage = new Dictionary<string, object>(StringComparer.CurrentCultureIgnoreCase);

        public SettingsGroup(string name)
            : base(name)
        {
        }

        /// <summary>For the XML serializer, which builds groups before it reads their names.</summary>
        protected SettingsGroup()
            : base("")
        {
        }

        public object this[string key]
        {
            get
            {
                object result;
                storage.TryGetValue(key, out result);
                return result;
            }
            set { storage[key] = value; }
        }//get/set

        /// <summary>
        /// Inquiries group for exitence of the key
        /// </summary>
        public bool Contains(string key)
        {
            return storage.ContainsKey(key);
        }//Contains

        #region IXmlSerializable Implementation
        // Names of the xml elements/attributes, without any special XmlAttribute tags
        static readonly string XML_ELEMENT_SETTING = "Setting";
        static readonly string XML_ATTR_NAME = "Name";
        static readonly string XML_ATTR_TYPE = "Type";
        static readonly string XML_ATTR_VALUE = "Value";


        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }//GetSchema


        public void ReadXml(XmlReader reader)
        {
            storage.Clear();

            /* Expecting:
             * <XML_ELEMENT_NAME>
             *  <Setting Name = XML_ATTR_NAME, Type = XML_ATTR_TYPE, Value = XML_ATTR_VALUE>
             *      ...
             *  </Setting>
             * </XML_ELEMENT_NAME>
             */
            try
            {
                // <XML_ELEMENT_NAME> entered
                if (reader.NodeType != XmlNodeType.Element)
                    throw new Exception(XmlReaderErrors.EX_WRONG_NODE_TYPE);

                // The element name must equal the runtime class name, so a derived group only
                // reads XML written by the same derived type.
                if (reader.Name != GetType().Name)
                    throw new Exception(XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

                if (!reader.HasAttributes)
                    throw new Exception(XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);

                // Overwrites the group's own name with the one stored in the file.
                Name = reader.GetAttribute(XML_ATTR_NAME);
                if (Name == null)
                    throw new Exception(XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);

                bool isEmptyGroup = reader.IsEmptyElement;
                reader.ReadStartElement();
                XmlReaderErrors.SkipWhitespaceNodes(reader);
                // A self-closing group holds no settings and has no end tag to read.
                if (isEmptyGroup)
                    return;
                
                // Iterate until Element gets closed
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    // <Setting ...> 
                    if (reader.NodeType != XmlNodeType.Element)
                        throw new Exception(XmlReaderErrors.EX_WRONG_NODE_TYPE);

                    if (reader.Name != XML_ELEMENT_SETTING)
                        throw new Exception(XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

                    if (!reader.HasAttributes)
                        throw new Exception(XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);

                    // This local shadows the group's Name property for the rest of the loop body.
                    string Name = reader.GetAttribute(XML_ATTR_NAME);
                    object o = reader.GetAttribute(XML_ATTR_TYPE);
                    if (Name == null)
                        throw new Exception(XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);
                    if (o == null)
                        throw new Exception(XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);

                    // Only the type name is compared, so a column state is recognised whenever the
                    // Type attribute reads "DataGridColumnState".
                    if (((string)o).Equals(typeof(DataGridColumnState).Name))
                    {
                        // Steps inside the Setting element; the nested column state is expected to
                        // consume its own element and leave the reader on the closing Setting tag.
                        reader.ReadStartElement();
                        XmlReaderErrors.SkipWhitespaceNodes(reader);

                        if (reader.Name != typeof(DataGridColumnState).Name)
                            throw new Exception(XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

                        DataGridColumnState state = new DataGridColumnState();
                        state.ReadXml(reader);
                        storage[Name] = state;
                    }//if
                    else
                    {
                        // Every non-column-state value is read back as a string, whatever Type
                        // says; an int written as 5 returns as "5". A missing Value attribute
                        // stores null.
                        storage[Name] = reader.GetAttribute(XML_ATTR_VALUE);
                        // Consumes the Setting start tag; a self-closing Setting has no
                        // EndElement, so it is finished here.
                        bool isEmptySetting = reader.IsEmptyElement;
                        reader.ReadStartElement();
                        if (isEmptySetting)
                        {
                            XmlReaderErrors.SkipWhitespaceNodes(reader);
                            continue;
                        }
                    }//else

                    /* Expect
                     * </Setting>
                     */
                    if (reader.NodeType != XmlNodeType.EndElement)
                        throw new Exception(XmlReaderErrors.EX_WRONG_NODE_TYPE);

                    if (reader.Name != XML_ELEMENT_SETTING)
                        throw new Exception(XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

                    if (!reader.Read())
                        throw new Exception(XmlReaderErrors.EX_READ_ERROR);

                    XmlReaderErrors.SkipWhitespaceNodes(reader);
                }//while


                /* Expect
                 * </XML_ELEMENT_NAME>
                 */
                if (reader.NodeType != XmlNodeType.EndElement)
                    throw new Exception(XmlReaderErrors.EX_WRONG_NODE_TYPE);

                if (reader.Name != GetType().Name)
                    throw new Exception(XmlReaderErrors.EX_WRONG_ELEMENT_NAME);


                // Moves past the group's closing tag so the caller's reader sits on the next node.
                if (!reader.Read())
                    throw new Exception(XmlReaderErrors.EX_READ_ERROR);

                XmlReaderErrors.SkipWhitespaceNodes(reader);
                
            }//try
            catch (Exception ex)
            {
                // Rethrowing this way resets the stack trace to this method.
                throw ex;
            }//catch
            
        }//ReadXml



        public void WriteXml(XmlWriter writer)
        {
            // Open XML_ELEMENT
            writer.WriteStartElement(GetType().Name);
            writer.WriteAttributeString(XML_ATTR_NAME, Name);

            // Iterate through all non-null members of value-type storage
            foreach (var pair in storage.Where(p => p.Value != null))
            {
                // Open XML_ELEMENT_SETTING
                writer.WriteStartElement(XML_ELEMENT_SETTING);

                // write key/value pair unstered in storage into:
                // Attribute XML_ATTR_NAME = key
                // Attribute XML_ATTR_TYPE = correcponding .NET type
                writer.WriteAttributeString(XML_ATTR_NAME, pair.Key);
                // Only the short type name is written, so ReadXml can only recognise types by that
                // short name.
                writer.WriteAttributeString(XML_ATTR_TYPE, pair.Value.GetType().Name);

                // Values that are neither primitive, string nor IXmlSerializable get
                // Name and Type but no Value, so they read back as null.
                if (pair.Value.GetType().IsPrimitive || pair.Value is string)
                {
                    // Attribute XML_ATTR_VALUE = values converted into string
                    writer.WriteAttributeString(XML_ATTR_VALUE, pair.Value.ToString());
                }//if (element should be serialized)
                else if (pair.Value is IXmlSerializable)
                {
                    (pair.Value as IXmlSerializable).WriteXml(writer);
                }//else

                writer.WriteEndElement();
            }//foreach

            // Close XML_ELEMENT
            writer.WriteEndElement();
        }//WriteXml

        #endregion

    }//class SettingsGroup   
}//namespace
