/*
 * Treats a date-and-time field as a key. It reports itself as an Id field and can ask the table
 * provider for a new key. FillObject rejects a row in which this column is null.
 */
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    public class DataFieldDateTimeId : DataFieldDateTime
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldDateTimeId(DataObjectBase inDataObjectBase, DefinitionFieldDateTimeId definitionFieldBase) : base(inDataObjectBase, definitionFieldBase)
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// NewId
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void NewId()
        {
            // Passes the request to DataFieldBase.NewKey, which throws unless the owner's provider
            // is a DataProviderTable.
            NewKey();
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// IsIdField
        /// </summary>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public override bool IsIdField()
        {
            // Returns true to mark this field as a key column.
            return true;
        }
    }
}
