/*
 * Declares a double field of a DataProviderTable with a settable Scale taken from the constructor,
 * giving the base constructor 0 as its third argument.
 */
namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldDouble : DefinitionFieldBase
    {
        int scale;
        public int Scale { get { return scale; } set { scale = value; } }

        public DefinitionFieldDouble(DataProviderTable inDataProviderTable, string inFieldName, int scale)
            : base(inDataProviderTable, inFieldName, 0)
        {
            this.scale = scale;
        }
    }
}
