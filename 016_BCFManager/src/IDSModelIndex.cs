/*
 * Wraps a native record that holds an int set index and a long specification id. Its getters and
 * setters go straight to Interop2.NativeMethods, and ToString returns text built on the native
 * side. The public constructor gives the wrapper ownership of a new native object, while the
 * pointer constructor owns only when told to. Dispose deletes an owned object once under a lock
 * and zeroes the handle. ReleaseHandle hands ownership back to native code instead.
 */
using System;
using System.Runtime.InteropServices;

public partial class IDSModelIndex : IDisposable {
    /// <summary>
    /// Creates the native object already filled with both values, and the wrapper owns it (true).
    /// </summary>
    public IDSModelIndex(int setIndex, long specificationId) : this(global::BcfmCore.Interop2.NativeMethods.CreateIDSModelIndexWithValues(setIndex, specificationId), true) {
    }

    static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer after loading the runtime; cMemoryOwn false makes a borrowed view that is
  /// never deleted here.
  /// </summary>
  internal IDSModelIndex(global::System.IntPtr cPtr, bool cMemoryOwn) {
    EnsureLoaded();
    InitializeInstance(this);
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(object c) {
    return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((IDSModelIndex)c).swigCPtr;
  }

  /// <summary>
  /// Throws for a non-owning wrapper. Otherwise it clears ownership first, so the disposal that
  /// follows leaves the native object alive for whoever takes the returned handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef ReleaseHandle(object c) {
    if (c != null) {
      if (!((IDSModelIndex)c).swigCMemOwn)
        throw new global::System.ApplicationException(((string)GetErrorMessage(74)));
      global::System.Runtime.InteropServices.HandleRef w = ((IDSModelIndex)c).swigCPtr;
      ((IDSModelIndex)c).swigCMemOwn = false;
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
  /// The zero-handle check and the lock make repeated or concurrent disposal delete the native
  /// index at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BcfmCore.Interop2.NativeMethods.DeleteIDSModelIndex(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Values pass through unchanged and no pending-exception check follows either call.
  /// </summary>
  public int SetIndex {
    set {
      BcfmCore.Interop2.NativeMethods.IDSModelIndexSetIndex(swigCPtr, value);
    } 
    get {
      int ret = BcfmCore.Interop2.NativeMethods.IDSModelIndexGetIndex(swigCPtr); 
      return ret;
    } 
  }

  public long SpecificationId {
    set {
      BcfmCore.Interop2.NativeMethods.IDSModelIndexSetSpecificationId(swigCPtr, value);
    } 
    get {
      long ret = BcfmCore.Interop2.NativeMethods.IDSModelIndexGetSpecificationId(swigCPtr); 
      return ret;
    } 
  }

  /// <summary>
  /// Returns the string the native side builds from this index, with no pending-exception check
  /// afterwards.
  /// </summary>
  public string ToString() {
    string ret = BcfmCore.Interop2.NativeMethods.IDSModelIndexToString(swigCPtr);
    return ret;
  }

  internal static void EnsureLoaded() {
    RuntimeSupport.Bootstrapper.Initialize();
  }

  internal static object GetErrorMessage(int c) {
    return ResourceLookup.ResourceLookup.GetString(c);
  }

  internal static void DisposeObject(object c) {
    ((IDSModelIndex)c).Dispose();
  }

  internal static void DisposeWithFlag(object c, bool disposing) {
    ((IDSModelIndex)c).Dispose(disposing);
  }

  internal static void SuppressFinalizer(object c) {
    global::System.GC.SuppressFinalize(c);
  }

}
