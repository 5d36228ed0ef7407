/*
 * Recognizes "[count:name|filters]" placeholders, where the name uses the column name pattern, and
 * builds a PlaceholderCountInfo from them.
 */
using CutilDotNet;

namespace ExcelDotNet
{
    public class PlaceholderCountParser : PlaceholderFilterParser
    {
        public PlaceholderCountParser(Template template) : base(template) { }
        protected override string PreText()
        {
            return "count:";
        }
        protected override string TextRegex()
        {
            return DataNameColumnParser.NameRegexString();
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            PlaceholderInfo placeholderInfo = null;
            if (this.DataNameColumnParser.CreateDataName(text, out var dataName))
                placeholderInfo = new PlaceholderCountInfo(placeholder, dataName, filterList);
            return placeholderInfo;
        }
    }
}
