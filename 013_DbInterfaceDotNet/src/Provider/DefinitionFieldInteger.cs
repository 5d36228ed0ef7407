/*
 * Declares an integer field of a DataProviderTable, giving the base constructor 0 as its third
 * argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldInteger : DefinitionFieldBase
    {
        public DefinitionFieldInteger(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName, 0)
        {
        }
    }
}
