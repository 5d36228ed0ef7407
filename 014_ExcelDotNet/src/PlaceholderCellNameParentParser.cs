/*
 * Recognizes caret-prefixed cell-name placeholders such as "[^a.b]", optionally with filters, and
 * builds a PlaceholderCellNameParentInfo from them.
 */
namespace ExcelDotNet
{
    public class PlaceholderCellNameParentParser : PlaceholderFilterParser
    {
        private DataNameCellParentParser DataNameCellParentParserInternal { get; } = new DataNameCellParentParser();

        public PlaceholderCellNameParentParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "";
        }
        protected override string TextRegex()
        {
            return DataNameCellParentParserInternal.NameRegexString();
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            PlaceholderInfo placeholderInfo = null;
            // When the text is not accepted, null is returned and CreatePlaceholderInfo reports
            // failure.
            if (this.DataNameCellParentParserInternal.CreateDataName(text, out var dataName))
                placeholderInfo = new PlaceholderCellNameParentInfo(placeholder, dataName, filterList);
            return placeholderInfo;
        }
    }
}
