/*
 * Holds one instance of each property parser and uses the first one that accepts a text, so list
 * order decides which parser wins when several patterns could match. A text must first pass a
 * coarse check: word characters, then ':' or '|', then at least one more character.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public class PropertyParserList : List<PropertyParser>
    {
        private Regex PropertyRegex { get; }
        public PropertyParserList() : base()
        {
            this.Add(new PropertyDataTableParser());
            this.Add(new PropertyDataLevelParser());
            this.Add(new PropertySerializeParser());
            this.Add(new PropertySortParser());
            this.Add(new PropertyDefinedNameParser());
            this.Add(new PropertyPageBreakParser());
            this.Add(new PropertyFirstPageBreakParser());

            PropertyRegex = new Regex(@"^\w+(:|\|).+$");
        }       
        public bool GetProperty(string text, NumberFormatInfo numberFormatInfo, out string definedName, out Property property)
        {
            bool success = false;
            definedName = null;
            property = null;
            if (IsProperty(text))
            {
                foreach (PropertyParser parser in this)
                {
                    // Every parser resets definedName and property at its start, and its outputs
                    // count only when it returns true. Failures are logged without a message box.
                    if (parser.CreateProperty(text, numberFormatInfo, out definedName, out property))
                    {
                        success = true;
                        break;
                    }
                }
            }
            if (!success)
            {
                Util.HandleError("Unidentified property '" + text + "'", false);
            }
            return success;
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
    }
}
