/*
 * Wraps one MySQL query result and serves its rows in one of two modes. In the buffered mode,
 * StoreResult has the native library pack the whole result into one byte block; LoadData checks
 * that block and parses it into per-row object arrays. In the streaming mode, UseResult keeps the
 * native result handle, and FetchRow pulls each row's column pointers, which are converted when
 * they are read. Both paths fill m_Fields and index it by normalized name in m_FieldMap. Callers
 * then position with FetchRow or MoveTo and read through GetColData, and every load begins with
 * FreeResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using CALROREX.Database;
using CALROREX.Standard.CALROREXDateTime;
using CALROREX.Standard;

namespace CALROREX.Database.MySQL
{
    /// <summary>
    /// Holds either a native streaming handle (m_LargResult) or managed buffered rows (m_RowData);
    /// since UseResult, StoreResult and ListFields all begin with FreeResult, a load never leaves
    /// both in place.
    /// </summary>
    internal class mysql_result : IDisposable
    {
        /// <summary>
        /// Sentinels that LoadData expects in the byte block from mysql_loaddata: the start value
        /// opens the block and the end value closes it, so a block that is cut short or misaligned
        /// fails the check.
        /// </summary>
        private const UInt64 START_MARKER = 18374403900871474689UL;
        private const UInt64 ENDE_MARKER = 13599952493558414524UL;
        /// <summary>
        /// Written in place of a value whose length entry is 0 to mark SQL NULL; a NULL therefore
        /// takes 8 bytes in the block, while an empty string takes only its 1 terminator byte.
        /// </summary>
        private const UInt64 NULL_MARKER = 17570661638487040UL;

        /// <summary>
        /// One buffered row; data[f] holds column f already converted by GetObject, and data_len[f]
        /// holds the byte length read from the block for that column.
        /// </summary>
        internal struct ROWS
        {
            public object[] data;
            public int[] data_len;
        }

        /// <summary>
        /// Must match the native field struct in field order and sizes, because UseResult reads
        /// consecutive entries with Marshal.PtrToStructure and steps by Marshal.SizeOf(FIELD).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected class FIELD
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public String name;
            [MarshalAs(UnmanagedType.LPStr)]
            public String org_name;
            [MarshalAs(UnmanagedType.LPStr)]
            public String table;
            [MarshalAs(UnmanagedType.LPStr)]
            public String org_table;
            [MarshalAs(UnmanagedType.LPStr)]
            public String Database;
            [MarshalAs(UnmanagedType.LPStr)]
            public String catalog;
            [MarshalAs(UnmanagedType.LPStr)]
            public String default_value;
            public int length;         /* Width of column (create length) */
            public int max_length;     /* Max width for selected set */
            public int name_length;
            public int org_name_length;
            public int table_length;
            public int org_table_length;
            public int db_length;
            public int catalog_length;
            public int def_length; /* Default value length (see above) */
            public eFieldAttr flags;        /* Div flags */
            public int decimals;       /* Number of decimals in field */
            public uint charsetnr; /* Character set */
            public eMySQLTypes type;    /* Type of field. Se mysql_com.h for types */
        }

        /// <summary>
        /// Overlays eight bytes with integer views, so bytes copied in one by one are read back as
        /// integers in the machine's native byte order. Each Get method reads at start_index and
        /// moves it forward by ref, so the calls must follow the exact order in which the block was
        /// written.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        protected struct DATA
        {
            [FieldOffset(0)]
            public byte byte0;
            [FieldOffset(1)]
            public byte byte1;
            [FieldOffset(2)]
            public byte byte2;
            [FieldOffset(3)]
            public byte byte3;
            [FieldOffset(4)]
            public byte byte4;
            [FieldOffset(5)]
            public byte byte5;
            [FieldOffset(6)]
            public byte byte6;
            [FieldOffset(7)]
            public byte byte7;
            [FieldOffset(0)]
            public Int64 Int64Value;
            [FieldOffset(0)]
            public UInt64 UInt64Value;
            [FieldOffset(0)]
            public Int32 Int32Value;
            [FieldOffset(0)]
            public UInt32 UInt32Value;

            /// <summary>
            /// Only sizes 4 and 8 are handled; for 4 the upper four bytes are zeroed so that the
            /// 64-bit views equal the 32-bit value. Any other size leaves the previous contents
            /// unchanged, and indexes past the array end throw IndexOutOfRangeException.
            /// </summary>
            public void SetData(byte[] data, int start_index, int size)
            {
                if (size == 4)
                {
                    this.byte0 = data[start_index + 0];
                    this.byte1 = data[start_index + 1];
                    this.byte2 = data[start_index + 2];
                    this.byte3 = data[start_index + 3];
                    this.byte4 = 0;
                    this.byte5 = 0;
                    this.byte6 = 0;
                    this.byte7 = 0;
                }
                if (size == 8)
                {
                    this.byte0 = data[start_index + 0];
                    this.byte1 = data[start_index + 1];
                    this.byte2 = data[start_index + 2];
                    this.byte3 = data[start_index + 3];
                    this.byte4 = data[start_index + 4];
                    this.byte5 = data[start_index + 5];
                    this.byte6 = data[start_index + 6];
                    this.byte7 = data[start_index + 7];
                }
            }

            public UInt32 GetUInt32(byte[] data, ref int start_index)
            {
                this.SetData(data, start_index, 4);
                start_index += 4;
                return this.UInt32Value;
            }

            public Int32 GetInt32(byte[] data, ref int start_index)
            {
                this.SetData(data, start_index, 4);
                start_index += 4;
                return this.Int32Value;
            }

            public UInt64 GetUint64(byte[] data, ref int start_index)
            {
                this.SetData(data, start_index, 8);
                start_index += 8;
                return this.UInt64Value;
            }

            public Int64 GetInt64(byte[] data, ref int start_index)
            {
                this.SetData(data, start_index, 8);
                start_index += 8;
                return this.Int64Value;
            }

            /// <summary>
            /// Skips one byte more than it copies, for the terminator that follows each value; for
            /// example, start_index 10 and size 3 return bytes 10 to 12 and leave start_index at
            /// 14.
            /// </summary>
            public byte[] GetBytes(byte[] data, ref int start_index, int size)
            {
                byte[] ret = new byte[size];
                for (int i = 0; i < size; i++)
                    ret[i] = data[start_index + i];
                start_index += size + 1;
                return ret;
            }

            /// <summary>
            /// A length of 0 still steps over the terminator byte and returns "" without decoding.
            /// A length of 5 at index 20 decodes bytes 20 to 24 as UTF-8 and leaves the index at
            /// 26.
            /// </summary>
            public String GetString(byte[] data, ref int start_index, int str_len_ohne_null)
            {
                String ret = null;
                if (str_len_ohne_null == 0)
                {
                    start_index += 1;
                    return "";
                }
                ret = Encoding.UTF8.GetString(data, start_index, str_len_ohne_null);
                start_index += str_len_ohne_null + 1;
                return ret;
            }

            /// <summary>
            /// Blob columns keep their raw bytes, String and Memo columns return the decoded text,
            /// and every other type goes through StringToObject, so numbers and dates arrive in the
            /// block as text.
            /// </summary>
            public Object GetObject(byte[] data, CALROREX.Database.DBDefs.eSQLType type, ref int start_index, int str_len_ohne_null)
            {
                if (mysql_result.IsBlobField(type))
                    return GetBytes(data, ref start_index, str_len_ohne_null);

                Object Ret;
                String Str;

                Str = GetString(data, ref start_index, str_len_ohne_null);

                if (mysql_result.IsTextField(type))
                    return Str;

                Ret = mysql_result.StringToObject(Str, type);
                return Ret;
            }

            /// <summary>
            /// Only peeks and does not advance start_index. A non-zero length can never be NULL; a
            /// zero length is NULL only when the next 8 bytes equal NULL_MARKER, and otherwise it
            /// is an empty value.
            /// </summary>
            public bool IsNullPtr(byte[] data, int start_index, int str_len_ohne_null)
            {
                if (str_len_ohne_null != 0)
                    return false;

                SetData(data, start_index, 8);

                return this.UInt64Value == NULL_MARKER;
            }

            /// <summary>
            /// Consumes the 8-byte marker; it throws when the marker is absent, so it must only
            /// follow a true IsNullPtr at the same index.
            /// </summary>
            public Object GetNullObject(byte[] data, ref int start_index)
            {
                if (GetUint64(data, ref start_index) != NULL_MARKER)
                    throw new CMySQLException(CMySQLException.eError.ValueInvalid, "data != NULL_MARKER", "Der Memoryblock ist ungültig. Es wurde ein NULL-Pointer erwartet.");

                return null;
            }
        }

        /// <summary>
        /// Supplies the native handle m_mysql that the query and result calls need.
        /// </summary>
        private mysql_connection m_connection = null;   // verbindung zu mysql

        private long m_RecordCount = 0;                 // Anzahl Datensätze
        int m_FieldCount = 0;                           // Anzahl Felder
        /// <summary>
        /// -1 means no current row; LoadData sets it to 0 when rows exist, and FetchRow and MoveTo
        /// change it in buffered mode only.
        /// </summary>
        private long m_CurRowIndex = -1;                // Datensatzindex

        private MYSQL_FIELD[] m_Fields = null;          // Feldinformationen
        /// <summary>
        /// A non-zero value switches every accessor to streaming mode.
        /// </summary>
        private IntPtr m_LargResult = IntPtr.Zero;
        /// <summary>
        /// Points to the native array of column pointers for the row last fetched in streaming
        /// mode; it is zero before the first FetchRow and after the last row.
        /// </summary>
        private IntPtr m_CurRow = IntPtr.Zero;          // Aktueller Datensatz

        private ROWS[] m_RowData = null;

        /// <summary>
        /// Maps MyDB.MakeFieldName(name) to a column index; Dictionary.Add throws if two columns
        /// normalize to the same key.
        /// </summary>
        private Dictionary<String, int> m_FieldMap = null;



        #region Destructors

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is not consulted, so a call from the finalizer also frees the native result and
        /// drops the connection reference.
        /// </summary>
        private void Dispose(bool disposing)
        {
            FreeResult();
            this.m_connection = null;
        }

        #endregion

        #region Konstruktors

        public mysql_result(mysql_connection connection)
        {
            this.m_connection = connection;
        }
        ~mysql_result()
        {
            this.Dispose(false);
        }




        #endregion

        #region Properties

        public long RecordCount
        {
            get { return m_RecordCount; }
        }

        public Int32 FieldCount
        {
            get { return m_FieldCount; }
        }

        /// <summary>
        /// In streaming mode only the row pointer counts, so IsEOF is also true before the first
        /// FetchRow. In buffered mode any index outside 0 to RecordCount-1, including the initial
        /// -1, counts as EOF.
        /// </summary>
        public bool IsEOF
        {
            get
            {
                if (UseLargeResult)
                    return m_CurRow == IntPtr.Zero;

                return (this.m_CurRowIndex < 0 || this.m_CurRowIndex >= m_RecordCount);
            }
        }

        public bool UseLargeResult
        {
            get { return (m_LargResult != IntPtr.Zero); }
        }
        /// <summary>
        /// True once a load has succeeded in either mode; after a ListFields call that ran its
        /// query, m_RowData is an empty array, so IsValid holds there too.
        /// </summary>
        public bool IsValid
        {
            get { return (m_RowData != null || UseLargeResult); }
        }

        #endregion

        /// <summary>
        /// Picks the format from the separators: '-' and ':' mean date and time, '-' alone means
        /// date only, ':' alone means time only. Null, empty, separator-free and zero-date strings
        /// return a default CDateTime. A parse failure returns a CDateTime marked null instead of
        /// throwing; for example, "12:30:00" is parsed with HH:mm:ss and flagged time-only.
        /// </summary>
        public static CDateTime ParseDate(String dateString)
        {
            CDateTime Date = new CDateTime();
            if (dateString == null || dateString == "")
                return Date;

            Boolean HasDate = dateString.IndexOf('-') != -1;
            Boolean HasTime = dateString.IndexOf(':') != -1;

            if (!HasDate && !HasTime)
                return Date;

            if (HasDate && dateString.StartsWith("0000-00-00"))
                return Date;

            try
            {
                if ((HasDate && HasTime))
                {
                    Date = CDateTime.ParseExact(dateString, "yyyy-MM-dd HH:mm:ss", null);
                }
                else
                {
                    if (HasDate)
                    {
                        Date = CDateTime.ParseExact(dateString, "yyyy-MM-dd", null);
                        Date.SetDateOnly();
                    }
                    else
                    {
                        Date = CDateTime.ParseExact(dateString, "HH:mm:ss", null);
                        Date.SetTimeOnly();
                    }
                }
            }
            catch (Exception)
            {
                Date.SetNull();
            }
            return Date;
        }

        /// <summary>
        /// Null maps to null. For numeric, boolean and currency types an empty string gives zero or
        /// false, and the three integer types all return a boxed Int32 0 in that case. Doubles and
        /// decimals are read with the invariant culture, so the decimal point must be '.'. A type
        /// with no case here throws.
        /// </summary>
        public static Object StringToObject(String str, CALROREX.Database.DBDefs.eSQLType type)
        {
            if (str == null)
                return null;

            switch (type)
            {
                case CALROREX.Database.DBDefs.eSQLType.String:
                case CALROREX.Database.DBDefs.eSQLType.Memo:
                case CALROREX.Database.DBDefs.eSQLType.Guid:
                    return str;
                // Each char is cast to its low byte, one byte per char, with no decoding.
                case CALROREX.Database.DBDefs.eSQLType.Blob:
                    {
                        Byte[] data = new Byte[str.Length];
                        for (int i = 0; i < str.Length; i++)
                            data[i] = (Byte)str[i];

                        return data;
                    }
                case CALROREX.Database.DBDefs.eSQLType.Byte:
                    if (str == "")
                        return (Byte)0;
                    return Convert.ToByte(str);
                case CALROREX.Database.DBDefs.eSQLType.Boolean:
                    if (str == "")
                        return false;
                    return Convert.ToBoolean(str);
                case CALROREX.Database.DBDefs.eSQLType.Int16:
                    if (str == "")
                        return 0;
                    return Convert.ToInt16(str, 10);
                case CALROREX.Database.DBDefs.eSQLType.Int32:
                    if (str == "")
                        return 0;
                    return Convert.ToInt32(str, 10);
                case CALROREX.Database.DBDefs.eSQLType.Int64:
                    if (str == "")
                        return 0;
                    return Convert.ToInt64(str, 10);
                case CALROREX.Database.DBDefs.eSQLType.Double:
                    if (str == "")
                        return 0d;
                    return Convert.ToDouble(str, CultureInfo.InvariantCulture);
                case CALROREX.Database.DBDefs.eSQLType.Currency:
                    if (str == "")
                        return decimal.Zero;
                    return Convert.ToDecimal(str, CultureInfo.InvariantCulture);
                case CALROREX.Database.DBDefs.eSQLType.DateTime:
                case CALROREX.Database.DBDefs.eSQLType.Time:
                case CALROREX.Database.DBDefs.eSQLType.Date:
                    return ParseDate(str);
            }

            throw new CMySQLException(CMySQLException.eError.SwitchCaseNotSpecified, type);
        }

        /// <summary>
        /// Calls mysql_free_result only in streaming mode, since StoreResult frees its native
        /// result right after copying it. All counters, the row index and the arrays return to
        /// their empty state.
        /// </summary>
        public void FreeResult()
        {
            if (m_LargResult != IntPtr.Zero)
                LibMySQL.mysql_free_result(m_LargResult);
            if (m_FieldMap != null)
            {
                m_FieldMap.Clear();
                m_FieldMap = null;
            }

            this.m_LargResult = IntPtr.Zero;
            this.m_CurRow = IntPtr.Zero;

            this.m_RecordCount = 0;
            this.m_FieldCount = 0;
            this.m_CurRowIndex = -1;

            this.m_Fields = null;
            this.m_RowData = null;

        }

        /// <summary>
        /// Opens the last query's result for row-by-row reading and returns false when the library
        /// gives no handle. RecordCount is read right after mysql_use_result, before any row has
        /// been fetched. LoadFieldHash throws if the result has no fields.
        /// </summary>
        public bool UseResult()
        {
            this.FreeResult();

            this.m_LargResult = LibMySQL.mysql_use_result(m_connection.m_mysql);
            if (m_LargResult != IntPtr.Zero)
            {
                this.m_RecordCount = LibMySQL.mysql_num_rows(m_LargResult);
                this.m_FieldCount = LibMySQL.mysql_num_fields(m_LargResult);
                this.m_Fields = new MYSQL_FIELD[this.m_FieldCount];
                IntPtr ptr_fields = LibMySQL.mysql_fetch_fields(m_LargResult);
                if (ptr_fields == IntPtr.Zero)
                    throw new CMySQLException(CMySQLException.eError.ValueInvalid, "ptr_fields", "ptr_fields darf nicht 0 sein");

                int len = Marshal.SizeOf(typeof(FIELD));
                // Walks the native field array one entry at a time; if the declared struct size
                // did not match the native one, every entry after the first would be read from the
                // wrong offset.
                for (int i = 0; i < this.m_FieldCount; i++)
                {
                    FIELD mysql_field = (FIELD)Marshal.PtrToStructure(ptr_fields, typeof(FIELD));
                    ptr_fields = ptr_fields + len;

                    // Falls back to org_name when the alias length is 0.
                    m_Fields[i].Name = mysql_field.name_length > 0 ?
                        mysql_field.name : mysql_field.org_name;
                    m_Fields[i].Type = MyDB.ChangeFieldType(mysql_field.type, mysql_field.flags);
                    m_Fields[i].Flags = mysql_field.flags;
                    m_Fields[i].Size = (UInt32)mysql_field.length;
                }
                this.LoadFieldHash();
            }

            return (this.m_LargResult != IntPtr.Zero);
        }

        /// <summary>
        /// Copies the whole result into managed memory and frees the native result at once;
        /// afterwards m_LargResult stays zero and every read is served from m_RowData.
        /// </summary>
        public bool StoreResult()
        {
            this.FreeResult();

            IntPtr ptr_result = LibMySQL.mysql_store_result(m_connection.m_mysql);
            if (ptr_result == IntPtr.Zero)
                return false;

            this.LoadData(ptr_result);
            LibMySQL.mysql_free_result(ptr_result);
            return true;
        }

        /// <summary>
        /// Block layout in order: start marker (8 bytes), total length (4), row count (8), field
        /// count (4); then for each field a name length (4), the name plus its terminator, and four
        /// UInt32 values, of which the first, second and last become Type, Flags and Size. Rows
        /// follow, then the end marker. For one field named "id", the header takes 24 bytes and the
        /// field entry 4 + 3 + 16 = 23 bytes.
        /// </summary>
        protected bool LoadData(IntPtr row_ptr)
        {
            if (row_ptr == IntPtr.Zero)
                return false;

            DATA data = new DATA();
            IntPtr data_ptr = IntPtr.Zero;
            int index = 0;
            int data_len = 0;
            byte[] data_bytes = null;

            // The native buffer is copied into a managed array and freed at once, so all parsing
            // below works on data_bytes alone.
            data_len = LibMySQL.mysql_loaddata(row_ptr, ref data_ptr);

            data_bytes = new byte[data_len];
            Marshal.Copy(data_ptr, data_bytes, 0, data_len);
            LibMySQL.mysql_freedata(data_ptr);

            if (data.GetUint64(data_bytes, ref index) != START_MARKER)
                throw new CMySQLException(CMySQLException.eError.ValueInvalid, "start != START_MARKER", "Der Memoryblock ist ungültig. Die Start-Markierung ist nicht korrekt.");
            // The stored length covers the whole block, markers included, and must equal the
            // length the native call returned.
            if (data.GetUInt32(data_bytes, ref index) != data_len)
                throw new CMySQLException(CMySQLException.eError.ValueInvalid, "count != size", "Der Memoryblock ist ungültig. Die Grösse des Memoryblocks ist nicht korrekt.");

            UInt64 rows = data.GetUint64(data_bytes, ref index);
            UInt32 fields = data.GetUInt32(data_bytes, ref index);

            this.m_RecordCount = (long)rows;
            this.m_FieldCount = (int)fields;
            this.m_Fields = new MYSQL_FIELD[fields];
            this.m_RowData = new ROWS[rows];
            for (uint f = 0; f < fields; f++)
            {
                int flen;
                String fname;
                uint ftype, fflags, fsizeoff, fsize;

                flen = data.GetInt32(data_bytes, ref index);
                fname = data.GetString(data_bytes, ref index, flen);

                ftype = data.GetUInt32(data_bytes, ref index);
                fflags = data.GetUInt32(data_bytes, ref index);
                fsizeoff = data.GetUInt32(data_bytes, ref index);
                fsize = data.GetUInt32(data_bytes, ref index);

                this.m_Fields[f].Name = fname;
                this.m_Fields[f].Flags = (eFieldAttr)fflags;
                this.m_Fields[f].Type = MyDB.ChangeFieldType((eMySQLTypes)ftype, this.m_Fields[f].Flags);
                this.m_Fields[f].Size = fsize;
            }

            // Skipped for zero fields because LoadFieldHash throws on an empty field list.
            if (fields > 0)
                LoadFieldHash();

            // load data
            for (ulong r = 0; r < rows; r++)
            {
                this.m_RowData[r].data = new Object[fields];
                this.m_RowData[r].data_len = new int[fields];
                // Each row lists the lengths of all its columns first, then the column values in
                // the same order.
                for (uint f = 0; f < fields; f++)
                    this.m_RowData[r].data_len[f] = data.GetInt32(data_bytes, ref index);

                for (uint f = 0; f < fields; f++)
                {
                    Int32 dlen = this.m_RowData[r].data_len[f];
                    if (data.IsNullPtr(data_bytes, index, dlen))
                        this.m_RowData[r].data[f] = data.GetNullObject(data_bytes, ref index);
                    else
                        this.m_RowData[r].data[f] = data.GetObject(data_bytes, this.m_Fields[f].Type, ref index, dlen);
                }
            }

            // The end marker, and then index == data_len, prove that parsing consumed every byte;
            // any length that was misread shifts the index and fails here.
            if (data.GetUint64(data_bytes, ref index) != ENDE_MARKER)
                throw new CMySQLException(CMySQLException.eError.ValueInvalid, "ende != ENDE_MARKER", "Der Memoryblock ist ungültig. Die Ende-Markierung ist nicht korrekt.");
            if (index != data_len)
                throw new CMySQLException(CMySQLException.eError.ValueInvalid, "index != size", "Der Memoryblock ist ungültig. Der Index stimmt nicht mit der Grösse des Memoryblocks überein.");
            if (this.m_Fields.Length != m_FieldCount)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_Felder.Length != m_FieldCount", "Der Memoryblock ist ungültig. Die Anzahl Felder stimmen nicht.");
            if (this.m_RowData.Length != m_RecordCount)
                throw new CMySQLException(CMySQLException.eError.ValueInvalid, "m_RowData.Length != m_RecordCount", "Der Memoryblock ist ungültig. Die Anzahl der Datensätze stimmen nicht.");

            // The first row is already current after a load, so calling FetchRow before reading
            // moves on to the second row.
            if (m_RecordCount > 0)
                this.m_CurRowIndex = 0;
            // Returns false for a result without fields, though StoreResult ignores this value.
            return (this.m_FieldCount > 0);
        }

        /// <summary>
        /// Throws when there are no fields. Keys go through MyDB.MakeFieldName so they match the
        /// lookups made in GetFieldIndex.
        /// </summary>
        protected bool LoadFieldHash()
        {
            if (this.m_Fields == null || this.m_Fields.Length == 0)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "m_Felder", "Keine Felder");

            this.m_FieldMap = new Dictionary<string, int>(this.m_Fields.Length);
            for (int i = 0; i < this.m_Fields.Length; i++)
                this.m_FieldMap.Add(MyDB.MakeFieldName(this.m_Fields[i].Name), i);

            return true;
        }

        /// <summary>
        /// Runs SHOW COLUMNS with any backticks in the table name doubled, then turns each result
        /// row into a MYSQL_FIELD. The object is left holding only this column metadata, with
        /// RecordCount 0 and an empty row array. If RealQuery returns non-zero, the state stays
        /// cleared and 0 is returned.
        /// </summary>
        public Int32 ListFields(String table)
        {
            this.FreeResult();

            String Sql = String.Format("SHOW COLUMNS FROM `{0}`;", table == null ? null : table.Replace("`", "``"));
            if (m_connection.RealQuery(Sql) == 0)
            {
                this.StoreResult();

                int RecordCount = (Int32)this.m_RecordCount;
                MYSQL_FIELD[] fields = new MYSQL_FIELD[RecordCount];
                for (int i = 0; i < RecordCount; i++)
                    this.GetFieldInfo(m_RowData[i], ref fields[i]);

                this.FreeResult();

                this.m_FieldCount = fields.Length;
                this.m_Fields = fields;
                this.m_RecordCount = 0;
                this.m_RowData = new ROWS[0];
                if (fields.Length > 0)
                    this.LoadFieldHash();
            }

            return m_FieldCount;
        }

        /// <summary>
        /// Reads the Field, Type, Null, Key and Extra columns of a SHOW COLUMNS row (index 4 is
        /// skipped); each must be a string or NULL, or the cast throws.
        /// </summary>
        internal void GetFieldInfo(ROWS row_data, ref MYSQL_FIELD field)
        {
            String sField = (String)row_data.data[0];
            String sType = (String)row_data.data[1];
            String sNull = (String)row_data.data[2];
            String sKey = (String)row_data.data[3];
            String sExtra = (String)row_data.data[5];

            field = MyDB.ParseFieldInfos(sField, sType, sNull, sKey, sExtra);
        }

        /// <summary>
        /// Allowed only in buffered mode. Valid rows run from 0 to RecordCount-1, so with 3 rows
        /// MoveTo(3) throws, and counts above Int32.MaxValue are refused whatever the row.
        /// </summary>
        public void MoveTo(Int64 row)
        {
            if (UseLargeResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.UseLargeResult", "MoveTo() darf nicht mit LargResult verwendet werden.");

            if (m_RecordCount > Int32.MaxValue)
                throw new CMySQLException(CMySQLException.eError.RecordMoveToFailed, row, m_RecordCount);
            if (row < 0 || row >= m_RecordCount)

                throw new CMySQLException(CMySQLException.eError.RecordMoveToFailed, row, m_RecordCount);

            this.m_CurRowIndex = row;
        }

        /// <summary>
        /// Streaming mode fetches the next native row and returns false once there are none left.
        /// Buffered mode just advances the index: with 2 rows, index 0 moves to 1 and returns true,
        /// then to 2 and returns false.
        /// </summary>
        public bool FetchRow()
        {
            if (UseLargeResult)
            {
                m_CurRow = LibMySQL.mysql_fetch_row(m_LargResult);
                return (m_CurRow != IntPtr.Zero);
            }

            this.m_CurRowIndex++;
            return (!IsEOF);
        }

        /// <summary>
        /// Returns the stored element for columns 0 to FieldCount-1 and throws for any other index.
        /// </summary>
        public MYSQL_FIELD FetchField(int col)
        {
            if (col < 0 || col >= this.m_FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, col, m_FieldCount, "mysql_result.FetchField");

            return m_Fields[col];
        }

        public static bool IsBlobField(CALROREX.Database.DBDefs.eSQLType type)
        {
            return (type == CALROREX.Database.DBDefs.eSQLType.Blob);
        }

        public static bool IsTextField(CALROREX.Database.DBDefs.eSQLType type)
        {
            return (type == CALROREX.Database.DBDefs.eSQLType.String || type == CALROREX.Database.DBDefs.eSQLType.Memo);
        }

        /// <summary>
        /// Needs a current row. Streaming mode reads the col-th 4-byte entry of the native lengths
        /// array, while buffered mode indexes m_RowData with m_CurRowIndex without checking it.
        /// </summary>
        public int GetColDataLength(int col)
        {
            if (!this.IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "Kein Resultat(...)");
            if (col < 0 || col >= m_FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, col, m_FieldCount, "mysql_result.GetColDataLength(...)");

            if (this.UseLargeResult)
            {
                IntPtr ptrColSizes = LibMySQL.mysql_fetch_lengths(this.m_LargResult);
                if (ptrColSizes == IntPtr.Zero)
                    throw new CMySQLException(CMySQLException.eError.ValueInvalid, "ptrColSizes", "ptrColSizes darf nicht 0 sein");

                return Marshal.ReadInt32(ptrColSizes, col * 4);
            }

            return (int)m_RowData[this.m_CurRowIndex].data_len[col];
        }

        /// <summary>
        /// Streaming values are converted on each call, while buffered values were converted during
        /// LoadData and are returned as stored.
        /// </summary>
        public Object GetColData(int col)
        {
            if (!this.IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "Kein Resultat(...)");
            if (col < 0 || col >= m_FieldCount)
                throw new CMySQLException(CMySQLException.eError.FieldIndexOutOfRange, col, m_FieldCount, "mysql_result.GetColData(...)");

            if (this.UseLargeResult)
            {
                if (m_CurRow == IntPtr.Zero)
                    throw new CMySQLException(CMySQLException.eError.MemberNotValid, "mysql_result.m_CurRow", "m_CurRow darf nicht 0 sein");

                // Each native row is an array of pointers, one per column; a zero pointer marks
                // SQL NULL.
                IntPtr ptr = Marshal.ReadIntPtr(m_CurRow, col * IntPtr.Size);
                if (ptr == IntPtr.Zero)
                    return null;

                Int32 size = GetColDataLength(col);
                // A zero-length value returns "" whatever the column type, before any blob or
                // numeric conversion.
                if (size == 0)
                    return "";

                if (IsBlobField(this.m_Fields[col].Type))
                {
                    Byte[] data = new Byte[size];
                    Marshal.Copy(ptr, data, 0, data.Length);
                    return data;
                }
                // Decodes exactly size bytes as ANSI text and converts the string by the column's
                // mapped type.
                return StringToObject(Marshal.PtrToStringAnsi(ptr, size), this.m_Fields[col].Type);
            }
            return m_RowData[this.m_CurRowIndex].data[col];
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changes the caller makes show up in
        /// later GetColData calls on that row.
        /// </summary>
        public Object[] GetRowData(Int64 row)
        {
            if (!this.IsValid)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.IsValid", "Kein Resultat(...)");
            if (this.UseLargeResult)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "this.UseLargeResult", "MoveTo() darf nicht mit LargResult verwendet werden.");
            if (row < 0 || row >= m_RowData.Length)
                throw new CMySQLException(CMySQLException.eError.RecordMoveToFailed, row, m_RecordCount);

            return m_RowData[row].data;
        }

        /// <summary>
        /// Normalizes the name with MyDB.MakeFieldName, as LoadFieldHash did, so lookups match
        /// however the caller writes the name; an unknown name returns -1 rather than throwing.
        /// </summary>
        public int GetFieldIndex(String FieldName)
        {
            if (FieldName == null || FieldName == "")
                throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "FieldName", "FieldName darf nicht leer sein");
            if (this.m_Fields == null)
                throw new CMySQLException(CMySQLException.eError.MemberNotValid, "mysql_result.m_Felder", "Keine Felder");

            int index = 0;
            FieldName = MyDB.MakeFieldName(FieldName);

            if (this.m_FieldMap.TryGetValue(FieldName, out index))
                return index;

            return -1;
        }

        public override string ToString()
        {
            return String.Format("mysql_result (Rows: {0}, Fields: {1})", this.m_RecordCount, this.m_FieldCount);
        }
    }
}
