/*
 * Parses a defined-name filter written as Name|filters into a PropertyDefinedName. The base class
 * builds the filter list after '|' with column data-name parsing, and the text before '|' is taken
 * as the defined name itself.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    public class PropertyDefinedNameParser : PropertyFilterParser
    {
        public PropertyDefinedNameParser() : base(new DataNameColumnParser())
        {
            this.PropertyRegexStringInternal = @"^\w+\|" + FilterListParser.RegexString; 
        }
        public override string Name()
        {
            return "definednamefilter";
        }       
        protected override bool CreateProperty(string propertyText, DataNameValueFilterList filterList, out string definedName, out Property property)
        {
            definedName = null;
            property = null;
            if (!string.IsNullOrEmpty(propertyText))
            {
                definedName = propertyText;
                property = new PropertyDefinedName(filterList);
            }
            return (!string.IsNullOrEmpty(definedName) && property != null);
        }
    }
}
