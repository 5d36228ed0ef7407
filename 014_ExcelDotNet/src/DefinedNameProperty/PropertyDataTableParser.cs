/*
 * Parses Name:datatable=Column or Name:datatable=(Column), optionally followed by a filter list
 * after '|', into a PropertyDataTable. Parentheses around the column mark it as the primary key.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    public class PropertyDataTableParser : PropertyFilterParser
    {
        public PropertyDataTableParser() : base(new DataNameTableParser())
        {
            string sColumnNameRegex = @"((?<!\$)\b\w+\b|\(\w+\))";
            this.PropertyRegexStringInternal = @"^\w+:datatable=" + sColumnNameRegex + FilterListParser.OptionalRegexString + "$";
        }
        public override string Name()
        {
            return "datatable";
        }       
        protected override bool CreateProperty(string propertyText, DataNameValueFilterList filterList, out string definedName, out Property property)
        {
            definedName = null;
            property = null;
            string columns;
            string columnVal;
            if (!string.IsNullOrEmpty(propertyText) && Util.DivideText(propertyText, ':', out definedName, out columns) && GetValue(columns, out columnVal))
            {
                // The base class has already cut the filter part off at '|', so columnVal holds
                // only the column. For example, Orders:datatable=(Id) gives definedName Orders,
                // column Id and primaryKey true.
                bool primaryKey = (columnVal.StartsWith("(") && columnVal.EndsWith(")"));
                string column = (primaryKey ? columnVal.Substring(1, columnVal.Length - 2) : columnVal);
                property = new PropertyDataTable(column, primaryKey, filterList);
            }
            return (!string.IsNullOrEmpty(definedName) && property != null);
        }
    }
}
