/*
 * Declares a string field of a DataProviderTable, passing the given inLength through to the base
 * constructor.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldString : DefinitionFieldBase
    {
        public DefinitionFieldString(DataProviderTable inDataProviderTable, string inFieldName, int inLength)
            : base(inDataProviderTable, inFieldName, inLength)
        {
        }
    }
}
