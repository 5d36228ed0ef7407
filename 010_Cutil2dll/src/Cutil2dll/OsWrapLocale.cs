/*
 * Connects the CutilDotNet locale backup and restore events to native code. Backup allocates a
 * 48-byte block, constructs a native OsActLocale in it and returns the address as an nint. Restore
 * takes that address, destructs the object and frees the block with the same size. Each Backup
 * result must go to Restore exactly once.
 */
using CutilDotNet.OsSpecific;
using System;
using System.Runtime.InteropServices;

namespace Cutil2dll
{
    internal partial class OsWrapLocale : IDisposable
    {
        public OsWrapLocale()
        {
        }

        public void InitCallbacks()
        {
            // Handlers are added on every call, so calling InitCallbacks twice subscribes each one
            // twice.
            CutilDotNet.OsSpecific.OsWrapLocale.BackupLocale += Backup;
            CutilDotNet.OsSpecific.OsWrapLocale.RestoreLocale += Restore;
        }

        public unsafe nint Backup()
        {
            OsActLocale* memory = (OsActLocale*)Module1.@new(48UL);
            bool constructed = false;
            OsActLocale* locale;
            try
            {
                // If construction throws, constructed stays false and the finally block frees the
                // raw memory; if the allocation gave null, null is returned.
                locale = memory != null ? Module1.ConstructOsActLocale(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete((void*)memory);
            }

            var result = new IntPtr((void*)locale);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Restores the locale saved by Backup and frees its block; IntPtr.Zero does nothing.
        /// </summary>
        public unsafe void Restore(nint localeObject)
        {
            OsActLocale* locale = (OsActLocale*)localeObject;
            if (locale != null)
            {
                Module1.DestructOsActLocale(locale);
                Module1.delete((void*)locale, 48UL);
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
