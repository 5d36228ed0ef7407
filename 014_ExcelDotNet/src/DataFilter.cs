using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace ExcelDotNet
{
    #region Common Data Name and Value Classes

    /// <summary>
    /// A class of common data filters that support equality and inequality with a data name on the left side of the filter, and a value on the right.
    /// </summary>
    public class DataNameValueFilter : IEquatable<DataNameValueFilter>
    {
        #region Public Fields

        /// <summary>
        /// A read-only property that gets the name of the data to be filtered, i.e. the left side of the filter.
        /// </summary>
        public string DataName { get; }

        /// <summary>
        /// A read-only property that gets the list of values that the data should be filtered by, i.e. the right side of the filter.
        /// </summary>
        public DataNameValueList DataNameValueList { get; }

        /// <summary>
        /// A read-only property that gets the filter operator, e.g. ==, !=.
        /// </summary>
        public FilterOperator FilterOperator { get; }

        /// <summary>
        /// A read-only property that gets a Boolean value that indicates whether the filter is optional.
        /// </summary>
        public bool Optional { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="DataNameValueFilter"/> class that sets its name, list of values, filter operator and whether it is optional.
        /// </summary>
        /// <param name="dataName"></param>
        /// <param name="dataNameValueList"></param>
        /// <param name="filterOperator"></param>
        /// <param name="optional"></param>
		public DataNameValueFilter(string dataName, DataNameValueList dataNameValueList, FilterOperator filterOperator, bool optional)
        {
            this.DataName = dataName;
            this.DataNameValueList = dataNameValueList;
            this.FilterOperator = filterOperator;
            Optional = optional;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets a string representation of the data filter.
        /// </summary>
        /// <returns>A <see cref="string"/> representation of the data filter.</returns>
		public override string ToString()
        {
            // Joins name, operator symbol and values with no spaces, so a two-value filter reads
            // like the name, then the symbol, then the values as the value list prints them.
            return string.Format("{0}{1}{2}", DataName, FilterOperator.Symbol, DataNameValueList);
        }

        /// <summary>
        /// Computes and returns the hash code for the data filter.
        /// </summary>
        /// <returns>An <see cref="int"/> that is the hash code for the data filter.</returns>
		public override int GetHashCode()
        {
            // Only DataName feeds the hash, so filters that differ only in operator, optionality
            // or values share a hash code. This stays consistent with Equals, because equal
            // filters always have equal names.
            return DataName?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Determines whether the specified object is an equal to the current object.
        /// </summary>
        /// <param name="o">The object to compare with the current object.</param>
        /// <returns>Returns <c>true</c> if the specified object is equal to the current object; otherwise <c>false</c>.</returns>
		public override bool Equals(object o)
        {
            // Any non-filter object, including null, compares unequal.
            if (o != null)
            {
                DataNameValueFilter filter = o as DataNameValueFilter;
                if (!ReferenceEquals(filter, null))
                {
                    return Equals(filter);
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified <see cref="DataNameValueFilter"/> is an equal to the current <see cref="DataNameValueFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="DataNameValueFilter"/> to compare with the current filter.</param>
        /// <returns>Returns <c>true</c> if the specified filter is equal to the current filter; otherwise <c>false</c>.</returns>
		public bool Equals(DataNameValueFilter filter)
        {
            // The value lists are compared by count and membership, so the order of values does
            // not affect equality.
            return filter != null && FilterOperator == filter.FilterOperator && Optional == filter.Optional && DataName == filter.DataName && DataNameValueList.Equals(filter.DataNameValueList);
        }


        /// <summary>
        /// Determines whether <see cref="DataNameValueFilter"/> instances are equal.
        /// </summary>
        /// <param name="filter1">The left side of the == operator.</param>
        /// <param name="filter2">The right side of the == operator.</param>
        /// <returns>Returns <c>true</c> if filter1 and filter2 are equal; otherwise <c>false</c>.</returns>
		public static bool operator ==(DataNameValueFilter filter1, DataNameValueFilter filter2)
        {
            // If either side is null, Object.Equals decides: null == null is true and null ==
            // filter is false, and Equals is never called on a null instance.
            if (ReferenceEquals(filter1, null) || ReferenceEquals(filter2, null))
            {
                return Object.Equals(filter1, filter2);
            }
            // Both operands are non-null past the check above.
            return filter1 != null && filter1.Equals(filter2);
        }

        /// <summary>
        /// Determines whether <see cref="DataNameValueFilter"/> instances are not equal.
        /// </summary>
        /// <param name="filter1">The left side of the != operator.</param>
        /// <param name="filter2">The right side of the != operator.</param>
        /// <returns>Returns <c>true</c> if filter1 and filter2 are not equal; otherwise <c>false</c>.</returns>
        public static bool operator !=(DataNameValueFilter filter1, DataNameValueFilter filter2)
        {
            // Mirrors the == operator; keep the two in step so that != is always the exact
            // negation of ==.
            if (ReferenceEquals(filter1, null) || ReferenceEquals(filter2, null))
            {
                return !Object.Equals(filter1, filter2);
            }
            return filter1 != null && !filter1.Equals(filter2);
        }

        /// <summary>
        /// Determines whether the current <see cref="DataNameValueFilter"/> has a match in the specified <see cref="DataRow"/>.
        /// </summary>
        /// <param name="dataRow">The data to examine for a match.</param>
        /// <param name="numberFormatInfo"></param>
        /// <returns>Returns <c>true</c> if the specified data row matches the current filter; otherwise <c>false</c>.</returns>
        public bool Match(DataRow dataRow, NumberFormatInfo numberFormatInfo)
        {
            // The operator decides how the row's value under DataName is compared with the value
            // list.
            bool match = FilterOperator.Match(dataRow, DataName, DataNameValueList, numberFormatInfo);
            // An optional filter that fails still passes when the row's table has no such column.
            // When the column exists, the failed match stands.
            if (!match && Optional)
            {
                /* If filter didn't match but is optional, then return true if the column doesn't exist. */
                return !dataRow.Table.Columns.Contains(DataName);
            }
            return match;
        }

        #endregion
    }

    #endregion

    #region Common Data Name and Value Collection Classes

    /// <summary>
    /// A list of data name and value filters.
    /// </summary>
    public class DataNameValueFilterList : List<DataNameValueFilter>, IEquatable<DataNameValueFilterList>
    {
        #region Public Methods

        /// <summary>
        /// Gets a string representation of the data value list.
        /// </summary>
        /// <returns>A <see cref="string"/> of the string representations of each value in the filter list, separated by semi-colons.</returns>
		public override string ToString()
        {
            // Filters are joined with semicolons, so a filter list prints as each filter's text
            // separated by ';'.
            return Util.ListToString(this, ";");
        }

        /// <summary>
        /// Computes and returns the hash code for the data value list.
        /// </summary>
        /// <returns>An <see cref="int"/> that is the count of the data value list.</returns>
        public override int GetHashCode()
        {
            // The hash is the count because Equals ignores order; equal lists always have equal
            // counts.
            return this.Count;
        }

        /// <summary>
        /// Determines whether the specified object is an equal to the current object.
        /// </summary>
        /// <param name="o">The object to compare with the current object.</param>
        /// <returns>Returns <c>true</c> if the specified object is equal to the current object; otherwise <c>false</c>.</returns>
		public override bool Equals(object o)
        {
            if (o != null)
            {
                DataNameValueFilterList list = o as DataNameValueFilterList;
                if (!ReferenceEquals(list, null))
                {
                    return Equals(list);
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified <see cref="DataNameValueFilterList"/> is an equal to the current <see cref="DataNameValueFilterList"/>.
        /// </summary>
        /// <param name="filterList">The <see cref="DataNameValueFilterList"/> to compare with the current filter list.</param>
        /// <returns>Returns <c>true</c> if the specified filter list is equal to the current filter list; otherwise <c>false</c>.</returns>
		public bool Equals(DataNameValueFilterList filterList)
        {
            // Equality ignores order and only checks membership. With equal counts, lists such as
            // [a, a, b] and [a, b, b] therefore compare equal.
            bool match = false;
            if (filterList != null && filterList.Count == this.Count)
            {
                match = true;
                foreach (DataNameValueFilter filter in filterList)
                {
                    // Has uses the filter == operator, which compares operator, optionality, name
                    // and values.
                    if (!Has(filter))
                    {
                        match = false;
                        break;
                    }
                }
            }
            return match;
        }

        /// <summary>
        /// Determines whether <see cref="DataNameValueFilterList"/> instances are equal.
        /// </summary>
        /// <param name="list1">The left side of the == operator.</param>
        /// <param name="list2">The right side of the == operator.</param>
        /// <returns>Returns <c>true</c> if list1 and list2 are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==(DataNameValueFilterList list1, DataNameValueFilterList list2)
        {
            if (ReferenceEquals(list1, null) || ReferenceEquals(list2, null))
            {
                return Object.Equals(list1, list2);
            }
            return list1 != null && list1.Equals(list2);
        }

        /// <summary>
        /// Determines whether <see cref="DataNameValueFilterList"/> instances are not equal.
        /// </summary>
        /// <param name="list1">The left side of the != operator.</param>
        /// <param name="list2">The right side of the != operator.</param>
        /// <returns>Returns <c>true</c> if list1 and list2 are not equal; otherwise <c>false</c>.</returns>
        public static bool operator !=(DataNameValueFilterList list1, DataNameValueFilterList list2)
        {
            // Mirrors the == operator for lists.
            if (ReferenceEquals(list1, null) || ReferenceEquals(list2, null))
            {
                return !Object.Equals(list1, list2);
            }
            return list1 != null && !list1.Equals(list2);
        }

        /// <summary>
        /// Determines whether the current list of filters has a match in the specified <see cref="DataRow"/>.
        /// </summary>
        /// <param name="dataRow">The data to examine for a match.</param>
        /// <param name="numberFormatInfo"></param>
        /// <returns>Returns <c>true</c> if the specified data row matches the current list of filters; otherwise <c>false</c>.</returns>
        public bool Match(DataRow dataRow, NumberFormatInfo numberFormatInfo)
        {
            // Every filter must match (logical AND). An empty list matches every row.
            foreach (DataNameValueFilter filter in this)
            {
                if (!filter.Match(dataRow, numberFormatInfo))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Linear search; membership uses the overloaded == operator, not reference identity.
        /// </summary>
        private bool Has(DataNameValueFilter dataNameValueFilter)
        {
            bool has = false;
            if (dataNameValueFilter != null)
            {
                foreach (DataNameValueFilter filter in this)
                {
                    if (filter == dataNameValueFilter)
                    {
                        has = true;
                        break;
                    }
                }
            }
            return has;
        }
        #endregion
    }

    #region Common Data Value Classes

    /// <summary>
    /// An abstract base class for common data values.
    /// </summary>
    public abstract class DataNameValueBase
    {
        #region Public Fields


        /// <summary>
        /// A read-only property that gets the text value.
        /// </summary>
        public string Value { get; }


        #endregion

        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="DataNameValueBase"/> class that sets its text value.
        /// </summary>
        /// <param name="value"></param>
		public DataNameValueBase(string value)
        {
            Value = value;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets a string representation of the data value.
        /// </summary>
        /// <returns>A <see cref="string"/> representation of the data value.</returns>
		public override string ToString()
        {
            // A null Value prints as an empty string.
            return Value ?? string.Empty;
        }

        /// <summary>
        /// Determines whether the specified <see cref="DataNameValueBase"/> is an equal to the current <see cref="DataNameValueBase"/>.
        /// </summary>
        /// <param name="dataNameValue">The <see cref="DataNameValueBase"/> to compare with the current data value.</param>
        /// <returns>Returns <c>true</c> if the specified data value is equal to the current data value; otherwise <c>false</c>.</returns>
		public virtual bool Equals(DataNameValueBase dataNameValue)
        {
            // The base only rejects null; derived classes add the type and value checks.
            return dataNameValue != null;
        }

        /// <summary>
        /// Creates and returns a <see cref="DataNameValueBase"/> derived data value from the specified value string.
        /// </summary>
        /// <param name="value">The current value as a string.</param>
        /// <param name="decimalDigits"></param>
        /// <returns>A <see cref="DataNameValueDouble"/> if the string can be converted to a double; otherwise a <see cref="DataNameValue"/>.</returns>
		public static DataNameValueBase Get(string value, int decimalDigits)
        {
            double doubleValue;
            // Parses with the current culture, not a NumberFormatInfo. Text that parses becomes a
            // double value; anything else stays text.
            if (Double.TryParse(value, out doubleValue))
            {
                return new DataNameValueDouble(value, doubleValue, decimalDigits);
            }            
            return new DataNameValue(value);
        }

        /// <summary>
        /// Tries to create and return a <see cref="DataNameValueBase"/> derived data value from the specified value.
        /// </summary>
        /// <param name="value">The value from which to create a data value.</param>
        /// <param name="numberFormatInfo"></param>
        /// <param name="dataNameValue">When the function returns, contains the new <see cref="DataNameValueBase"/> derived data value if one could be created, or <c>null</c> if one could not be created.</param>
        /// <returns>Returns <c>true</c> if a <see cref="DataNameValueBase"/> derived data value could be created; otherwise <c>false</c>.</returns>
		public static bool TryGet(object value, NumberFormatInfo numberFormatInfo, out DataNameValueBase dataNameValue)
        {
            dataNameValue = null;
            string text;
            // A value with no text form yields no data value, and the method returns false.
            if (Util.ValueToString(value, numberFormatInfo, out text))
            {
                double doubleValue;
                // Numeric values keep both their text and their double form. This path never
                // rounds.
                if (Util.ValueToDouble(value, numberFormatInfo, out doubleValue))
                {
                    dataNameValue = new DataNameValueDouble(text, doubleValue);                                                            
                }
                else
                {
                    dataNameValue = new DataNameValue(text);
                }
            }
            return dataNameValue != null;
        }
        #endregion
    }

    /// <summary>
    /// A common unspecified data value.
    /// </summary>
    public class DataNameValue : DataNameValueBase
    {
        #region Constructors
        /// <summary>
        /// A constructor for the <see cref="DataNameValue"/> class that sets its value.
        /// </summary>
        /// <param name="value"></param>
		public DataNameValue(string value) : base(value)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified <see cref="DataNameValueBase"/> is an equal to the current <see cref="DataNameValueBase"/>.
        /// </summary>
        /// <param name="dataNameValue">The <see cref="DataNameValueBase"/> to compare with the current data value.</param>
        /// <returns>Returns <c>true</c> if the specified data value is equal to the current data value; otherwise <c>false</c>.</returns>
		public override bool Equals(DataNameValueBase dataNameValue)
        {
            if (base.Equals(dataNameValue))
            {
                DataNameValue nameValue = dataNameValue as DataNameValue;
                if (nameValue != null)
                {
                    // Only another DataNameValue can match, so a text value never equals a double
                    // value even when both have the same text.
                    return nameValue.Value == Value;
                }
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// A common double data value.
    /// </summary>
    public class DataNameValueDouble : DataNameValueBase
    {
        #region Public Fields

        /// <summary>
        /// A read-only property that gets the double value of the data value.
        /// </summary>
        public double DoubleValue { get; }
        #endregion

        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="DataNameValueDouble"/> class that sets its text and double values and rounds the double value to the specified decimal digits.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="doubleValue"></param>
        /// <param name="decimalDigits"></param>
		public DataNameValueDouble(string value, double doubleValue, int decimalDigits) : base(value)
        {
            // Rounding is applied only for 0..98 digits; any other count keeps the value
            // unrounded. Math.Round rounds halves to even, so 1.25 with 1 digit becomes 1.2.
            DoubleValue = (decimalDigits >= 0 && decimalDigits < 99) ? Math.Round(doubleValue, decimalDigits) : doubleValue;
        }

        /// <summary>
        /// A constructor for the <see cref="DataNameValueDouble"/> class that sets its text and double values.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="doubleValue"></param>
		public DataNameValueDouble(string value, double doubleValue) : base(value)
		{
			this.DoubleValue = doubleValue;
		}
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified <see cref="DataNameValueBase"/> is an equal to the current <see cref="DataNameValueBase"/>.
        /// </summary>
        /// <param name="dataNameValue">The <see cref="DataNameValueBase"/> to compare with the current data value.</param>
        /// <returns>Returns <c>true</c> if the specified data value is equal to the current data value; otherwise <c>false</c>.</returns>
		public override bool Equals(DataNameValueBase dataNameValue)
        {
            if (base.Equals(dataNameValue))
            {
                DataNameValueDouble doubleValue = dataNameValue as DataNameValueDouble;
                if (doubleValue != null)
                {
                    // Compares the doubles exactly and ignores the text, so "1.0" and "1" are
                    // equal once parsed.
                    return doubleValue.DoubleValue == DoubleValue;
                }
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// A list of common data values.
    /// </summary>
    public class DataNameValueList
    {
        #region Public Fields

        /// <summary>
        /// A property that gets or sets the list of common data values.
        /// </summary>
        public List<DataNameValueBase> List { get; private set; } = new List<DataNameValueBase>();

        /// <summary>
        /// A read-only property that gets the number of values in the list.
        /// </summary>
        public int Count => List.Count;

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified <see cref="DataNameValueList"/> is an equal to the current <see cref="DataNameValueList"/>.
        /// </summary>
        /// <param name="list">The <see cref="DataNameValueList"/> to compare with the current list.</param>
        /// <returns>Returns <c>true</c> if the specified list is equal to the current list; otherwise <c>false</c>.</returns>
        public bool Equals(DataNameValueList list)
        {
            // Order-insensitive: equal counts plus membership of each of the other list's values.
            // Duplicates are not counted.
            if (list != null && list.Count == Count)
            {
                foreach (DataNameValueBase dataNameValue in list.List)
                {
                    if (!Contains(dataNameValue))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets a string representation of the data value list.
        /// </summary>
        /// <returns>A <see cref="string"/> of the string representations of each value in the list, separated by commas.</returns>
		public override string ToString()
        {
            return Util.ListToString(List, ",");
        }

        /// <summary>
        /// Adds a <see cref="DataNameValueBase"/> to the list.
        /// </summary>
        /// <param name="columnValue">The <see cref="DataNameValueBase"/> to add to the list.</param>
		public void Add(DataNameValueBase columnValue)
        {
            // Null values are dropped, so no list element is ever null and Contains can call
            // Equals on each element.
            if (columnValue != null)
            {
                List.Add(columnValue);
            }
        }

        /// <summary>
        /// Determines whether the current <see cref="DataNameValueList"/> contains the specified <see cref="DataNameValueBase"/>.
        /// </summary>
        /// <param name="dataNameValue">The <see cref="DataNameValueBase"/> to locate in the list.</param>
        /// <returns>Returns <c>true</c> if the specified data value is found in the current list; otherwise <c>false</c>.</returns>
		public bool Contains(DataNameValueBase dataNameValue)
        {
            foreach (DataNameValueBase nameValue in List)
            {
                // The stored value's Equals decides, so matching depends on the type of the
                // element in this list.
                if (nameValue.Equals(dataNameValue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the current <see cref="DataNameValueList"/> contains the specified value.
        /// </summary>
        /// <param name="value">The value to locate in the list.</param>
        /// <param name="numberFormatInfo"></param>
        /// <returns>Returns <c>true</c> if the specified value's data value representation is found in the current list; otherwise <c>false</c>.</returns>
        public bool Contains(object value, NumberFormatInfo numberFormatInfo)
        {
            DataNameValueBase dataNameValue;
            // The probe value is converted by the same TryGet rules as the values being compared.
            // A value with no text form never matches.
            return DataNameValueBase.TryGet(value, numberFormatInfo, out dataNameValue) && Contains(dataNameValue);
        }
        #endregion
    }

    #endregion
    #endregion
}
