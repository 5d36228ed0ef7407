/*
 * Declares a byte-array field of a DataProviderTable, passing the given inLength through to the
 * base constructor unchanged.
 */
using System.Windows.Forms;

namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldByteArray : DefinitionFieldBase
    {
        public DefinitionFieldByteArray(DataProviderTable inDataProviderTable, string inFieldName, int inLength)
            : base(inDataProviderTable, inFieldName, inLength)
        {
        }
    }
}
