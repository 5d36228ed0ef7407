/*
 * Wraps a native record whose pointer is held in a HandleRef. Each accessor passes that pointer to
 * one native function and returns its result unchanged, with no pending-exception check. Dispose
 * deletes the native record only when the wrapper owns it, then zeroes the pointer.
 */
namespace Native.Handles.Secondary {

using System;
using System.Runtime.InteropServices;

internal class NativeRecordHandle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NativeRecordHandle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null yields a zero handle, so a missing wrapper can still be passed to native code.
  /// </summary>
  internal static HandleRef GetNativePointer(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeRecordHandle)obj).swigCPtr;
  }

  public virtual void Dispose() {
    // Locking on the instance serialises concurrent Dispose calls, so only one of them can see the
    // owned, non-zero pointer and delete it.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra.Interop5.NativeMethods.CSharpDeleteBCEnumeration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetSize() {
    return JaltaTra.Interop5.NativeMethods.CSharpBCEnumerationGetValue(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetTitle() {
    return JaltaTra.Interop5.NativeMethods.CSharpBCEnumerationGetLabel(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsReady() {
    return JaltaTra.Interop5.NativeMethods.CSharpBCEnumerationIsActive(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsClosed() {
    return JaltaTra.Interop5.NativeMethods.CSharpBCEnumerationIsDefault(swigCPtr);
  }
}

}
