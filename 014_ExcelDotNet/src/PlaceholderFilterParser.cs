/*
 * Base class for placeholders written as "[<prefix><text>|filters]". The prefix and text pattern
 * come from subclasses, and the optional filter lists use the column-name filter syntax.
 * CreatePlaceholderInfo checks the anchored pattern and cuts out the text between the prefix and
 * the first '|' or ']'. It then parses the filters and lets the subclass build the info. If the
 * filter parse fails, the placeholder is rejected.
 */
using System.Globalization;

namespace ExcelDotNet
{
    public abstract class PlaceholderFilterParser : PlaceholderParser
    {
        private DataNameColumnParser DataNameColumnParserInternal { get; } = new DataNameColumnParser();
        private DataNameCellParser DataNameCellParserInternal { get; } = new DataNameCellParser();

        protected DataNameColumnParser DataNameColumnParser { get => this.DataNameColumnParserInternal; }
        protected DataNameCellParser DataNameCellParser { get => this.DataNameCellParserInternal; }

        private DataNameValueFilterListParser FilterListParser{ get; set; }

        public PlaceholderFilterParser(Template template) : base(template) 
        {
            // Must be set before IsPlaceholder is first called, because PlaceholderRegexString
            // reads it when the base class lazily builds its Regex.
            this.FilterListParser = new DataNameValueFilterListParser(DataNameColumnParserInternal);
        }

        // PlaceholderText ( without '[' and ']')
        public bool GetPlaceholderTextWithoutFilter(string placeholder, out string placeholderText)
        {
            placeholderText = null;
            if (IsPlaceholder(placeholder))
            {
                // Searching from index 1 skips '['. Without a '|' the text runs up to the closing
                // ']'. For "[sum:a|b=1]" this gives "sum:a", with the prefix included.
                var filterStartIndex = placeholder.IndexOf('|',1);
                if (filterStartIndex < 0)
                    filterStartIndex = placeholder.Length - 1;

                placeholderText = placeholder.Substring(1, filterStartIndex - 1);
            }
            return !string.IsNullOrEmpty(placeholderText);
        }


        protected abstract string PreText();
        protected abstract string TextRegex();

        public override bool CreatePlaceholderInfo(string placeholder, NumberFormatInfo numberFormatInfo, out PlaceholderInfo placeholderInfo)
        {
            placeholderInfo = null;

            if(IsPlaceholder(placeholder))
            {
                bool hasFilter = true;
                string filterListText = null;
                DataNameValueFilterList filterList = null;

                // Adding 1 skips the '[' before the prefix. For "[sum:a|b=1]" the text starts at
                // 5, the '|' is at 6, the text is "a" and the filter text is "b=1".
                var textStartIndex = PreText().Length + 1;

                // The first '|' after the prefix ends the text. Everything up to ']' then goes to
                // the filter list parser, including any further '|' separated alternatives.
                var textFilterSeparatorIndex = placeholder.IndexOf('|', textStartIndex);
                if (textFilterSeparatorIndex < 0)
                {
                    hasFilter = false;
                    textFilterSeparatorIndex = placeholder.IndexOf(']', textStartIndex);
                }
                var placeholderText = placeholder.Substring(textStartIndex, textFilterSeparatorIndex - textStartIndex);

                if (hasFilter)
                {
                    var filterEndIndex = placeholder.IndexOf(']', textFilterSeparatorIndex + 1);
                    filterListText = placeholder.Substring(textFilterSeparatorIndex + 1, filterEndIndex - (textFilterSeparatorIndex + 1));
                }

                // Without filters, filterList stays null when passed to NewPlaceholderInfo.
                if (!hasFilter || FilterListParser.CreateFilterList(filterListText, numberFormatInfo, out filterList))
                {
                    placeholderInfo = NewPlaceholderInfo(placeholder, placeholderText, filterList);
                }
            }

            return placeholderInfo != null;
        }

        protected abstract PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList);

        protected override string PlaceholderRegexString()
        {
            // Anchored at both ends, so the whole placeholder must fit the prefix, text and filter
            // shape.
            return @"^\[" + PreText() + @TextRegex() +  FilterListParser.OptionalRegexString + @"\]$";
        }
    }
}
