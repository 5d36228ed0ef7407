using System;
using System.Runtime.InteropServices;

namespace Native.Sessions
{
    /// <summary>
    /// Proxy of the native BC_ControllableData, the base of the JaltaTra proxies (project, issue,
    /// comment, viewpoint, ...). Each derived proxy keeps its own upcast pointer; this base keeps
    /// the base pointer and the ownership flag the derived Dispose methods clear.
    /// </summary>
    internal class NativeSession : IDisposable
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal NativeSession(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        ~NativeSession()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        ControllableDataInterop.ControllableDataNative.CSharp_delete_BC_ControllableData(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
    }
}
