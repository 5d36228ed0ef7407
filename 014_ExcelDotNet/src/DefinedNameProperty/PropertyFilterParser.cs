/*
 * Base for parsers whose text carries a filter list after '|'. CreateProperty matches the whole
 * text against the property regex and splits it at the first '|'. It then builds the filter list
 * from the rear part and passes the front part to the derived CreateProperty.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Globalization;

    public abstract class PropertyFilterParser : PropertyParser
    {
        protected DataNameParser DataNameParser { get; private set; }
        protected DataNameValueFilterListParser FilterListParser { get; private set; }

        protected abstract bool CreateProperty(string propertyText, DataNameValueFilterList filterList, out string definedName, out Property property);

        /// <summary>
        /// The filter list parser is created here, before the bodies of derived constructors run,
        /// so they can read its regex strings when they build their own pattern.
        /// </summary>
        public PropertyFilterParser(DataNameParser dataNameParser)
        {
            this.DataNameParser = dataNameParser;
            this.FilterListParser = new DataNameValueFilterListParser(this.DataNameParser);
        }       
        public override bool CreateProperty(string text, NumberFormatInfo numberFormatInfo, out string definedName, out Property property)
        {
            definedName = null;
            property = null;

            string mainText;
            string filterText;
            if (IsProperty(text) && Util.DivideText(text, '|', out mainText, out filterText)) 
            {
                DataNameValueFilterList filterList = null;
                // An empty filter part leaves filterList null and the property is still created. A
                // filter part that fails to parse stops creation, and the method returns false.
                if (string.IsNullOrEmpty(filterText) || FilterListParser.CreateFilterList(filterText, numberFormatInfo, out filterList))
                {
                    CreateProperty(mainText, filterList, out definedName, out property);
                }
            }
            return (!string.IsNullOrEmpty(definedName) && property != null);
        }
    }
}
