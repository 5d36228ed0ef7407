/*
 * Each Property subclass reports a fixed key string from Name(), chosen from the constants below.
 * PropertyDictionary stores properties under that key, so it holds at most one property of each
 * kind.
 */
using System.Collections.Generic;

#region EXCEL/DefinedName

namespace ExcelDotNet.DefinedNameProperty
{
    public abstract class Property
    {
        public const string Settings = "settings";
        public const string DataTable = "datatable";
        public const string DataLevel = "datalevel";
        public const string Serialize = "serialize";
        public const string Sort = "sort";
        public const string DefinedNameFilter = "definednamefilter";
        public const string PageBreak = "pagebreak";
        public const string FirstPageBreak = "firstpagebreak";

        public abstract string Name(); //Property Name, e.g: datalevel ...
    }

    public class PropertyDictionary : Dictionary<string, Property>
    {
        /// <summary>
        /// A null property is ignored. A property whose key is already present replaces the stored
        /// one, so the last Set for a given kind wins.
        /// </summary>
        public void Set(Property property)
        {
            if (property != null)
            {
                if (this.ContainsKey(property.Name()))
                {
                    this[property.Name()] = property;
                }
                else
                {
                    this.Add(property.Name(),property);
                }
            }
        }
    }
}

#endregion
