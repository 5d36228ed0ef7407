/*
 * Holds a native query-parameter object behind a HandleRef and exposes its index, IFC class-name
 * list and search text as properties that forward each get and set to NativeMethods. The ownership
 * flag decides whether Dispose deletes the native object or only drops the handle.
 * ReleaseOwnership clears that flag first, so another holder can take the pointer. The search-text
 * accessors check the pending-exception state after each native call and rethrow it, so native
 * failures surface as .NET exceptions.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.Interop2;

public class IDSQueryParameter : IDisposable {
    /// <summary>
    /// Creates a fresh native object and passes true, so this instance owns it and Dispose will
    /// delete it.
    /// </summary>
    public IDSQueryParameter() : this(global::BcfmCore.Interop2.NativeMethods.CreateIDSQueryParameter(), true) {
    }

  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls DeleteIDSQueryParameter; when false, the native object belongs to
  /// someone else and is only forgotten.
  /// </summary>
  protected bool swigCMemOwn;


  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal IDSQueryParameter(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle instead of a NullReferenceException.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static HandleRef GetNativeHandle(object c) {
    return (c == null) ? new HandleRef(null, IntPtr.Zero) : ((IDSQueryParameter)c).swigCPtr;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static HandleRef ReleaseOwnership(object c) {
    if (c != null) {
      if (!((IDSQueryParameter)c).swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is copied before Dispose zeroes it. Because the flag is already false, Dispose
      // skips the native delete, so the caller receives a live pointer and this wrapper is left
      // holding a zero handle.
      HandleRef ptr = ((IDSQueryParameter)c).swigCPtr;
      ((IDSQueryParameter)c).swigCMemOwn = false;
      ((IDSQueryParameter)c).Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls run one at a time, and the zero-handle check turns
    // repeated calls into no-ops.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DeleteIDSQueryParameter(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so later property calls on this
        // instance pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint SetIdx { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {
      NativeMethods.IDSQueryParameterSetIdx(swigCPtr, value);
    } [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
      uint ret = NativeMethods.IDSQueryParameterGetIdx(swigCPtr);
      return ret;
    } }

  public wstring_vector IfcClassNames { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {
      NativeMethods.IDSQueryParameterSetIfcClassNames(swigCPtr, wstring_vector.GetCPtr(value));
    } [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
      nint cPtr = NativeMethods.IDSQueryParameterGetIfcClassNames(swigCPtr);
      // The vector is wrapped with ownership false, so this wrapper is not responsible for its
      // native memory; a zero pointer returns null instead.
      wstring_vector ret = cPtr == IntPtr.Zero ? null : new wstring_vector(cPtr, false);
      return ret;
    } }

  public string SearchText { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {
      NativeMethods.IDSQueryParameterSetSearchText(swigCPtr, value);
      // Any error recorded during the native call is thrown here, after the call has returned.
      if (NativeMethods.PendingExceptionState.Pending)
        throw NativeMethods.PendingExceptionState.TakePendingException();
    } [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
      string ret = NativeMethods.IDSQueryParameterGetSearchText(swigCPtr);
      if (NativeMethods.PendingExceptionState.Pending)
        throw NativeMethods.PendingExceptionState.TakePendingException();
      return ret;
    } }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public bool IsEmpty() {
    bool ret = NativeMethods.IDSQueryParameterIsEmpty(swigCPtr);
    return ret;
  }
}
