namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Rich-text field, held and stored like a byte array.
    /// </summary>
    public class DataFieldRichText : DataFieldByteArray
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldRichText(DataObjectBase inDataObjectBase, DefinitionFieldRichText definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
        }
    }
}
