/*
 * Subclass of DefinitionFieldByteArray that adds no members; it passes inLength through unchanged
 * and differs from its base only by type.
 */
using System.Windows.Forms;

namespace DbInterfaceDotNet.Provider
{
    public class DefinitionFieldRichText : DefinitionFieldByteArray
    {
        public DefinitionFieldRichText(DataProviderTable inDataProviderTable, string inFieldName, int inLength)
            : base(inDataProviderTable, inFieldName, inLength)
        {
        }
    }
}
