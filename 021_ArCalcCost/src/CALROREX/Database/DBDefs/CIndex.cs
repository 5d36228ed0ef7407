using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CALROREX.Database.DBDefs
{
    /// <summary>
    /// CIndex is used to store DB table index and foreign key definitions.
    /// </summary>
    public class CIndex
    {
        /// <summary>
        /// MAX_INDEX_FIELDS represents the max number of fields in ANY index.
        /// </summary>
        public const int MAX_INDEX_FIELDS = 12;

        private bool m_bPrimary;
        private bool m_bUnique;
        private bool m_bClustered;
        private bool m_bIgnoreNulls;
        private bool m_bRequired;
        private int m_lDistinctCount;
        protected bool IsValidFieldIndex(int nIndex) { return nIndex >= 0 && nIndex < m_IndexFields.Count; }

        private bool m_bForeign;
        /// <summary>
        /// The foreign key referential integrity constraints.
        /// </summary>
        public enum eAction 
        { 
            NO_ACTION, /// The DBMS rejects it with an error message
            RESTRICT,
            CASCADE,   /// Delete or update all matching rows in the referencing table
            SET_NULL   /// Set all the referencing fields to NULL (make sure they are nullable)
        }

        private eAction m_ActionOnDelete;
        private eAction m_ActionOnUpdate;

        private string m_Description = "";                            ///< Field used to describe an index.
        private string m_IndexName = "";                              ///< Field used to store the index name.  Indexes are unique name table and cannot be repeated.
        private List<CIndexField> m_IndexFields = new List<CIndexField>();              ///< An array of indexed fields.

        private string m_ReferenceTableName = "";

        public CIndex()
        {
        }
        ~CIndex()
        {
        }

        /// <summary>
        /// Serialize this index to disk (reading from disk if bReading is true, or writing to disk if false).
        /// </summary>
        /// <param name="strm"></param>
        /// <param name="bReading"></param>
        public virtual void Serialize(FileStream strm, bool bReading)
        {
            // Reading accepts two record ids, 0x22000001 and 0x22000002; any other id throws
            // FileLoadException. Writing always emits 0x22000002, so files saved here always load
            // through the first branch.
            if (bReading)
            {
                BinaryReader br = new BinaryReader(strm);
                uint uFileID = br.ReadUInt32();
                
                // Id 0x22000001 is handled by the else branch, which has no reference table name
                // and no delete or update actions. Any other id must be 0x22000002, and its field
                // order must match the writer below.
                if (uFileID != 0x22000001u)
                {
                    if (uFileID != 0x22000002u)
                        throw new FileLoadException("badSchema", strm.Name);

                    m_IndexName = DBDefs.ReadString(br);
                    m_ReferenceTableName = DBDefs.ReadString(br);
                    m_Description = DBDefs.ReadString(br);

                    m_bPrimary = br.ReadByte() != 0;
                    m_bUnique = br.ReadByte() != 0;
                    m_bClustered = br.ReadByte() != 0;
                    m_bIgnoreNulls = br.ReadByte() != 0;
                    m_bRequired = br.ReadByte() != 0;

                    m_bForeign = br.ReadByte() != 0;
                    m_lDistinctCount = br.ReadInt32();

                    // The enum values are cast straight from the stored int with no range check,
                    // so a stored value outside 0..3 makes ActionToString return an empty string.
                    m_ActionOnDelete = (eAction)br.ReadInt32();
                    m_ActionOnUpdate = (eAction)br.ReadInt32();

                    // Each field is appended before its own record is read, so fields keep their
                    // stored order. A count of zero leaves the index with no fields.
                    uint nCount = br.ReadUInt32();
                    for (uint n = 0; n < nCount; n++)
                    {
                        // The fields are appended to the fields already present, so reading into
                        // an index that already has fields keeps the old ones.
                        CIndexField pIndexField = AddField(-1);
                        pIndexField.Serialize(strm, bReading);
                    }
                }
                else {
                    // In this layout the reference table name and both actions keep their current
                    // values, which for a new CIndex are "" and NO_ACTION.
                    m_IndexName = DBDefs.ReadString(br);
                    m_Description = DBDefs.ReadString(br);

                    m_bPrimary = br.ReadByte() != 0;
                    m_bUnique = br.ReadByte() != 0;
                    m_bClustered = br.ReadByte() != 0;
                    m_bIgnoreNulls = br.ReadByte() != 0;
                    m_bRequired = br.ReadByte() != 0;

                    m_bForeign = br.ReadByte() != 0;

                    m_lDistinctCount = br.ReadInt32();

                    uint nCount = br.ReadUInt32();
                    for (uint n = 0; n < nCount; n++)
                    {
                        CIndexField pIndexField = AddField(-1);
                        pIndexField.Serialize(strm, bReading);
                    }
                }
            }
            else
            {
                BinaryWriter bw = new BinaryWriter(strm);

                // The write order below is the read order of the 0x22000002 branch: name,
                // reference table, description, six flag bytes, distinct count, two actions, field
                // count, then the fields.
                bw.Write(0x22000002u);

                DBDefs.WriteString(bw, m_IndexName);
                DBDefs.WriteString(bw, m_ReferenceTableName);
                DBDefs.WriteString(bw, m_Description);

                bw.Write(m_bPrimary ? (byte)1 : (byte)0);
                bw.Write(m_bUnique ? (byte)1 : (byte)0);
                bw.Write(m_bClustered ? (byte)1 : (byte)0);
                bw.Write(m_bIgnoreNulls ? (byte)1 : (byte)0);
                bw.Write(m_bRequired ? (byte)1 : (byte)0);
                bw.Write(m_bForeign ? (byte)1 : (byte)0);

                bw.Write(m_lDistinctCount);
                bw.Write((int)m_ActionOnDelete);
                bw.Write((int)m_ActionOnUpdate);

                bw.Write((uint)FieldCount);
                for (int n = 0; n < FieldCount; n++)
                {
                    CIndexField pIndexField = GetField(n);
                    pIndexField.Serialize(strm, bReading);
                }
            }
        }

        /// <summary>
        /// Return the number of fields present within this index.
        /// </summary>
        public int FieldCount { get { return m_IndexFields.Count; } }
        /// <summary>
        /// Find and return the position of the index field pField within this index; that is, where does the field pField get referenced in this index?
        /// </summary>
        /// <param name="pField"></param>
        /// <returns></returns>
        public int FindField(CIndexField pField)
        {
            // Matches by reference, not by name, so an equal but separate CIndexField is not found
            // and the method returns -1.
            for (int n = 0; n < FieldCount; n++)
            {
                if (pField == GetField(n))
                    return n;
            }

            return -1;
        }
        /// <summary>
        /// Return the nIndex'th field within this index.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CIndexField GetField(int nIndex)
        {
            // An index out of range returns null instead of throwing, so callers must check for
            // null.
            if (IsValidFieldIndex(nIndex))
                return m_IndexFields[nIndex];
            return null;
        }
        /// <summary>
        /// Remove the nIndex'th field in this index.
        /// </summary>
        /// <param name="nIndex"></param>
        public void RemoveField(int nIndex)
        {
            // When the index is out of range, including the -1 returned by FindField, nothing is
            // removed.
            if (IsValidFieldIndex(nIndex))
                m_IndexFields.RemoveAt(nIndex);
        }
        /// <summary>
        /// Remove the given index field from this index.
        /// </summary>
        /// <param name="pField"></param>
        public void RemoveField(CIndexField pField)
        {
            // A field that is not in this index gives -1 here, so the call does nothing.
            RemoveField(FindField(pField));
        }
        /// <summary>
        /// Insert a new field at the the nIndex'th index. and return it.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CIndexField AddField(int nIndex)
        {
            CIndexField pField = new CIndexField();
            // Any negative index, or one at or past the end, appends the field; only a position
            // inside the list inserts it.
            if (nIndex < 0 || nIndex >= FieldCount)
                m_IndexFields.Add(pField);
            else
                m_IndexFields.Insert(nIndex, pField);
            return pField;
        }
        /// <summary>
        /// Append a new field to the end of this index and return it.
        /// </summary>
        /// <returns></returns>
        public CIndexField AddField()
        {
            return AddField(-1);
        }

        /// <summary>
        /// Return the Name (identifier) of the index.
        /// </summary>
        public string Name
        {
            get { return m_IndexName; }
            // The stored name is always passed through MakeValidMySQLName, so it can differ from
            // the value that was assigned.
            set { m_IndexName = DBDefs.MakeValidMySQLName(value); }
        }
        /// <summary>
        /// Return the Index type textual description.
        /// </summary>
        /// <returns></returns>
        public string GetIndexTypeText()
        {
            string strType = "";
            // A primary index lists only "primary", because the Primary setter already forces
            // unique and required and clears ignorenulls. Foreign and clustered are still listed,
            // for example "primary, clustered".
            if (Primary)
                strType += "primary, ";
            else {
                if (Unique)
                    strType += "unique, ";
                if (IgnoreNulls)
                    strType += "ignorenulls, ";
                if (Required)
                    strType += "required, ";
            }
            if (Foreign)
                strType += "foreign, ";
            if (Clustered)
                strType += "clustered, ";

            // Removes the trailing ", " left by the last item. With no flags set the result is an
            // empty string.
            strType = strType.TrimEnd(',', ' ');

            return strType;
        }
        /// <summary>
        /// Set the Index type given a textual description.
        /// </summary>
        /// <param name="IndexType"></param>
        public void SetIndexTypeText(string IndexType)
        {
            // all lowercase
            IndexType = IndexType.ToLower();
            // remove any spaces
            IndexType = IndexType.Replace(" ", "");

            // add a final comma to make the search easier
            IndexType += ",";

            // Each flag is found by substring anywhere in the text, or by a short three-letter
            // form followed by a comma. The comma added above lets the last short form match too.
            Primary = IndexType.IndexOf("primary") != -1 || IndexType.IndexOf("pri,") != -1;
            // For a primary index, Unique, Required and IgnoreNulls are left as the Primary setter
            // forced them, and any text for them is ignored.
            if (Primary == false)
            {
                Unique = IndexType.IndexOf("unique") != -1 || IndexType.IndexOf("uni,") != -1;
                Required = IndexType.IndexOf("required") != -1 || IndexType.IndexOf("req,") != -1;
                IgnoreNulls = IndexType.IndexOf("ignorenulls") != -1 || IndexType.IndexOf("ign,") != -1;
            }
            Foreign = IndexType.IndexOf("foreign") != -1 || IndexType.IndexOf("for,") != -1;
            Clustered = IndexType.IndexOf("clustered") != -1 || IndexType.IndexOf("clu,") != -1;
        }

        /// <summary>
        /// Return true if the index should have the "primary" attribute
        /// </summary>
        public bool Primary
        {
            get { return m_bPrimary; }
            set {
                // Turning primary on forces unique and required and clears ignorenulls. Turning it
                // off changes none of the other flags.
                m_bPrimary = value;
                if (m_bPrimary)
                {
                    m_bUnique = true;
                    m_bRequired = true;
                    m_bIgnoreNulls = false;
                }
            }
        }
        /// <summary>
        /// Return true if the index should have the "unique" attribute
        /// </summary>
        public bool Unique
        {
            get { return m_bUnique; }
            // Clearing unique also clears primary, because an index that is not unique cannot stay
            // primary.
            set { m_bUnique = value; if (!m_bUnique) m_bPrimary = false; }
        }
        /// <summary>
        /// Return true if the index should have the "clustered" attribute
        /// </summary>
        public bool Clustered
        {
            get { return m_bClustered; }
            set { m_bClustered = value; }
        }
        /// <summary>
        /// Return true if the index should have the "ignorenulls" attribute
        /// </summary>
        public bool IgnoreNulls
        {
            get { return m_bIgnoreNulls; }
            set { m_bIgnoreNulls = value; }
        }
        /// <summary>
        /// Return true if the index should have the "required" attribute
        /// </summary>
        public bool Required
        {
            get { return m_bRequired; }
            set { m_bRequired = value; }
        }
        /// <summary>
        /// Returns true if this index is a foreign key.
        /// </summary>
        public bool Foreign
        {
            get { return m_bForeign; }
            set { m_bForeign = value; }
        }
        /// <summary>
        /// For foreign keys, the name of the table being referenced.
        /// </summary>
        public string ReferenceTableName
        {
            get { return m_ReferenceTableName; }
            set { m_ReferenceTableName = DBDefs.MakeValidMySQLName(value); }
        }

        public eAction OnDeleteAction
        {
            get { return m_ActionOnDelete; }
            set { m_ActionOnDelete = value; }
        }
        public eAction OnUpdateAction
        {
            get { return m_ActionOnUpdate; }
            set { m_ActionOnUpdate = value; }
        }

        /// <summary>
        /// Return the number of distinct values in this index.  This useful for optimizing searches.
        /// </summary>
        public int DistinctCount
        {
            get { return m_lDistinctCount; }
            set { m_lDistinctCount = value; }
        }

        /// <summary>
        /// Return the description of this index.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Returns "" when there is no table, no fields, or no reference table. Otherwise the
        /// result is built from the table name, the reference name and the first field name, for
        /// example table "Orders", reference "Customers" and field "custId" give
        /// "FK_orders_customers_CUSTID".
        /// </summary>
        public string CreateForeignKeyName(CTable table)
        {
            if (table == null)
                return "";
            if (FieldCount <= 0)
                return "";
            if (String.IsNullOrEmpty(ReferenceTableName))
                return "";

            return String.Format("FK_{0}_{1}_{2}", table.Name.ToLower(), ReferenceTableName.ToLower(), GetField(0).Name.ToUpper());
        }

        /// <summary>
        /// Used to indicate the "Usage" needed for proper formatting of the comma trailers.
        /// </summary>
        public enum eUsage
        {
            CreateTable,
            AlterTable
        }
        public string GetAsSqlText(eUsage usage)
        {
            string strType = "";

            // A foreign key produces a plain INDEX line followed by its CONSTRAINT line. Each
            // field is paired by position with its ReferenceName in the referenced table.
            if (Foreign)
            {
                string strIndices = "";
                string strRefIndices = "";
                for (int n = 0; n < FieldCount; n++)
                {
                    CIndexField pField = GetField(n);
                    strIndices += "`" + pField.Name + "`, ";
                    strRefIndices += "`" + pField.ReferenceName + "`, ";
                }

                strIndices = strIndices.TrimEnd(',', ' ');
                strRefIndices = strRefIndices.TrimEnd(',', ' ');

                string strAlter = "";
                // "ADD " goes before CONSTRAINT only for ALTER TABLE use; the INDEX line itself
                // never gets a prefix.
                if (usage == eUsage.AlterTable)
                    strAlter = "ADD ";

                // The placeholders are {0} local columns, {1} referenced table, {2} referenced
                // columns, {3} delete action, {4} update action, {5} index name and {6} the
                // optional ADD. The index and constraint names are "IX_" or "CS_" followed by the
                // index name.
                strType = String.Format("     INDEX `IX_{5}`({0}), \r\n    {6} CONSTRAINT `CS_{5}` \r\n    FOREIGN KEY `IX_{5}` ({0}) \r\n    REFERENCES `{1}` ({2}) \r\n    ON DELETE {3} \r\n    ON UPDATE {4}", strIndices, this.ReferenceTableName, strRefIndices, ActionToString(OnDeleteAction), ActionToString(OnUpdateAction), Name, strAlter);
            }
            else {
                // A primary key is written without a name; only INDEX and UNIQUE INDEX carry a
                // name in backticks.
                if (Primary)
                    strType += "    PRIMARY KEY ";
                else
                {
                    if (Unique)
                        strType += "    UNIQUE INDEX ";
                    else
                        strType += "    INDEX ";
                    strType += "`" + Name + "`";
                }

                strType += " (";

                for (int n = 0; n < FieldCount; n++)
                {
                    CIndexField pField = GetField(n);
                    // The text of each field comes from CIndexField.ToString. Trailing commas and
                    // spaces are trimmed before ")" is added.
                    strType += pField.ToString() + " ";
                }

                strType = strType.TrimEnd(',', ' ') + ")";
            }

            return strType;
        }

        /// <summary>
        /// Return the index as readable SQL.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetAsSqlText(eUsage.CreateTable);
        }

        public static string ActionToString(eAction action)
        {
            switch (action)
            {
            case eAction.NO_ACTION:
                return "NO ACTION";
            case eAction.RESTRICT:
                return "RESTRICT";
            case eAction.CASCADE:
                return "CASCADE";
            case eAction.SET_NULL:
                return "SET NULL";
            default:
                // An undefined enum value gives an empty string, which leaves nothing after ON
                // DELETE or ON UPDATE.
                return "";
            }
        }

        /// <summary>
        /// Matching ignores case and uses the underscore spellings, not the SQL text from
        /// ActionToString, so "SET NULL" with a space falls back to NO_ACTION. Null or unknown text
        /// also gives NO_ACTION.
        /// </summary>
        public static eAction StringToAction(string action)
        {
            if (String.Compare(action, "NO_ACTION", true) == 0)
                return eAction.NO_ACTION;
            else if (String.Compare(action, "RESTRICT", true) == 0)
                return eAction.RESTRICT;
            else if (String.Compare(action, "CASCADE", true) == 0)
                return eAction.CASCADE;
            else if (String.Compare(action, "SET_NULL", true) == 0)
                return eAction.SET_NULL;
            else
                return eAction.NO_ACTION;
        }
    }
}
