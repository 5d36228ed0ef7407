/*
 * Parses a 'serialize' property such as Name:serialize=a, (b.c) into a PropertySerialize built
 * from a DataNameList. Items are dotted or '::'-joined names, optionally wrapped in parentheses.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Collections.Generic;

    public class PropertySerializeParser : PropertyStringListParser
    {
        protected DataNameParserList DataNameParserList { get; } = new DataNameParserList();

        public PropertySerializeParser() : base()
        {
            this.DataNameParserList.Add(new DataNameColumnParser());
        }
        public override string Name()
        {
            return "serialize";
        }
        protected override string StringItemRegex()
        {
            return string.Format(@"({0}|\({0}\))", @"(?<!\$)\b\w+((\.|::)\w+)*\b");
        }
        protected override Property NewProperty(List<string> stringList)
        {
            Property property = null;
            DataNameList dataNameList;
            // When the column parsers cannot build the list, this returns null. CreateProperty
            // then fails and the parser list goes on to the next parser.
            if (this.DataNameParserList.CreateDataNameList(stringList, out dataNameList))
            {
                property = new PropertySerialize(dataNameList);
            }
            return property;
        }
    }
}
