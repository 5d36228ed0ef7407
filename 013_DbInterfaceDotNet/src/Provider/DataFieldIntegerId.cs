/*
 * Marks an integer field as the record's id: IsIdField answers true, and NewId hands key creation
 * to the inherited NewKey. Storing the value, tracking null and copying all come unchanged from
 * DataFieldNumber<int> through DataFieldInteger.
 */
namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Integer key field; FillObject rejects a null value when loading.
    /// </summary>
    public class DataFieldIntegerId : DataFieldInteger
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldIntegerId(DataObjectBase inDataObjectBase, DefinitionFieldIntegerId definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// NewId
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void NewId()
        {
            // Only forwards to NewKey and adds no logic of its own.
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
            // Overrides the base answer without any condition, so every instance of this class and
            // of its subclasses reports itself as an id field.
            return true;
        }
    }
}
