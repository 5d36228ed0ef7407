/*
 * Wraps a name string that appears in template formulas and replaces its occurrences in text with
 * a regular expression that each subclass builds from the name. Equality needs the same concrete
 * subclass and the same Value, so a table name and a column name with equal text stay distinct.
 * The operators route nulls through object.Equals. DataNameList joins its entries with commas for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public abstract class DataName : IEquatable<DataName>
    {
        //*******************************************************
        // 抽象変数、プロパティー
        //*******************************************************

        public string Value { get; protected set; } // データ名

        //*******************************************************
        // 関数
        //*******************************************************

        public DataName(string name)
        {
            Value = name;
        }

        public override string ToString()
        {
            // A null name prints as an empty string instead of throwing.
            return Value ?? string.Empty;
        }

        public override int GetHashCode()
        {
            // Hashes only Value, which agrees with Equals because equal instances always share
            // Value.
            return Value?.GetHashCode() ?? 0;
        }

        public override bool Equals(object o)
        {
            return o != null && o is DataName && Equals((DataName)o);
        }

        public bool Equals(DataName dataName)
        {
            // The runtime types must match exactly: DataNameTable("A") never equals
            // DataNameColumn("A").
            return dataName != null && GetType() == dataName.GetType() && Value == dataName.Value;
        }

        public static bool operator ==(DataName dataName1, DataName dataName2)
        {
            // When either side is null, object.Equals returns true only when both are null; the
            // casts to object keep this operator from calling itself.
            if ((object)dataName1 == null || (object)dataName2 == null)
            {
                return object.Equals(dataName1, dataName2);
            }

            return dataName1 != null && dataName1.Equals(dataName2);
        }

        public static bool operator !=(DataName dataName1, DataName dataName2)
        {
            if ((object)dataName1 == null || (object)dataName2 == null)
            {
                return !object.Equals(dataName1, dataName2);
            }

            return dataName1 != null && !dataName1.Equals(dataName2);
        }

        public string Replace(string text, string replacement)
        {
            // A new Regex is built on each call, and Regex.Replace substitutes every match in text
            // in one pass.
            Regex regex = new Regex(RegexPattern());
            return regex.Replace(text, replacement);
        }

        //*******************************************************
        // 抽象関数
        //*******************************************************

        abstract public string RegexPattern(); // 正規表現のパターンを取得
    }

    public class DataNameTable : DataName
    {
        public DataNameTable(string name) : base(name)
        {
        }

        /// <summary>
        /// Word boundaries on both sides: for Value "Qty", the text "Qty*2" matches but "QtyMax"
        /// does not.
        /// </summary>
        public override string RegexPattern()
        {
            //\b は区切り文字にマッチする。

            return @"\b" + Value + @"\b";
        }
    }

    public class DataNameColumn : DataName
    {
        public DataNameColumn(string name) : base(name)
        {
        }

        /// <summary>
        /// Example with Value "Price" replaced by "10": "$Price+Price" becomes "$Price+10", because
        /// the first occurrence follows a dollar sign.
        /// </summary>
        public override string RegexPattern()
        {
            //\b は区切り文字にマッチする。
            //?<!XXX は後読みアサーションで直前の文字が"XXX"でなければマッチする(この場合はドル記号)

            return @"(?<!\$)\b" + Value + @"\b";
        }
    }

    public class DataNameCell : DataName
    {
        public DataNameCell(string name) : base(name)
        {
        }

        /// <summary>
        /// The pattern is a backslash followed by Value, so the regex reads the first character of
        /// Value as an escape sequence; only the end is bounded by \b.
        /// </summary>
        public override string RegexPattern()
        {
            //\b は区切り文字にマッチする。

            return @"\" + Value + @"\b";
        }
    }

    public class DataNameCellParent : DataName
    {
        public DataNameCellParent(string name) : base(name)
        {
        }

        /// <summary>
        /// Builds the same pattern as DataNameCell; the two differ only in type, which keeps them
        /// unequal under Equals.
        /// </summary>
        public override string RegexPattern()
        {
            //\b は区切り文字にマッチする。

            return @"\" + Value + @"\b";
        }
    }

    public class DataNameList : List<DataName>
    {
        public override string ToString()
        {
            return Util.ListToString(this, ",");
        }
    }
}
