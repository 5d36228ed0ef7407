using System;
using System.IO;
using System.Windows.Forms;

namespace CALROREX.Database.DBDefs
{
    /// <summary>
    /// A CQuery stores a database query.  It has a name and a description, as well as a flag to determine if this query returns records or not (e.g., INSERT queries returns 0 records), or if the queries is an update query (e.g., UPDATE or INSERT queries).
    /// </summary>
    public class CQuery
    {
        private string m_Description = "";                          ///< Field used to describe this query.
        private string m_QueryName = "";                            ///< Field used to store the query's primary name (or identifier).
        private eQueryDefType m_nType;
        private string m_SQL = "";
        private string m_Connect = "";

        private bool m_bUpdatable;
        private bool m_bReturnsRecords;
        private short m_nODBCTimeout;

        public CQuery()
        {
        }
        ~CQuery()
        {
        }

        /// <summary>
        /// Performing a clone on a query will just return a memberwise clone of this query.  The resulting query is very shallow.  RDR_* fields within the fields are not copied and should never be used outside
        /// of the current RDR session!
        /// </summary>
        /// <returns></returns>
        public CQuery Clone()
        {
            // Shallow copy of strings and flags only; the two queries share nothing that can be
            // changed through them.
            return (CQuery)MemberwiseClone();
        }
        /// <summary>
        /// Read or write this query to/from disk.  If bReading is true, then we're reading from disk; otherwise it is written (in binary format).
        /// </summary>
        /// <param name="strm"></param>
        /// <param name="bReading"></param>
        public virtual void Serialize(FileStream strm, bool bReading)
        {
            if (bReading == true)
            {
                BinaryReader br = new BinaryReader(strm);
                // Only id 0x25000001 is accepted. The fields below must be read in the same order
                // the writer stores them.
                if (br.ReadUInt32() != 0x25000001u)
                    throw new FileLoadException("badSchema", strm.Name);

                m_QueryName = DBDefs.ReadString(br);
                m_Description = DBDefs.ReadString(br);
                // The type is stored as 16 bits and cast back without a check, so any stored
                // number becomes an eQueryDefType value.
                m_nType = (eQueryDefType)br.ReadUInt16();

                m_bUpdatable = br.ReadByte() != 0;
                m_bReturnsRecords = br.ReadByte() != 0;

                m_SQL = DBDefs.ReadString(br);

                m_Connect = DBDefs.ReadString(br);
                m_nODBCTimeout = br.ReadInt16();
            }
            else
            {
                BinaryWriter bw = new BinaryWriter(strm);
                bw.Write(0x25000001u);

                DBDefs.WriteString(bw, m_QueryName);
                DBDefs.WriteString(bw, m_Description);
                bw.Write((ushort)m_nType);

                bw.Write(m_bUpdatable ? (byte)1 : (byte)0);
                bw.Write(m_bReturnsRecords ? (byte)1 : (byte)0);

                DBDefs.WriteString(bw, m_SQL);

                DBDefs.WriteString(bw, m_Connect);
                bw.Write(m_nODBCTimeout);
            }
        }

        /// <summary>
        /// Set or return the name (identifier) of this query.
        /// </summary>
        public string Name
        {
            get { return m_QueryName; }
            set { m_QueryName = DBDefs.MakeValidMySQLName(value); }
        }

        /// <summary>
        /// Set or return the description of this query.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Set or return the type of query this is (e.g., parameter, action, simple, etc.)
        /// </summary>
        public eQueryDefType Type
        {
            get { return m_nType; }
            set { m_nType = value; }
        }
        public string TypeText
        {
            get { return Type.ToString(); }
            set
            {
                // Matching ignores case. An unknown or null name makes Enum.Parse throw and leaves
                // Type unchanged.
                eQueryDefType nType = (eQueryDefType)Enum.Parse(typeof(eQueryDefType), value, true);
                Type = nType;
            }
        }

        /// <summary>
        /// Returns if this query is updateable.
        /// </summary>
        public bool Updateable
        {
            get { return m_bUpdatable; }
            set { m_bUpdatable = value; }
        }
        /// <summary>
        /// Returns true if this query returns records.
        /// </summary>
        public bool ReturnsRecords
        {
            get { return m_bReturnsRecords; }
            set { m_bReturnsRecords = value; }
        }

        /// <summary>
        /// Set or return the command text found with the query.
        /// </summary>
        public string Command
        {
            get { return m_SQL; }
            set { m_SQL = value; }
        }

        /// <summary>
        /// Set or return the connect text (e.g., ODBC).
        /// </summary>
        public string Connect
        {
            get { return m_Connect; }
            set { m_Connect = value; }
        }

        /// <summary>
        /// Set or return the ODBC timeout for this query.
        /// </summary>
        public Int16 ODBCTimeout
        {
            get { return m_nODBCTimeout; }
            set { m_nODBCTimeout = value; }
        }
    }
}
