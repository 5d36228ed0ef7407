/*
 * Recognizes formula placeholders "[=...]", optionally followed by filters. The formula text
 * itself is not passed on: the info is built from the whole placeholder and its filters.
 */
namespace ExcelDotNet
{
    public class PlaceholderCalcParser : PlaceholderFilterParser
    {
        public PlaceholderCalcParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "";
        }
        protected override string TextRegex()
        {
            return "=.+?";
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            return new PlaceholderCalcInfo(placeholder, filterList);
        }
    }
}
