/*
 * Describes one table column and turns it into MySQL column text. Serialize reads or writes the
 * column's members in one fixed binary order after a version tag, using the DBDefs string helpers,
 * so both branches must change together. TypeText and SetType translate between the enum and
 * display words, and SQLTypeText gives the MySQL column type. ToString(CTable) combines type,
 * nullability, default, auto-increment and description into one column clause, asking the table
 * whether the column belongs to a primary or unique key.
 */
using System;
using System.IO;

namespace CALROREX.Database.DBDefs
{
	/// <summary>
	/// Feld (Spalte, Attribut) einer Datenbanktabelle
	/// </summary>
	public class CField
	{

		/// <summary>
		/// Stored on disk as a 16-bit value, so enum values must fit in a short to survive a write
		/// and read.
		/// </summary>
		private eSQLType m_eType;   // field type

		/// <summary>
		/// Used as the length in VARCHAR(n) for String columns; every other type ignores it when
		/// SQL is built.
		/// </summary>
		private int m_lSize;    // size: max # of chars
		/// <summary>
		/// Bit flags: AutoIncrement and Nullable each read and set one bit here, and
		/// SetType("autonum") adds the auto-increment bit.
		/// </summary>
		private eFieldAttributes m_eAttributes; // field type
		private bool m_bRequired;
		private bool m_bAllowZeroLength;

		public CField()
		{
		}
		~CField() { }


		public virtual void Serialize(FileStream strm, bool bReading)
		{
			// serialize descriptive string members
			if (bReading)
			{
				// The reader is not disposed, because disposing a BinaryReader also closes the
				// stream the caller still owns.
				BinaryReader ar = new BinaryReader(strm);

				uint type = ar.ReadUInt32();
				// Only version 01 is accepted; any other tag throws a FileLoadException before any
				// member is changed.
				if (type != DBDefs.TYPE_TABLE_FIELD_VERSION_01)
					throw new FileLoadException("badSchema", strm.Name);

				m_FieldName = DBDefs.ReadString(ar);
				m_Description = DBDefs.ReadString(ar);
				m_eType = (eSQLType)ar.ReadInt16();
				m_lSize = ar.ReadInt32();
				m_eAttributes = (eFieldAttributes)ar.ReadInt32();
				// Booleans are single bytes, and any nonzero byte reads as true, matching the
				// one-byte bool that BinaryWriter writes below.
				m_bRequired = ar.ReadByte() != 0;
				m_bAllowZeroLength = ar.ReadByte() != 0;

				m_DefaultValue = DBDefs.ReadString(ar);
				m_ValidationRule = DBDefs.ReadString(ar);
				m_ValidationText = DBDefs.ReadString(ar);
			}

			//*** Writing Part:


			else
			{
				BinaryWriter ar = new BinaryWriter(strm);

				// The write order here must mirror the read order above field for field, or every
				// later value in the stream is misread.
				ar.Write(DBDefs.TYPE_TABLE_FIELD_VERSION_01);
				DBDefs.WriteString(ar, m_FieldName);
				DBDefs.WriteString(ar, m_Description);

				ar.Write((short)m_eType);

				ar.Write(m_lSize);

				ar.Write((int)m_eAttributes);

				ar.Write(m_bRequired);
				ar.Write(m_bAllowZeroLength);

				DBDefs.WriteString(ar, m_DefaultValue);
				DBDefs.WriteString(ar, m_ValidationRule);
				DBDefs.WriteString(ar, m_ValidationText);
			}
		}

		public bool IsEmpty
		{
			// True only when both name and description are null or empty; a field with just a
			// description counts as filled.
			get { return string.IsNullOrEmpty(m_FieldName) && string.IsNullOrEmpty(m_Description); }
		}

		public string Name
		{
			get { return m_FieldName; }
			set { m_FieldName = value; }
		}

		public eSQLType Type
		{
			get { return m_eType; }
			set { m_eType = value; }
		}

		public string TypeText
		{
			get
			{
				switch (Type)
				{
					case eSQLType.Boolean:
						return "Boolean";
					case eSQLType.Byte: return "Byte";
					case eSQLType.Int16: return "Int16";
					// Auto-increment Int32 columns show as "AutoNum", which SetType maps back to
					// Int32 plus the auto-increment flag.
					case eSQLType.Int32: return (AutoIncrement) ? "AutoNum" : "Int32";
					case eSQLType.Currency: return "Decimal";
					case eSQLType.Double: return "Double";
					case eSQLType.Date: return "Datum";
					case eSQLType.String: return "Text";
					case eSQLType.Blob: return "Blob";
					case eSQLType.Memo: return "Memo";
					case eSQLType.Guid: return "GUID";
					case eSQLType.Int64: return "Int64";
					case eSQLType.Time: return "Zeit";
					case eSQLType.DateTime: return "DatumZeit";
					case eSQLType.TimeStamp: return "TimeStamp";
				}
				// Enum values not listed above give an empty string.
				return "";
			}
		}

