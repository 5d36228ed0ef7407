/*
 * Keeps named settings groups for one user and one project, and saves them to or loads them from
 * an XML file. Get builds the file path under a settings root but does not read it, so callers
 * call Load to fill the groups and Save to write them. Groups live in one dictionary whose keys
 * ignore case. Save and Load both use an XmlSerializer, which hands control to ReadXml and
 * WriteXml, and those pass each group element to the group's own ReadXml or WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using MelreTia;

namespace BCF_Manager
{
	#region PersistentSettingsStorage

	public sealed class PersistentSettingsStorage : IXmlSerializable
	{
		public static readonly string OFFLINE_PROJECT_UUID = Guid.Empty.ToString();
		public static readonly string ISSUE_COLUMNS_STATE_GROUP = "ISSUE_COLUMNS";

		private static readonly string XML_ROOT_ELEMENT_NAME = "BCF_Manager_Control";


        #region Properties

        /// <summary>
        /// The keys use the current culture and ignore case, so "Issues" and "ISSUES" name the same
        /// group and one replaces the other.
        /// </summary>
        private Dictionary<string, SettingsGroup> mSettingGroups = null;

		public string StorageFilename { get; private set; } = null;

		#endregion


		[MethodImpl(MethodImplOptions.NoInlining)]
		private PersistentSettingsStorage()
		{
			mSettingGroups = new Dictionary<string, SettingsGroup>(StringComparer.CurrentCultureIgnoreCase);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GeneratePersistUserId(string email)
		{
			// Hashes the lowercased address, so addresses that differ only in case get the same
			// id. A null email throws before hashing.
			using (var sha = new SHA1CryptoServiceProvider())
			{
				byte[] data = Encoding.UTF8.GetBytes(email.ToLower());
                byte[] _hash = sha.ComputeHash(data);

                // Each byte is written as a decimal number with no separator or padding. For
                // example, bytes 1 and 23 give "123", so the id is between 20 and 60 digits long.
                return string.Join("", _hash.Select(b => b.ToString()));
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PersistentSettingsStorage Get(string settingsRoot, string userGuid, string projectGuid)
		{
            // Builds settingsRoot/userGuid/projectGuid.xml. ChangeExtension replaces any extension
            // projectGuid already has. Nothing is read here.
            string _filename = Path.Combine(Path.Combine(settingsRoot, userGuid), Path.ChangeExtension(projectGuid, ".xml"));

			PersistentSettingsStorage _ps = new PersistentSettingsStorage();
            _ps.StorageFilename = _filename;


			return _ps;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataGridColumnStateGroup CreateColumnSettingsGroup(string name)
		{
            SettingsGroup _group;

			// An existing column group with this name is returned as it is. A plain SettingsGroup
			// with the same name is replaced by a new, empty column group, and its entries are
			// lost.
			if (mSettingGroups.TryGetValue(name, out _group))
			{
                if (_group is DataGridColumnStateGroup) return (DataGridColumnStateGroup)_group;
			}

			_group = new DataGridColumnStateGroup(name);

			mSettingGroups[name] = _group;
			return (DataGridColumnStateGroup)_group;
		}


		public SettingsGroup this[string groupName]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				SettingsGroup _group;

				// A missing group gives null rather than an exception, so callers must check the
				// result.
				if (mSettingGroups.TryGetValue(groupName, out _group)) return _group;

				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mSettingGroups[groupName] = value;
			}
		}


        public delegate void HandleExceptionDelegate(Exception ex);


		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Save(HandleExceptionDelegate exceptionHandler)
		{
			// Create makes sure the directory and a file exist. If it fails, Save returns false
			// without calling the handler.
			if (!Create()) return false;

			try
			{
                var _xmlRoot = new XmlRootAttribute(XML_ROOT_ELEMENT_NAME);

				var _knownTypes = new List<Type>
				{
					typeof(SettingsGroup),
					typeof(DataGridColumnStateGroup),
					typeof(DataGridColumnState)
				};

				var _xmlOverrides = new XmlAttributeOverrides();

                // Because the class implements IXmlSerializable, the serializer writes the root
                // element named by _xmlRoot and then calls WriteXml for its content.
                var _serializer = new XmlSerializer(this.GetType(), _xmlOverrides, _knownTypes.ToArray(), _xmlRoot, "");

				using (System.IO.TextWriter _stream = new StreamWriter(StorageFilename))
				{
					_serializer.Serialize(_stream, this);
				}


				return true;
			}
			catch (Exception ex)
			{
                // Any error in serializing or writing goes to the optional handler, and the method
                // returns false.
                exceptionHandler?.Invoke(ex);
			}

			
			return false;
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Load(HandleExceptionDelegate exceptionHandler)
		{			
			if (System.IO.File.Exists(StorageFilename))
			{
				// The current groups are cleared before parsing begins. If parsing then fails, the
				// storage is left empty rather than holding its old groups. A missing file leaves
				// them unchanged.
				mSettingGroups.Clear();
			}
			else
			{
				return false;
			}


			try
			{
                var _xmlRoot = new XmlRootAttribute(XML_ROOT_ELEMENT_NAME);

				var _knownTypes = new List<Type>
				{
					typeof(SettingsGroup),
					typeof(DataGridColumnStateGroup),
					typeof(DataGridColumnState)
				};

				var _xmlOverrides = new XmlAttributeOverrides();

                var _serializer = new XmlSerializer(this.GetType(), _xmlOverrides, _knownTypes.ToArray(), _xmlRoot, "");

				using (XmlTextReader _xmlReader = new XmlTextReader(StorageFilename))
				{
					// With no resolver, the reader does not fetch external DTDs or entities named
					// in the file.
					_xmlReader.XmlResolver = null;

                    var _ps = _serializer.Deserialize(_xmlReader) as PersistentSettingsStorage;
					// Deserialize builds a separate instance, and its dictionary replaces this
					// one's.
					mSettingGroups = _ps.mSettingGroups;
				}


				return true;
			}
			catch (Exception ex)
			{
                exceptionHandler?.Invoke(ex);
			}

			return false;
		}



		#region IO SERIALIZATION

		/// <summary>
		/// This method is reserved and should not be used. 
		/// When implementing the IXmlSerializable interface, 
		/// you should return null (Nothing in Visual Basic) 
		/// from this method, and instead, if specifying a custom schema 
		/// is required, apply the XmlSchemaProviderAttribute to the class.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// This method is invoked when it has encountered a starting tag during deserialization. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadXml(XmlReader reader)
		{
			try
			{
				if (reader.NodeType != XmlNodeType.Element) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_NODE_TYPE);
				if (!reader.Name.Equals(XML_ROOT_ELEMENT_NAME)) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

				// After the start tag, at least one group element must follow. A root with no
				// children ends in EX_WRONG_NODE_TYPE.
				reader.ReadStartElement(XML_ROOT_ELEMENT_NAME);
				ErrorMessages.XmlReaderErrors.SkipWhitespaceNodes(reader);

				if (reader.NodeType != XmlNodeType.Element) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_NODE_TYPE);

				while (reader.NodeType == XmlNodeType.Element)
				{
					// The element is named after the group's class (SettingsGroup or
					// DataGridColumnStateGroup), as the group writes it. Any other name aborts the whole load.
					if (!reader.Name.Equals(typeof(SettingsGroup).Name) && !reader.Name.Equals(typeof(DataGridColumnStateGroup).Name)) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

					SettingsGroup _group;

					if (!reader.HasAttributes) throw new Exception(ErrorMessages.XmlReaderErrors.EX_HAS_NO_ATTRIBUTES);



					if (reader.Name.Equals(typeof(DataGridColumnStateGroup).Name))
					{
						_group = new DataGridColumnStateGroup("");
					}
					else
					{
						_group = new SettingsGroup("");
					}

					// Each group's ReadXml must leave the reader after its own element, at the
					// next sibling or the root's end tag, or the loop fails.
					_group.ReadXml(reader);

					// The group is keyed by its name after it has read its element. A later group
					// with the same name, ignoring case, replaces an earlier one.
					mSettingGroups[_group.Name] = _group;
				}

				if (reader.NodeType != XmlNodeType.EndElement) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_NODE_TYPE);
				if (!reader.Name.Equals(XML_ROOT_ELEMENT_NAME)) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_ELEMENT_NAME);

				reader.Read();

				// Nothing may follow the root end tag.
				if (reader.NodeType != XmlNodeType.None) throw new Exception(ErrorMessages.XmlReaderErrors.EX_WRONG_NODE_TYPE);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// This method is called when it serializes an object. 
		/// Each element in the list or dictionary is serialized individually. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteXml(XmlWriter writer)
		{
			// The root element is already open here. Groups are written in the dictionary's order.
			foreach (var _entry in mSettingGroups)
			{
				_entry.Value.WriteXml(writer);
			}
		}

		#endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Create()
		{
            // An existing file is kept. Save then overwrites it completely.
            if (System.IO.File.Exists(StorageFilename)) return true;

			string _path = System.IO.Path.GetDirectoryName(StorageFilename);

            try
			{
				System.IO.Directory.CreateDirectory(_path);

                XmlDocument _doc = new XmlDocument();

				XmlNode _docNode = _doc.CreateXmlDeclaration("1.0", "UTF-8", null);
				_doc.AppendChild(_docNode);

				XmlNode _rootNode = _doc.CreateElement(XML_ROOT_ELEMENT_NAME);
				_doc.AppendChild(_rootNode);

				// Writes a minimal document with only the declaration and an empty root. Any
				// failure, such as a bad path or denied access, is swallowed and reported as
				// false.
				_doc.Save(StorageFilename);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}
	}

	#endregion
}
