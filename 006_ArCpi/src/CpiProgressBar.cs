/*
 * Wraps a native progress object through an unmanaged pointer and releases it either when the
 * progress is finished or on disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ArCpi
{
    // Summary:
    //     Class, that implements the CAD wrapper of ADSK::CiProgress.
    partial class CpiProgressBar : IDisposable
    {
        private object @lock;
        private unsafe CiProgress* mNativeClass;

        void DestroyNativeUnmanaged()
        {
            DestroyClass();
        }

        // Summary:
        //     Finishes the progress bar.
        public unsafe void FinishProgress()
        {
            // Destroys the native object only while the pointer is set.
            if (mNativeClass != null)
                DestroyClass();
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            bool isDisposing = disposing;
            unsafe
            {
                // Both branches end in DestroyClass; the disposing path goes through
                // DestroyNativeUnmanaged.
                if (isDisposing == true)
                {
                    DestroyNativeUnmanaged();
                }
                else
                {
                    DestroyClass();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer call is needed after explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
}
