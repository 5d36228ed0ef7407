/*
 * Wraps a native saved-filter record behind a HandleRef and exposes its Guid and Name strings
 * through CoreNativeMethods calls. Dispose deletes the native object only while this wrapper owns
 * it. ReleaseCPointer hands the pointer and its ownership to the caller and leaves this wrapper
 * empty. After each native call, the property accessors check the pending-exception manager and
 * rethrow any error recorded there.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.IssueFilterBindings;

public class SavedFilterEntry : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the GC keeps the wrapper alive during a native
  /// call; it is reset to a zero handle once the wrapper is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; clearing it stops any
  /// later delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal SavedFilterEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPointer(SavedFilterEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the ownership flag before calling Dispose so the native object survives, then returns
  /// the old pointer; a null argument yields a zero handle.
  /// </summary>
  internal static HandleRef ReleaseCPointer(SavedFilterEntry obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn) throw new ApplicationException("Cannot release ownership as memory is not owned");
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

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed or released, so a repeated Dispose
      // does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoreNativeMethods.CSharp_delete_SavedFilterEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string Guid {
    set {
      CoreNativeMethods.CSharp_SavedFilterEntry_guid_set(swigCPtr, value);
      // Native errors are recorded rather than thrown across the boundary, so they surface only
      // through this check straight after the call.
      if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    } 
    get {
      string ret = CoreNativeMethods.CSharp_SavedFilterEntry_guid_get(swigCPtr);
      if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
      return ret;
    } 
  }

  public string Name {
    set {
      CoreNativeMethods.CSharp_SavedFilterEntry_name_set(swigCPtr, value);
      if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    } 
    get {
      string ret = CoreNativeMethods.CSharp_SavedFilterEntry_name_get(swigCPtr);
      if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
      return ret;
    } 
  }

}
