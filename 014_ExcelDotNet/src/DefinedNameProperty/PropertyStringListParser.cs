/*
 * Base for properties written as Name:keyword=item, item. The derived class supplies the keyword
 * and the item regex, and it receives the trimmed list of items from which to build its Property.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Collections.Generic;
    using System.Globalization;

    public abstract class PropertyStringListParser : PropertyParser
    {
        public PropertyStringListParser() : base()
        {
        }
        public override bool CreateProperty(string text, NumberFormatInfo numberFormatInfo, out string definedName, out Property property)
        {
            definedName = null;
            property = null;

            string mainText;
            string filterValue;
            List<string> filterList;
            // Total:sort=Amount desc, Name gives definedName Total, mainText sort=Amount desc,
            // Name, filterValue Amount desc, Name and the list [Amount desc, Name]. The regex
            // allows spaces only after a comma, and the value is split at every comma.
            if (IsProperty(text) && Util.DivideText(text, ':', out definedName, out mainText) && GetValue(mainText, out filterValue) && Util.SplitTrimList(filterValue, ",", out filterList))
            {
                property = NewProperty(filterList);
            }
            return (!string.IsNullOrEmpty(definedName) && property != null);
        }
        protected override string PropertyRegexString()
        {
            return @"^\w+:" + Name() + @"=" + StringItemRegex() + @"(, *" + StringItemRegex() + ")*$"; // $ is appended due to same beginning
        }
        
        protected abstract string StringItemRegex();
        protected abstract Property NewProperty(List<string> stringList);
    }
}
