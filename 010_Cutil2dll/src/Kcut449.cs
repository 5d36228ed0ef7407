/*
 * Declares opaque value types of fixed byte size for native interop. Each has only one private
 * long field, and the Size in its StructLayout sets the full byte count, so the bytes beyond the
 * field have no named members. The types differ only in that size.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Size 116 is larger than the 8-byte field, so the layout pads the struct to the declared size;
/// changing Size changes how many bytes any copy or pointer arithmetic over this type covers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct NativeBlock116
{
    /// <summary>
    /// Private and never read in this file; it only fixes the first 8 bytes and the alignment, and
    /// has no meaning of its own.
    /// </summary>
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 118)]
internal struct NativeBlock118
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct NativeBlock120
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 122)]
internal struct NativeBlock122
{
    private long value;
}

/// <summary>
/// The types are not declared in ascending order of size, so find one by the number in its name,
/// which matches its Size value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 27)]
internal struct NativeBlock27
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 126)]
internal struct NativeBlock126
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 134)]
internal struct NativeBlock134
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeBlock28
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 29)]
internal struct NativeBlock29
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 30)]
internal struct NativeBlock30
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 31)]
internal struct NativeBlock31
{
    private long value;
}

/// <summary>
/// Like the others, copying this struct by value moves all 174 declared bytes, not only the long
/// field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 174)]
internal struct NativeBlock174
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct NativeBlock32
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 33)]
internal struct NativeBlock33
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 34)]
internal struct NativeBlock34
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 204)]
internal struct NativeBlock204
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 35)]
internal struct NativeBlock35
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 212)]
internal struct NativeBlock212
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeBlock36
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 220)]
internal struct NativeBlock220
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 224)]
internal struct NativeBlock224
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 37)]
internal struct NativeBlock37
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 38)]
internal struct NativeBlock38
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 39)]
internal struct NativeBlock39
{
    private long value;
}

/// <summary>
/// 248 is the largest size declared in this file, and 27 is the smallest.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 248)]
internal struct NativeBlock248
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct NativeBlock40
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 41)]
internal struct NativeBlock41
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 42)]
internal struct NativeBlock42
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 43)]
internal struct NativeBlock43
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct NativeBlock44
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 45)]
internal struct NativeBlock45
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 46)]
internal struct NativeBlock46
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 47)]
internal struct NativeBlock47
{
    private long value;
}

/// <summary>
/// Has the same 48-byte size that OsWrapLocale allocates for its native object, but nothing shown
/// links the two.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct NativeBlock48
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 49)]
internal struct NativeBlock49
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 50)]
internal struct NativeBlock50
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct NativeBlock52
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 53)]
internal struct NativeBlock53
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 54)]
internal struct NativeBlock54
{
    private long value;
}

/// <summary>
/// Last of the blocks; a new size needs its own struct with the same single private long field and
/// the byte count given in Size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 55)]
internal struct NativeBlock55
{
    private long value;
}
