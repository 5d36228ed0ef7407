/*
 * Declares a binary-stream field of a DataProviderTable, giving the base constructor 0 as its
 * third argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldBinaryStream : DefinitionFieldBase
    {
        public DefinitionFieldBinaryStream(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName, 0)
        {
        }
    }
}
