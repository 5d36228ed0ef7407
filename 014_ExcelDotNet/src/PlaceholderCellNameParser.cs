/*
 * Recognizes dollar-prefixed cell-name placeholders such as "[$a.b]", optionally with filters. It
 * uses the DataNameCellParser inherited from PlaceholderFilterParser to build a
 * PlaceholderCellNameInfo.
 */
namespace ExcelDotNet
{
    public class PlaceholderCellNameParser : PlaceholderFilterParser
    {
        public PlaceholderCellNameParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "";
        }
        protected override string TextRegex()
        {
            return DataNameCellParser.NameRegexString();
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            PlaceholderInfo placeholderInfo = null;
            if (this.DataNameCellParser.CreateDataName(text, out var dataName))
                placeholderInfo = new PlaceholderCellNameInfo(placeholder, dataName, filterList);
            return placeholderInfo;
        }
    }
}
