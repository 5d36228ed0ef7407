/*
 * Wraps a native wstring-to-wstring map: the parameterless constructor creates and owns one, Add
 * inserts a pair through NativeMethods, and Dispose, called directly or by the finalizer, frees an
 * owned map.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.Interop2;

/// <summary>
/// Proxy of BCFMCore's std::map&lt;std::wstring, std::wstring&gt; holding the IDS palette's
/// template texts by key.
/// </summary>
public class LocalizationMap : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LocalizationMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public LocalizationMap() : this(NativeMethods.LocalizationMapCreate(), true) {
  }

  internal static HandleRef GetCPtr(LocalizationMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LocalizationMap() {
    Dispose();
  }

  public void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning proxy frees the map; clearing the flag and then zeroing the handle make
        // any later Dispose, such as the finalizer's, do nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DeleteLocalizationMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void Add(string key, string value) {
    NativeMethods.LocalizationMapAdd(swigCPtr, key, value);
  }
}
