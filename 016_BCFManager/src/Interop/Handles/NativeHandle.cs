/*
 * Holds a native pointer and reads and writes its attribute GUID string through
 * NativeBindings4.NativeMethods. Dispose deletes the native object only if this wrapper owns it,
 * then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.Handles {

 class NativeHandle : IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   internal NativeHandle(IntPtr cPtr, bool cMemoryOwn) {
     swigCMemOwn = cMemoryOwn;
     swigCPtr = new HandleRef(this, cPtr);
   }

   internal static HandleRef GetHandle(object obj) {
     return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeHandle)obj).swigCPtr;
   }

   public virtual void Dispose() {
     lock(this) {
       // Clearing ownership before the delete means a repeated Dispose skips it.
       if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
         swigCMemOwn = false;
         NativeBindings4.NativeMethods.CSharp_delete_BC_RelatedIssue(swigCPtr);
       }
       swigCPtr = new HandleRef(null, IntPtr.Zero);
       GC.SuppressFinalize(this);
     }
   }

  public string GetAttributeGuid() {
    return NativeBindings4.NativeMethods.CSharp_BC_RelatedIssue_GetAttributeGuid(swigCPtr);
  }

  public void SetAttributeGuid(string obser_mte) {
    NativeBindings4.NativeMethods.CSharp_BC_RelatedIssue_SetAttributeGuid(swigCPtr, obser_mte);
    // An error recorded by the native setter stays pending until this check rethrows it as a
    // managed exception.
    if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending) throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
  }

}

} // namespace Interop.Handles
