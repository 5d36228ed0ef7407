/*
 * Recognizes caret-prefixed names (a caret, a word, then at most one dotted part, e.g. "^a.b") and
 * turns them into DataNameCellParent objects.
 */
namespace ExcelDotNet
{
    public class DataNameCellParentParser : DataNameParser
    {
        /// <summary>
        /// The pattern is not anchored, so IsDataName in the base class accepts any text that
        /// contains such a name.
        /// </summary>
        public const string cNameRegex = @"\^{1}\b\w+(\.\w+){0,1}\b";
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
            return new DataNameCellParent(dataName);
        }
    }
}
