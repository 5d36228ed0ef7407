/*
 * Writes object graphs to XML and rebuilds them from XML using reflection. Only properties marked
 * with XmlExportImport are read or written. XmlExport builds one document under a root element
 * that carries date, format version and caller attributes. Each object becomes an element named
 * after its type's full name, with an "assembly" attribute, and its marked properties become child
 * elements: "property", "propertyCollection" or "propertyDictionary". XmlImport loads such a
 * document, reads the root attributes first, then uses the stored version and element names to
 * resolve types, create instances and fill their properties. Both classes log errors through
 * AppLogging instead of throwing them.
 */
using CutilDotNet.Helper;
using CutilDotNet.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace CutilDotNet.Xml
{
    /// <summary>
    /// Marks a property for both export and import. Export reads only marked properties that have a
    /// getter, and import writes only marked properties that have a setter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class XmlExportImport : Attribute
    {
        public XmlExportImport()
        { }
    }

    /// <summary>
    /// Build the tree with Add calls, then write it out once with SaveToFile or SaveToXmlString.
    /// The document is never cleared, so repeated Add calls keep adding siblings under the same
    /// root.
    /// </summary>
    public class XmlExport
    {
        protected XmlDocument Document { get; } = new XmlDocument();
        protected XmlElement RootNode { get; }
        /// <summary>
        /// The format number written to the root. XmlImport reads it back and uses the per-element
        /// "assembly" attribute for any value other than 1.
        /// </summary>
        protected int Version { get { return 2; } }

        public XmlExport(Dictionary<string, object> attributes = null, string name = "EliteXmlExport")
        {
            this.RootNode = this.Document.CreateElement(name);

            // If date conversion fails, the root simply has no "date" attribute, and the importer
            // then leaves Date at DateTime.MinValue.
            if (StringHelper.ConvertToInvariantString(DateTime.Now, out string date))
                this.RootNode.SetAttribute("date", date);

            this.RootNode.SetAttribute("version", this.Version.ToString());
            // Caller attributes are applied after date and version, so a key named "date" or
            // "version" overwrites the value just set.
            this.AddAttributes(this.RootNode, attributes);

            this.Document.AppendChild(this.RootNode);
        }

        /// <summary>
        /// Exceptions are logged, not rethrown. Elements appended before the failure stay in the
        /// document, because each node is attached to its parent before its children are built.
        /// </summary>
        public void Add(object obj, Dictionary<string, object> attributes = null)
        {
            try
            {
                this.Add(this.RootNode, obj, attributes);
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Recursive worker. It appends one element for obj to node, then either stores the value
        /// inline or descends into the marked properties. A null node or object adds nothing, so a
        /// null property value leaves its property element empty.
        /// </summary>
        private void Add(XmlNode node, object obj, Dictionary<string, object> attributes = null)
        {
            if (node == null || obj == null)
                return;

            // The plus sign that marks nested types is not valid in an XML name, so it is written
            // as a hyphen. For example, Ns.Outer+Inner becomes <Ns.Outer-Inner>, and the importer
            // turns it back.
            XmlElement newNode = this.Document.CreateElement(obj.GetType().FullName.Replace('+', '-'));
            node.AppendChild(newNode);

            // Recorded so that an import with format version 2 can load the type from this
            // assembly.
            newNode.SetAttribute("assembly", obj.GetType().Assembly.GetName().Name);

            this.AddAttributes(newNode, attributes);

            // This check uses the runtime object. A property declared as object that holds an int
            // still gets its own typed element with a "value" attribute.
            if (SystemHelper.IsPrimitiveOrString(obj))
            {
                if (StringHelper.ConvertToInvariantString(obj, out string value))
                    newNode.SetAttribute("value", value);
            }
            else
            {
                // GetProperties returns only public properties, and each must carry the marker
                // attribute to be exported.
                foreach (PropertyInfo property in obj.GetType().GetProperties().Where(p => p.CanRead && Attribute.GetCustomAttributes(p, typeof(XmlExportImport)).Length > 0))
                {
                    object childObj = property.GetValue(obj, null);

                    // The dictionary check comes before the collection check, because generic
                    // dictionaries also implement ICollection and would otherwise be written as a
                    // flat list of entries.
                    if (childObj is IDictionary childDict)
                    {
                        XmlElement dictNode = this.Document.CreateElement("propertyDictionary");
                        dictNode.SetAttribute("name", property.Name);

                        foreach (object key in childDict.Keys)
                        {
                            XmlElement keyValuePairNode = this.Document.CreateElement("keyValuePair");
                            // Key and value each become a typed child of the pair element. A null
                            // value adds no child, and the importer then skips that pair because
                            // it expects exactly two children.
                            this.Add(keyValuePairNode, key);
                            this.Add(keyValuePairNode, childDict[key]);

                            dictNode.AppendChild(keyValuePairNode);
                        }

                        newNode.AppendChild(dictNode);
                        continue;
                    }

                    // Each item becomes a typed child element. Null items are dropped because the
                    // recursive Add returns early for them.
                    if(childObj is ICollection childList)
                    {
                        XmlElement collectionNode = this.Document.CreateElement("propertyCollection");
                        collectionNode.SetAttribute("name", property.Name);

                        foreach (object item in childList)
                        {
                            this.Add(collectionNode, item);
                        }

                        newNode.AppendChild(collectionNode);
                        continue;
                    }

                    XmlElement propertyNode = this.Document.CreateElement("property");
                    propertyNode.SetAttribute("name", property.Name);

                    // Here the declared property type decides, unlike the runtime check above. A
                    // primitive or string type is stored as an attribute, and any other type is
                    // nested as a typed element.
                    if (SystemHelper.IsPrimitiveOrString(property.PropertyType))
                    {
                        // add attribute 'value' with invariant string converted property value
                        if (StringHelper.ConvertToInvariantString(childObj, out string value))
                            propertyNode.SetAttribute("value", value);
                    }
                    else
                    {
                        // add inner Xml as part of current property node
                        this.Add(propertyNode, childObj);
                    }

                    newNode.AppendChild(propertyNode);
                }
            }
        }

        /// <summary>
        /// Values that fail invariant conversion are skipped silently, so the element keeps only
        /// the attributes that converted.
        /// </summary>
        private void AddAttributes(XmlElement element, Dictionary<string, object> attributes)
        {
            if (element == null || attributes == null || attributes.Count == 0)
                return;

            foreach (KeyValuePair<string, object> pair in attributes)
            {
                if (StringHelper.ConvertToInvariantString(pair.Value, out string value))
                    element.SetAttribute(pair.Key, value);
            }
        }

        /// <summary>
        /// Failures such as an invalid path or an unwritable file are logged, and the method
        /// returns normally, so callers cannot tell whether the write succeeded.
        /// </summary>
        public void SaveToFile(string path)
        {
            try
            {
                this.Document.Save(path);
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Returns true only when a string was produced. On any exception the out value is reset to
        /// null and false is returned.
        /// </summary>
        public bool SaveToXmlString(out string xmlString)
        {
            xmlString = null;

            try
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                        this.Document.WriteTo(writer);
                        writer.Flush();
                        // The writer buffers output, so Flush is called before the builder is
                        // read. Reading it earlier could return partial XML.
                        xmlString = stringWriter.GetStringBuilder().ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                xmlString = null;
                AppLogging.LogException(exception);
            }

            return xmlString != null;
        }

        /// <summary>
        /// Shows a save dialog with a translated XML filter and title. It returns true and the
        /// chosen path only when the user confirms with a non-blank name.
        /// </summary>
        public static bool GetPath(string fileName, out string path)
        {
            path = null;

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = Translation.TrtMsg.TranslateText("CAD#12262#XML-Datei") + "|*.xml",
                    Title = Translation.TrtMsg.TranslateText("CAD#12262#XML-Datei")
                };

                if (!string.IsNullOrEmpty(fileName))
                {
                    // Each character that is invalid in a file name is replaced by an underscore
                    // before the default name is suggested, so "a/b:c" becomes "a_b_c".
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        fileName = fileName.Replace(c, '_');
                    }

                    saveFileDialog.FileName = fileName;
                }

                if (saveFileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(saveFileDialog.FileName))
                {
                    path = saveFileDialog.FileName;
                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }

            return false;
        }
    }

    /// <summary>
    /// Call LoadFromFile or LoadFromXmlString once per instance, then Get. The root attributes and
    /// the export version must already be read when Get runs, because type resolution depends on
    /// ExportVersion.
    /// </summary>
    public class XmlImport
    {
        protected XmlDocument Document { get; } = new XmlDocument();
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();
        public DateTime Date { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Stays 0 when the root has no numeric "version". Any value other than 1, including 0,
        /// resolves types through each element's "assembly" attribute.
        /// </summary>
        public int ExportVersion { get; private set; }

        /// <summary>
        /// Returns false both for a missing file and for any load error. A missing file is not
        /// logged.
        /// </summary>
        public virtual bool LoadFromFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    this.Document.Load(path);
                    this.ApplyAttributes();
                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }
            return false;
        }

        public bool LoadFromXmlString(string xmlString)
        {
            try
            {
                this.Document.LoadXml(xmlString);
                this.ApplyAttributes();
                return true;
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }
            return false;
        }

        /// <summary>
        /// Copies every root attribute into Attributes, then parses "date" and "version" from those
        /// attributes.
        /// </summary>
        private void ApplyAttributes()
        {
            XmlAttributeCollection attributes = this.Document.DocumentElement?.Attributes;
            if (attributes == null || attributes.Count == 0)
                return;

            foreach (XmlAttribute attribute in attributes)
            {
                // Attributes is never cleared. A second load on the same instance throws on the
                // first repeated name; the calling load method catches this, logs it and returns
                // false.
                this.Attributes.Add(attribute.Name, attribute.Value);
            }

            if (StringHelper.ConvertFromInvariantString(typeof(DateTime), attributes["date"]?.Value, out object date) &&
                date is DateTime datetime)
            {
                this.Date = datetime;
            }

            string version = attributes["version"]?.Value ?? string.Empty;
            if (!string.IsNullOrEmpty(version) && int.TryParse(version, out int versionNum))
            {
                this.ExportVersion = versionNum;
            }
        }

        /// <summary>
        /// Returns true only when at least one object was rebuilt. When attributesList is given, it
        /// receives one dictionary per returned object, in the same order.
        /// </summary>
        public bool Get(out List<object> list, List<Dictionary<string, string>> attributesList = null)
        {
            try
            {
                list = new List<object>();

                // Only element nodes pass the check in the private Get, so an XML declaration or
                // comment at document level is skipped, and only the root's children are
                // converted.
                foreach (XmlNode node in this.Document.ChildNodes)
                {
                    if(this.Get(node, out List<object> subList, attributesList))
                    {
                        list.AddRange(subList);
                    }
                }

                return list.Count > 0;
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }

            list = null;
            return false;
        }

        /// <summary>
        /// Converts each child element of node into an object. Children that cannot be resolved or
        /// built are skipped, not reported.
        /// </summary>
        private bool Get(XmlNode node, out List<object> list, List<Dictionary<string, string>> attributesList = null)
        {
            if (node == null || node.NodeType != XmlNodeType.Element)
            {
                list = null;
                return false;
            }

            list = new List<object>();

            foreach (XmlNode child in node.ChildNodes)
            {
                // A fresh dictionary is created for each child only when the caller asked for
                // attributes. It is added to the list only when the child converted, which keeps
                // the two lists aligned.
                Dictionary<string, string> attributes = attributesList == null ? null : new Dictionary<string, string>();

                if (this.XmlNodeToObject(child, out object obj, attributes))
                {
                    attributesList?.Add(attributes);
                    list.Add(obj);
                }
            }

            return list.Count > 0;
        }

        /// <summary>
        /// Rebuilds one object from its element. Primitives and strings come from the "value"
        /// attribute. Other types need a public parameterless constructor, and each child element
        /// whose "name" attribute matches a writable marked property is then applied to that
        /// property. Returns whether an object was produced.
        /// </summary>
        private bool XmlNodeToObject(XmlNode node, out object obj, Dictionary<string, string> attributes = null)
        {
            obj = null;

            if (node == null || node.NodeType != XmlNodeType.Element) // check for element node
                return false;

            Assembly assembly = null;

            // Version 1 files carry no assembly names, so every type is looked up in the assembly
            // that declares the runtime type of this importer, which can be a subclass.
            if (this.ExportVersion == 1)
            {
                assembly = Assembly.GetAssembly(this.GetType()); // all assemblies must be defined in code
            }
            else
            {
                // Assembly.Load throws for a name it cannot load. That exception reaches the
                // public Get, which logs it and returns false.
                string assemblyName = node.Attributes["assembly"]?.Value;

                if (!string.IsNullOrEmpty(assemblyName))
                    assembly = Assembly.Load(assemblyName);
            }

            // Reverses the export's substitution, turning hyphens back into the plus sign that
            // marks nested types.
            string fullName = node.Name.Replace('-', '+');
            Type type = assembly?.GetType(fullName) ?? null;

            // only primitives, strings and types declaring XmlExportImport properties are imported
            if (type == null || !IsImportableType(type))
                return false;

            // attributes are public; all other properties, inc. children, need attribute XmlExportImport
            if (attributes != null && node.Attributes != null)
            {
                // All of the element's own attributes, including "assembly" and "value", are
                // copied for the caller.
                for (int i = 0; i < node.Attributes.Count; i++)
                {
                    attributes.Add(node.Attributes[i].Name, node.Attributes[i].Value);
                }
            }

            // A failed conversion returns false here, so the caller drops the element.
            if (SystemHelper.IsPrimitiveOrString(type))
            {
                string value = node.Attributes["value"]?.Value;
                return StringHelper.ConvertFromInvariantString(type, value, out obj);
            }

            // only objects with default constructor
            if (type.GetConstructors().Any(t => t.GetParameters().Count() == 0))
            {
                // The type has a parameterless public constructor, but CreateInstance can still
                // return null, for example for an abstract type. In that case no properties are
                // applied and false is returned.
                obj = assembly?.CreateInstance(fullName) ?? null;

                if (obj != null)
                {
                    foreach (XmlNode propertyNode in node.ChildNodes)
                    {
                        // Child nodes without a "name" attribute, such as text or comment nodes,
                        // are ignored.
                        string name = propertyNode.Attributes["name"]?.Value ?? string.Empty;

                        if (!string.IsNullOrEmpty(name))
                        {
                            // The name must match exactly, including case, and the property must
                            // be writable and marked. Names in the file without a match are
                            // skipped.
                            PropertyInfo property = obj.GetType().GetProperties().FirstOrDefault(p => p.CanWrite && p.Name == name && Attribute.GetCustomAttributes(p, typeof(XmlExportImport)).Length > 0);

                            if (property != null)
                            {
                                if(propertyNode.Name == "property")
                                {
                                    if (SystemHelper.IsPrimitiveOrString(property.PropertyType))
                                    {
                                        string value = propertyNode.Attributes["value"]?.Value;

                                        if (StringHelper.ConvertFromInvariantString(property.PropertyType, value, out object propValue))
                                            property.SetValue(obj, propValue);
                                    }
                                    else
                                    {
                                        // A nested object is applied only when the property
                                        // element has exactly one child and that child converts.
                                        // An empty element, produced by a null value on export,
                                        // leaves the property at its default.
                                        if (propertyNode.ChildNodes.Count == 1 && this.XmlNodeToObject(propertyNode.ChildNodes[0], out object childObj))
                                        {
                                            property.SetValue(obj, childObj);
                                        }
                                    }
                                }
                                else if (propertyNode.Name == "propertyCollection")
                                {
                                    // If no item converts, Get returns false and the property
                                    // keeps its constructed value, so an empty collection is never
                                    // assigned.
                                    if (this.Get(propertyNode, out List<object> childList))
                                    {
                                        object childCollection = null;
                                        // An interface type cannot be instantiated, so a List of
                                        // its generic arguments is created instead. For example,
                                        // IList<Foo> becomes List<Foo>. A concrete property type
                                        // is created directly.
                                        if (property.PropertyType.IsInterface)
                                        {
                                            childCollection = Activator.CreateInstance(typeof(List<>).MakeGenericType(property.PropertyType.GetGenericArguments()));
                                        }
                                        else
                                        {
                                            childCollection = Activator.CreateInstance(property.PropertyType);
                                        }

                                        foreach(object item in childList)
                                        {
                                            // Items are added through a public method named Add
                                            // found by reflection, so the concrete type must
                                            // expose one with a single parameter that accepts each
                                            // item.
                                            childCollection.GetType().GetMethod("Add").Invoke(childCollection, new object[] { item });
                                        }

                                        property.SetValue(obj, childCollection);
                                    }
                                }
                                else if (propertyNode.Name == "propertyDictionary")
                                {
                                    object childDictionary = null;
                                    // As with collections, IDictionary<K,V> becomes
                                    // Dictionary<K,V>. Unlike collections, the new dictionary is
                                    // assigned even when no pair converts.
                                    if (property.PropertyType.IsInterface)
                                    {
                                        childDictionary = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(property.PropertyType.GetGenericArguments()));
                                    }
                                    else
                                    {
                                        childDictionary = Activator.CreateInstance(property.PropertyType);
                                    }

                                    foreach (XmlNode itemNode in propertyNode.ChildNodes)
                                    {
                                        // A pair is used only when it has exactly two child nodes
                                        // and both convert: the first is the key and the second is
                                        // the value. Any other layout is skipped.
                                        if(itemNode.Name == "keyValuePair" && itemNode.ChildNodes.Count == 2 &&
                                           this.XmlNodeToObject(itemNode.ChildNodes[0], out object key) &&
                                           this.XmlNodeToObject(itemNode.ChildNodes[1], out object val))
                                        {
                                            // A repeated key makes Dictionary.Add throw, which
                                            // stops the import of this object and is logged by the
                                            // public Get.
                                            childDictionary.GetType().GetMethod("Add").Invoke(childDictionary, new object[] { key, val });
                                        }
                                    }

                                    property.SetValue(obj, childDictionary);
                                }
                            }
                        }
                    }
                }
            }

            return obj != null;
        }

        /// <summary>
        /// Accepts primitives and strings, and any type with at least one marked property, whether
        /// or not that property can be read or written.
        /// </summary>
        private static bool IsImportableType(Type type)
        {
            return SystemHelper.IsPrimitiveOrString(type) ||
                   type.GetProperties().Any(p => Attribute.GetCustomAttributes(p, typeof(XmlExportImport)).Length > 0);
        }

        /// <summary>
        /// Calls a public parameterless method by name on each object, or only on objects whose
        /// runtime type equals type exactly; subclasses do not match. Objects without that method
        /// are skipped. The first exception stops the loop and is logged.
        /// </summary>
        public void InvokeMethod(string method, List<object> list, Type type = null)
        {
            if (list == null) return;

            try
            {
                foreach (object obj in list)
                {
                    if (type == null || obj.GetType() == type)
                        obj.GetType().GetMethod(method)?.Invoke(obj, null);
                }
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }
        }

        /// <summary>
        /// Counterpart of the export dialog. It returns true and a path only when the user confirms
        /// a non-blank file name.
        /// </summary>
        public static bool GetPath(out string path)
        {
            path = null;

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = Translation.TrtMsg.TranslateText("CAD#12262#XML-Datei") + "|*.xml",
                    Title = Translation.TrtMsg.TranslateText("CAD#12262#XML-Datei")
                };

                if (openFileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(openFileDialog.FileName))
                {
                    path = openFileDialog.FileName;
                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogging.LogException(exception);
            }

            return false;
        }
    }
}
