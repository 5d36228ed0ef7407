using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CALROREX.Database.DBDefs
{
    /// <summary>
    /// Table schema.  A set of fields, indexes, and a name.
    /// </summary>
    public class CTable
    {
        private string m_Description = ""; ///< Field used to describe a table.
        private string m_TableName = "";   ///< Field used to store the table's primary identifier.

        private string m_TableType = ""; ///< The MySQL table type to use.

        private List<CField> m_TableFields = new List<CField>();       ///< An array of field descriptors.
        private List<CIndex> m_TableIndexes = new List<CIndex>();      ///< An array of index and foreign descriptors.

        protected bool IsValidFieldIndex(int nIndex) { return nIndex >= 0 && nIndex < m_TableFields.Count; }
        protected bool IsValidIndexIndex(int nIndex) { return nIndex >= 0 && nIndex < m_TableIndexes.Count; }

        /// <summary>
        /// Order indices so that foreign indices come last and primary indices come first, then by name.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        protected static int compare_index(CIndex x, CIndex y)
        {
            // Sort key: a foreign flag ("0" or "1"), then a primary flag (primary gives "0"), then
            // the name. This puts primary before other indexes, with foreign keys last and each
            // group ordered by name ignoring case. For example "00pk" < "01ix_a" < "10fk".
            string strX = (x.Foreign ? "1" : "0") + (x.Primary ? "0" : "1") + x.Name;
            string strY = (y.Foreign ? "1" : "0") + (y.Primary ? "0" : "1") + y.Name;
            return String.Compare(strX, strY, StringComparison.OrdinalIgnoreCase);
        }

        public CTable()
        {
        }
        ~CTable()
        {
        }

        /// <summary>
        /// Performing a clone on a table will just return a memberwise clone of this table.  The resulting table is very shallow.  RDR_* fields within the fields are not copied and should never be used outside
        /// of the current RDR session!
        /// </summary>
        /// <returns></returns>
        public CTable Clone()
        {
            // Shallow copy: the field and index lists are shared with the original, so adding or
            // removing through the clone also changes the source table.
            return (CTable)MemberwiseClone();
        }
        /// <summary>
        /// Read or write this table to/from disk.  If bReading is true, then we're reading from disk; otherwise it is written (in binary format).
        /// </summary>
        /// <param name="strm"></param>
        /// <param name="bReading"></param>
        public virtual void Serialize(FileStream strm, bool bReading)
        {
            // Reading accepts id 0x21000002, which has a table type, and id 0x21000001, which has
            // none. Any other id throws FileLoadException. Writing always emits 0x21000002.
            if (bReading)
            {
                BinaryReader br = new BinaryReader(strm);

                uint uFileID = br.ReadUInt32();
                
                // two file ids are allowed, one at startup and one older (without tabletype)
                if (uFileID != 0x21000001u)
                {
                    if (uFileID != 0x21000002u)
                        throw new FileLoadException("badSchema", strm.Name);

                    m_TableName = DBDefs.ReadString(br);
                    m_TableType = DBDefs.ReadString(br);
                    m_Description = DBDefs.ReadString(br);

                    uint nIndexCount = br.ReadUInt32();
                    for (uint n = 0; n < nIndexCount; n++)
                    {
                        // Indexes are stored before fields, and both are appended to any the table
                        // already holds.
                        CIndex pIndex = AddIndex();
                        pIndex.Serialize(strm, bReading);
                    }
                    uint nFieldCount = br.ReadUInt32();
                    for (uint n = 0; n < nFieldCount; n++)
                    {
                        CField pField = AddField();
                        pField.Serialize(strm, bReading);
                    }

                    // Sorting after load makes the primary index come first and foreign keys last,
                    // whatever order the file held them in.
                    SortIndex();
                }
                else {
                    m_TableName = DBDefs.ReadString(br);
                    m_Description = DBDefs.ReadString(br);

                    uint nIndexCount = br.ReadUInt32();
                    for (uint n = 0; n < nIndexCount; n++)
                    {
                        CIndex pIndex = AddIndex();
                        pIndex.Serialize(strm, bReading);
                    }
                    uint nFieldCount = br.ReadUInt32();
                    for (uint n = 0; n < nFieldCount; n++)
                    {
                        CField pField = AddField();
                        pField.Serialize(strm, bReading);
                    }

                    // the table type is unknown so will default to myisam
                    m_TableType = "MyISAM";

                    // Automatically set all NOT NULL fields that should be "nullable"
                    CheckNullableFields();
                    SortIndex();
                }
            }
            else
            {
                BinaryWriter bw = new BinaryWriter(strm);

                // sort the indices (so that the foreign indices are last)
                SortIndex();

                // Remove all empty fields (no name, no type, no nothing)
                for (int n = FieldCount - 1; n >= 0; n--)
                {
                    if (GetField(n).IsEmpty)
                        RemoveField(n);
                }

                // The write order below is the read order of the 0x21000002 branch: name, type,
                // description, indexes, then fields.
                bw.Write(0x21000002u);

                DBDefs.WriteString(bw, m_TableName);
                DBDefs.WriteString(bw, m_TableType);
                DBDefs.WriteString(bw, m_Description);
                
                bw.Write((uint)IndexCount);
                for (int n = 0; n < IndexCount; n++)
                {
                    CIndex pIndex = GetIndex(n);
                    pIndex.Serialize(strm, bReading);
                }
                bw.Write((uint)FieldCount);
                for (int n = 0; n < FieldCount; n++)
                {
                    CField pField = GetField(n);
                    pField.Serialize(strm, bReading);
                }
            }
        }

        /// <summary>
        /// Have the ability to automatically setup NOT NULL fields that will generate a null value as well.
        /// If this field should be nullable (that is, if nullable isn't true) then return true if nullable should be true;
        /// otherwise, leave it alone.  Return true if we changed the "nullable" state of any field(s).
        /// </summary>
        /// <returns></returns>
        public bool CheckNullableFields()
        {
            bool bChanged = false;
            for (int n = 0; n < FieldCount; n++)
            {
                CField pField = GetField(n);
                // Only fields that are not nullable are changed, and only from false to true. The
                // method never makes a field non-nullable.
                if (pField.Nullable == false && ShouldBeNullable(pField))
                {
                    pField.Nullable = true;
                    bChanged = true;
                }
            }
            return bChanged;
        }

        /// <summary>
        /// Should the output of this field be null (for example, if the default value is "NULL", or not set and partof a unique index)?
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public bool ShouldBeNullable(CField field)
        {
            // Auto-increment and TIMESTAMP fields are never made nullable, whatever their default
            // value is.
            if (field.AutoIncrement)
                return false;
            if (field.Type == eSQLType.TimeStamp)
                return false;

            // The default value is compared after trimming trailing space and changing to upper
            // case, so "null " counts as NULL.
            string dv = field.DefaultValue.TrimEnd().ToUpper();
            if (dv == "NULL")
                return true;

            // A field in the primary key, a required field, or a field with any non-NULL default
            // stays not nullable. By this point dv is not "NULL", so this returns false.
            if (IsPartOfPrimaryKey(field.Name) || field.Required || dv != "")
                return dv == "NULL";

            bool bIsUnique = IsPartOfUniqueKey(field.Name);
            // From here the field has no explicit default. Its type's default decides, and an
            // empty-string default on a field in a unique index counts as NULL, since repeated ''
            // values would break uniqueness.
            dv = field.DefaultTypeValue;
            if (dv == "''" && bIsUnique)
                dv = "NULL";

            return dv == "NULL";
        }

        /// <summary>
        /// Return the number of fields in this table.
        /// </summary>
        public int FieldCount { get { return m_TableFields.Count; } }
        /// <summary>
        /// Find and return the position of the field pField that has name FieldName.  That is, index N where GetField(N).Name == FieldName and pField.
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="pField"></param>
        /// <returns></returns>
        public int FindField(string FieldName, CField pField)
        {
            for (int n = 0; n < FieldCount; n++)
            {
                CField pCurField = GetField(n);
                // Names match ignoring case, and pField is skipped, so passing the field being
                // renamed finds only other fields with the same name.
                if (String.Compare(FieldName, pCurField.Name, true) == 0 && pField != pCurField)
                    return n;
            }

            return -1;
        }
        /// <summary>
        /// Find any field in this table that has name FieldName.  Return the position (index) of the first matching field.
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public int FindField(string FieldName)
        {
            return FindField(FieldName, null);
        }
        /// <summary>
        /// Find and return the position of the specific field in this table.
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public int FindField(CField Field)
        {
            for (int n = 0; n < FieldCount; n++)
            {
                if (Field == GetField(n))
                    return n;
            }

            return -1;
        }
        /// <summary>
        /// Move the field, Field, from its current position to nIndex.
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public bool MoveField(CField Field, int nIndex)
        {
            // A target at or past the end returns false and leaves the list unchanged. A negative
            // target is not checked, so Insert throws after the field has already been removed.
            if (nIndex >= FieldCount)
                return false;

            int nFromIndex = FindField(Field);
            if (nFromIndex != -1)
            {
                // The field is removed before it is inserted, so nIndex refers to the position in
                // the list without the field.
                m_TableFields.RemoveAt(nFromIndex);
                m_TableFields.Insert(nIndex, Field);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Return the nIndex'th field from the list of all the fields in this table.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CField GetField(int nIndex)
        {
            if (IsValidFieldIndex(nIndex))
                return m_TableFields[nIndex];
            return null;
        }
        /// <summary>
        /// Remove the nIndex'th field from this table.  Pretty obvious.
        /// </summary>
        /// <param name="nIndex"></param>
        public void RemoveField(int nIndex)
        {
            if (IsValidFieldIndex(nIndex))
            {
                m_TableFields.RemoveAt(nIndex);
            }
        }
        /// <summary>
        /// Remove the given field, pField, from this table.
        /// </summary>
        /// <param name="pField"></param>
        public void RemoveField(CField pField)
        {
            RemoveField(FindField(pField));
        }
        /// <summary>
        /// Insert a new field record descriptor into this table at index nIndex and return the newly created field.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CField AddField(int nIndex)
        {
            CField pField = new CField();
            if (nIndex < 0 || nIndex >= FieldCount)
                m_TableFields.Add(pField);
            else
                m_TableFields.Insert(nIndex, pField);
            return pField;
        }
        /// <summary>
        /// Append a new field to the end of this table record descriptor and return the newly created field.
        /// </summary>
        /// <returns></returns>
        public CField AddField()
        {
            return AddField(-1);
        }
        /// <summary>
        /// Remove all indexes and foreign indexes that contain a field with name FieldName.
        /// </summary>
        /// <param name="FieldName"></param>
        public bool RemoveIndexField(string FieldName)
        {
            bool bFound = false;

            // Runs backwards so that an index removed once its last field is gone does not shift
            // the indexes still to be checked.
            for (int nIdxN = IndexCount - 1; nIdxN >= 0; nIdxN--)
            {
                CIndex pIndex = GetIndex(nIdxN);
                for (int nFieldN = pIndex.FieldCount - 1; nFieldN >= 0; nFieldN--)
                {
                    if (String.Compare(pIndex.GetField(nFieldN).Name, FieldName, true) == 0)
                    {
                        pIndex.RemoveField(nFieldN);
                        bFound = true;
                    }
                }
                // An index left with no fields is removed, whether or not this call removed any of
                // its fields.
                if (pIndex.FieldCount <= 0)
                    RemoveIndex(pIndex);
            }

            return bFound;
        }

        /// <summary>
        /// Return the number of indices and foreign index descriptors within this table.
        /// </summary>
        public int IndexCount { get { return m_TableIndexes.Count; } }
        /// <summary>
        /// Find the index matching the name IndexName and not equal to pIndex.  Return its position in m_TableIndexes.
        /// </summary>
        /// <param name="IndexName"></param>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public int FindIndex(string IndexName, CIndex pIndex)
        {
            for (int n = 0; n < IndexCount; n++)
            {
                CIndex pCurIndex = GetIndex(n);
                // Names match ignoring case, and pIndex is skipped, so a rename can check for a
                // clash with other indexes only.
                if (String.Compare(IndexName, pCurIndex.Name, true) == 0 && pIndex != pCurIndex)
                    return n;
            }

            return -1;
        }
        /// <summary>
        /// Find the index with name IndexName in this record descriptor.  Return its position in the list of all indexed.
        /// </summary>
        /// <param name="IndexName"></param>
        /// <returns></returns>
        public int FindIndex(string IndexName)
        {
            return FindIndex(IndexName, null);
        }
        /// <summary>
        /// Find the nIndex'th index, pIndex, within this record descriptor.  Return it positing within this list of all indices.
        /// </summary>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public int FindIndex(CIndex pIndex)
        {
            for (int n = 0; n < IndexCount; n++)
            {
                if (pIndex == GetIndex(n))
                    return n;
            }

            return -1;
        }
        /// <summary>
        /// Return the nIndex'th index descriptor in this record descriptor.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CIndex GetIndex(int nIndex)
        {
            if (IsValidIndexIndex(nIndex))
                return m_TableIndexes[nIndex];
            return null;
        }
        /// <summary>
        /// Remove the nIndex'th index from this record descriptor.
        /// </summary>
        /// <param name="nIndex"></param>
        public void RemoveIndex(int nIndex)
        {
            if (IsValidIndexIndex(nIndex))
                m_TableIndexes.RemoveAt(nIndex);
        }
        /// <summary>
        /// Remove the index descriptor pIndex from this record descriptor.
        /// </summary>
        /// <param name="pIndex"></param>
        public void RemoveIndex(CIndex pIndex)
        {
            RemoveIndex(FindIndex(pIndex));
        }
        /// <summary>
        /// Append a new index descriptor to this record descriptor and return the newly created index descriptor.
        /// </summary>
        /// <returns></returns>
        public CIndex AddIndex()
        {
            CIndex pIndex = new CIndex();
            m_TableIndexes.Add(pIndex);
            return pIndex;
        }
        /// <summary>
        /// Sort all the index descriptors.  This is useful create foreign index descriptors at the end of the list of all index descriptors.
        /// </summary>
        public void SortIndex()
        {
            m_TableIndexes.Sort(compare_index);
        }
        /// <summary>
        /// Is the given named field part of the primary key (index) of this table?
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool IsPartOfPrimaryKey(string FieldName)
        {
            for (int nIdxN = IndexCount - 1; nIdxN >= 0; nIdxN--)
            {
                CIndex pIndex = GetIndex(nIdxN);
                if (pIndex.Primary)
                {
                    for (int nFieldN = pIndex.FieldCount - 1; nFieldN >= 0; nFieldN--)
                    {
                        if (String.Compare(pIndex.GetField(nFieldN).Name, FieldName, true) == 0)
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Is the given named field part of any unique index (primary, or explicit definitions) of this table?
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool IsPartOfUniqueKey(String FieldName)
        {
            for (int nIdxN = IndexCount - 1; nIdxN >= 0; nIdxN--)
            {
                CIndex pIndex = GetIndex(nIdxN);
                if (pIndex.Primary || pIndex.Unique)
                {
                    for (int nFieldN = pIndex.FieldCount - 1; nFieldN >= 0; nFieldN--)
                    {
                        if (String.Compare(pIndex.GetField(nFieldN).Name, FieldName, true) == 0)
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Is the given named field part of any index (primary, unique, or plain index) in this table?
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public bool IsPartOfKey(String FieldName)
        {
            for (int nIdxN = IndexCount - 1; nIdxN >= 0; nIdxN--)
            {
                CIndex pIndex = GetIndex(nIdxN);
                for (int nFieldN = pIndex.FieldCount - 1; nFieldN >= 0; nFieldN--)
                {
                    if (String.Compare(pIndex.GetField(nFieldN).Name, FieldName, true) == 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get or set the name (identifier) for this table.
        /// </summary>
        public string Name
        {
            get { return m_TableName; }
            set { m_TableName = DBDefs.MakeValidMySQLName(value); }
        }

        /// <summary>
        /// Get or set the table type.  
        /// </summary>
        public string TableType
        {
            get { return m_TableType; }
            set { m_TableType = value; }
        }

        /// <summary>
        /// True if the current table format supports foreign keys
        /// </summary>
        public bool CanHaveForeignKeys
        {
            // Only the InnoDB table type, in any letter case, reports support for foreign keys.
            get { return String.Compare(TableType, "InnoDB", true) == 0; }
        }

        /// <summary>
        /// Get or set the description of this table.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Return the average row length of this table, with all fields' lengths added together.
        /// </summary>
        /// <returns></returns>
        public int GetAvgRowLength()
        {
            // Returns the average row length in bytes.
            int out_nAvgRowLength = 0;
            // These are rough sizes in bytes per type. Blob adds 1,500,000 and Memo 1500, and a
            // String adds its Size plus 2, for example Size 50 gives 52. Types not listed add
            // nothing.
            for (int nIndex = 0; nIndex < FieldCount; ++nIndex)
            {
                CField pField = GetField(nIndex);
                switch (pField.Type)
                {
                case eSQLType.Boolean:           // support in MySQL
                    out_nAvgRowLength += 1;
                    break;
                case eSQLType.Byte:
                    out_nAvgRowLength += 1;
                    break;  //signed 8-bit integer
                case eSQLType.Int16:
                    out_nAvgRowLength += 2;
                    break;  //signed 16-bit integer
                case eSQLType.Int32:
                    out_nAvgRowLength += 4;
                    break;  //signed 32-bit integer
                case eSQLType.Currency:
                    out_nAvgRowLength += 35;
                    break;  // "DECIMAL (31,4)"
                case eSQLType.Double:
                case eSQLType.DateTime:   //8 byte double with hh:nn:ss:tt (microseconds) appended to the real
                case eSQLType.Int64:     // 8
                case eSQLType.TimeStamp:
                    out_nAvgRowLength += 8;
                    break;  //double or unsigned 64-bit integer
                case eSQLType.Time:
                case eSQLType.Date:
                    out_nAvgRowLength += 3;
                    break;  //3-byte date
                case eSQLType.Guid:        // guid
                    out_nAvgRowLength += 3;
                    break;
                case eSQLType.Blob:
                    out_nAvgRowLength += 1500000;
                    break;
                case eSQLType.Memo:
                    out_nAvgRowLength += 1500;
                    break;
                case eSQLType.String:
                    out_nAvgRowLength += 2 + pField.Size;
                    break;
                }
            }

            // If we have a blank record descriptor, give a guesstimate of 1500.
            if (out_nAvgRowLength == 0)
                out_nAvgRowLength = 1500;

            return out_nAvgRowLength;
        }

        /// <summary>
        /// Write this table as a formattted SQL statement.
        /// </summary>
        /// <returns></returns>
        public string GetAsSqlText()
        {
            string strTable = String.Format("CREATE TABLE `{0}` (\r\n", Name);
            for (int n = 0; n < FieldCount; n++)
            {
                strTable += "    " + GetField(n).ToString(this) + ",\r\n";
            }

            if (IndexCount > 0)
                strTable += "\r\n";
            for (int n = 0; n < IndexCount; n++)
            {
                CIndex pIndex = GetIndex(n);
                // Foreign keys are left out of CREATE TABLE; they are written only through
                // CIndex.GetAsSqlText.
                if (!pIndex.Foreign)
                    strTable += pIndex.GetAsSqlText(CIndex.eUsage.CreateTable) + ",\r\n";
            }

            strTable += "\r\n";

            // Removes the trailing comma and line breaks after the last column or index, so the
            // closing ")" follows with no stray comma.
            strTable = strTable.TrimEnd(',', ' ', '\n', '\r');
            strTable += "\r\n";

            // TableType is written as it is after ENGINE=, so an empty type gives "ENGINE=" with
            // no value.
            strTable = String.Format("{0}\r\n) ENGINE={1} PACK_KEYS=1 AVG_ROW_LENGTH={2} MAX_ROWS=1000000000 DEFAULT CHARACTER SET=latin1 COLLATE latin1_general_ci ROW_FORMAT=fixed;\r\n", strTable, TableType, GetAvgRowLength());

            return strTable;
        }
        /// <summary>
        /// Write this table as a formatted SQL statement.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetAsSqlText();
        }
    }
}
