/*
 * Wraps a native pair of an unsigned number and a string so managed code can read and write both
 * halves through CoreNativeMethods calls. Each instance holds a HandleRef to the native object
 * plus a flag saying whether this wrapper owns it, and only an owning wrapper deletes the native
 * object, at most once, when disposed. ReleaseHandle hands ownership over by clearing the flag
 * before disposing, so the native object stays alive. The string accessors check the
 * pending-exception manager after each native call and rethrow anything queued there.
 */
using System;
using System.Runtime.InteropServices;

public partial class DropdownItemPair : IDisposable {
    /// <summary>
    /// The native constructor returns a new object, so the wrapper is marked as its owner (true)
    /// and will delete it on Dispose.
    /// </summary>
    public DropdownItemPair(uint first, string second) : this(global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_new_DropdownItemPair__SWIG_1(first, second), true) {
    }

    static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The loader runs before the pointer is stored, so the native bindings are ready before any
  /// property call. Passing false for cMemoryOwn makes a borrowed wrapper that Dispose will never
  /// delete.
  /// </summary>
  internal DropdownItemPair(global::System.IntPtr cPtr, bool cMemoryOwn) {
    EnsureLoaded();
    InitializeInstance(this);
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(object c) {
    return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((DropdownItemPair)c).swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own the object. Otherwise it copies the handle and clears the
  /// flag before disposing, so Dispose only zeroes the handle and the returned pointer stays valid
  /// for the new owner. A null argument yields a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef ReleaseHandle(object c) {
    if (c != null) {
      if (!((DropdownItemPair)c).swigCMemOwn)
        throw new global::System.ApplicationException(((string)GetErrorMessage(74)));
      global::System.Runtime.InteropServices.HandleRef w = ((DropdownItemPair)c).swigCPtr;
      ((DropdownItemPair)c).swigCMemOwn = false;
      DisposeObject(c);
      return w;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  public void Dispose() {
    DisposeWithFlag(this, true);
    SuppressFinalizer(this);
  }

  /// <summary>
  /// The lock keeps two concurrent disposes from both deleting the object, and the zero-handle
  /// check turns repeat calls into no-ops. The handle is zeroed even when this wrapper is not the
  /// owner, so later property calls pass a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_DropdownItemPair(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public uint first {
    get {
      return BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_DropdownItemPair_first_get(swigCPtr);
    } set {
      BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_DropdownItemPair_first_set(swigCPtr, value);
    } 
  }

  public string second {
    set {
      BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_DropdownItemPair_second_set(swigCPtr, value);
      // Any exception the native setter queued is rethrown here, so a failed set reaches the
      // caller instead of being lost.
      if (HasPendingException()) throw ((global::System.Exception)TakePendingException());
    } 
    get {
      string ret = BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_DropdownItemPair_second_get(swigCPtr); 
      if (HasPendingException()) throw ((global::System.Exception)TakePendingException());
      return ret;
    } 
  }

  internal static void EnsureLoaded() {
    RuntimeSupport.Bootstrapper.Initialize();
  }

  internal static object GetErrorMessage(int c) {
    return ResourceLookup.ResourceLookup.GetString(c);
  }

  internal static void DisposeObject(object c) {
    ((DropdownItemPair)c).Dispose();
  }

  internal static void DisposeWithFlag(object c, bool disposing) {
    ((DropdownItemPair)c).Dispose(disposing);
  }

  internal static void SuppressFinalizer(object c) {
    global::System.GC.SuppressFinalize(c);
  }

  /// <summary>
  /// Reads the flag on the shared pending-exception manager. TakePendingException then fetches the
  /// queued exception object that the accessors throw.
  /// </summary>
  internal static bool HasPendingException() {
    return BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending;
  }

  internal static object TakePendingException() {
    return BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  internal static global::System.Runtime.InteropServices.HandleRef ReadHandle(object c) {
    return GetHandle(c);
  }

}
