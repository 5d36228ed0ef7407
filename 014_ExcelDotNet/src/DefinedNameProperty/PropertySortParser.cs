/*
 * Parses a 'sort' property such as Name:sort=Amount desc, Region into a PropertySort. Each item is
 * a name followed by an optional asc or desc after one or more spaces, and the trimmed strings go
 * unchanged to SortCriterium.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    using System.Collections.Generic;

    public class PropertySortParser : PropertyStringListParser
    {
        private readonly string cStringItemRegex = @"(?<!\$)\b\w+((\.|::)\w+)*\b( +\b(asc|desc)\b)?"; // optional direction (asc or desc)
        public PropertySortParser() : base()
        {

        } 
        public override string Name()
        {
            return "sort";
        }
        protected override string StringItemRegex()
        {
            return cStringItemRegex;
        }
        protected override Property NewProperty(List<string> stringList)
        {
            return new PropertySort(new SortCriterium(stringList));
        }
    }
}
