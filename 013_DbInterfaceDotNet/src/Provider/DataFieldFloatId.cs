/*
 * Treats a float field as a key. It reports itself as an Id field and can ask the table provider
 * for a new key. FillObject rejects a row in which this column is null.
 */
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    public class DataFieldFloatId : DataFieldFloat
	{
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldFloatId(DataObjectBase inDataObjectBase, DefinitionFieldFloatId definitionFieldBase)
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
