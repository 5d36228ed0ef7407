namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Long field with null tracking.
    /// </summary>
    public class DataFieldLong : DataFieldNumber<long>
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldLong(DataObjectBase inDataObjectBase, DefinitionFieldLong definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
        }
    }
}
