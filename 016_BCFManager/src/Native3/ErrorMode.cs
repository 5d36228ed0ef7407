/*
 * Bit flags combined with OR; for example SEM_FAILCRITICALERRORS | SEM_NOOPENFILEERRORBOX is
 * 0x8001.
 */
using System;

namespace Native3
{
    /// <summary>Process error-mode flags of kernel32 SetErrorMode/GetErrorMode.</summary>
    [Flags]
    internal enum ErrorMode : uint
    {
        SEM_FAILCRITICALERRORS = 0x0001,
        SEM_NOGPFAULTERRORBOX = 0x0002,
        SEM_NOALIGNMENTFAULTEXCEPT = 0x0004,
        SEM_NOOPENFILEERRORBOX = 0x8000
    }
}