		public string SQLTypeText
		{
			get
			{
				switch (Type)
				{
					case eSQLType.Boolean:
						return "BOOLEAN";
					case eSQLType.Byte:
						return "TINYINT";
					case eSQLType.Int16:
						return "SMALLINT";
					case eSQLType.Int32:
						return "INT";
					case eSQLType.Currency:
						return "DECIMAL(35,10)";
					case eSQLType.Double:
						return "DOUBLE";
					case eSQLType.Date:
						return "DATE";
					case eSQLType.Time:
						return "TIME";
					case eSQLType.DateTime:
						return "DATETIME";
					case eSQLType.TimeStamp:
						return "TIMESTAMP";
					case eSQLType.String:
						// Only strings take their length from Size, e.g. Size 40 gives
						// VARCHAR(40).
						return string.Format("VARCHAR({0})", Size);
					case eSQLType.Blob:
						return "LONGBLOB";
					case eSQLType.Memo:
						return "MEDIUMTEXT";
					case eSQLType.Guid:
						return "VARCHAR(48)";
					case eSQLType.Int64:
						return "BIGINT";
				}
				return "";
			}
		}

		public eSQLType SetType(string Type)
		{
			// Matching is case-insensitive, so "TEXT" and "text" both give String; a null argument
			// throws on ToLower.
			string txt = Type.ToLower();
			switch (txt)
			{
				case "boolean":
					return this.Type = eSQLType.Boolean;
				case "byte":
					return this.Type = eSQLType.Byte;
				case "int16":
					return this.Type = eSQLType.Int16;
				case "autonum":
					// The flag is added here but never cleared elsewhere in SetType, so a later
					// SetType("int32") keeps an existing auto-increment bit.
					Attributes |= eFieldAttributes.dbAutoIncrField;
					return this.Type = eSQLType.Int32;
				case "int32":
					return this.Type = eSQLType.Int32;
				case "currency":
					return this.Type = eSQLType.Currency;
				case "decimal":
					return this.Type = eSQLType.Currency;
				case "double":
					return this.Type = eSQLType.Double;
				case "timestamp":
					return this.Type = eSQLType.TimeStamp;
				case "datumzeit":
					return this.Type = eSQLType.DateTime;
				case "datum":
					return this.Type = eSQLType.Date;
				case "zeit":
					return this.Type = eSQLType.Time;
				case "text":
					return this.Type = eSQLType.String;
				case "blob":
					return this.Type = eSQLType.Blob;
				case "memo":
					return this.Type = eSQLType.Memo;
				case "guid":
					return this.Type = eSQLType.Guid;
				case "int64":
					return this.Type = eSQLType.Int64;
				default:
					// Any unrecognised text becomes a String column instead of failing.
					return this.Type = eSQLType.String;
			}
		}

		public bool NeedHochKommas
		{
			get
			{
				// False for the numeric and boolean types, whose defaults ToString(CTable) writes
				// bare; every other type, including unlisted ones, gets its default wrapped in
				// single quotes.
				switch (Type)
				{
					case eSQLType.Boolean:
					case eSQLType.Byte:
					case eSQLType.Int16:
					case eSQLType.Int32:
					case eSQLType.Currency:
					case eSQLType.Double:
					case eSQLType.Int64:
						return false;
				}
				return true;
			}
		}

		public int Size
		{
			get { return m_lSize; }
			set { m_lSize = value; }
		}

		public eFieldAttributes Attributes
		{
			get { return m_eAttributes; }
			set { m_eAttributes = value; }
		}

		public bool AutoIncrement
		{
			get { return ((m_eAttributes & eFieldAttributes.dbAutoIncrField) != 0); }
			set
			{
				if (value)
					m_eAttributes |= eFieldAttributes.dbAutoIncrField;
				else
					m_eAttributes &= ~eFieldAttributes.dbAutoIncrField;
			}
		}

		public bool Nullable
		{
			get { return ((m_eAttributes & eFieldAttributes.dbNullable) != 0); }
			set
			{
				if (value)
					m_eAttributes |= eFieldAttributes.dbNullable;
				else
					m_eAttributes &= ~eFieldAttributes.dbNullable;
			}
		}

		public string AttributesText
		{
			get { return Attributes.ToString(); }
		}

		public bool Required
		{
			get { return m_bRequired; }
			set { m_bRequired = value; }
		}

		public bool AllowZeroLength
		{
			get { return m_bAllowZeroLength; }
			set { m_bAllowZeroLength = value; }
		}

		private string m_Description = "";

		private string m_FieldName = "";

		private string m_DefaultValue = "";
		public string DefaultValue
		{
			get { return m_DefaultValue; }
			set { m_DefaultValue = value; }
		}

		public string DefaultTypeValue
		{
			get
			{
				// Fallback default used by ToString(CTable) when a column has no key, no
				// auto-increment, no required flag and no default of its own; Blob falls back to
				// NULL and text-like types to the empty literal ''.
				switch (Type)
				{
					case eSQLType.Boolean:
					case eSQLType.Byte:
					case eSQLType.Int16:
					case eSQLType.Int32:
					case eSQLType.Int64:
						return "0";
					case eSQLType.Currency:
					case eSQLType.Double:
						return "0.0";
					case eSQLType.Blob:
						return "NULL";
					case eSQLType.Date:
						return "0";
					case eSQLType.Time:
						return "0";
					case eSQLType.DateTime:
						return "0";
					case eSQLType.TimeStamp:
						return "CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP";
				}
				return "''";
			}
		}
		private string m_ValidationRule = "";
		public string ValidationRule
		{
			get { return m_ValidationRule; }
			set { m_ValidationRule = value; }
		}

