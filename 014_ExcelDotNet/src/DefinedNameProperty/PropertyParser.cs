/*
 * Base of all property parsers: each parser tests a text against its own regex and, on a match,
 * turns the text into a defined name and a Property. The regex is compiled lazily from
 * PropertyRegexString() on the first IsProperty call and then cached. The pattern must therefore
 * be complete by that call, and later changes to PropertyRegexStringInternal have no effect.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Globalization;
    using System.Text.RegularExpressions;

    public abstract class PropertyParser
    {
        protected string PropertyRegexStringInternal { get; set; }
        private Regex PropertyRegexInternal { get; set; }
        private Regex PropertyRegex 
        {
            get
            {
                if (PropertyRegexInternal == null)
                {
                    PropertyRegexInternal = new Regex(PropertyRegexString());
                }
                return PropertyRegexInternal;
            }
        }

        public PropertyParser()
        {
        }
        public bool IsProperty(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            Match match = PropertyRegex.Match(text);
            return (match != null && match.Success);
        }
        /// <summary>
        /// Returns the text after the first '=', so datatable=(Id) gives (Id). Any non-empty text
        /// returns true, and value stays null when the text has no '='.
        /// </summary>
        protected bool GetValue(string text, out string value)
        {
            value = null;
            if (!string.IsNullOrEmpty(text))
            {
                int splitIndex = text.IndexOf('=');
                if (splitIndex >= 0)
                {
                    value = text.Substring(splitIndex + 1);
                }
                return true;
            }
            return false;
        }
        protected virtual string PropertyRegexString()
        {
            return this.PropertyRegexStringInternal;
        }
        public abstract string Name();
        public abstract bool CreateProperty(string text, NumberFormatInfo numberFormatInfo, out string definedName, out Property property);
    }
}
