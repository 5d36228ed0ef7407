/*
 * Parses a 'datalevel' property such as Name:datalevel=a.b, c::d into a PropertyDataLevel; each
 * item is word characters, optionally joined by '.' or '::', with no '$' in front.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Collections.Generic;

    public class PropertyDataLevelParser : PropertyStringListParser
    {
        private readonly string cStringItemRegex = @"(?<!\$)\b\w+((\.|::)\w+)*\b";
        public PropertyDataLevelParser() : base()
        {
        }
        public override string Name()
        {
            return "datalevel";
        }
        protected override string StringItemRegex()
        {
            return this.cStringItemRegex;
        }
        protected override Property NewProperty(List<string> stringList)
        {
            return new PropertyDataLevel(stringList);
        }
    }
}
