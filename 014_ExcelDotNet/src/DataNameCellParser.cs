/*
 * Recognizes dollar-prefixed names (a dollar sign, a word, then at most one dotted part, e.g.
 * "$a.b") and turns them into DataNameCell objects.
 */
namespace ExcelDotNet
{
    public class DataNameCellParser : DataNameParser
    {
        public const string cNameRegex = @"\${1}\b\w+(\.\w+){0,1}\b";
        public override string NameRegexString()
        {
            return cNameRegex;
        }
        public override string ValueRegexString()
        {
            return @".+?";
        }
        protected override DataName NewDataName(string dataName)
        {
            return new DataNameCell(dataName);
        }
    }
}
