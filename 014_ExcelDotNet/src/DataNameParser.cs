/*
 * Abstract base for name recognizers, where subclasses supply the name pattern, the value pattern
 * and the DataName factory. From these the base lazily builds and caches a name Regex, the list of
 * filter operators and a filter pattern. The filter pattern is the filter-name pattern followed by
 * the operator list's pattern, so reading FilterRegexString first creates FilterOperatorList. That
 * list in turn calls the virtual FilterValueRangeRegexString. DataNameValueFilterParser reads both
 * to parse "name<operator>values" filters.
 */
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public abstract class DataNameParser
    {
        private Regex DataNameRegexInternal { get; set; } = null;
        /// <summary>
        /// Built on first access from the subclass's NameRegexString and reused afterwards. It has
        /// no anchors, so a match anywhere in the text counts.
        /// </summary>
        private Regex DataNameRegex
        {
            get
            {
                if (this.DataNameRegexInternal == null)
                    this.DataNameRegexInternal = new Regex(NameRegexString());
                return this.DataNameRegexInternal;
            }
        }

        private string FilterRegexStringInternal { get; set; } = null;
        /// <summary>
        /// Cached after the first read. Building it reads FilterOperatorList.RegexString, so the
        /// operator list is created first if it is not there yet.
        /// </summary>
        public string FilterRegexString
        {
            get
            {
                if (this.FilterRegexStringInternal == null)
                {
                    CreateFilterRegexString(out var FilterRegexStringInternal);
                    this.FilterRegexStringInternal = FilterRegexStringInternal;
                }
                return this.FilterRegexStringInternal;
            }
        }


        private FilterOperatorList FilterOperatorListInternal { get; set; }
        public FilterOperatorList FilterOperatorList
        {
            get
            {
                if (this.FilterOperatorListInternal == null)
                {
                    CreateFilterOperatorList(out var filterOperatorList);
                    this.FilterOperatorListInternal = filterOperatorList;
                }

                return this.FilterOperatorListInternal;
            }
        }

        public bool IsDataName(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            var match = DataNameRegex.Match(text);
            return match != null && match.Success;
        }

        /// <summary>
        /// When the pattern occurs anywhere in the text, the whole text, not just the matched part,
        /// is handed to NewDataName.
        /// </summary>
        public bool CreateDataName(string text, out DataName dataName)
        {
            dataName = null;
            if (IsDataName(text))
                dataName = NewDataName(text);
            return dataName != null;
        }

        /// <summary>
        /// Stops at the first entry that is not a data name and returns false, leaving the entries
        /// before it in the list. An empty array yields an empty list and false.
        /// </summary>
        public bool CreateDataNameList(string[] textList, out DataNameList dataNameList)
        {
            dataNameList = new DataNameList();
            foreach (var text in textList)
            {
                if (CreateDataName(text, out var dataName))
                    dataNameList.Add(dataName);
                else
                    return false;
            }
            return dataNameList.Count > 0;
        }

        /// <summary>
        /// Unlike CreateDataName, this builds one DataName from each match's own value. The list
        /// stays null when nothing matches.
        /// </summary>
        public bool GetDataNameList(string text, out DataNameList dataNameList)
        {
            dataNameList = null;
            foreach (Match match in DataNameRegex.Matches(text))
            {
                if (dataNameList == null)
                    dataNameList = new DataNameList();
                dataNameList.Add(NewDataName(match.Value));
            }
            return dataNameList != null;
        }

        protected void CreateFilterRegexString(out string filterRegexString)
        {
            filterRegexString = FilterNameRegexString() + FilterOperatorList.RegexString;
        }

        /// <summary>
        /// The order of operators matters. DataNameValueFilterParser uses the first operator in
        /// this list whose symbol occurs in the filter text.
        /// </summary>
        protected virtual void CreateFilterOperatorList(out FilterOperatorList filterOperatorList)
        {
            filterOperatorList = new FilterOperatorList();
            filterOperatorList.Add(new FilterOperatorEquality(FilterValueRangeRegexString()));
            filterOperatorList.Add(new FilterOperatorInequality(FilterValueRangeRegexString()));
            filterOperatorList.Add(new FilterOperatorExistence());
            filterOperatorList.Add(new FilterOperatorNonexistence());
        }

        public virtual string FilterNameRegexString()
        {
            return NameRegexString();
        }

        protected abstract DataName NewDataName(string dataName);
        public abstract string NameRegexString();
        public abstract string ValueRegexString();
        /// <summary>
        /// Allows a comma-separated list of values. With ".+?" as the value pattern it gives
        /// ".+?(,.+?){0,}", which matches "1,2,3".
        /// </summary>
        public virtual string FilterValueRangeRegexString()
        {
            return ValueRegexString() + "(," + ValueRegexString() + "){0,}";
        }
    }
}
