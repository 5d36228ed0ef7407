/*
 * Wraps a native property-change-arguments object behind a HandleRef and exposes the name of the
 * changed property through native getter and setter calls. Each of those calls rethrows any
 * exception the native side left pending. The swigCMemOwn flag decides whether Dispose deletes the
 * native object, and ReleaseCPtr hands that ownership over to the caller.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.Interop2;

public class PropertyChangedArgs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PropertyChangedArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(PropertyChangedArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the ownership flag before Dispose so the native object survives, then returns its
  /// pointer. It throws if this wrapper never owned the object, and a null argument yields a zero
  /// handle.
  /// </summary>
  internal static HandleRef ReleaseCPtr(PropertyChangedArgs obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A zero handle means the wrapper is already disposed, so repeated calls do nothing. The handle
  /// is zeroed even when the object is not owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DeletePropertyChangedArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string PropertyChanged {
    set {
      NativeMethods.SetChangedPropertyName(swigCPtr, value);
      // Native errors surface only through the pending-exception state, so it is checked after
      // every native call.
      if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
    } 
    get {
      string ret = NativeMethods.GetChangedPropertyName(swigCPtr);
      if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

}
