/*
 * Declares a long field of a DataProviderTable, giving the base constructor 0 as its third
 * argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldLong : DefinitionFieldBase
    {
        public DefinitionFieldLong(DataProviderTable inDataProviderTable, string inFieldName)
            : base(inDataProviderTable, inFieldName, 0)
        {
        }
    }
}
