/*
 * Wraps a native refresh event-arguments object whose only exposed data is an unsigned hint, read
 * and written straight through native accessor calls. Ownership follows the same rules as the
 * other wrappers. Dispose deletes the native object only if this wrapper owns it, and
 * ReleaseNativeHandle transfers that ownership to the caller and leaves this wrapper holding a
 * zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class RefreshIssueFilterPanelEventArgs : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal RefreshIssueFilterPanelEventArgs(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    swigCMemOwn = cMemoryOwn;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(object obj) {
    global::RefreshIssueFilterPanelEventArgs c = (global::RefreshIssueFilterPanelEventArgs)obj;
    // A null argument maps to a zero handle, so native code receives a null pointer. A non-null
    // object of another type still throws InvalidCastException from the cast above.
    return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : c.swigCPtr;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal static global::System.Runtime.InteropServices.HandleRef ReleaseNativeHandle(object obj) {
    global::RefreshIssueFilterPanelEventArgs c = (global::RefreshIssueFilterPanelEventArgs)obj;
    if (c != null) {
      if (!c.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = c.swigCPtr;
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
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only owned objects are deleted; a borrowed wrapper just drops its handle and leaves the
        // native object to its owner.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_RefreshIssueFilterPanelEventArgs(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The value lives in native memory, so each get and set is a native call and nothing is cached.
  /// Unlike the string accessors in RuleValue, no pending native exception is checked after these
  /// calls.
  /// </summary>
  public uint _refreshHint {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set {
      BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_RefreshIssueFilterPanelEventArgs__refreshHint_set(swigCPtr, value);
    } 
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      uint ret = BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_RefreshIssueFilterPanelEventArgs__refreshHint_get(swigCPtr);
      return ret;
    } 
  }

}
