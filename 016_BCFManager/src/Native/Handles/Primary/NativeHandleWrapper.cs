/*
 * Wraps a native document-reference object whose pointer is held in a HandleRef. Each property
 * read or write passes that pointer to one native entry point. Dispose frees the native object
 * only if the wrapper was constructed as its owner, and it always zeroes the pointer, so later
 * calls pass a zero handle. After their native call, the three string setters check a
 * pending-exception flag and rethrow on the managed side.
 */
namespace Native.Handles.Primary {

using System;
using System.Runtime.InteropServices;

internal class NativeHandleWrapper : IDisposable {
  /// <summary>
  /// Pairing the pointer with this object in a HandleRef keeps the wrapper reachable while a native
  /// call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; false leaves its deletion to someone else.
  /// </summary>
  protected bool swigCMemOwn;

  internal NativeHandleWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativePointer(object obj) {
    // A null argument maps to a zero handle. Any other argument must be this type, or the cast
    // throws InvalidCastException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeHandleWrapper)obj).swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a repeated Dispose on the same instance
          // cannot delete the native object twice.
          swigCMemOwn = false;
          NativeBindings4.NativeMethods.CSharp_delete_BC_DocumentReference(swigCPtr);
        }
        // The pointer is reset for owned and unowned objects alike, so the wrapper stops referring
        // to native memory either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetElementReferenceDocument() {
    return NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_GetElementReferenceDocument(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetElementReferenceDocument(string val) {
    NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_SetElementReferenceDocument(swigCPtr, val);
    // If the native call left an exception pending, it is retrieved and thrown to the caller of
    // this setter.
    if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending) throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetElementDescription() {
    return NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_GetElementDescription(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetElementDescription(string val) {
    NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_SetElementDescription(swigCPtr, val);
    if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending) throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetAttributeGuid() {
    return NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_GetAttributeGuid(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetAttributeGuid(string val) {
    NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_SetAttributeGuid(swigCPtr, val);
    if (NativeBindings4.NativeMethods.PendingExceptionManager.Pending) throw NativeBindings4.NativeMethods.PendingExceptionManager.TakePendingException();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool GetAttributeIsExternal() {
    return NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_GetAttributeIsExternal(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetAttributeIsExternal(bool val) {
    NativeBindings4.NativeMethods.CSharp_BC_DocumentReference_SetAttributeIsExternal(swigCPtr, val);
  }
}

}
