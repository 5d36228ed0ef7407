/*
 * Subclass of DefinitionFieldString that adds no members; it passes inLength through and differs
 * only by type.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldStringId : DefinitionFieldString
    {
        public DefinitionFieldStringId(DataProviderTable inDataProviderTable, string inFieldName, int inLength)
            : base(inDataProviderTable, inFieldName, inLength)
        {
        }
    }
}
