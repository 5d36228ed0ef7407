using CutilDotNet.Helper;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DbInterfaceDotNet.Layer
{
    /// <summary>
    /// String-Erstellung für das Datenbankformat
    /// </summary>
    public class DatabaseHelper
    {
        private DatabaseConnection.DatabaseType DatabaseType { get; set; }

        public DatabaseHelper(DatabaseConnection.DatabaseType databaseType)
        {
            this.DatabaseType = databaseType;
        }

        /// <summary>
        /// Quotierung von Strings
        /// </summary>
        /// <param name="inString"></param>
        /// <returns></returns>
        public string SqlQuotation(String inString)
        {
            // check non-Zero chars
            int nullIndex = inString.IndexOf((char)0);
            if (nullIndex >= 0)
            {
                throw new System.ApplicationException("char \\0 not allowed in Sql-String pos(" + nullIndex.ToString() + ")\n[" + inString + "]");
            }
            // Doubling single quotes keeps the value inside one SQL literal, e.g. O'Brien becomes
            // 'O''Brien'.
            return "'" + inString.Replace("'", "''") + "'";
        }

        /// <summary>
        /// wandelt einen String in einen einen Datenbankstring um
        /// </summary>
        /// <param name="inString"></param>
        /// <returns></returns>
        public string StringToDbString(String inString)
        {
            if (this.DatabaseType == DatabaseConnection.DatabaseType.MySql)
            {
                StringBuilder stringBuilder = new StringBuilder();
                foreach (char c in inString)
                {
                    // replace left single quotation mark with backslash left single quotation mark
                    if (c == '‘')
                        stringBuilder.Append(@"\‘");
                    else
                        // replace at sign by backslash at sign
                        if (c == '@')
                        stringBuilder.Append(@"\@");
                    else
                            // replace backslash with double backslash
                            if (c == '\\')
                        stringBuilder.Append(@"\\");
                    else
                        stringBuilder.Append(c);
                }
                return this.SqlQuotation(stringBuilder.ToString());
            }
            if (this.DatabaseType == DatabaseConnection.DatabaseType.Oracle)
            {
                // For Oracle only the '@' sign is escaped; backslashes are not doubled.
                return this.SqlQuotation(inString.Replace("@", @"\\@"));
            }
            return this.SqlQuotation(inString);
        }

        /// <summary>
        /// Platzhalter eines Parameters im SQL-Text, zugleich der Name des Parameters: ?name für
        /// MySQL, @name für SQL Server, ? (nach Position) für ODBC
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string ParameterMarker(string name)
        {
            if (this.DatabaseType == DatabaseConnection.DatabaseType.SqlServer)
                return "@" + name;
            if (this.DatabaseType == DatabaseConnection.DatabaseType.ODBC)
                return "?";
            return "?" + name;
        }

        /// <summary>
        /// wandelt einen Integer in einen Datebankstring um
        /// </summary>
        /// <param name="inInteger"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        public string IntegerToDbString(int inInteger, bool isNull)
        {
            if (!isNull)
                return inInteger.ToString();
            return "NULL";
        }

        /// <summary>
        /// wandelt einen Long in einen Datebankstring um
        /// </summary>
        /// <param name="inInteger"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        public string LongToDbString(long inInteger, bool isNull)
        {
            if (!isNull)
                return inInteger.ToString();
            return "NULL";
        }

        public string FloatToDbString(float inValue, bool isNull)
        {
            if (!isNull)
            {
                // The comma is replaced so that a decimal comma from the German culture becomes
                // the SQL decimal point, e.g. 1,5 becomes 1.5.
                return (StringHelper.FloatToString(inValue, 0, 10)).Replace(",", ".");
            }
            return "NULL";
        }

        /// <summary>
        /// wandelt einen Double in einen Datenbankstring um
        /// </summary>
        /// <param name="inValue"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        public string DoubleToDbString(double inValue, bool isNull)
        {
            if (!isNull)
            {
                return (StringHelper.DoubleToString(inValue, 0, 10)).Replace(",", ".");
            }
            return "NULL";
        }

        /// <summary>
        /// wandelt ein Datum in einem Datebankstring um
        /// </summary>
        /// <param name="inDateTime"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        public string DateTimeToDbString(DateTime inDateTime, bool isNull)
        {
            if (isNull)
                return "NULL";
            if (DatabaseType == DatabaseConnection.DatabaseType.SqlServer)
                return string.Format(@"CONVERT(DATETIME, '{0:yyyy-MM-dd HH:mm:ss.fff}', 121)", inDateTime);
            return SqlQuotation(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", inDateTime));
        }

        /// <summary>
        /// wandelt ein Datum ohne Uhrzeit in einen Datenbankstring um
        /// </summary>
        /// <param name="inDate"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        public string DateToDbString(DateTime inDate, bool isNull)
        {
            if (isNull)
                return "NULL";
            if (DatabaseType == DatabaseConnection.DatabaseType.SqlServer)
                return string.Format(@"CONVERT(DATETIME, '{0:yyyy-MM-dd}', 23)", inDate);
            // The time part is written as zero so that the text matches DbStringToDateTime and the
            // DATETIME columns.
            return SqlQuotation(string.Format("{0:yyyy-MM-dd} 00:00:00.000", inDate));
        }

        /// <summary>
        /// wandelt einen Bool in einen Datenbankstring um
        /// </summary>
        /// <param name="inBool"></param>
        /// <returns></returns>
        public string BooleanToDbString(Boolean inBool)
        {
            if (inBool)
                return "1";
            return "0";
        }

        /// <summary>
        /// wandelt ein Bytearray in einen Datenbankstring um
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        public string ByteArrayToDbString(byte[] byteArray, bool isNull)
        {
            if (isNull)
                return "NULL";

            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < byteArray.Length; i++)
            {
                // Two upper-case hex digits per byte, so {0x0A, 0xFF} is stored as '0AFF'.
                // DbStringToByteArray reverses this.
                stringBuilder.Append(byteArray[i].ToString("X2"));
            }
            return SqlQuotation(stringBuilder.ToString()); ;
        }

        /// <summary>
        /// wandelt einen Datenbankstring zurück in ein byte[] (für RichTextBox & Image)
        /// </summary>
        /// <param name="inString"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool DbStringToByteArray(string inString, out byte[] result)
        {
            // An odd trailing character is ignored, e.g. "ABC" gives one byte. A surrounding quote
            // is not removed here, so a quoted value fails to parse.
            result = new byte[inString.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                try
                {
                    result[i] = Byte.Parse(inString.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// wandelt einen Datenbankstring zurück in einen String
        /// </summary>
        /// <param name="inString"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool DbStringToString(string inString, out string result)
        {
            if (inString.Length >= 2 && inString.StartsWith("'") && inString.EndsWith("'"))
            {
                // Removes only one pair of outer quotes, then undoes the quote doubling done by
                // SqlQuotation. The backslash escapes added for MySQL are not undone.
                inString = inString.Substring(1, inString.Length - 2);
            }
            result = inString.Replace("''", "'");
            return true;
        }

        /// <summary>
        /// wandelt einen Datenbankstring zurück in einen Integer
        /// </summary>
        /// <param name="inString"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool DbStringToInteger(string inString, out Int32 result)
        {
            return StringHelper.StringToInt(inString, out result);
        }

        /// <summary>
        /// wandelt einen Datenbankstring zurück in einen Float
        /// </summary>
        /// <param name="inString"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool DbStringToFloat(string inString, out float result)
        {
            // The point is turned back into a comma, the reverse of FloatToDbString, because the
            // parser expects the decimal comma.
            return StringHelper.StringToFloat(inString.Replace(".", ","), out result);
        }

        /// <summary>
        /// wandelt einen Datenbankstring zurück in ein Bool
        /// </summary>
        /// <param name="inString"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool DbStringToBoolean(string inString, out bool result)
        {
            if (inString.Length >= 2 && inString.StartsWith("'") && inString.EndsWith("'"))
            {
                inString = inString.Substring(1, inString.Length - 2);
            }
            if (inString == BooleanToDbString(true) || inString == "True")
            {
                result = true;
                return true;
            }
            // An empty string counts as false, so an empty column reads as false. Any other text
            // throws instead of returning false.
            if (inString == BooleanToDbString(false) || inString == "False" || inString == "")
            {
                result = false;
                return true;
            }
            throw new System.ApplicationException("Invalid Bool Value (" + inString + ")");
        }

        /// <summary>
        /// wandelt einen Float (OLE-Datum) zurück in ein Datum
        /// </summary>
        /// <param name="inDateTime"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public bool DbFloatToDateTime(float inDateTime, out DateTime dateTime)
        {
            try
            {
                dateTime = DateTime.FromOADate(inDateTime);
                return true;
            }
            catch
            {
                dateTime = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// verwandelt einen Datenbankstring zurück in ein Datum
        /// </summary>
        /// <param name="inDateTime"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public bool DbStringToDateTime(string inDateTime, out DateTime dateTime)
        {
            // Accepts only the exact format written by DateTimeToDbString without a CONVERT
            // wrapper, including the milliseconds.
            return DateTime.TryParseExact(inDateTime, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);
        }

        public enum Operator
        {
            Equal,
            UnEqual,
            GreaterEqual,
            SmallerEqual,
            Greater,
            Smaller,
            IsNull,
            NotIsNull,
        }

        /// <summary>
        /// wandelt einen Operator in einen String um
        /// </summary>
        /// <param name="inOperator"></param>
        /// <returns></returns>
        private string OperatorToString(Operator inOperator)
        {
            // IsNull and NotIsNull have no infix form; they go through the two-argument Condition.
            switch (inOperator)
            {
                case Operator.Equal: return "=";
                case Operator.UnEqual: return "<>";
                case Operator.GreaterEqual: return ">=";
                case Operator.SmallerEqual: return "<=";
                case Operator.Greater: return ">";
                case Operator.Smaller: return "<";
                default:
                    throw new ApplicationException("invalid operator");
            }
        }

        /// <summary>
        /// verwandelt alle Buchstaben in Großbuchstaben
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string ToUpper(string value)
        {
            return "UPPER(" + value + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator und Wert als String
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, string inValue)
        {
            // A trailing '*' turns the test into LIKE, and every '*' becomes '%', e.g. "Mei*er*"
            // becomes LIKE 'Mei%er%'. A '*' in the middle only gets this treatment when the value
            // ends with '*'.
            if (inOperator == Operator.Equal && inValue.EndsWith("*"))
            {
                return "(" + inFieldName + " LIKE " + StringToDbString(inValue.Replace("*", "%")) + ")";
            }
            return "(" + inFieldName + OperatorToString(inOperator) + StringToDbString(inValue) + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator mit LIKE für Joker und Wert als String
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, string inValue, bool like)
        {
            // The single '&' still gives a logical AND here. An empty value falls back to a plain
            // '=' comparison, so an empty filter does not match every row.
            if (inOperator == Operator.Equal & like && inValue.Length > 0)
            {
                return "(" + inFieldName + " LIKE " + StringToDbString(inValue.Replace("*", "%")) + ")";
            }
            return "(" + inFieldName + OperatorToString(inOperator) + StringToDbString(inValue) + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator und Wert als Integer
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, int inValue)
        {
            return "(" + inFieldName + OperatorToString(inOperator) + IntegerToDbString(inValue, false) + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator und Wert als Long
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, long inValue)
        {
            return "(" + inFieldName + OperatorToString(inOperator) + LongToDbString(inValue, false) + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator und Wert als Datum
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, DateTime inValue)
        {
            return "(" + inFieldName + OperatorToString(inOperator) + DateTimeToDbString(inValue, false) + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator und Wert als Bool
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, bool inValue)
        {
            return "(" + inFieldName + OperatorToString(inOperator) + BooleanToDbString(inValue) + ")";
        }

        /// <summary>
        /// SQL-Condition aus Operator und Wert als Float
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <param name="inValue"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator, float inValue)
        {
            // The number is already SQL text but is quoted again as a string, e.g. 1.5 becomes
            // '1.5', and a value ending with '*' cannot occur.
            return Condition(inFieldName, inOperator, FloatToDbString(inValue, false));
        }

        /// <summary>
        /// SQL-Condition aus Operator für NULL und Not NULL
        /// </summary>
        /// <param name="inFieldName"></param>
        /// <param name="inOperator"></param>
        /// <returns></returns>
        public string Condition(string inFieldName, Operator inOperator)
        {
            if (inOperator == Operator.IsNull)
            {
                return "(" + inFieldName + " IS NULL)";
            }
            if (inOperator == Operator.NotIsNull)
            {
                return "(NOT(" + inFieldName + " IS NULL))";
            }
            throw new ApplicationException("Condition, invalid operator");
        }
    }
}
