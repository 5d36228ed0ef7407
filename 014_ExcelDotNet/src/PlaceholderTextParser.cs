/*
 * Recognizes prefix-free text placeholders whose text is a translation key, a double-quoted string
 * or a "//" comment. It passes the text unchanged, together with any filters, to
 * PlaceholderTextInfo.
 */
using CutilDotNet.Translation;

namespace ExcelDotNet
{
    public class PlaceholderTextParser : PlaceholderFilterParser
    {
        public const string cCommentRegex = @"//.*";
        public const string cTranslationRegex = @"\w+\#\d+\#.+?";

        public PlaceholderTextParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "";
        }
        protected override string TextRegex()
        {
            // translation | anything enclosed in doublequotes | comment 
            return @"(\w+\#\d+\#.+?|"".+?""|//.*)";
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {  
            return new PlaceholderTextInfo(placeholder, text, filterList);
        }
    }
}
