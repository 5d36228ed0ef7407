/*
 * Interop struct: a pointer-sized value, an int byte count and a string marshalled as an ANSI
 * string pointer.
 */
using System.Runtime.InteropServices;

namespace ArCalcCost;

public struct COPYDATASTRUCT
{
    public nint dwData;
    public int cbData;

    [MarshalAs(UnmanagedType.LPStr)]
    public string lpData;
}
