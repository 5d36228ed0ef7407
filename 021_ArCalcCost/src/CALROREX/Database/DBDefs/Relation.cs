using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CALROREX.Database.DBDefs
{
    /// <summary>
    /// A CRelationField is one field of a relation.  A relation is set of fields that can be used to create a foreign index description.  It always require a main
    /// table and a foreign table, plus attributes to determine if a foreign index should be created, how it should be created, etc.
    /// </summary>
    public class CRelationField
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so Position always refers to the
        /// relation that created this field.
        /// </summary>
        private CRelation m_Relation;   ///< The relation that this field descriptor belongs to.  All fields must have a relation, and cannot be moved to a different relation.

        private string m_Name = "";     ///< The (main) name of this field.
        private string m_ForeignName = "";  ///< The (foreign) name of this field.

        public CRelationField(CRelation pRelation)
        {
            m_Relation = pRelation;
        }
        ~CRelationField()
        {
        }

        /// <summary>
        /// Read or write this relation field to/from disk.  If bReading is true, then we're reading from disk; otherwise it is written (in binary format).
        /// </summary>
        /// <param name="strm"></param>
        /// <param name="bReading"></param>
        public virtual void Serialize(FileStream strm, bool bReading)
        {
            if (bReading)
            {
                BinaryReader br = new BinaryReader(strm);
                if (br.ReadUInt32() != 0x27000001u)
                    throw new FileLoadException("badSchema", strm.Name);

                m_Name = DBDefs.ReadString(br);
                m_ForeignName = DBDefs.ReadString(br);
            }
            else
            {
                BinaryWriter bw = new BinaryWriter(strm);
                bw.Write(0x27000001u);

                DBDefs.WriteString(bw, m_Name);
                DBDefs.WriteString(bw, m_ForeignName);
            }
        }

        /// <summary>
        /// Return the relation that this field belongs to.
        /// </summary>
        public CRelation Relation
        {
            get { return m_Relation; }
        }
        /// <summary>
        /// Return the position in the parent's Relation of this field.  That is, Relation.GetField(Position) == this.
        /// </summary>
        public int Position
        {
            // Returns -1 if this field has been removed from its relation.
            get { return m_Relation.FindField(this); }
        }

        /// <summary>
        /// Get or set the (main) name of this field.
        /// </summary>
        public string FieldName
        {
            get { return m_Name; }
            set { m_Name = DBDefs.MakeValidMySQLName(value); }
        }

        /// <summary>
        /// Get or set the (foreign) name of this field.
        /// </summary>
        public string ForeignName
        {
            get { return m_ForeignName; }
            set { m_ForeignName = DBDefs.MakeValidMySQLName(value); }
        }
    }

    /// <summary>
    /// CRelation contains a full relation definition.
    /// </summary>
    public class CRelation
    {
        private string m_Description = "";                          ///< Field used to describe this relation.
        private string m_RelationName = "";                         ///< Field used to store the relation's primary name (or identifier).

        private string m_Table = "";                        ///< The main table in a foreign relation.
        private string m_ForeignTable = "";                 ///< The foreign table in a foreign relation.

        private eRelationAttributes m_eAttributes;           ///< The attributes of a relation -- whether or not a foreign index should be made, and how that foreign index should be created.  See the eRelationAttributes enumerated type for more information.
        
        private List<CRelationField> m_RelationFields = new List<CRelationField>(); ///< List of fields that belong to this relation.

        protected bool IsValidFieldIndex(int nIndex) { return nIndex >= 0 && nIndex < m_RelationFields.Count; }

        public CRelation()
        {
        }
        ~CRelation()
        {
        }

        /// <summary>
        /// Performing a clone on a relation will just return a memberwise clone of this relation.  The resulting relation is very shallow.  RDR_* fields within the fields are not copied and should never be used outside
        /// of the current RDR session!
        /// </summary>
        /// <returns></returns>
        public CRelation Clone()
        {
            // Shallow copy: the field list is shared, and its fields still point to the original
            // relation.
            return (CRelation)MemberwiseClone();
        }

        /// <summary>
        /// Read or write this relation to/from disk.  If bReading is true, then we're reading from disk; otherwise it is written (in binary format).
        /// </summary>
        /// <param name="strm"></param>
        /// <param name="bReading"></param>
        public virtual void Serialize(FileStream strm, bool bReading)
        {
            if (bReading == true)
            {
                BinaryReader br = new BinaryReader(strm);
                uint nID = br.ReadUInt32();
                // Besides its own id 0x26000001, this also accepts 0x25000001, the same id CQuery
                // writes, so a query record here is read with the relation layout. Writing always
                // emits 0x26000001.
                if (nID != 0x25000001u && nID != 0x26000001u)
                    throw new FileLoadException("badSchema", strm.Name);

                m_RelationName = DBDefs.ReadString(br);
                m_Description = DBDefs.ReadString(br);

                m_Table = DBDefs.ReadString(br);
                m_ForeignTable = DBDefs.ReadString(br);
                // Attributes are stored as a 32-bit unsigned value and cast back without a check.
                m_eAttributes = (eRelationAttributes)br.ReadUInt32();

                uint nCount = br.ReadUInt32();
                for (uint n = 0; n < nCount; n++)
                {
                    CRelationField pField = AddField();
                    pField.Serialize(strm, bReading);
                }
            }
            else
            {
                BinaryWriter bw = new BinaryWriter(strm);
                bw.Write(0x26000001u);

                DBDefs.WriteString(bw, m_RelationName);
                DBDefs.WriteString(bw, m_Description);

                DBDefs.WriteString(bw, m_Table);
                DBDefs.WriteString(bw, m_ForeignTable);
                bw.Write((uint)m_eAttributes);

                bw.Write((uint)FieldCount);
                for (int n = 0; n < FieldCount; n++)
                {
                    CRelationField pField = GetField(n);
                    pField.Serialize(strm, bReading);
                }
            }
        }

        /// <summary>
        /// Return the number of fields in this relation.
        /// </summary>
        public int FieldCount { get { return m_RelationFields.Count; } }
        /// <summary>
        /// Returns the position of the nIndex'th field, pField, within this relation.
        /// </summary>
        /// <param name="pField"></param>
        /// <returns></returns>
        public int FindField(CRelationField pField)
        {
            for (int n = 0; n < FieldCount; n++)
            {
                if (pField == GetField(n))
                    return n;
            }

            return -1;
        }
        /// <summary>
        /// Return the nIndex'th field from this relation.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CRelationField GetField(int nIndex)
        {
            if (IsValidFieldIndex(nIndex))
                return m_RelationFields[nIndex];
            return null;
        }
        /// <summary>
        /// Remove the nIndex'th field from this relation.
        /// </summary>
        /// <param name="nIndex"></param>
        public void RemoveField(int nIndex)
        {
            if (IsValidFieldIndex(nIndex))
                m_RelationFields.RemoveAt(nIndex);
        }
        /// <summary>
        /// Remove the given field pField from this relation.
        /// </summary>
        /// <param name="pField"></param>
        public void RemoveField(CRelationField pField)
        {
            RemoveField(FindField(pField));
        }
        /// <summary>
        /// Insert a new field at the nIndex'th position in the list of fields to this relation, and return the newly created field.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public CRelationField AddField(int nIndex)
        {
            CRelationField pField = new CRelationField(this);
            // Any position outside the list appends the field. Here a position equal to FieldCount
            // is also invalid, so it appends too, with the same result as Insert at the end.
            if (!IsValidFieldIndex(nIndex))
                m_RelationFields.Add(pField);
            else
                m_RelationFields.Insert(nIndex, pField);
            return pField;
        }
        /// <summary>
        /// Append a new field to the end of the list of fields in this relation and return the newly created field.
        /// </summary>
        /// <returns></returns>
        public CRelationField AddField()
        {
            return AddField(-1);
        }


        /// <summary>
        /// Set or return the name (identifier) of this relation.
        /// </summary>
        public string Name
        {
            get { return m_RelationName; }
            set { m_RelationName = DBDefs.MakeValidMySQLName(value); }
        }
        /// <summary>
        /// Set or return the description of this relation.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Set or return the main table in a foreign relation.
        /// </summary>
        public string TableName
        {
            get { return m_Table; }
            set { m_Table = DBDefs.MakeValidMySQLName(value); }
        }

        public string ForeignTable
        {
            get { return m_ForeignTable; }
            set { m_ForeignTable = DBDefs.MakeValidMySQLName(value); }
        }

        /// <summary>
        /// Set or return the attributes of a given relation.  See eRelationAttributes for more information.
        /// </summary>
        public eRelationAttributes Attributes
        {
            get { return m_eAttributes; }
            set { m_eAttributes = value; }
        }
        /// <summary>
        /// Return a textual description of the relation's attributes.
        /// </summary>
        public string AttributesText { get { return Attributes.ToString(); } }
    }
}
