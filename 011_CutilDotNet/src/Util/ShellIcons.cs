using System;

// ReSharper disable InconsistentNaming

namespace CutilDotNet.Util
{
    /// <summary>
    /// HasFlag(ShellIconStateNormal) is always true because its value is zero.
    /// </summary>
    [Flags]
    public enum ShellIconStateConstants
    {
        ShellIconStateNormal = 0x00000000,
        ShellIconStateLinkOverlay = 0x00008000,
        ShellIconStateSelected = 0x00010000,
        ShellIconStateOpen = 0x00000002,
        ShellIconAddOverlays = 0x00000020
    }

    /// <summary>
    /// Not a Flags enum, so pass exactly one size.
    /// </summary>
    public enum SysImageListSize
    {
        largeIcons = 0x0, //32x32 pixels
        smallIcons = 0x1, //16x16 pixels
        extraLargeIcons = 0x2 //48x48 pixels (>=XP only)
    }
}
