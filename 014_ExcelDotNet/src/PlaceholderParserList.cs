/*
 * Holds every placeholder parser in a fixed order and resolves a placeholder with the first parser
 * that both matches it and builds an info. Text that is not bracketed, or that no parser accepts,
 * causes a warning through Util.HandleWarning and a false result.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class PlaceholderParserList : List<PlaceholderParser>
    {
        /// <summary>
        /// Only a rough bracket check. The exact syntax is left to the individual parsers.
        /// </summary>
        private Regex PlaceholderRegex { get; set; } = new Regex(@"^\[.+?\]$");

        /// <summary>
        /// Parsers are tried in this order, and the first whose pattern matches and whose info
        /// creation succeeds wins.
        /// </summary>
        public PlaceholderParserList(Template template)
        {
            Add(new PlaceholderVariableParser(template));
            Add(new PlaceholderTextParser(template));
            Add(new PlaceholderSummandParser(template));
            Add(new PlaceholderConcatParser(template));
            Add(new PlaceholderCountParser(template));
            Add(new PlaceholderCalcParser(template));
            Add(new PlaceholderImageParser(template));
            Add(new PlaceholderChartParser(template));
            Add(new PlaceholderCellNameParser(template));
            Add(new PlaceholderCellNameParentParser(template));
        }

        public bool IsPlaceholder(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            var match = PlaceholderRegex.Match(text);
            return match != null && match.Success;
        }


        public bool CreatePlaceholderInfo(string text, NumberFormatInfo numberFormatInfo, out PlaceholderInfo placeholderInfo)
        {
            placeholderInfo = null;
            if (IsPlaceholder(text))
            {
                foreach(var parser in this)
                {
                    if (parser.CreatePlaceholderInfo(text, numberFormatInfo, out placeholderInfo))
                    {
                        break;
                    }
                }
            }
            // Also reached for text that fails the bracket check, so every rejected input produces
            // a warning.
            if (placeholderInfo == null)
            {
                Util.HandleWarning("Unidentified placeholder '" + text + "'");
            }
            return placeholderInfo != null;
        }
    }
}
