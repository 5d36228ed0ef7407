/*
 * Records which data table a defined name binds to, whether that table is optional, and the
 * filters inherited from PropertyFilter. It is stored under the datatable key.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    /// <summary>
    ///     :datatable=tablename
    /// </summary>
    public class PropertyDataTable : PropertyFilter
    {
        /// <summary>
        /// Matches a word, then ":datatable=", then one run of word characters.
        /// </summary>
        public const string cRegex = @"^\w+:datatable=\w+$";

        #region "TableName, Optional"

        public string TableName { get; private set; }
        public bool Optional { get; private set; }

        #endregion

        #region "Construction"

        /// <summary>
        /// The filter list goes to PropertyFilter unchanged, so it may be null.
        /// </summary>
        public PropertyDataTable(string tableName, bool optional, DataNameValueFilterList filterList) : base(filterList)
        {
            TableName = tableName;
            Optional = optional;
        }

        #endregion

        #region Property

        public override string Name()
        {
            return Property.DataTable;
        }

        #endregion
    }
}
