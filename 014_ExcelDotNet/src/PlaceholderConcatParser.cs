/*
 * Recognizes "[concat:name(members)|filters]" placeholders, where the name is a column or cell
 * name and the bracketed member text is optional. The member text is turned into a sequence of
 * quoted literals joined by commas, and each double quote inside it becomes CHAR(34). Both the raw
 * and the converted member text are passed to PlaceholderConcatInfo.
 */
using System.Text;

namespace ExcelDotNet
{
    public class PlaceholderConcatParser : PlaceholderSummandParser
    {
        public PlaceholderConcatParser(Template template) : base(template) { }
        protected override string PreText()
        {
            return "concat:";
        }
        protected override string TextRegex()
        {
            // Reuses the inherited column-or-cell alternation and adds an optional parenthesised
            // group.
            return DataNameParserList.NameRegexString + @"(\(.*?\)){0,1}";
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            string memberText = null;
            PlaceholderInfo placeholderInfo = null;
            if (Util.DivideText(text, '(', out var dataNameText, out var memberListText))
            {
                if (!string.IsNullOrEmpty(memberListText))
                {
                    // Removes every trailing ')', not just one.
                    memberListText = memberListText.TrimEnd(')');
                    if (memberListText.Contains("\""))
                    {
                        // For a"b the parts are "a" and "b", giving "a",CHAR(34),"b". For "b (with
                        // a leading quote) the first part is empty, giving CHAR(34),"b".
                        var partList = memberListText.Split("\"".ToCharArray());
                        if (partList != null)
                        {
                            StringBuilder stringBuilder = null;
                            foreach (var part in partList)
                            {
                                if (stringBuilder == null)
                                {
                                    stringBuilder = new StringBuilder();
                                    if (!string.IsNullOrEmpty(part))
                                        stringBuilder.AppendFormat("\"{0}\"", part);
                                }
                                else
                                {
                                    // A comma goes before CHAR(34) only when something has already
                                    // been written.
                                    if (stringBuilder.Length > 0)
                                        stringBuilder.Append(",CHAR(34)");
                                    else
                                        stringBuilder.Append("CHAR(34)");
                                    if (!string.IsNullOrEmpty(part))
                                        stringBuilder.AppendFormat(",\"{0}\"", part);
                                }
                            }
                            if (stringBuilder != null)
                                memberText = stringBuilder.ToString();
                        }
                    }
                    else if (!string.IsNullOrEmpty(memberListText))
                        memberText = "\"" + memberListText + "\"";
                }

                // The name is resolved through the inherited parser list, trying column names
                // before cell names. The raw memberListText is passed on next to the converted
                // memberText.
                if (DataNameParserList.CreateDataName(dataNameText, out var dataName))
                    placeholderInfo = new PlaceholderConcatInfo(placeholder, dataName, memberListText, memberText, filterList);

            }
            return placeholderInfo;
        }
    }
}