		private string m_ValidationText = "";
		public string ValidationText
		{
			get { return m_ValidationText; }
			set { m_ValidationText = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}


		/// <summary>
		/// Wandlung des Inhaltes zum String, eventuell unterscheiden auf die Parameter DAO/ODBC
		/// </summary>
		/// <param name="table"></param>
		/// <returns>Inhalt des Satzes als String</returns>
		public string ToString(CTable table)
		{
			// Key membership is looked up by name on the given table, so the field must be named
			// as it is there.
			bool PrimaryKey = table.IsPartOfPrimaryKey(Name);
			bool UniqueKey = table.IsPartOfUniqueKey(Name);
			bool AutoIncr = AutoIncrement;
			string sQuery = "";
			// Starts the clause with four spaces of indent and the back-quoted name, e.g. "
			// `Price` DECIMAL(35,10) ".
			string sInner = "    `" + Name + "` " + SQLTypeText + " ";
			string DefValue = DefaultValue.TrimEnd();
			// A nullable column, or a default spelled NULL in any letter case, turns the default
			// into the keyword NULL.
			if (Nullable || string.Compare(DefValue, "NULL", true) == 0)
				DefValue = "NULL";
			// Surrounding quotes are stripped before new ones are added, so both abc and 'abc'
			// become 'abc' for a text column; numeric defaults stay bare.
			if (!string.IsNullOrEmpty(DefValue) && DefValue != "NULL" && NeedHochKommas)
				DefValue = "'" + DefValue.Trim('\'') + "'";

			// ein Primary Key Feld soll immer die Eigenschaft NOT NULL erhalten, ebenso wenn die Eigenschaften Required und ein Defaultwert muss aktiv sein
			if (PrimaryKey | AutoIncr | Required | !string.IsNullOrEmpty(DefValue))
			{
				// Example: a Currency column with default 5 and no key gives "`Price`
				// DECIMAL(35,10) NOT NULL DEFAULT 5".
				if (DefValue == "NULL")
					sInner = sInner + "NULL ";
				else
					sInner = sInner + "NOT NULL ";

				// An empty default can only reach here for a key, auto-increment or required
				// column; it becomes '' or 0, and the next step writes it only for a required
				// column that is neither key nor auto-increment.
				if (string.IsNullOrEmpty(DefValue))
					if (NeedHochKommas)
					{
						DefValue = "''";
					}
					else
						DefValue = "0";
				// Key and auto-increment columns never get a DEFAULT clause.
				if (!PrimaryKey && !AutoIncr && !string.IsNullOrEmpty(DefValue))
					sInner = sInner + "DEFAULT " + DefValue + " ";
			}

			else
			{
				DefValue = DefaultTypeValue;
				// A text column in a unique key gets DEFAULT NULL instead of '', since MySQL lets
				// several rows share NULL in a unique index but not ''.
				if (DefValue == @"''" & UniqueKey)
					DefValue = "NULL";
				if (DefValue == "NULL")
					sInner = sInner + "NULL DEFAULT ";
				else
					sInner = sInner + "NOT NULL DEFAULT ";
				sInner = sInner + DefValue + " ";
			}

			// Appended after the NULL part, so a key Int32 column reads "`Id` INT NOT NULL
			// AUTO_INCREMENT".
			if (AutoIncr)
				sInner = sInner + "AUTO_INCREMENT ";

			sQuery = sQuery + sInner.TrimEnd();

			if (!string.IsNullOrEmpty(Description))
			{
				// Text aufbereiten, Doppelte Hochkommas und Semikolon und NewLine's entfernen. Die Felder werden im Django-Server später in 
				// einer Datei geschrieben in der es später als Settings ausgewertet wird. Das verträgt das Ding nicht :-)
				sInner = Description;
				sInner = sInner.Replace("'", "''");    // Hochkomma verdoppeln
				sInner = sInner.Replace(';', ',');     // Semikolon wird ausgetausche
				sInner = sInner.Replace('\n', ' ');    // Bei Syntaxfehler kann es jetzt nur noch ein BackTIck sein
				sInner = sInner.Replace('\r', ' ');
				// A single pass, so four spaces shrink to two rather than one.
				sInner = sInner.Replace("  ", " ");
				// Example: the description It's a test; ok yields COMMENT 'It''s a test, ok'.
				sQuery += " COMMENT '";
				sQuery += sInner;
				sQuery += "'";
			}



			return sQuery;

		}

		public override string ToString()
		{
			// Short form without nullability, default or comment, e.g. `Name` VARCHAR(40).
			return "`" + Name + "` " + SQLTypeText;
		}

	}

}
