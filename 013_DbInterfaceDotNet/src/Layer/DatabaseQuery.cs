/*
 * Runs one SQL text command in the constructor and loads its whole result into an in-memory
 * DataTable. It then exposes a forward-only cursor over that table. CurrentRow starts at -1, so
 * Read must be called before any field accessor, and each Read moves the cursor one row forward.
 * Field accessors come in index and name overloads; the name overloads drop any qualifier up to
 * the first dot. Typed accessors either require an exact boxed CLR type or parse the field's text,
 * and failures carry the SQL text in an ApplicationException.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using CutilDotNet.Helper;
using MySql.Data.Types;
namespace DbInterfaceDotNet.Layer
{
    /// <summary>
    /// 资料库查询
    /// </summary>
    public class DatabaseQuery
    {

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="databaseConnection"></param>
        /// <param name="command"></param>
        public DatabaseQuery(DatabaseConnection databaseConnection, string command)
        {
            // Must be assigned before the fill below, because the fill reaches AdoHelper through
            // this property rather than through the parameter.
            DatabaseConnection = databaseConnection;


            // Kept only so that every later error message can report which SQL produced the
            // failing result.
            Command = command;
            DataSet dataSet = new DataSet();

            try
            {
                // With an open transaction the fill goes through the transaction object so the
                // query takes part in it; otherwise it uses the bare connection.
                if (databaseConnection.TransactionActive)
                {
                    this.DatabaseConnection.AdoHelper.FillDataset(databaseConnection.Transaction,
                        CommandType.Text, Command, dataSet, new string[] { "QueryTable" });
                }
                else
                {
                    this.DatabaseConnection.AdoHelper.FillDataset(databaseConnection.Connection,
                        CommandType.Text, Command, dataSet, new string[] { "QueryTable" });
                }
            }
            catch (Exception exception)
            {
                // Any failure during the fill, whether from the connection or the SQL, is rethrown
                // with the SQL text and the original exception kept as the inner exception.
                throw new ApplicationException("Sql=" + Command, exception);
            }

            // The fill was told to name its table "QueryTable", so the result is looked up under
            // that name; a missing table is treated as an error rather than as an empty result.
            this.DataTable = dataSet.Tables["QueryTable"];
            if (this.DataTable == null)
            {
                throw new ApplicationException("dataTable is null,Sql=" + Command);
            }
        }

        /// <summary>
        /// 取得资料集
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable()
        {
            // Returns the same table instance the cursor reads from, so changes made to it are
            // seen by later field accessors.
            return DataTable;
        }
        /// <summary>
        /// 使用指标来取得栏位值
        /// </summary>
        /// <param name="index">列索引</param>
        /// <returns></returns>
        private object GetValue(int index)
        {
            try
            {
                // Before the first Read, CurrentRow is -1, so this indexer throws and the error is
                // rewrapped with the command and index.
                return DataTable.Rows[CurrentRow][index];
            }
            catch (Exception exception)
            {
                throw new ApplicationException($"Command={Command} Index={index}", exception);
            }
        }

        /// <summary>
        /// 使用栏位名称来取得栏位值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <returns></returns>
        private object GetValue(string inName)
        {
            try
            {
                // Strips a qualifier up to the first dot, so "t.Name" becomes "Name" and "a.b.c"
                // becomes "b.c".
                int index = inName.IndexOf(".");
                if (index >= 0)
                {
                    inName = inName.Substring(index + 1, inName.Length - index - 1);
                }
                return DataTable.Rows[CurrentRow][inName];
            }
            catch (Exception exception)
            {
                throw new ApplicationException("Command=" + Command + " Name=" + inName, exception);
            }
        }
        /// <param name="value">value of field</param>
        /// <param name="isNull">if value is null</param>
        /// <returns></returns>
        private int GetValueAsInteger(object value, out bool isNull)
        {
            try
            {
                // Only an exact boxed int passes; a value boxed as long, short or decimal goes to
                // the invalid-type exception below.
                if (value is int)
                {
                    int val = (int)(value);
                    isNull = false;
                    return val;
                }

                // A database NULL yields 0 and sets isNull, so callers must check the flag to tell
                // NULL from a real zero.
                if (value is DBNull)
                {
                    isNull = true;
                    return 0;
                }
                // This throw is inside the try, so the catch below wraps it a second time. A C#
                // null value fails on GetType and is wrapped the same way.
                throw new ApplicationException(string.Format("Command={0} invalid type {1}", Command, value.GetType()));
            }
            catch (Exception exception)
            {
                // Every failure path ends here, so the caller always sees this outer message with
                // the specific cause as its inner exception.
                throw new ApplicationException(string.Format("Command={0} GetValueAsInteger {1}", Command, value),
                    exception);
            }
        }
        /// <param name="value">value of field</param>
        /// <param name="isNull">if value is null</param>
        /// <returns></returns>
        private double GetValueAsDouble(object value, out bool isNull)
        {
            try
            {
                // Requires an exact boxed double; a float or decimal value is reported as an
                // invalid type.
                if (value is double)
                {
                    double val = (double)(value);
                    isNull = false;
                    return val;
                }
                if (value is DBNull)
                {
                    isNull = true;
                    return 0.0;
                }
                throw new ApplicationException(string.Format("Command={0} invalid type {1}", Command, value.GetType()));
            }
            catch (Exception exception)
            {
                throw new ApplicationException(string.Format("Command={0} GetValueAsDouble {1}", Command, value),
                    exception);
            }
        }
        /// <param name="value">value of field</param>
        /// <param name="isNull">if value is null</param>
        /// <returns></returns>
        private float GetValueAsFloat(object value, out bool isNull)
        {
            try
            {
                // Requires an exact boxed float; a double value does not pass this test.
                if (value is float)
                {
                    float val = (float)(value);
                    isNull = false;
                    return val;
                }
                if (value is DBNull)
                {
                    isNull = true;
                    return 0;
                }
                throw new ApplicationException(string.Format("Command={0} invalid type {1}", Command, value.GetType()));
            }
            catch (Exception exception)
            {
                throw new ApplicationException(string.Format("Command={0} GetValueAsFloat {1}", Command, value),
                   exception);
            }
        }

        /// <summary>
        /// 读取查询资料
        /// </summary>
        /// <returns>如果有资料回传true</returns>
        public bool Read()
        {
            // Pre-increment: the first call moves -1 to 0. With 3 rows, calls return true, true,
            // true, then false. The row counter keeps growing after false, so accessors called
            // then throw.
            int count = ++this.CurrentRow;
            return count < DataTable.Rows.Count;
        }


        /// <summary>
        /// 取得栏位数量
        /// </summary>
        public int FieldCount { get { return DataTable.Columns.Count; } }
        /// <summary>
        /// 取得栏位名称
        /// </summary>
        /// <param name="index">索引值（从0开始）</param>
        /// <returns></returns>
        public string FieldName(int index)
        {
            return DataTable.Columns[index].ColumnName;
        }
        /// <summary>
        /// 将栏位资料转换为字串
        /// </summary>
        /// <param name="index">索引值（从0开始）</param>
        /// <returns></returns>
        public string FieldAsString(int index)
        {
            try
            {
                // DBNull.ToString() gives an empty string, which is how the string-based accessors
                // below recognise NULL.
                return DataTable.Rows[CurrentRow][index].ToString();
            }
            catch (Exception exception)
            {
                throw new ApplicationException(string.Format("Command={0} Index={1}",
                    Command, index), exception);
            }
        }
        /// <summary>
        /// 以二进位资料传回栏位值
        /// </summary>
        /// <param name="index">索引值（从0开始）</param>
        /// <returns></returns>
        public Byte[] FieldAsBinaryStream(int index)
        {
            try
            {
                // The as cast gives null for DBNull or any non-array value instead of throwing,
                // and that null falls through to the return below.
                Byte[] val = DataTable.Rows[CurrentRow][index] as Byte[];
                if (val != null)
                {
                    return val;
                }
            }
            catch (Exception exception)
            {
                throw new ApplicationException(string.Format("Command={0} Index={1}",
                    Command, index), exception);
            }
            return null;
        }
        /// <summary>
        /// 取得以整数格式的值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public int FieldAsInteger(int index, out bool isNull)
        {
            // This index overload checks the boxed type, unlike the name overload, which parses
            // the field's text.
            return GetValueAsInteger(GetValue(index), out isNull);
        }
        /// <summary>
        /// 取得以double格式的值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public double FieldAsDouble(int index, out bool isNull)
        {
            return GetValueAsDouble(GetValue(index), out isNull);
        }

        /// <summary>
        /// 取得以float格式的值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public float FieldAsFloat(int index, out bool isNull)
        {
            return GetValueAsFloat(GetValue(index), out isNull);
        }
        /// <summary>
        /// 取得以Guid格式的值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <returns></returns>
        public Guid FieldAsGuid(int index)
        {
            // Read outside the try, so column errors keep their own message. A NULL becomes "",
            // which the Guid constructor rejects, and that is wrapped below.
            string value = FieldAsString(index);
            try
            {
                return new Guid(value);
            }
            catch (Exception exception)
            {
                throw new ApplicationException("invalid value " + value, exception);
            }
        }
        /// <summary>
        /// 取得bool值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <returns></returns>
        public bool FieldAsBoolean(int index)
        {
            bool boolean;
            // Text-to-bool conversion is left to the connection's helper; when it fails, the field
            // is read again only to build the message.
            if (DatabaseConnection.DatabaseHelper.DbStringToBoolean(FieldAsString(index), out boolean))
            {
                return boolean;
            }
            else
                throw new ApplicationException("FieldAsBool value=(" + FieldAsString(index) + ")");
        }
        /// <summary>
        /// 取得时间值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public DateTime FieldAsDateTime(int index, out bool isNull)
        {
            // An empty string covers DBNull and also an empty text value; both return
            // DateTime.MinValue with isNull set.
            isNull = DataTable.Rows[CurrentRow][index].ToString() == "";
            if (isNull)
            {
                return DateTime.MinValue;
            }
            object value = DataTable.Rows[CurrentRow][index];
            // The provider may box either a plain DateTime or a MySqlDateTime, so both are
            // accepted.
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                return dt;
            }
            else if (value is MySqlDateTime)
            {
                MySqlDateTime dt = (MySqlDateTime)value;
                // A MySqlDateTime that cannot be a DateTime, such as an all-zero date, is reported
                // as null instead of throwing.
                if (dt.IsValidDateTime)
                {
                    return dt.GetDateTime();
                }
                isNull = true;
                return DateTime.MinValue;
            }
            // Any other boxed type, such as a date stored as text, is rejected.
            throw new ApplicationException(
                string.Format("FieldAsDateTime index={0} value={1}", index, FieldAsString(index)));
        }
        /// <summary>
        /// 取得byte[]形式的值
        /// </summary>
        /// <param name="index">index of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public byte[] FieldAsByteArray(int index, out bool isNull)
        {
            // Decodes the field's text as hex pairs: "0A1F" has length 4, giving 2 bytes 0x0A and
            // 0x1F. An odd length drops the last character, and a non-hex pair throws
            // FormatException without being wrapped.
            string s = FieldAsString(index);
            isNull = (s == "");
            if (isNull)
            {
                return null;
            }
            // Integer division by 2 sets the byte count, which is why a trailing odd character is
            // ignored.
            byte[] value = new byte[s.Length / 2];
            for (int i = 0; i < value.Length; i++)
            {
                value[i] = (byte)int.Parse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return value;
        }

        /// <summary>
        /// 将栏位资料转换为字串
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <returns></returns>
        public string FieldAsString(string inName)
        {
            // Same qualifier stripping as the private name lookup, so "t.col" and "col" read the
            // same column.
            try
            {
                int index = inName.IndexOf(".");
                if (index >= 0)
                {
                    inName = inName.Substring(index + 1, inName.Length - index - 1);
                }
                // NULL comes back as an empty string, which the name-based accessors below use as
                // their null test.
                return DataTable.Rows[CurrentRow][inName].ToString();
            }
            catch (Exception exception)
            {
                throw new ApplicationException("Command=" + Command + " Name=" + inName, exception);
            }
        }
        /// <summary>
        /// 以二进位资料传回栏位值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <returns></returns>
        public Byte[] FieldAsBinaryStream(string inName)
        {
            try
            {
                int index = inName.IndexOf(".");
                if (index >= 0)
                {
                    inName = inName.Substring(index + 1, inName.Length - index - 1);
                }
                // As in the index overload, NULL or a non-array value yields null rather than an
                // exception.
                Byte[] val = DataTable.Rows[CurrentRow][inName] as Byte[];
                if (val != null)
                {
                    return val;
                }
            }
            catch (Exception exception)
            {
                throw new ApplicationException("Command=" + Command + " Name=" + inName, exception);
            }
            return null;
        }

        /// <summary>
        /// 取得以整数格式的值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public int FieldAsInteger(string inName, out bool isNull)
        {
            // Goes through the field's text rather than its boxed type, so any value whose text
            // StringHelper parses as an int is accepted. Empty text means NULL and returns 0.
            string s = FieldAsString(inName);
            isNull = (s == "");
            if (isNull)
            {
                return 0;
            }
            if (StringHelper.StringToInt(s, out var value))
            {
                return value;
            }
            // Non-empty text that does not parse is reported with the text but without the SQL
            // command.
            throw new ApplicationException($"invalid value of field {s}");
        }

        /// <summary>
        /// 取得以长整数格式的值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public long FieldAsLong(string inName, out bool isNull)
        {
            // Same text-based path as FieldAsInteger(string), parsed as a 64-bit value.
            string s = FieldAsString(inName);
            isNull = (s == "");
            if (isNull)
            {
                return 0;
            }
            if (StringHelper.StringToLong(s, out var value))
            {
                return value;
            }
            throw new ApplicationException($"invalid value of field {s}");
        }


        /// <summary>
        /// 取得以float格式的值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public float FieldAsFloat(string inName, out bool isNull)
        {
            // Unlike the name-based integer and long accessors, this uses the strict boxed-type
            // check.
            return GetValueAsFloat(GetValue(inName), out isNull);
        }

        /// <summary>
        /// 取得以double格式的值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public double FieldAsDouble(string inName, out bool isNull)
        {
            // Strict boxed-double check, as in the index overload.
            return GetValueAsDouble(GetValue(inName), out isNull);
        }

        /// <summary>
        /// 取得以Guid格式的值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <returns></returns>
        public Guid FieldAsGuid(string inName)
        {
            // A NULL field arrives here as "" and fails Guid parsing, which is wrapped with the
            // offending value.
            string value = FieldAsString(inName);
            try
            {
                return new Guid(value);
            }
            catch (Exception exception)
            {
                throw new ApplicationException("invalid value " + value, exception);
            }
        }
        /// <summary>
        /// 取得bool值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <returns></returns>
        public bool FieldAsBoolean(string inName)
        {
            bool boolean;
            // Conversion rules belong to the connection's DatabaseHelper; an empty string for NULL
            // is passed to it unchanged.
            if (DatabaseConnection.DatabaseHelper.DbStringToBoolean(FieldAsString(inName), out boolean))
            {
                return boolean;
            }
            else
                throw new ApplicationException("FieldAsBool value=(" + FieldAsString(inName) + ")");
        }
        /// <summary>
        /// 取得时间值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public DateTime FieldAsDateTime(string inName, out bool isNull)
        {
            // The value is fetched once to test for empty text and again below for the type
            // checks; both fetches read the same current row.
            isNull = GetValue(inName).ToString() == "";
            if (isNull)
            {
                return DateTime.MinValue;
            }

            object value = GetValue(inName);
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                return dt;
            }
            else if (value is MySqlDateTime)
            {
                MySqlDateTime dt = (MySqlDateTime)value;
                // An invalid MySqlDateTime sets isNull as if the column were NULL.
                if (dt.IsValidDateTime)
                {
                    return dt.GetDateTime();
                }
                isNull = true;
                return DateTime.MinValue;
            }

            // Any type other than DateTime or MySqlDateTime ends here, with the column name and
            // its text in the message.
            throw new ApplicationException("FieldAsDateTime name=" + inName + " value=" + FieldAsString(inName));
        }
        /// <summary>
        /// 取得byte[]形式的值
        /// </summary>
        /// <param name="inName">Name or inName of field</param>
        /// <param name="isNull">是否为空字串</param>
        /// <returns></returns>
        public byte[] FieldAsByteArray(string inName, out bool isNull)
        {
            string s = FieldAsString(inName);
            isNull = (s == "");
            if (isNull)
            {
                return null;
            }
            byte[] value = new byte[s.Length / 2];
            for (int i = 0; i < value.Length; i++)
            {
                // Parses each pair straight to a byte; a non-hex pair throws FormatException
                // without being wrapped.
                value[i] = byte.Parse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return value;
        }
        /// <summary>
        /// Supplies the AdoHelper and transaction state used by the constructor and the
        /// DatabaseHelper used for boolean conversion.
        /// </summary>
        private DatabaseConnection DatabaseConnection { get; set; }
        /// <summary>
        /// The SQL text, used only in error messages after construction.
        /// </summary>
        private string Command { get; set; }
        /// <summary>
        /// -1 means before the first row; only Read changes it.
        /// </summary>
        private int CurrentRow { get; set; } = -1;
        /// <summary>
        /// Set once in the constructor and never null afterwards, since a missing table throws
        /// there.
        /// </summary>
        public DataTable DataTable { get; private set; }
    }
}
