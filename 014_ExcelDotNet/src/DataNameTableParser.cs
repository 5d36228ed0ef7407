/*
 * Recognizes single-word names not preceded by '$' and makes DataNameColumn objects from them.
 */
namespace ExcelDotNet
{
    public class DataNameTableParser : DataNameParser
    {
        public const string cNameRegex = @"(?<!\$)\b\w+\b";
        public const string cNameOptionalRegex = @"\(\w+\)";

        /// <summary>
        /// Filters on these names may use only equality and inequality, and each compares against
        /// one name pattern.
        /// </summary>
        protected override void CreateFilterOperatorList(out FilterOperatorList filterOperatorList)
        {
            filterOperatorList = new FilterOperatorList();
            filterOperatorList.Add(new FilterOperatorEquality(FilterValueRangeRegexString()));
            filterOperatorList.Add(new FilterOperatorInequality(FilterValueRangeRegexString()));
            // filter operator existence and nonexistence are not supported because the column should be defined
        }

        public override string NameRegexString()
        {
            return cNameRegex;
        }

        public override string FilterNameRegexString()
        {
            return @"(?<!\$)\b\w+((\.|::)\w+)*\b";
        }
        /// <summary>
        /// Allows no comma list here, so a filter value is a single dotted or "::" separated name.
        /// </summary>
        public override string FilterValueRangeRegexString()
        {
            return ValueRegexString();
        }

        public override string ValueRegexString()
        {
            return @"(?<!\$)\b\w+((\.|::)\w+)*\b";
        }

        protected override DataName NewDataName(string dataName)
        {
            return new DataNameColumn(dataName);
        }
    }
}
