/*
 * Value keys that identify serialized groups, in three layers. A column pairs a DataName with a
 * string value. A SerializationInfo is a set of columns whose equality ignores order and matches
 * columns by DataName. A SerializationInfoList is a stack whose last entry is the innermost level
 * and whose equality compares content. RowDataTree compares these lists to find an existing group.
 * AddInnermost pushes a level read from a DataRow, and Clone makes deep copies of the lists and
 * columns while sharing the DataName objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDotNet
{
    public class SerializationInfoColumn : IEquatable<SerializationInfoColumn>
    {
        public DataName DataName { get; private set; }
        public string Value { get; set; }

        public SerializationInfoColumn(DataName dataName, string value)
        {
            this.DataName = dataName;
            this.Value = value;
        }

        public override string ToString()
        {
            return (this.DataName == null ? string.Empty : this.DataName.ToString()) + "=" + (this.Value == null ? string.Empty : this.Value);
        }

        /// <summary>
        /// Hashes only the DataName, so Value can change through Set without moving the column to
        /// another hash bucket; columns that are equal always share a DataName and so a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.DataName == null ? 0 : this.DataName.GetHashCode();
        }

        public override bool Equals(object o)
        {
            if (o != null)
            {
                SerializationInfoColumn column = o as SerializationInfoColumn;

                if ((object)column != null)
                {
                    return Equals(column);
                }
            }

            return false;
        }

        public bool Equals(SerializationInfoColumn column)
        {
            // DataName is compared with its == operator and Value by string content, so "1" and
            // "01" are different.
            return column != null && column.DataName == this.DataName && column.Value == this.Value;
        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal; otherwise the result comes from
        /// Equals.
        /// </summary>
        public static bool operator ==(SerializationInfoColumn column1, SerializationInfoColumn column2)
        {
            if ((object)column1 == null || (object)column2 == null)
            {
                return Object.Equals(column1, column2);
            }

            return column1 != null && column1.Equals(column2);
        }

        public static bool operator !=(SerializationInfoColumn column1, SerializationInfoColumn column2)
        {
            if ((object)column1 == null || (object)column2 == null)
            {
                return !Object.Equals(column1, column2);
            }

            return column1 != null && !column1.Equals(column2);
        }

        public void Get(out DataName dataName, out string value)
        {
            dataName = this.DataName; value = this.Value;
        }

        /// <summary>
        /// A new column holding the same DataName reference, so later Set calls on one copy do not
        /// change the other.
        /// </summary>
        public SerializationInfoColumn Clone()
        {
            return new SerializationInfoColumn(this.DataName, this.Value);
        }
    }

    public class SerializationInfo : List<SerializationInfoColumn>, IEquatable<SerializationInfo>
    {
        public SerializationInfo() : base() { }

        public override string ToString()
        {
            return Util.ListToString(this, ";");
        }
                
        /// <summary>
        /// Count is enough as a hash because Equals requires equal counts.
        /// </summary>
        public override int GetHashCode()
        {
            return Count;
        }

        public override bool Equals(object o)
        {
            if (o != null)
            {
                SerializationInfo serializationInfo = o as SerializationInfo;

                if ((object)serializationInfo != null)
                {
                    return Equals(serializationInfo);
                }
            }

            return false;
        }

        /// <summary>
        /// Equal when both have the same count and every column here has a column in the other with
        /// the same DataName and an equal Value. Order does not matter, so {a=1, b=2} equals {b=2,
        /// a=1}, and two empty infos are equal.
        /// </summary>
        public bool Equals(SerializationInfo serializationInfo)
        {
            bool result = false;

            result = serializationInfo != null && serializationInfo.Count == this.Count;

            if (result)
            {
                foreach (SerializationInfoColumn column in this)
                {
                    SerializationInfoColumn otherColumn;

                    // The assignment is deliberate: a missing DataName makes the result false and
                    // ends the loop.
                    if (result = serializationInfo.Get(column.DataName, out otherColumn))
                    {
                        result = column.Equals(otherColumn);
                    }

                    if (!result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        public static bool operator ==(SerializationInfo info1, SerializationInfo info2)
        {
            if ((object)info1 == null || (object)info2 == null)
            {
                return Object.Equals(info1, info2);
            }

            return info1 != null && info1.Equals(info2);
        }

        public static bool operator !=(SerializationInfo info1, SerializationInfo info2)
        {
            if ((object)info1 == null || (object)info2 == null)
            {
                return !Object.Equals(info1, info2);
            }

            return info1 != null && !info1.Equals(info2);
        }

        /// <summary>
        /// Updates the existing column in place, or else appends a new one, so each DataName
        /// appears once when added through Set. A null DataName adds nothing and returns false.
        /// </summary>
        public bool Set(DataName dataName, string value)
        {
            bool result = dataName != null;

            if (result)
            {
                SerializationInfoColumn column;

                if (Get(dataName, out column))
                {
                    column.Value = value;
                    return result;
                }

                Add(new SerializationInfoColumn(dataName, value));
            }

            return result;
        }

        /// <summary>
        /// Linear search that returns the first column whose DataName matches by ==.
        /// </summary>
        public bool Get(DataName dataName, out SerializationInfoColumn column)
        {
            column = null;

            if (dataName != null)
            {
                foreach (SerializationInfoColumn c in this)
                {
                    if (c.DataName == dataName)
                    {
                        column = c;
                        break;
                    }
                }
            }

            return column != null;
        }

        public SerializationInfo Clone()
        {
            SerializationInfo info = new SerializationInfo();

            info.AddRange(this.Select(column => { return column.Clone(); }));

            return info;
        }
    }

    /// <summary>
    /// A stack of SerializationInfo levels with the innermost level last.
    /// </summary>
    public class SerializationInfoList : List<SerializationInfo>, IEquatable<SerializationInfoList>
    {
        public override string ToString()
        {
            return Util.ListToString(this, "|");
        }

        public override int GetHashCode()
        {
            return this.Count;
        }

        public override bool Equals(object o)
        {
            if (o != null)
            {
                SerializationInfoList serializationInfoList = o as SerializationInfoList;

                if ((object)serializationInfoList != null)
                {
                    return Equals(serializationInfoList);
                }
            }

            return false;
        }

        /// <summary>
        /// Requires equal counts and that each entry of the other list is found here by content;
        /// position in the list is not compared.
        /// </summary>
        public bool Equals(SerializationInfoList serializationInfoList)
        {
            bool result = false;

            result = serializationInfoList != null && serializationInfoList.Count == this.Count;

            if (result)
            {
                foreach (SerializationInfo info in serializationInfoList)
                {
                    if (!Has(info))
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        public static bool operator ==(SerializationInfoList list1, SerializationInfoList list2)
        {
            if ((object)list1 == null || (object)list2 == null)
            {
                return Object.Equals(list1, list2);
            }

            return list1 != null && list1.Equals(list2);
        }

        public static bool operator !=(SerializationInfoList list1, SerializationInfoList list2)
        {
            if ((object)list1 == null || (object)list2 == null)
            {
                return !Object.Equals(list1, list2);
            }

            return list1 != null && !list1.Equals(list2);
        }

        public SerializationInfoList Clone()
        {
            SerializationInfoList infoList = new SerializationInfoList();

            infoList.AddRange(this.Select(info => { return info.Clone(); }));

            return infoList;
        }

        /// <summary>
        /// Null for an empty list.
        /// </summary>
        public SerializationInfo Innermost()
        {
            return Count <= 0 ? null : this[Count - 1];
        }

        /// <summary>
        /// Reads each configured column, using its Value as the column name, and converts the cell
        /// with Util.ValueToString. The new innermost level is pushed on the first successful
        /// conversion, so nothing is pushed when no value converts. A missing non-optional column
        /// returns false at once, even if a level with earlier values was already pushed. Missing
        /// optional columns are skipped, and the result can be true with nothing added.
        /// </summary>
        public bool AddInnermost(DefinedNameProperty.PropertySerialize property, System.Data.DataRow dataRow, System.Globalization.NumberFormatInfo numberFormatInfo)
        {
            bool result = false;

            result = dataRow != null && property != null;

            if (result)
            {
                SerializationInfo serializationInfo = null;
                string value;

                foreach (DefinedNameProperty.DataNameColumnSerialized nameAndColumn in property.DataNameList)
                {
                    if (dataRow.Table.Columns.Contains(nameAndColumn.Value))
                    {
                        if (Util.ValueToString(dataRow[nameAndColumn.Value], numberFormatInfo, out value))
                        {
                            if (serializationInfo == null)
                            {
                                Add(serializationInfo = new SerializationInfo());
                            }

                            serializationInfo.Set(nameAndColumn, value);
                        }
                    }
                    else if (!nameAndColumn.Optional)
                    {
                        result = false;
                        break;
                    }
                }                
            }

            return result;
        }

        public bool GetInnermost(out SerializationInfo serializationInfo)
        {
            serializationInfo = null;

            if (Count > 0)
            {
                serializationInfo = this[Count - 1];
            }

            return serializationInfo != null;
        }

        /// <summary>
        /// Does nothing on an empty list.
        /// </summary>
        public void RemoveInnermost()
        {
            if (Count > 0)
            {
                RemoveAt(Count - 1);
            }
        }

        /// <summary>
        /// Uses SerializationInfo's == operator, so a match means equal content, not the same
        /// object.
        /// </summary>
        private bool Has(SerializationInfo serializationInfo)
        {
            if (serializationInfo != null)
            {
                foreach (SerializationInfo info in this)
                {
                    if (info == serializationInfo)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
