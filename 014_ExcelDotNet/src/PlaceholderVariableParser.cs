/*
 * Recognizes plain variable placeholders such as "[price]" or "[price(2)]". The optional number in
 * brackets sets the decimal digits for that placeholder. When present, the digits are applied to a
 * copy of the template's number format, capped at 99, and the rest of the text must be a column
 * name.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class PlaceholderVariableParser : PlaceholderFilterParser
    {
        private const string cDecimalDigitsRegex = @"\(\d+\)";
        private const string cRegex = @"(?<!\$)\b\w+((\.|::)\w+)*\b(" + cDecimalDigitsRegex + "){0,1}";

        public PlaceholderVariableParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "";
        }
        protected override string TextRegex()
        {
            return cRegex;
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            var columnName = text;
            PlaceholderInfo placeholderInfo = null;
            // Without a Template, the number format stays null and the "(n)" suffix is left in the
            // name.
            var numberFormat = this.Template?.NumberFormatInfo;

            if (this.Template != null)
            {
                var match = Regex.Match(text, cDecimalDigitsRegex);
                if (match.Success)
                {
                    // For "price(2)" the column name is "price" and digitCount is 2, and "a(150)"
                    // is capped at 99. A number too large for int fails TryParse, so the name is
                    // still shortened but the template format is kept.
                    columnName = text.Substring(0, match.Index);
                    if (int.TryParse(match.Value.Substring(1, match.Value.Length - 2), out var digitCount))
                    {
                        digitCount = Math.Min(99, digitCount);
                        // The template format is cloned so that changing the digits affects only
                        // this placeholder and not the template's shared format.
                        numberFormat = (NumberFormatInfo)this.Template.NumberFormatInfo.Clone();
                        numberFormat.NumberDecimalDigits = digitCount;
                    }
                }
            }
            if (this.DataNameColumnParser.CreateDataName(columnName, out var dataName))
                placeholderInfo = new PlaceholderVariableInfo(placeholder, dataName, numberFormat, filterList);
            return placeholderInfo;
        }
    }
}
