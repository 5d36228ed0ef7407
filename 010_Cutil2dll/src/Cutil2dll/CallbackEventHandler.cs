/*
 * Owns one native callback handler through a raw pointer and frees it through the dispose pattern;
 * calling Dispose again does nothing more, because the pointer is set to null once the handler is
 * destroyed.
 */
using CutilDotNet.Utility;
using System;
using System.Runtime.InteropServices;

namespace Cutil2dll
{
    public unsafe partial class CallbackEventHandler : IDisposable
    {
        /// <summary>
        /// Null after DestroyHandler runs, which is what keeps the native handler from being
        /// destroyed twice.
        /// </summary>
        private CallbackHandler* callbackHandler_;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyHandler();
            }
        }

        /// <summary>
        /// Destroys the native handler once; later calls find it gone.
        /// </summary>
        private void DestroyHandler()
        {
            if (callbackHandler_ != null)
            {
                Module1.DestroyCallbackHandler(callbackHandler_);
                callbackHandler_ = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
