/*
 * Describes one column of an index: its name, an optional referenced column, a description, sort
 * direction and an optional prefix length. Serialize accepts three stored versions but always
 * writes version 03, and ToString renders the column for an index column list.
 */
using System.IO;

namespace CALROREX.Database.DBDefs
{
	public class CIndexField
	{
		private bool m_bDescending; // descending or ascending?
		private short m_nPartLen;

		public CIndexField()
		{ }

		~CIndexField() { }

		public virtual void Serialize(FileStream strm, bool bReading)
		{
			if (bReading)
			{
				BinaryReader ar = new BinaryReader(strm);
				// Older layouts lack members: 02 has no reference name, and 01 also has no prefix
				// length, so those members keep their current values.
				uint iType = ar.ReadUInt32();
				switch (iType)
				{
					case DBDefs.TYPE_INDEX_FIELD_VERSION_03:
						m_FieldName = DBDefs.ReadString(ar);
						m_ReferenceFieldName = DBDefs.ReadString(ar);
						m_Description = DBDefs.ReadString(ar);
						m_bDescending = (ar.ReadByte() != 0);
						m_nPartLen = ar.ReadInt16();
						break;
					case DBDefs.TYPE_INDEX_FIELD_VERSION_02:
						m_FieldName = DBDefs.ReadString(ar);
						m_Description = DBDefs.ReadString(ar);
						m_bDescending = (ar.ReadByte() != 0);
						m_nPartLen = ar.ReadInt16();
						break;

					case DBDefs.TYPE_INDEX_FIELD_VERSION_01:
						m_FieldName = DBDefs.ReadString(ar);
						m_Description = DBDefs.ReadString(ar);
						m_bDescending = (ar.ReadByte() != 0);
						break;

					default:
						throw new FileLoadException("badSchema", strm.Name);

				}
			}

			else
			{
				BinaryWriter bw = new BinaryWriter(strm);
				// Always writes the newest layout, so files saved here load through the version 03
				// branch.
				bw.Write(DBDefs.TYPE_INDEX_FIELD_VERSION_03);
				DBDefs.WriteString(bw, m_FieldName);
				DBDefs.WriteString(bw, m_ReferenceFieldName);
				DBDefs.WriteString(bw, m_Description);
				bw.Write((byte)(m_bDescending ? 1 : 0));
				bw.Write(m_nPartLen); // only added with TYPE_INDEX_FIELD_VERSION_02
			}
		}


		public string Name
		{
			get { return m_FieldName; }
			// MakeValidMySQLName turns characters outside letters, digits and underscore into '_'
			// and strips leading underscores and digits, e.g. "1 Preis" becomes "Preis".
			set { m_FieldName = DBDefs.MakeValidMySQLName(value); }
		}

		public string ReferenceName
		{
			get { return m_ReferenceFieldName; }
			set { m_ReferenceFieldName = DBDefs.MakeValidMySQLName(value); }
		}

		public bool Descending
		{
			get { return m_bDescending; }
			set { m_bDescending = value; }
		}

		public short PartialLength
		{
			get { return m_nPartLen; }
			set { m_nPartLen = value; }
		}

		public override string ToString()
		{
			string o = "`" + Name;
			// The trailing comma lets callers join columns: Title with length 20 gives
			// `Title`(20), and length 0 gives `Title`,.
			if (PartialLength > 0)
				o = o + "`(" + PartialLength + "),";
			else
				o += "`,";
			return o;
		}

		private string m_Description = "";
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		private string m_FieldName = "";
		private string m_ReferenceFieldName = "";
	};
}
