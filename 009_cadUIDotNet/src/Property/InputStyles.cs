using Cutil.Forms;
using System.Windows.Forms;
using Cutil.Common;

namespace cadUIDotNet.Property
{
    /// <summary>
    /// Standard is first, so it is the default value.
    /// </summary>
    public enum InputStyles
    {
        Standard,
        TextOnly,
        ValidTextOnly,
        NoText
    }
}
