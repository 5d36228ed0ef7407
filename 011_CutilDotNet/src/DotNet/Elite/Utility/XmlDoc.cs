using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;

namespace DotNet.Elite.Utility
{
	/// <summary>
	/// Class for working with instances of XmlDocument.
	/// Extends XmlDocument with some usefull methods.
	/// </summary>
	public class XmlDoc : XmlDocument
	{
		private bool valid;
		private ArrayList errors;
		private XmlSchemaSet xsc;
		private XmlNamespaceManager nsmgr;

		public XmlDoc()
		{
			//initialize the document
			xsc = new XmlSchemaSet();
			nsmgr = null;
			valid = false;
			errors = new ArrayList();
		}

		public int ValidationErrorCount
		{
			get {return errors.Count;}
		}

		/// <summary>
		/// index must be below ValidationErrorCount, or ArrayList throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public string GetValidationError(int index)
		{
			return (string)errors[index];
		}

		/// <summary>
		/// The manager is created on first use over this document's NameTable. Once it exists,
		/// every SelectSingleNode call here passes it.
		/// </summary>
		public void AddNamespace(string prefix, string uri)
		{
			if(nsmgr==null)
			{			//initialize namespace manager
				nsmgr = new XmlNamespaceManager(this.NameTable);
			}
			//add namespace
			nsmgr.AddNamespace(prefix, uri);
		}
		
		public void AddSchema(string schema, string fileName)
		{
			xsc.Add(schema, fileName);
		}

		/// <summary>
		/// Prefixed XPath only resolves after AddNamespace. Without a manager, a prefix makes the
		/// XPath call throw.
		/// </summary>
		public XmlNode SelectSingleNode(XmlNode contextNode, String xPath)
		{
			XmlNode result;
			if(nsmgr == null)
			{
				result = contextNode.SelectSingleNode(xPath);
			}
			else
			{
				result = contextNode.SelectSingleNode(xPath, nsmgr);
			}
			return result;
		}

		/// <summary>
		/// valid is reset on each call, but errors is never cleared, so ValidationErrorCount
		/// includes messages from earlier runs.
		/// </summary>
		public bool Validate()
		{
			//validate document against schemas.
			valid = true;
			// Schemas are assigned here so that schemas added after construction take part.
			Schemas = xsc;
			this.Validate(new ValidationEventHandler(validReader_ValidationEventHandler));
			return valid;
		}

		/// <summary>
		/// Splits on '/', so "/a/b/c" gives a, b, c. An existing first match is reused at each
		/// level, and the last segment is always appended as a new element, even if one exists. doc
		/// must own parent.
		/// </summary>
		public XmlNode CreateElementByPath(XmlDocument doc, XmlNode parent, string xPath)
		{
			string[] pathComponents = xPath.Trim(new char[]{'/'}).Split(new char[]{'/'});
			
			string path = pathComponents[0];
			XmlNode node = parent.SelectSingleNode(path);
			
			if(node == null || pathComponents.Length == 1)
			{
				// if ethier the node doesn't exist or if we reached the end of the path -> create the new element as a child of the parent
				path = path.Replace("child::", "");
				node = parent.AppendChild(doc.CreateElement(path));
			}
			if(pathComponents.Length > 1)
			{	// rebuild smaller path from the elements left...
				string[] xPathRemainder = new string[pathComponents.Length-1];
				System.Array.Copy(pathComponents, 1, xPathRemainder, 0, pathComponents.Length - 1);
				string path2 = string.Join("/", xPathRemainder);
				node = CreateElementByPath(doc, node, path2); 
			}

			return node;
		}

		public XmlNode CreateElementByPath(string xPath)
		{
			return CreateElementByPath(this, this, xPath);
		}

		public void CreateEmptyDocument(string version)
		{
			this.RemoveAll();
			XmlDeclaration xmldecl = this.CreateXmlDeclaration(version, System.Text.Encoding.UTF8.WebName, null);
			this.AppendChild(xmldecl);
		}

		/// <summary>
		/// Every event, including warnings, marks the document invalid.
		/// </summary>
		private void validReader_ValidationEventHandler(object sender, ValidationEventArgs e)
		{
			valid = false;
			errors.Add(e.Message);
		}

	}
}
