/*
 * Emulates the Win32 global-memory functions with Marshal.AllocHGlobal. A dictionary keyed by
 * block address records the requested size and marks which handles are live. GlobalLock and
 * GlobalUnlock only check liveness and keep no lock count, and the flags are ignored. GlobalFree
 * returns Zero on success and returns the handle itself when it is unknown.
 */
namespace CutilDotNet.Clipboard
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    //  =======================================================
    //  Global memory blocks handed to the clipboard. The handle is the address of the block
    //  (fixed memory), so GlobalLock returns the handle itself.
    //  =======================================================
    public static class Win32MemoryAPI
    {
        private static readonly Dictionary<IntPtr, int> sizes = new Dictionary<IntPtr, int>();

        public static IntPtr GlobalAlloc(uint flags, UIntPtr size)
        {
            int count = (int)size.ToUInt32();
            // At least one byte is allocated, so a zero-size request still gets its own address
            // while its recorded size stays 0.
            IntPtr block = Marshal.AllocHGlobal(Math.Max(count, 1));
            lock (sizes)
                sizes[block] = count;
            return block;
        }

        public static IntPtr GlobalLock(IntPtr hMem)
        {
            lock (sizes)
                return sizes.ContainsKey(hMem) ? hMem : IntPtr.Zero;
        }

        public static bool GlobalUnlock(IntPtr hMem)
        {
            lock (sizes)
                return sizes.ContainsKey(hMem);
        }

        public static UIntPtr GlobalSize(IntPtr hMem)
        {
            // An unknown or freed handle reports size 0.
            lock (sizes)
                return new UIntPtr((uint)(sizes.TryGetValue(hMem, out int count) ? count : 0));
        }

        public static IntPtr GlobalFree(IntPtr hMem)
        {
            lock (sizes)
            {
                // An unknown or already-freed handle is not freed again and is returned unchanged.
                if (!sizes.Remove(hMem))
                    return hMem;
            }
            Marshal.FreeHGlobal(hMem);
            return IntPtr.Zero;
        }
    }
}
