using System;
using System.Runtime.InteropServices;

namespace DataAccess
{
    /// <summary>Opaque proxy of a project's native progress record (JaltaTra BC_Progress).</summary>
    internal class BcfLocation
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal BcfLocation(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
    }

    /// <summary>Result of looking an issue up by its client id (JaltaTra).</summary>
    internal enum BcfStateCode
    {
    }
}
