/*
 * Base class for all placeholder parsers. A subclass supplies the full placeholder pattern and the
 * conversion to PlaceholderInfo. The base compiles the pattern lazily and uses it to recognize
 * placeholders. A static helper finds the distinct bracketed placeholders in a piece of text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public abstract class PlaceholderParser
    {
        /// <summary>
        /// Matches a size suffix such as "#400x300".
        /// </summary>
        protected const string cDrawingSizeRegex = @"\#\d+?x\d+?";

        private Regex PlaceholderRegexInternal { get; set; } = null;
        /// <summary>
        /// Built on first use rather than in the constructor. This lets PlaceholderRegexString read
        /// state that subclass constructors set, such as PlaceholderFilterParser's
        /// FilterListParser.
        /// </summary>
        private Regex PlaceholderRegex
        {
            get
            {
                if (this.PlaceholderRegexInternal == null)
                    this.PlaceholderRegexInternal = new Regex(PlaceholderRegexString());
                return this.PlaceholderRegexInternal;
            }
        }

        protected Template Template { get; private set; }



        public PlaceholderParser(Template template)
        {
            this.Template = template;
        }

        public bool IsPlaceholder(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            var match = PlaceholderRegex.Match(text);
            return match != null && match.Success;
        }

        public virtual bool GetPlaceholderText(string placeholder, out string placeholderText)
        {
            placeholderText = null;
            if (IsPlaceholder(placeholder))
            {
                // Removes just the first and last characters, the surrounding brackets.
                placeholderText = placeholder.Substring(1, placeholder.Length - 2);
            }
            return !string.IsNullOrEmpty(placeholderText);
        }

        public static bool GetPlaceholderList(string text, out List<string> placeholderList)
        {
            placeholderList = null;
            if (!string.IsNullOrEmpty(text))
            {
                // The lazy match takes the shortest bracketed run. "[a] and [b]" gives "[a]" and
                // "[b]", and "[a[b]]" gives "[a[b]". Duplicates are dropped while first-seen order
                // is kept.
                var regex = new Regex(@"\[.+?\]");
                var matches = regex.Matches(text);
                if (matches.Count > 0)
                {
                    placeholderList = new List<string>(matches.Count);
                    foreach(Match match in matches)
                    {
                        if (! placeholderList.Contains(match.Value))
                            placeholderList.Add(match.Value);
                    }
                }
            }
            return placeholderList != null;
        }

        protected abstract string PlaceholderRegexString();
        public abstract bool CreatePlaceholderInfo(string placeholder, NumberFormatInfo numberFormatInfo, out PlaceholderInfo placeholderInfo);
    }

}
