/*
 * Parses filter lists made of filters separated by ';'. A placeholder may add up to two
 * alternative lists after '|'. CreateFilterList splits on '|', marks every filter after the first
 * segment as optional, and merges all segments into one DataNameValueFilterList. The parsing of
 * each single filter is passed to a DataNameValueFilterParser built on the same DataNameParser.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class DataNameValueFilterListParser
    {
        public string RegexString { get; private set; }
        public string OptionalRegexString { get; private set; }
        private Regex DataNameFilterListRegex { get; set; }
        private DataNameValueFilterParser DataNameValueFilterParser { get; set; }

        public DataNameValueFilterListParser(DataNameParser dataNameParser) 
        {
            this.DataNameValueFilterParser = new DataNameValueFilterParser(dataNameParser);
            // One or more single filters joined by ';', for example "a=1;b=2" when '=' is an
            // operator symbol.
            this.RegexString = this.DataNameValueFilterParser.RegexString + "(;" + this.DataNameValueFilterParser.RegexString + "){0,}";
            // replacement or deletion of invalid entries
            this.OptionalRegexString = @"(\|" + this.RegexString + "){0,2}";
            // Anchored so that a segment is accepted only when all of it is a valid filter list.
            this.DataNameFilterListRegex = new Regex("^" + RegexString + "$");
        }


        public bool IsDataNameValueFilterList(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            var match = this.DataNameFilterListRegex.Match(text);
            return match != null && match.Success;
        }



        public bool CreateFilterList(string text, NumberFormatInfo numberFormatInfo, out DataNameValueFilterList filterList)
        {
            filterList = null;
            bool optional = false;
            // For "x|y" the filters of x get optional=false and those of y get optional=true.
            // Empty or invalid segments are skipped but still switch later segments to optional,
            // and if the first segment fails the later segments form the list.
            foreach(var formattedFilterList in text.Split('|'))
            {
                DataNameValueFilterList internalFilterList = null;
                if (!string.IsNullOrEmpty(formattedFilterList) && CreateFilterList(formattedFilterList, optional, numberFormatInfo, out internalFilterList))
                    if (filterList == null)
                        filterList = internalFilterList;
                    else
                        filterList.AddRange(internalFilterList);
                optional = true;
            }
            return filterList != null;
        }

        private bool CreateFilterList(string text, bool optional, NumberFormatInfo numberFormatInfo, out DataNameValueFilterList filterList)
        {
            filterList = null;
            if (IsDataNameValueFilterList(text))
            {
                filterList = new DataNameValueFilterList();
                // The whole segment has already matched the list pattern, but any single filter
                // that the filter parser rejects is still dropped without error.
                foreach (var textFilter in new List<string>(text.Split(';')))
                {
                    if (this.DataNameValueFilterParser.CreateDataNameValueFilter(textFilter, optional, numberFormatInfo, out var filter))
                        filterList.Add(filter);
                }
            }
            return filterList != null;
        }
    }
}
