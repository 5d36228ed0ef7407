/*
 * Describes MySQL table columns and caches that description per table name. CTableCache.Register
 * lists a table's fields over the connection and stores them in a CTableCacheEntry. It then reads
 * SHOW TABLE STATUS to record the storage engine and whether it is InnoDB. CMyTable gets its entry
 * from the server's TABLE_CACHE when constructed and answers field lookups, primary-key lists and
 * field lists from it; record counts and sizes come from new queries. CMyField wraps one column's
 * name, type, length and flag bits and derives key, null and quoting properties from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CALROREX.Database.MySQL
{
    #region "CMyField"

    /// <summary>
    /// Column description that no public member changes after construction; the UInt32 flags are
    /// kept as eFieldAttr bits and tested by the boolean properties.
    /// </summary>
    public class CMyField : ICloneable
    {
        #region "GetType"
        private DBDefs.eSQLType m_eType = DBDefs.eSQLType.Unknown;
        #endregion

        private int m_nLength = 0;
        private eFieldAttr m_eFlags = 0;
        private String m_sName = "";

        #region "Construction & destruction"

        public CMyField(String name, DBDefs.eSQLType type, int length, UInt32 flags)
        {
            m_sName = name;
            m_eType = DBDefs.eSQLType.Unknown;
            m_nLength = length;
            m_eFlags = (eFieldAttr)flags;
            //
            m_eType = type;
        }

        /// <summary>
        /// Builds the field from a MYSQL_FIELD, casting its size to int and its flags to uint.
        /// </summary>
        internal CMyField(MYSQL_FIELD field)
            : this(field.Name, field.Type, (int)field.Size, (uint)field.Flags)
        {

        }

        ~CMyField()
        {

        }

        #endregion

        #region "Clone"

        /// <summary>
        /// Public shallow copy that hides object.MemberwiseClone. All fields are strings, ints or
        /// enums, so the copy carries the same values.
        /// </summary>
        public CMyField MemberwiseClone()
        {
            return ((CMyField)(base.MemberwiseClone()));
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion

        #region "Properties"

        public String Name
        {
            get
            {
                return m_sName;
            }
        }


        #region "type"
        public DBDefs.eSQLType Type
        {
            get
            {
                return m_eType;
            }
        }

        /// <summary>
        /// Appends the length only for String columns, for example a length of 50 gives
        /// "String(50)"; every other type gives its enum name.
        /// </summary>
        public String GetFieldTypeString()
        {
            if (Type == DBDefs.eSQLType.String)
            {
                return (String.Format("String({0})", Length));
            }
            return (Type.ToString());
        }
        #endregion

        public int Length
        {
            get
            {
                return (m_nLength);
            }
        }


        private eFieldAttr Flags
        {
            get
            {
                return (m_eFlags);
            }
        }

        #region "Kommunikation mit der Datenbank"

        /// <summary>
        /// Each key and attribute property tests one bit of the flags and is true when that bit is
        /// set.
        /// </summary>
        public bool PrimaryKey
        {
            get
            {
                return ((m_eFlags & eFieldAttr.PRI_KEY_FLAG) != 0);
            }
        }

        public bool UniqueKey
        {
            get
            {
                return ((m_eFlags & eFieldAttr.UNIQUE_KEY_FLAG) != 0);
            }
        }

        public bool PartOfMultipleKey
        {
            get
            {
                return ((m_eFlags & eFieldAttr.MULTIPLE_KEY_FLAG) != 0);
            }
        }

        public bool PartOfKey
        {
            get
            {
                return ((m_eFlags & eFieldAttr.PART_KEY_FLAG) != 0);
            }
        }

        public bool NotNull
        {
            get
            {
                return ((m_eFlags & eFieldAttr.NOT_NULL_FLAG) != 0);
            }
        }

        public bool Blob
        {
            get
            {
                return ((m_eFlags & eFieldAttr.BLOB_FLAG) != 0);
            }
        }

        public bool Binary
        {
            get
            {
                return ((m_eFlags & eFieldAttr.BINARY_FLAG) != 0);
            }
        }

        public bool NumField
        {
            get
            {
                return ((m_eFlags & eFieldAttr.NUM_FLAG) != 0);
            }
        }

        #region "Hilfsfunktionen"
        public bool TextField
        {
            get
            {
                return (m_eType == DBDefs.eSQLType.String || m_eType == DBDefs.eSQLType.Memo);
            }
        }
        #endregion

        /// <summary>
        /// True for String, Memo, blob-flagged and DateTime columns. CMyKey.CreateClause uses it to
        /// decide whether a value is wrapped in single quotes.
        /// </summary>
        public bool NeedKommas
        {
            get
            {
                return (TextField || Blob || (m_eType == DBDefs.eSQLType.DateTime));
            }
        }

        public bool AutoNumber
        {
            get
            {
                return ((m_eFlags & eFieldAttr.AUTO_INCREMENT_FLAG) != 0);
            }
        }
        #endregion
        #endregion

        public override string ToString()
        {
            return (String.Format("{0} ({1})", Name, GetFieldTypeString()));
        }
    }

    #endregion

    #region "CMyTable"

    /// <summary>
    ///  Beschreibt eine Tabelle
    /// </summary>
    public class CMyTable : IDisposable, ICloneable
    {
        private CMyDatabase m_db = null;
        private String m_sTableName = "";

        private CTableCacheEntry m_Table = null;

        #region "Construction & destruction"

        /// <summary>
        ///  Tabelle erstellen.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="TableName"></param>
        public CMyTable(CMyDatabase db, String TableName)
        {

            // Needs a database and a non-empty table name. The entry is taken from the shared
            // cache, or loaded into it when missing.
            if (db == null)
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "db", "Die Datenbank muss vorhanden sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");


            m_db = db;

            m_Table = db.Server.TABLE_CACHE.Register(m_db,TableName);
            m_sTableName = TableName;
            //  Nach einem restore gehen die Felder verloren wenn die Tabelle in einem Systemtray-Programm benutzt wurde
            if (m_Table != null)
            {
                // An entry with no fields makes the constructor empty the whole table cache and
                // register this table again.
                if (m_Table.FieldCount == 0)
                {
                    db.Server.TABLE_CACHE.RemoveAll();
                    m_Table = db.Server.TABLE_CACHE.Register(m_db,TableName);
                }
            }

            // A null entry means the table listed no fields or SHOW TABLE STATUS returned no row,
            // so the table counts as not found.
            if (m_Table == null)
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, String.Format("Die Tabelle: {0}.{1} wurde nicht gefunden", m_db.DatabaseName, TableName));

            //  kann sich auch ändern durch switch zwischen Systemtray und normalem client
            m_sTableName = m_Table.TableName;
        }

        ~CMyTable()
        {
            m_db = null;
            m_Table = null;
        }

        /// <summary>
        /// Drops both references without touching the shared cache entry. Afterwards Valid returns
        /// false and members that use m_db or m_Table no longer work.
        /// </summary>
        public void Dispose()
        {
            m_db = null;
            m_Table = null;
            GC.SuppressFinalize(this);
        }
        #endregion

        #region "Clone"

        /// <summary>
        ///  Erstellt eine Kopie von sich selbst
        /// </summary>
        /// <returns></returns>
        public CMyTable MemberwiseClone()
        {
            // The copy shares the same database object and cache entry as the original.
            return ((CMyTable)(base.MemberwiseClone()));
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion

        #region "Properties"

        /// <summary>
        ///  Name dieser Tabelle
        /// </summary>
        public String TableName { get { return m_sTableName; } }

        /// <summary>
        ///  Datenbank gibt seinen Namen wieder der zu dieser Tabelle gehört
        /// </summary>
        public String DatabaseName { get { return (m_db.DatabaseName); } }

        /// <summary>
        ///  Ist diese Tabelle gültig ?
        /// </summary>
        public bool Valid { get { return (m_Table != null); } }

        /// <summary>
        ///  Gibt die/den Primärschlüsselfelder als kommaseparierte Liste wieder.
        /// </summary>
        /// <returns></returns>
        public String GetPrimaryKeyFieldName()
        {
            // Walks the columns from last to first, so names come out in reverse column order. For
            // columns id, a, b with id and b primary, the result is "b,id"; with no primary key it
            // is empty.
            String sPK = "";

            int n = FieldCount - 1;
            while (n >= 0)
            {
                CMyField f = GetField(n);
                if (f != null && f.PrimaryKey)
                {
                    if (sPK.Length > 0)
                        sPK += ",";
                    sPK += f.Name;
                }
                --n;
            }

            return (sPK);
        }

        #region "Transaktionsfähigkeit"

        /// <summary>
        /// Unterstützt diese Tabelle Transaktionen ?
        /// </summary>
        public bool SupportTransaction { get { return (m_Table.SupportTransaction); } }

        /// <summary>
        /// Gibt die Anzahl der Tupel in der angegebenen Tabelle zurück
        /// </summary>
        /// <returns></returns>
        public long GetRecordCount()
        {
            // Opens a record on the cached table name, runs its count query and disposes the
            // record before returning.
            using (CMyRec rec = new CMyRec(m_db, m_Table.TableName))
            {
                return rec.CountSQL();
            }
        }

        public bool IsEmpty()
        {
            // Runs a new count query on every call.
            return (GetRecordCount() <= 0);
        }

        #endregion

        #region "TABLE TYPES"
        public eTableTypes TableType { get { return (m_Table.TableType); } }
        #endregion

        #region "SIZE of table"

        public long GetTableDataSize()
        {
            using (CMyRec rec = new CMyRec(m_db))
            {
                // The table name is used as a LIKE pattern, with backslashes and single quotes
                // doubled. No result row makes the method throw ResultUnexpected;
                // GetTableIndexSize works the same way but reads Index_length.
                String q = string.Format("SHOW TABLE STATUS FROM `{0}` LIKE '{1}'", m_db.DatabaseName, TableName.Replace("\\", "\\\\").Replace("'", "''"));
                if (rec.Select(q) > 0)
                    return (rec.GetFieldInt64("Data_length"));
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, String.Format("{0} muss ein Resultat liefern", q));
            }

        }

        public long GetTableIndexSize()
        {
            using (CMyRec rec = new CMyRec(m_db))
            {
                String q = string.Format("SHOW TABLE STATUS FROM `{0}` LIKE '{1}'", m_db.DatabaseName, TableName.Replace("\\", "\\\\").Replace("'", "''"));
                if (rec.Select(q) > 0)
                    return (rec.GetFieldInt64("Index_length"));
                throw new CMySQLException(CMySQLException.eError.ResultUnexpected, String.Format("{0} muss ein Resultat liefern", q));
            }
        }
        #endregion

        #region "Fields"

        /// <summary>
        /// Reads the cache entry directly, so it needs m_Table to be set.
        /// </summary>
        public int FieldCount { get { return (m_Table.FieldCount); } }

        public String GetFieldName(int FieldIndex)
        {
            return (GetField(FieldIndex).Name);
        }

        public CMyField GetField(int FieldIndex)
        {
            // Fails with MemberNotValid when the entry was dropped, and with FieldIndexOutOfRange
            // for an index outside 0 to FieldCount-1.
            if (m_Table == null)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_Table", "Die Tabelle muss vorhanden sein");

            if (FieldIndex < 0 || FieldIndex >= FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, FieldIndex, FieldCount, "CMyTable");

            return (m_Table[FieldIndex]);
        }

        public CMyField GetField(String FieldName)
        {
            // An unknown or empty name gives -1 from FindField, which GetField(int) then rejects
            // with FieldIndexOutOfRange.
            int n = m_Table.FindField(FieldName);

            return (GetField(n));
        }

        public CMyField this[int FieldIndex]
        {
            get
            {
                return GetField(FieldIndex);
            }
        }

        public CMyField this[String FieldName]
        {
            get
            {
                return GetField(FieldName);
            }
        }

        public bool ExistField(String FieldName)
        {
            // Returns false for an empty name, because FindField gives -1 for it.
            return (m_Table.FindField(FieldName) != -1);
        }

        public int GetFieldIndex(String FieldName)
        {
            // Unlike ExistField, an empty name throws ParameterInvalid here; an unknown name
            // returns -1.
            if (String.IsNullOrEmpty(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", "Der Felder-Name darf nicht leer sein");

            return (m_Table.FindField(FieldName));
        }

        public int GetFieldSize(String FieldName)
        {
            return (GetField(FieldName).Length);
        }

        public DBDefs.eSQLType GetFieldType(String FieldName)
        {
            return (GetField(FieldName).Type);
        }

        public String GetFieldTypeString(String FieldName)
        {
            return (GetField(FieldName).GetFieldTypeString());
        }


        /// <summary>
        /// Builds a backticked list in column order, such as "`a`, `b`, `c`", then removes the
        /// names in ExceptFields. A table with no fields throws MemberNotValid.
        /// </summary>
        public String GetFields(string ExceptFields)
        {
            int count = FieldCount;
            if (count <= 0)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.FieldCount", "Die Tabelle enthält keine Felder");

            StringBuilder sb = new StringBuilder(2048);
            for (int n = 0; n < count; ++n)
            {
                if (sb.Length == 0)
                    sb.Append("`");
                else
                    sb.Append(", `");

                sb.Append(GetFieldName(n));
                sb.Append("`");
            }

            return RemoveFieldsFromFieldList(sb.ToString(), ExceptFields);
        }
        public String GetFields()
        {
            return (GetFields(""));
        }

        /// <summary>
        /// RemoveFields is a comma-separated list. Each name is first searched with backticks and
        /// then without, ignoring case, and only the first match is removed. Example: "`a`, `b`,
        /// `c`" becomes "`a`, `b`, `c`,"; removing b cuts "`b`," to leave "`a`,  `c`,", and after
        /// the space collapse and trim the result is "`a`, `c`".
        /// </summary>
        public String RemoveFieldsFromFieldList(String FieldList, String RemoveFields)
        {
            if (String.IsNullOrEmpty(FieldList))
                return (FieldList);

            if (String.IsNullOrEmpty(RemoveFields))
                return (FieldList);

            //  im Fall myqry = mysql_query(...) ist am Ende kein Komma 
            //  sonst wurde das letzte Feld nicht erkannt
            FieldList += ",";

            foreach (String s in RemoveFields.Split(new char[] { ',' }))
            {
                //  ganzes Feld mit backticken
                String fld = "`" + s.Trim(new Char[] { ',', ' ', '`' }) + "`,";
                int p = FieldList.IndexOf(fld, 0, StringComparison.OrdinalIgnoreCase);
                if (p == -1)
                {
                    //  ganznes Feld ohne backticken
                    fld = fld.Trim(new Char[] { ',', '`' }) + ",";
                    p = FieldList.IndexOf(fld, 0, StringComparison.OrdinalIgnoreCase);
                    // Skips matches that are only the tail of a longer name. Removing id from "a,
                    // rid," finds "id," after the letter r and searches on. A match at position 0
                    // is accepted.
                    while (p > 0 && FieldList[p - 1] != ',' && FieldList[p - 1] != ' ')
                        p = FieldList.IndexOf(fld, p + 1, StringComparison.OrdinalIgnoreCase);
                }
                if (p != -1)
                {
                    FieldList = FieldList.Remove(p, fld.Length);
                }
            }

            int bad;
            // Loops because one Replace pass can leave double spaces behind, for example four
            // spaces first become two.
            while ((bad = FieldList.IndexOf("  ")) != -1)
            {
                FieldList = FieldList.Replace("  ", " ");
            }
            FieldList = FieldList.Trim(new Char[] { ',', ' ' });

            return (FieldList);
        }
        #endregion

        #region "Cache"

        /// <summary>
        /// Löscht den gesamten Cache aller Tabellen
        /// </summary>
        public void ClearTableCache()
        {
            // Empties the server's whole table cache and then reloads only this table's entry.
            m_db.Server.ClearTableCache();
            RegisterTable(true);
        }


        /// <summary>
        /// With bReloadIt, this table's cache entry is cleared and loaded again. Without it, the
        /// table registers only when no entry is held. If the entry is still null afterwards, it
        /// throws MemberNotValid.
        /// </summary>
        public bool RegisterTable(bool bReloadIt)
        {
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "this.TableName", "Der Tabellen-Name darf nicht leer sein");

            if (bReloadIt || m_Table == null)
            {
                if (bReloadIt)
                    m_db.Server.ClearTableCache(TableName);
                m_Table = m_db.Server.TABLE_CACHE.Register(m_db, TableName);
            }

            if (m_Table == null)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_Table", "Die Tabelle wurde nicht gefunden");

            return (true);
        }

        public bool UnregisterTable()
        {
            // Returns false for an empty name, or when the server cache reports nothing cleared.
            // On success the entry is dropped, so Valid becomes false.
            if (String.IsNullOrEmpty(TableName))
                return (false);

            if (m_db.Server.ClearTableCache(TableName))
            {
                m_Table = null;
                return (true);
            }

            return (false);
        }
        #endregion
        #endregion

        public override string ToString()
        {
            return (String.Format("CMyTable: {0}.{1} (Fields: {2})", DatabaseName, TableName, FieldCount));
        }
    }
    #endregion

    #region "CTableCache"

    /// <summary>
    /// Cached column list of one table, plus a map from each normalized field name to its list
    /// index. AddField appends to the list and then maps the new index. A name whose key is already
    /// in the map makes Dictionary.Add throw ArgumentException.
    /// </summary>
    class CTableCacheEntry
    {
        #region "ctor"
        protected String MakeKey(String FieldName)
        {
            return (MyDB.MakeFieldName(FieldName));
        }

        private String m_TableName = "";
        private String m_TableType = "";

        List<CMyField> m_Fields = new List<CMyField>(257);
        Dictionary<String, int> m_FieldMap = new Dictionary<String, int>(257);

        private bool m_bSupportTransaction = false;

        internal CTableCacheEntry(String TableName)
        {
            // The table name is stored after MyDB.MakeFieldName normalization, and TableName
            // returns that form.
            m_TableName = MakeKey(TableName);
        }

        ~CTableCacheEntry()
        {
            RemoveAll();
        }
        #endregion

        #region "Table-Parameter"

        #region "NAME und TYP"

        public String TableName
        {
            get
            {
                return m_TableName;

            }
        }

        public String TableTypeString
        {
            get
            {
                return m_TableType;
            }
            internal set
            {
                m_TableType = value;
            }

        }

        public eTableTypes TableType
        {
            get
            {
                // Compares the engine text ignoring case. MEMORY and HEAP both map to Memory; any
                // other text, including an empty string, gives Unknown.
                String TT = TableTypeString;

                if (0 == String.Compare(TT, "MYISAM", true))
                    return (eTableTypes.MyISAM);
                if (0 == String.Compare(TT, "INNODB", true))
                    return (eTableTypes.InnoDB);
                if (0 == String.Compare(TT, "BDB", true))
                    return (eTableTypes.Bdb);
                if (0 == String.Compare(TT, "MEMORY", true) || 0 == String.Compare(TT, "HEAP", true))
                    return (eTableTypes.Memory);
                if (0 == String.Compare(TT, "MERGE", true))
                    return (eTableTypes.Merge);
                if (0 == String.Compare(TT, "EXAMPLE", true))
                    return (eTableTypes.Example);
                if (0 == String.Compare(TT, "FEDERATED", true))
                    return (eTableTypes.Federated);
                if (0 == String.Compare(TT, "CSV", true))
                    return (eTableTypes.Csv);
                if (0 == String.Compare(TT, "BLACKHOLE", true))
                    return (eTableTypes.Blackhole);
                if (0 == String.Compare(TT, "ARCHIVE", true))
                    return (eTableTypes.Archive);
                return (eTableTypes.Unknown);
            }
        }
        #endregion

        #region "Anzahl der Felder"

        public int FieldCount
        {
            get
            {
                return (m_Fields.Count);
            }
        }
        #endregion

        #region "Transaktionsfähigkeit"

        public bool SupportTransaction
        {
            get
            {
                return (m_bSupportTransaction);
            }
            internal set
            {
                m_bSupportTransaction = value;
            }
        }

        #endregion

        #endregion

        #region "Methods"

        public void RemoveAll()
        {
            m_Fields.Clear();
            m_FieldMap.Clear();
        }

        public int FindField(String FieldName)
        {
            // Null or empty names return -1 without a lookup; other names are normalized the same
            // way as in AddField.
            if (string.IsNullOrEmpty(FieldName))
                return (-1);

            int n = -1;
            if (m_FieldMap.TryGetValue(MakeKey(FieldName), out n))
            {
                return (n);
            }
            return (-1);
        }

        public int AddField(MYSQL_FIELD field)
        {
            return (AddField(field.Name,field.Type,(int)field.Size, field.Flags));
        }

        internal int AddField(String name, DBDefs.eSQLType type, int length, eFieldAttr flags)
        {
            CMyField f = new CMyField(name, type, length,(UInt32)flags);
            int n = 0;
            m_Fields.Add(f);
            n = m_Fields.Count - 1;

            m_FieldMap.Add(MakeKey(f.Name), n);

            return (n);
        }


        #region "indexer"

        public CMyField this[int FieldIndex]
        {
            get
            {
                return (m_Fields[FieldIndex]);
            }

        }

        public CMyField this[String FieldName]
        {
            get
            {
                // An unknown name gives -1, which the list indexer rejects with
                // ArgumentOutOfRangeException.
                return (this[FindField(FieldName)]);
            }
        }
        #endregion

        public override string ToString()
        {
            return (String.Format("CTableCacheEntry: {0} ({1})",TableName,TableTypeString));
        }
        #endregion

    }
    #endregion

    #region "CTableCache"
    
    /// <summary>
    ///  Speichert alle gecachte Tabellen der derzeitigen Datenbank
    /// </summary>
    class CTableCache : IDisposable
    {
        /// <summary>
        /// Every table name is normalized through MyDB.MakeTableName before it is used as a key,
        /// and FindTable, Remove and Register all rely on this.
        /// </summary>
        protected String MakeKey(String TableName)
        {
            return (MyDB.MakeTableName(TableName));
        }

        //   Liste aller gecache Tabellen

        private Dictionary<String, CTableCacheEntry> m_TableMap = new Dictionary<String, CTableCacheEntry>(257);

        #region "ctor"

        public CTableCache()
        {
            ;
        }

        ~CTableCache()
        {

        }
        #endregion

        public void RemoveAll()
        {
            if(m_TableMap != null)
                m_TableMap.Clear();
        }

        public void Dispose()
        {
            RemoveAll();
            GC.SuppressFinalize(this);
        }


        public bool Remove(String TableName)
        {
            // The name is normalized here and again inside FindTable. The method returns false
            // when the table was not cached.
            TableName = MakeKey(TableName);

            CTableCacheEntry te = FindTable(TableName);
            if (te == null)
                return (false);

            if (m_TableMap.Remove(TableName))
                return (true);

            return (false);
        }
        
        /// <summary>
        ///  Gibt den Zeiger auf den TableEntry wieder wenn Tabelle existiert
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public CTableCacheEntry FindTable(String TableName)
        {
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");

            CTableCacheEntry t = null;

            TableName = MakeKey(TableName);

            if (m_TableMap.TryGetValue(TableName, out t))
            {
                return (t);
            }
            return (null);
        }

        /// <summary>
        ///  Löscht den Cache der Tabellen innerhalb der angegebenen Datenbank
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public bool RemoveTables(CMyDatabase db)
        {
            // Needs an open database. It splits the comma-separated list from GetTables, removes
            // each non-empty name from the cache and always returns true.
            if (db == null || !db.IsOpen)
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "db", "Die Datenbank muss geöffnet sein");

            String[] tn = db.GetTables().Split(new char[] { ',' });
            foreach (String t in tn)
            {
                if (!String.IsNullOrEmpty(t))
                    Remove(t);
            }
            return (true);
        }

        public int Count
        {
            get
            {
                return (m_TableMap.Count);
            }
        }

        /// <summary>
        ///  Registriert eine neue Tabelle
        /// </summary>
        /// <param name="TableName"></param>
        public CTableCacheEntry Register(CMyDatabase db, String TableName)
        {
            // Returns the cached entry when one exists. Otherwise it lists the table's fields,
            // caches a new entry, and fills in the engine from SHOW TABLE STATUS. It returns null,
            // caching nothing, when either step finds nothing.
            if (db == null)
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "db", "Datenbank muss vorhanden sein");
            if (String.IsNullOrEmpty(TableName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");

            CTableCacheEntry t = FindTable(TableName);
            if (t != null)
                return (t);

            // Opens the database when it is not connected and throws ParameterInvalid if opening
            // fails.
            if (!db.Connected)
                if (!db.Open())
                    throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "db", "Die Datenbank muss geöffnet sein oder connected sein");



            using (MySQL.mysql_result fields = new MySQL.mysql_result(db.Connection))
            {
                // Surrounding spaces and backticks are trimmed, so "`orders`" is listed and cached
                // as orders.
                TableName = TableName.Trim(new Char[] { ' ', '`' });

                int n = fields.ListFields(TableName);
                if (n <= 0)
                    return (null);

                t = new CTableCacheEntry(TableName);

                for (int i = 0; i < n; ++i)
                {
                    t.AddField(fields.FetchField(i));
                }
            }
            // The entry is added before the status query, so an empty status result can take it
            // out again through Remove.
            m_TableMap.Add(MakeKey(TableName), t);

            String sQuery = String.Format("SHOW TABLE STATUS FROM `{0}` LIKE '{1}'", db.DatabaseName, TableName.Replace("\\", "\\\\").Replace("'", "''"));

            MySQL.mysql_result rs = new MySQL.mysql_result(db.Connection);
            db.ExecuteQuery(sQuery, ref rs);
            if (rs.RecordCount <= 0)
            {
                //  Rollback
                Remove(TableName);
                return (null);
            }

            int nFields = rs.FieldCount;
            // Reads the engine from the Engine column, or from a column named Type when Engine is
            // absent.
            int nTypeIdx = rs.GetFieldIndex("Engine");

            if (nTypeIdx == -1)
                nTypeIdx = rs.GetFieldIndex("Type");

            if (nTypeIdx != -1 && nTypeIdx < nFields)
            {
                rs.MoveTo(0);

                sQuery = (String)rs.GetColData(nTypeIdx);
            }

            // When neither column is found, sQuery still holds the query text, so that text
            // becomes the type string and TableType gives Unknown.
            t.TableTypeString = sQuery;

            //  InnoDB unterstützt Transaktionen
            if (String.Compare(sQuery, "InnoDB", true) == 0)
                t.SupportTransaction = true;

            // This result is not in a using block, so it is freed and disposed by hand. The early
            // return above skips this step.
            rs.FreeResult();
            rs.Dispose();

            return (t);
        }

        public override string ToString()
        {
            return (string.Format("CTableCache: {0} Tables", Count));
        }
    }
    #endregion

}
