namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Integer field with null tracking.
    /// </summary>
    public class DataFieldInteger : DataFieldNumber<int>
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldInteger(DataObjectBase inDataObjectBase, DefinitionFieldInteger definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
        }
    }
}
