using System;
using System.Runtime.InteropServices;

namespace Native.Reporting
{
    /// <summary>Opaque proxy of an issue's native conflict status (JaltaTra).</summary>
    internal class ResolutionTracker
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal ResolutionTracker(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
    }
}
