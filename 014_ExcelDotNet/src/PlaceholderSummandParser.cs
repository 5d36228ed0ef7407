/*
 * Recognizes "[sum:name|filters]" placeholders, where the name may be a column name or a cell
 * name, and builds a PlaceholderSummandInfo from them. It also serves as the base for
 * PlaceholderConcatParser, which reuses its parser list.
 */
namespace ExcelDotNet
{
    public class PlaceholderSummandParser : PlaceholderFilterParser
    {
        protected DataNameParserList DataNameParserList { get; } = new DataNameParserList();

        public PlaceholderSummandParser(Template template) : base(template) 
        {
            // Column names are tried before cell names, and the pattern alternation follows the
            // same order.
            DataNameParserList.Add(new DataNameColumnParser());
            DataNameParserList.Add(new DataNameCellParser());
        }
        protected override string PreText()
        {
            return "sum:";
        }
        protected override string TextRegex()
        {
            return DataNameParserList.NameRegexString;
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            PlaceholderInfo placeholderInfo = null;
            if (this.DataNameParserList.CreateDataName(text, out var dataName))
                placeholderInfo = new PlaceholderSummandInfo(placeholder, dataName, filterList);
            return placeholderInfo;
        }
    }
}
