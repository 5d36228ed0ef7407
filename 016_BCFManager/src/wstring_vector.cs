/*
 * Wraps a native vector of wide strings behind a HandleRef; Add, Clear and Count forward to
 * NativeMethods, and Dispose or the finalizer deletes the vector only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.Interop2;

/// <summary>
/// Proxy of the native std::vector&lt;std::wstring&gt; of BCFMCore (IFC class names of an IDS query).
/// </summary>
public class wstring_vector : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal wstring_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(wstring_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~wstring_vector() {
    Dispose();
  }

  public int Count => (int)NativeMethods.WStringVectorSize(swigCPtr);

  public void Clear() {
    NativeMethods.WStringVectorClear(swigCPtr);
  }

  public void Add(string value) {
    NativeMethods.WStringVectorAdd(swigCPtr, value);
  }

  public void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose or the finalizer cannot
          // delete twice.
          swigCMemOwn = false;
          NativeMethods.DeleteWStringVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}
