/*
 * Bit flags combined by OR; ILS_NORMAL is zero, every other member a distinct single bit.
 */
using System;

namespace CutilDotNet.Util
{
    [Flags]
    public enum ImageListDrawStateConstants
    {
        ILS_NORMAL = 0x0,
        ILS_GLOW = 0x1,
        ILS_SHADOW = 0x2,
        ILS_SATURATE = 0x4,
        ILS_ALPHA = 0x8
    }
}
