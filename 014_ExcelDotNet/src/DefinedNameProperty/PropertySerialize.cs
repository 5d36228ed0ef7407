/*
 * Builds the column list for the serialize property. Each column name in the given list is
 * re-created as a DataNameColumnSerialized, which detects names wrapped in parentheses, marks them
 * optional and strips the parentheses.
 */
using System;

namespace ExcelDotNet.DefinedNameProperty
{
    public class DataNameColumnSerialized : DataNameColumn
    {
        #region "Optional"

        public bool Optional { get; private set; }

        #endregion

        #region "Construction"

        public DataNameColumnSerialized(string name) : base(name)
        {
            // Optional is assigned inside the condition. For example, "(Total)" gives Optional
            // true and Value "Total", while "Total" gives Optional false and keeps the Value set
            // by the base constructor.
            if (Optional = !String.IsNullOrEmpty(name) && (name.StartsWith("(") && name.EndsWith(")")))
            {
                Value = name.Substring(1, name.Length - 2);
            }
        }
        #endregion
    }
    public class PropertySerialize : Property
    {
        #region "DataNameList"

        public DataNameList DataNameList { get; private set; }

        #endregion

        #region "Construction"

        public PropertySerialize(DataNameList dataNameList)
        {
            // If the list is null, DataNameList stays null instead of becoming empty.
            if (dataNameList != null)
            {
                DataNameList = new DataNameList();
                foreach (DataNameColumn dataNameColumn in dataNameList)
                {
                    // Each column is rebuilt from its Value text so that the parenthesis check
                    // runs on every name.
                    this.DataNameList.Add(new DataNameColumnSerialized(dataNameColumn.Value));
                }
            }
        }
        #endregion

        #region "Name"

        public override string Name()
        {
            return Property.Serialize;
        }

        #endregion
    }
}
