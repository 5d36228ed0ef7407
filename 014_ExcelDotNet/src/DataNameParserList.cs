/*
 * Holds an ordered list of DataNameParser instances and offers them as one recognizer. A name is
 * created by the first parser that accepts the text, so the order in which parsers are added
 * decides which DataName type a name becomes. The combined name pattern is an alternation of every
 * parser's pattern. It is cached and reset whenever a parser is added.
 */
using System.Collections.Generic;
using System.Text;

namespace ExcelDotNet
{
    public class DataNameParserList
    {
        private List<DataNameParser> List { get; } = new List<DataNameParser>();
        private string NameRegexStringInternal { get; set; } = null;
        /// <summary>
        /// Stays null while the list is empty, so in that case it is recomputed on every read.
        /// </summary>
        public string NameRegexString
        {
            get
            {
                if (this.NameRegexStringInternal == null)
                {
                    if (CreateNameRegexString(out var NameRegexStringInternal))
                        this.NameRegexStringInternal = NameRegexStringInternal;
                }
                return this.NameRegexStringInternal;
            }
        }

        public DataNameParserList() { }
        public void Add(DataNameParser parser)
        {
            if (parser != null)
            {
                List.Add(parser);
                // Drops the cached alternation so that the next read includes the new parser.
                NameRegexStringInternal = null;
            }
        }
        public bool CreateDataName(string text, out DataName dataName)
        {
            dataName = null;
            if (!string.IsNullOrEmpty(text))
            {
                foreach (var parser in List)
                {
                    // The first parser that accepts the text wins, and later parsers are not
                    // tried.
                    if (parser.CreateDataName(text, out dataName))
                        break;
                }
            }
            return dataName != null;
        }

        /// <summary>
        /// Entries that no parser accepts are skipped silently. The result is null and false when
        /// the input is null or no entry is accepted.
        /// </summary>
        public bool CreateDataNameList(List<string> stringList, out DataNameList dataNameList)
        {
            dataNameList = null;
            if (stringList != null)
            {
                foreach (var dataName in stringList)
                {
                    if (CreateDataName(dataName, out var dataNameInternal))
                    {
                        if (dataNameList == null)
                            dataNameList = new DataNameList();
                        dataNameList.Add(dataNameInternal);
                    }
                }
            }
            return dataNameList != null;
        }

        /// <summary>
        /// Wraps each pattern in its own group inside one outer group. For parsers with patterns A
        /// and B the result is "((A)|(B))".
        /// </summary>
        private bool CreateNameRegexString(out string regexString)
        {
            regexString = null;
            StringBuilder stringBuilder = null;
            foreach (var parser in List)
            {
                if (stringBuilder == null)
                {
                    stringBuilder = new StringBuilder();
                    stringBuilder.AppendFormat(@"(({0})", parser.NameRegexString());
                }
                else
                {
                    stringBuilder.AppendFormat(@"|({0})", parser.NameRegexString());
                }
            }
            if (stringBuilder != null)
            {
                stringBuilder.Append(")");
                regexString = stringBuilder.ToString();
            }
            return !string.IsNullOrEmpty(regexString);
        }
    }

}
