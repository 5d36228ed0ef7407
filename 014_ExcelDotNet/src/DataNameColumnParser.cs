/*
 * Recognizes plain names not preceded by '$', with any number of "." or "::" separated parts (e.g.
 * "a.b::c"), and turns them into DataNameColumn objects.
 */
namespace ExcelDotNet
{
    public class DataNameColumnParser : DataNameParser
    {
        public const string cNameRegex = @"(?<!\$)\b\w+((\.|::)\w+)*\b";

        public override string NameRegexString()
        {
            return cNameRegex;
        }

        public override string ValueRegexString()
        {
            // Lazy and excluding ',' and ';', so one filter value stops at the next value or
            // filter separator.
            return @"[^,;]*?";
        }

        protected override DataName NewDataName(string dataName)
        {
            return new DataNameColumn(dataName);
        }
    }
}
