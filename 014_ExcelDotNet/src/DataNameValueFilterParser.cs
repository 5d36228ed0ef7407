/*
 * Parses one filter of the form "name<operator>values", using the filter pattern and operator list
 * of a given DataNameParser. The text is first checked against the anchored filter pattern. The
 * operator is then located by symbol, and the part before it becomes the name. For binary
 * operators, the comma-separated values after the symbol are converted with the decimal digits of
 * the supplied number format.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class DataNameValueFilterParser
    {
        public string RegexString { get => this.DataNameParser?.FilterRegexString ?? null; }
        private DataNameParser DataNameParser { get; set; }
        private Regex DataNameFilterRegex { get; set; }

        public DataNameValueFilterParser(DataNameParser dataNameParser) 
        {
            this.DataNameParser = dataNameParser;
            // The constructor reads FilterRegexString straight away, so a null parser throws here.
            // This also creates the parser's operator list and filter pattern.
            this.DataNameFilterRegex = new Regex("^" + this.DataNameParser.FilterRegexString + "$");
        }


        public bool IsDataNameValueFilter(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            var match = DataNameFilterRegex.Match(text);
            return match != null && match.Success;
        }





        public bool CreateDataNameValueFilter(string text, bool optional, NumberFormatInfo numberFormatInfo, out DataNameValueFilter filter)
        {
            filter = null;
            if (IsDataNameValueFilter(text))
            {
                FilterOperator filterOperator = null;
                int startIndex = 0;
                int index = 0;
                // Operators are tried in list order, not by position in the text. The first one
                // whose symbol is found wins. Requiring index > 0 means a symbol at the very start
                // does not count, so the name before it cannot be empty.
                foreach (var fo in this.DataNameParser.FilterOperatorList.List)
                {
                    index = text.IndexOf(fo.Symbol, startIndex);
                    if (index > 0)
                    {
                        filterOperator = fo;
                        break;
                    }
                }
                if (filterOperator != null)
                {
                    string name = text.Substring(startIndex, index - startIndex);
                    startIndex = index + filterOperator.Symbol.Length;

                    var valueList = new DataNameValueList();
                    if (filterOperator.IsUnary)
                    {
                        // A unary operator yields a filter only when nothing follows its symbol,
                        // and then with an empty value list.
                        if (startIndex == text.Length)
                            filter = new DataNameValueFilter(name, valueList, filterOperator, optional);
                    }
                    else
                    {
                        if (startIndex <= text.Length)
                        {
                            // Values that the operator reports as invalid are dropped, yet the
                            // filter is still created, possibly with an empty value list.
                            var values = text.Substring(startIndex).Split(',');
                            foreach (var value in values)
                                if (filterOperator.IsValueValid(value))
                                    valueList.Add(DataNameValueBase.Get(value, numberFormatInfo.NumberDecimalDigits));
                            filter = new DataNameValueFilter(name, valueList, filterOperator, optional);
                        }
                    }
                }
            }
            return filter != null;
        }
    }
}
