/*
 * Builds the condition part of a MySQL WHERE clause from an ordered list of field, operator and
 * value entries. The typed Add overloads turn their value into text and pass it to the string Add,
 * which runs it through MyDB.CheckMySQLString; the GUID and date overloads go straight to Append.
 * Append strips one pair of outer quotes and stores the entry. CreateClause later checks each
 * entry's field against the record's table and joins the conditions with AND, quoting values only
 * for fields whose NeedKommas is true. Entries can be read, and their value or operator replaced,
 * by index or by field name; the static MakeKey helpers return a key with one "=" entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CALROREX.Database.MySQL
{
    public class CMyKey
    {
        /// <summary>
        /// One stored condition: the field name, the comparison operator, and the value text. A
        /// null value, or the text "null" in any case, later becomes IS NULL or IS NOT NULL instead
        /// of a comparison.
        /// </summary>
        protected struct key_entry
        {
            public String name;
            public String oper;
            public String wert;

            public key_entry(String Name, String Oper, String Wert)
            {
                name = Name;
                oper = Oper;
                wert = Wert;
            }
        }

        #region "Hilfsfunktionen"

        /// <summary>
        /// Common end point for all Add overloads. It rejects an empty field name and turns a null
        /// or empty operator into "=". It returns this, so calls can be chained like key.Add("a",
        /// 1).Add("b", "x").
        /// </summary>
        protected CMyKey Append(String FieldName, String Text, String Comp)
        {
            if (String.IsNullOrEmpty(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", "Der Feld-Name darf nicht leer sein");

            if (String.IsNullOrEmpty(Comp))
                Comp = "=";

            //  Im Fall dass ein bereits fertiger Wert von extern mitgegeben wird
            //  und Anführungszeichen entfernen
            if (Text != null && Text.Length > 1)
            {
                char cTextStart = Text[0];
                char cTextEnd = Text[Text.Length - 1];

                if ((cTextStart == '\'' && cTextEnd == '\'') ||
                    (cTextStart == '"' && cTextEnd == '"'))
                {
                    Text = Text.Remove(0, 1);
                    Text = Text.Remove(Text.Length - 1, 1);
                }
            }

            // Entries keep their insertion order and the same field may be added more than once,
            // each copy giving its own condition in the clause.
            m_data.Add(new key_entry(FieldName, Comp, Text));
            return (this);
        }

        #endregion


        protected List<key_entry> m_data = new List<key_entry>(5);

        public CMyKey()
        {
            ;
        }

        /// <summary>
        /// The finalizer only empties the entry list.
        /// </summary>
        ~CMyKey()
        {
            Clear();
        }

        #region "Properties"

        public void Clear()
        {
            m_data.Clear();
        }


        /// <summary>
        ///  wie vielen Einträge gibt es in dieser Tabelle
        /// </summary>
        public int Count { get { return (m_data.Count); } }

        /// <summary>
        ///  Enthält der Key-Array Daten ?
        /// </summary>
        public bool Empty { get { return (Count <= 0); } }

        /// <summary>
        ///  gibt den Name der ersten Spalte in der Liste wieder
        /// </summary>
        public String FirstFieldName
        {
            // Returns an empty string instead of throwing when the key has no entries.
            get
            {
                if (Empty)
                    return ("");

                return (m_data[0].name);
            }
        }
        #endregion

        #region "Aufbau der Abfrage"

        /// <summary>
        /// Needs a record with a table name and a key with at least one entry, otherwise it throws
        /// ParameterInvalid or MemberNotValid. The field of every entry must exist in that table,
        /// checked through rs.GetTableField.
        /// </summary>
        public String CreateClause(CMyRec rs)
        {
            if (rs == null)
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "rs", "CMyRec muss gültig sein");

            if (String.IsNullOrEmpty(rs.TableName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "rs.TableName", "Der Tabellen-Name darf nicht leer sein");

            if (Empty)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this", "Der Key darf nicht leer sein");

            String TableName = rs.TableName;

            StringBuilder sClause = new StringBuilder(1024);

            // The outer parentheses are added only for two or more entries, so a single condition
            // comes back as just "(`t`.`f` = 5)".
            if (m_data.Count > 1)
                sClause.Append("(");


            for (int n = 0; n < m_data.Count; ++n)
            {
                key_entry ke = m_data[n];

                //  Feld der Tabelle bereits bekannt ? 
                CMyField f = rs.GetTableField(ke.name);
                if (f == null)
                {
                    // A field name the table does not have stops the whole build with
                    // ResultUnexpected; no partial clause is returned.
                    throw new CMySQLException(CMySQLException.eError.ResultUnexpected, String.Format("Feld: {1}.{0} nicht vorhanden!", ke.name, TableName));
                }

                // The length test puts AND between conditions but not before the first one. With
                // several entries the builder already holds "(", whose length is 1, and with one
                // entry it is empty.
                if (sClause.Length > 1)
                    sClause.Append(" AND ");

                sClause.Append("(`");
                sClause.Append(TableName);
                sClause.Append("`.`");
                sClause.Append(ke.name);
                sClause.Append("` ");

                // Only the "=" operator gives IS NULL. Any other operator, such as "<>" or "LIKE",
                // gives IS NOT NULL for a null value.
                if (ke.wert == null || String.Compare(ke.wert, "null", true) == 0)
                {
                    if (ke.oper == "=")
                        sClause.Append("IS NULL)");
                    else
                        sClause.Append("IS NOT NULL)");
                }
                else
                {
                    // Example: Id = 5 on a numeric field and Name = abc on a String field give
                    // "((`t`.`Id` = 5) AND (`t`.`Name` = 'abc'))" for table t.
                    sClause.Append(ke.oper);
                    if (f.NeedKommas)
                        sClause.Append(" '");
                    else
                        sClause.Append(" ");

                    sClause.Append(ke.wert);
                    if (f.NeedKommas)
                        sClause.Append("')");
                    else
                        sClause.Append(")");
                }

            }

            if (m_data.Count > 1)
                sClause.Append(")");

            return (sClause.ToString());
        }
        #endregion

        #region "Accessor"

        /// <summary>
        /// Linear search that ignores case and returns the index of the first match, or -1 when no
        /// entry has that field name.
        /// </summary>
        public int GetFieldIndex(String FieldName)
        {
            if (String.IsNullOrEmpty(FieldName))
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", "Der Felder-Name darf nicht leer sein");

            for (int n = 0; n < Count; ++n)
            {
                if (String.Compare(GetFieldName(n), FieldName, true /* ignore case */) == 0)
                {
                    return n;
                }
            }
            return (-1);
        }
        /// <summary>
        /// This and the other index accessors accept only 0 to Count-1 and throw
        /// FieldIndexOutOfRange otherwise.
        /// </summary>
        public String GetFieldName(int nIndex)
        {
            if (nIndex < 0 || nIndex >= Count)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, nIndex, Count, "CMyKey");

            return (m_data[nIndex].name);
        }

        public String GetOperator(int nIndex)
        {
            if (nIndex < 0 || nIndex >= Count)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, nIndex, Count, "CMyKey");

            return (m_data[nIndex].oper);
        }

        public String GetFieldValue(int nIndex)
        {
            if (nIndex < 0 || nIndex >= Count)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, nIndex, Count, "CMyKey");

            return (m_data[nIndex].wert);
        }

        /// <summary>
        /// Gives the new text the same treatment as Add and Append. It calls CheckMySQLString with
        /// the LIKE flag taken from the stored operator, then strips outer quotes. Name and
        /// operator stay unchanged. The entry is rebuilt and put back at the same index because
        /// key_entry is a struct, and List returns a copy that cannot be changed in place.
        /// </summary>
        public bool ReplaceValue(int nIndex, String Text)
        {
            if (nIndex < 0 || nIndex >= Count)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, nIndex, Count, "CMyKey");
 
            key_entry ke;

            // Null or empty text skips CheckMySQLString. A null value then turns into an IS NULL
            // or IS NOT NULL condition in CreateClause.
            if (!String.IsNullOrEmpty(Text))
            {
                String Oper = m_data[nIndex].oper;
                bool Like = Oper != null && 0 == String.Compare(Oper, "LIKE", true);
                Text = MyDB.CheckMySQLString(Text, Like);
            }

            //  Im Fall dass ein bereits fertiger Wert von extern mitgegeben wird
            //  und Anführungszeichen entfernen
            if (Text != null && Text.Length > 1)
            {
                char cTextStart = Text[0];
                char cTextEnd = Text[Text.Length - 1];

                if ((cTextStart == '\'' && cTextEnd == '\'') ||
                    (cTextStart == '"' && cTextEnd == '"'))
                {
                    Text = Text.Remove(0, 1);
                    Text = Text.Remove(Text.Length - 1, 1);
                }
            }

            ke = new key_entry(m_data[nIndex].name, m_data[nIndex].oper, Text);

            m_data.RemoveAt(nIndex);
            m_data.Insert(nIndex, ke);

            return (true);
        }

        /// <summary>
        /// Stores Comp as given. Unlike Append, an empty or null operator is not replaced by "=".
        /// </summary>
        public bool ReplaceOperator(int nIndex, String Comp)
        {
            if (nIndex < 0 || nIndex >= Count)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, nIndex, Count, "CMyKey");

            key_entry ke = new key_entry(m_data[nIndex].name, Comp, m_data[nIndex].wert);

            m_data.RemoveAt(nIndex);
            m_data.Insert(nIndex, ke);

            return (true);
        }

        /// <summary>
        /// An unknown field name gives index -1, which the index overload rejects with
        /// FieldIndexOutOfRange. An empty name throws ParameterInvalid from GetFieldIndex.
        /// </summary>
        public bool ReplaceValue(String FieldName,String Text)
        {
            return (ReplaceValue(GetFieldIndex(FieldName),Text));
        }

        public bool ReplaceOperator(String FieldName,String Comp)
        {
            return (ReplaceOperator(GetFieldIndex(FieldName), Comp));
        }
        #endregion

        #region "add"

        #region "STRING"

        /// <summary>
        /// The LIKE flag is found ignoring case. A null Comp is accepted here and becomes "=" in
        /// Append.
        /// </summary>
        public CMyKey Add(String FieldName, String Text, String Comp)
        {
            bool Like = Comp != null && 0 == String.Compare(Comp, "LIKE", true);

            if (!String.IsNullOrEmpty(Text))
                Text = MyDB.CheckMySQLString(Text, Like);

            return (Append(FieldName, Text, Comp));
        }

        public CMyKey Add(String FieldName, String Text)
        {
            return (Add(FieldName, Text, "="));
        }
        #endregion

        #region "GUID"

        /// <summary>
        /// Guid.Empty is stored as "null" and so becomes an IS NULL condition. Any other GUID is
        /// wrapped in single quotes that Append strips again, so the stored value is the bare text
        /// from MyDB.TextFromGUID, without a CheckMySQLString pass.
        /// </summary>
        public CMyKey Add(String FieldName, Guid guid, String Comp)
        {
            if (guid == Guid.Empty)
            {
                return (Append(FieldName, "null", Comp));
            }

            String Text = "'" + MyDB.TextFromGUID(guid) + "'";

            return (Append(FieldName, Text, Comp));
        }

        public CMyKey Add(String FieldName, Guid guid)
        {
            return Add(FieldName, guid, "=");
        }
        #endregion

        #region "INT32"

        /// <summary>
        /// The integer overloads for int, Int64, Int16, Byte and UInt32 all convert with
        /// Convert.ToString and then go through the string Add.
        /// </summary>
        public CMyKey Add(String FieldName, int Value, String Comp)
        {
            return (Add(FieldName, Convert.ToString(Value), Comp));
        }

        public CMyKey Add(String FieldName, int Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "INT64"
        public CMyKey Add(String FieldName, Int64 Value, String Comp)
        {
            return (Add(FieldName, Convert.ToString(Value), Comp));
        }

        public CMyKey Add(String FieldName, Int64 Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "INT16"
        public CMyKey Add(String FieldName, Int16 Value, String Comp)
        {
            return (Add(FieldName, Convert.ToString(Value), Comp));
        }

        public CMyKey Add(String FieldName, Int16 Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "UINT8"

        public CMyKey Add(String FieldName, Byte Value, String Comp)
        {
            return (Add(FieldName, Convert.ToString(Value), Comp));
        }

        public CMyKey Add(String FieldName, Byte Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "UINT"
        public CMyKey Add(String FieldName, UInt32 Value, String Comp)
        {
            return (Add(FieldName, Convert.ToString(Value), Comp));
        }

        public CMyKey Add(String FieldName, UInt32 Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "FLOAT"

        public CMyKey Add(String FieldName, Double Value, String Comp)
        {
            // Uses the invariant culture, so the decimal point is always '.', with at most eight
            // decimals and no trailing zeros: 3.0 gives "3" and 0.1234567891 gives "0.12345679".
            return (Add(FieldName, Value.ToString("0.########", System.Globalization.CultureInfo.InvariantCulture), Comp));
        }

        public CMyKey Add(String FieldName, Double Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "BOOL"
        public CMyKey Add(String FieldName, bool Value, String Comp)
        {
            // Stored as the literal text TRUE or FALSE, which is still passed through
            // CheckMySQLString by the string Add.
            return (Add(FieldName, (Value) ? "TRUE" : "FALSE", Comp));
        }

        public CMyKey Add(String FieldName, bool Value)
        {
            return (Add(FieldName, Value, "="));
        }
        #endregion

        #region "CDate"
        public CMyKey Add(String FieldName, CALROREX.Standard.CALROREXDateTime.CDateTime date, String Comp)
        {
            // An invalid date is stored as "null", so it becomes an IS NULL condition with "=".
            if (!date.Valid)
            {
                return (Append(FieldName, "null", Comp));
            }

            // t is nonzero when any of hour, minute or second is above zero, and d likewise for
            // year, month and day. Both nonzero give the full date and time; only a date part
            // gives yyyy-MM-dd, for example at midnight; all zero gives HH:mm:ss. The text goes to
            // Append without a CheckMySQLString pass.
            int t = Math.Max(Math.Max(Math.Max(0, date.Hour), date.Minute), date.Second);
            int d = Math.Max(Math.Max(Math.Max(0, date.Year), date.Month), date.Day);
            if (t != 0 && d != 0)
                return (Append(FieldName, date.ToString("yyyy-MM-dd HH:mm:ss"), Comp));

            if (d != 0)
                return (Append(FieldName, date.ToString("yyyy-MM-dd"), Comp));

            return (Append(FieldName, date.ToString("HH:mm:ss"), Comp));
        }

        public CMyKey Add(String FieldName, CALROREX.Standard.CALROREXDateTime.CDateTime date)
        {
            return (Add(FieldName, date, "="));
        }
        #endregion
        #endregion

        #region "STATIC"

        /// <summary>
        /// Each MakeKey helper creates a new key holding one "=" condition.
        /// </summary>
        public static CMyKey MakeKey(String FieldName, int Value)
        {
            CMyKey Key = new CMyKey();
            return (Key.Add(FieldName, Value, "="));
        }

        public static CMyKey MakeKey(String FieldName, UInt32 Value)
        {
            CMyKey Key = new CMyKey();
            return (Key.Add(FieldName, Value, "="));
        }

        public static CMyKey MakeKey(String FieldName, Int64 Value)
        {
            CMyKey Key = new CMyKey();
            return (Key.Add(FieldName, Value, "="));
        }

        public static CMyKey MakeKey(String FieldName, String Value)
        {
            CMyKey Key = new CMyKey();
            return (Key.Add(FieldName, Value, "="));
        }
        #endregion


        public override string ToString()
        {
            return (string.Format("CMyKey: {0} entries", Count));
        }
    }
}
