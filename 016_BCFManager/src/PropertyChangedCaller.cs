/*
 * Wraps a native property-change notifier behind a managed handle and forwards callback
 * registration and notification calls to native entry points. The constructor records the native
 * pointer and whether this wrapper owns it. Dispose deletes the native object only when the
 * wrapper owns it, and ReleaseNativeHandle hands that ownership to a caller instead. Public calls
 * pass the current handle, so after Dispose or release they receive a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class PropertyChangedCaller : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
  /// call using it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal PropertyChangedCaller(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    swigCMemOwn = cMemoryOwn;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(object obj) {
    global::PropertyChangedCaller c = (global::PropertyChangedCaller)obj;
    return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : c.swigCPtr;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal static global::System.Runtime.InteropServices.HandleRef ReleaseNativeHandle(object obj) {
    global::PropertyChangedCaller c = (global::PropertyChangedCaller)obj;
    if (c != null) {
      // Ownership can be given away only once: a second release, or a release of a wrapper that
      // never owned its object, throws here.
      if (!c.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = c.swigCPtr;
      // Clearing the flag before Dispose makes Dispose zero the handle without deleting the native
      // object. If the wrapper owns handle H, the caller gets H back and becomes responsible for
      // freeing it.
      c.swigCMemOwn = false;
      c.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or released, so repeated Dispose calls
      // do nothing.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BcfmCore.Interop2.NativeMethods.DeletePropertyChangedCaller(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  public void ResetCallback() {
    BcfmCore.Interop2.NativeMethods.PropertyChangedCallerResetCallback(swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  public void SetCallback(global::PropertyChangedCallback cb) {
    BcfmCore.Interop2.NativeMethods.PropertyChangedCallerSetCallback(swigCPtr, global::PropertyChangedCallback.GetCPtr(cb));
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  public void NotifyPropertyChanged(global::PropertyChangedArgs e) {
    BcfmCore.Interop2.NativeMethods.PropertyChangedCallerNotifyPropertyChanged(swigCPtr, global::PropertyChangedArgs.GetCPtr(e));
    // An error raised on the native side during notification is stored as pending and rethrown
    // here as a managed exception.
    if (BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }
}
