using System;

namespace CutilDotNet.Util
{
    /// <summary>
    /// Combine with bitwise OR; None requests the default behaviour, where the item is stretched or
    /// scaled to size.
    /// </summary>
    [Flags]
    public enum ThumbnailOptions
    {
        None = 0x00,
        BiggerSizeOk = 0x01, // Let the item provide a size bigger than the requested one. If no flag is specified, the item will be stretched or scaled to the desired size
        InMemoryOnly = 0x02, // The item should be cached only in memory. Ignored if RESIZETOFIT is present.
        IconOnly = 0x04, // The item should try to return an icon, not a thumbnail
        /// <summary>
        /// ThumbnailOnly and IconOnly are separate bits, so nothing here stops both being set.
        /// </summary>
        ThumbnailOnly = 0x08, // The item should return a thumbnail, or fail
        InCacheOnly = 0x10, // The item should retrieve a thumbnail from a user cache only, it shouldn't create thumbnail itself,
    }
}
