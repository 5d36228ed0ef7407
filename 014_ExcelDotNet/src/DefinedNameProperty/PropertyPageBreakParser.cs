/*
 * Parses 'pagebreak' and 'firstpagebreak' properties such as Name:pagebreak=a, b, where each item
 * must be one of the names from PageBreakInfo.GetName. The base parser builds a name-to-enum table
 * in its constructor and derives the item regex from that table. NewProperty maps the listed names
 * back to enum values and hands them to a PageBreakInfo. The first-page variant reuses all of this
 * and changes only the property name and, through the two virtual factory methods, the info and
 * property types that are created.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Collections.Generic;
    using System.Text;

    public class PropertyFirstPageBreakParser : PropertyPageBreakParser
    {
        public PropertyFirstPageBreakParser() : base()
        {
        }
        public override string Name()
        {
            return "firstpagebreak";
        }
        protected override PageBreakInfo NewPageBreakInfo()
        {
            return new FirstPageBreakInfo();
        }
        protected override PropertyPageBreak NewPropertyPageBreak(PageBreakInfo pageBreakInfo)
        {
            return new PropertyFirstPageBreak(pageBreakInfo);
        }
    }
    public class PropertyPageBreakParser : PropertyStringListParser
    {
        private string StringItemRegexInternal { get; set; }

        /// <summary>
        /// Maps each name from PageBreakInfo.GetName to its enum value, and keys are matched
        /// case-sensitively. The item regex is built from these keys once, in the constructor, so
        /// entries added afterwards are never accepted by the regex.
        /// </summary>
        public Dictionary<string, PageBreakInfo.ePageBreakInfo> PageBreakValueInfo { get; } = new Dictionary<string, PageBreakInfo.ePageBreakInfo>();

        public PropertyPageBreakParser() : base()
        {
            // The table has to be filled before the regex is built, because
            // InitializeStringItemRegex reads its keys.
            InitializePageBreakValueInfo();
            InitializeStringItemRegex();
        }
        private void InitializePageBreakValueInfo()
        {
            AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo.Allow);
            AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo.Forbid);
            AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo.Force);
            AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo.AllowEmpty);
            AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo.ForbidAfter);
            AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo.ForbidBefore);
        }
        private void AddPageBreakValueInfo(PageBreakInfo.ePageBreakInfo value)
        {
            this.PageBreakValueInfo.Add(PageBreakInfo.GetName(value), value);
        }
        /// <summary>
        /// Joins the keys into one group: keys a, b and c give (a|b|c). With an empty table,
        /// StringItemRegexInternal stays null. Because the whole property pattern is anchored with
        /// $, the order of the alternatives does not decide whether a name matches.
        /// </summary>
        private void InitializeStringItemRegex()
        {
            if (this.PageBreakValueInfo != null)
            {
                StringBuilder sb = null;
                foreach (string key in PageBreakValueInfo.Keys)
                {
                    if (sb != null)
                    {
                        sb.AppendFormat(@"|{0}", key);
                    }
                    else
                    {
                        sb = new StringBuilder();
                        sb.AppendFormat(@"({0}", key);
                    }
                }
                if (sb != null)
                {
                    sb.Append(@")");
                    this.StringItemRegexInternal = sb.ToString();
                }
            }
        }
        public override string Name()
        {
            return "pagebreak";
        }
        protected override string StringItemRegex()
        {
            return this.StringItemRegexInternal;
        }
        protected override Property NewProperty(List<string> stringList)
        {
            PageBreakInfo pageBreakInfo = NewPageBreakInfo();
            List<PageBreakInfo.ePageBreakInfo> pageBreakInfoList;
            if (StringListToPageBreakInfoList(stringList, out pageBreakInfoList))
            {
                pageBreakInfo.Set(pageBreakInfoList);
            }
            return NewPropertyPageBreak(pageBreakInfo);
        }
        protected virtual PageBreakInfo NewPageBreakInfo()
        {
            return new PageBreakInfo();
        }
        protected virtual PropertyPageBreak NewPropertyPageBreak(PageBreakInfo pageBreakInfo)
        {
            return new PropertyPageBreak(pageBreakInfo);
        }
        /// <summary>
        /// Names that are not in the table are skipped. The list is null only when stringList is
        /// null, and in that case NewProperty wraps the new PageBreakInfo without calling Set.
        /// </summary>
        private bool StringListToPageBreakInfoList(List<string> stringList, out List<PageBreakInfo.ePageBreakInfo> pageBreakInfoList)
        {
            pageBreakInfoList = null;
            if (stringList != null)
            {
                pageBreakInfoList = new List<PageBreakInfo.ePageBreakInfo>();
                foreach (string value in stringList)
                {
                    if (PageBreakValueInfo.ContainsKey(value))
                    {
                        pageBreakInfoList.Add(PageBreakValueInfo[value]);
                    }
                }
            }
            return (pageBreakInfoList != null);
        }
    }
}
