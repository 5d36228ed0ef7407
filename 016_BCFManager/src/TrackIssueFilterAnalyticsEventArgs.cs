/*
 * Wraps a native object reached through a handle and tracks whether this wrapper owns it. GetCPtr
 * passes the handle out without changing ownership, while ReleaseCPtr hands ownership to the
 * caller and then disposes the wrapper. Dispose deletes the native object only when owned, then
 * zeroes the handle so later calls do nothing. The property reads and writes a uint value on the
 * native object through native calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

public class TrackIssueFilterAnalyticsEventArgs : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal TrackIssueFilterAnalyticsEventArgs(global::System.IntPtr cPtr, bool cMemoryOwn)
  {
    RuntimeSupport.Bootstrapper.Initialize();
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(object obj) {
    // A null object yields a zero handle, so native code receives a null pointer instead of the
    // cast failing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((TrackIssueFilterAnalyticsEventArgs)obj).swigCPtr;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static global::System.Runtime.InteropServices.HandleRef ReleaseCPtr(object obj) {
    if (obj != null) {
      TrackIssueFilterAnalyticsEventArgs args = (TrackIssueFilterAnalyticsEventArgs)obj;
      // Only an owning wrapper can give its object away; otherwise an exception with a looked-up
      // message is thrown.
      if (!args.swigCMemOwn)
        throw new global::System.ApplicationException((string)ResourceLookup.ResourceLookup.GetString(74));
      global::System.Runtime.InteropServices.HandleRef ptr = args.swigCPtr;
      // Clearing ownership first makes Dispose only zero the handle, leaving the object alive for
      // the caller who now owns it.
      args.swigCMemOwn = false;
      args.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Dispose() {
    this.Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected virtual void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent disposals from both deleting the native object.
    lock (this) {
      if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (this.swigCMemOwn) {
          this.swigCMemOwn = false;
          BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_TrackIssueFilterAnalyticsEventArgs(this.swigCPtr);
        }
        this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint _analyticEvent {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_TrackIssueFilterAnalyticsEventArgs__analyticEvent_get(this.swigCPtr);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set {
      BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_TrackIssueFilterAnalyticsEventArgs__analyticEvent_set(this.swigCPtr, value);
    }
  }
}
