/*
 * Declares four input style choices with implicit values zero through three.
 */
using System.Windows.Forms;

namespace cadUIDotNet.Property
{
    public enum InputStyles
    {
        Standard,
        TextOnly,
        ValidTextOnly,
        NoText
    }
}
