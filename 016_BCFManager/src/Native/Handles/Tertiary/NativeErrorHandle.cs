/*
 * Wraps a native exception object and deletes it on Dispose only when owned. It exposes the
 * message text and integer code through virtual accessors that subclasses may override.
 */
namespace Native.Handles.Tertiary {

using System;
using System.Runtime.InteropServices;

internal class NativeErrorHandle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NativeErrorHandle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativePointer(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeErrorHandle)obj).swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra.Interop.BcExceptionModule.DeleteBcException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The text is read from the native object on every call; after Dispose the pointer passed is
  /// zero.
  /// </summary>
  public virtual string GetMessage() {
    return JaltaTra.Interop.BcExceptionModule.BcExceptionWhat(swigCPtr);
  }


  public virtual int GetCode() {
    return JaltaTra.Interop.BcExceptionModule.GetErrorCode(swigCPtr);
  }

}

}
