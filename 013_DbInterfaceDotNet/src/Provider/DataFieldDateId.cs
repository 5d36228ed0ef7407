/*
 * Treats a date field as a key. It reports itself as an Id field and can ask the table provider
 * for a new key. FillObject refuses to load a row in which this column is null.
 */
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// DataFieldDateId
    /// </summary>
    public class DataFieldDateId : DataFieldDate
	{
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldDateId(DataObjectBase inDataObjectBase, DefinitionFieldDateId definitionFieldBase)
            :base(inDataObjectBase,definitionFieldBase)
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// NewId
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void NewId()
        {
            // Passes the request to DataFieldBase.NewKey, which needs the owner's provider to be a
            // DataProviderTable and otherwise throws.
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
