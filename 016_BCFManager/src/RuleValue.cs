/*
 * Wraps a native rule value made of a numeric id and a text value, and exposes both as properties
 * that read and write the native fields directly. Lifetime handling matches the other wrappers. An
 * owning instance deletes the native object on Dispose, a borrowed one only forgets its handle,
 * and ReleaseNativeHandle passes ownership out. The string property checks for a pending native
 * exception after each call, while the id property does not.
 */
using System;
using System.Runtime.InteropServices;

public class RuleValue : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. It is cleared before
  /// deletion or release, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal RuleValue(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    swigCMemOwn = cMemoryOwn;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(object obj) {
    global::RuleValue c = (global::RuleValue)obj;
    return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : c.swigCPtr;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  internal static global::System.Runtime.InteropServices.HandleRef ReleaseNativeHandle(object obj) {
    global::RuleValue c = (global::RuleValue)obj;
    if (c != null) {
      // A wrapper that does not own its native object has no ownership to hand over, so the call
      // throws and leaves the wrapper untouched.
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
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_RuleValue(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls no-ops, and every property access
        // afterwards passes a zero handle to native code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public uint id {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set {
      BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_RuleValue_id_set(swigCPtr, value);
    } 
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      uint ret = BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_RuleValue_id_get(swigCPtr);
      return ret;
    } 
  }

  public string value {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set {
      BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_RuleValue_value_set(swigCPtr, value);
      // If the native setter recorded an error as pending, it is rethrown here, so the caller sees
      // the failure instead of a silent return.
      if (BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    } 
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      string ret = BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_RuleValue_value_get(swigCPtr);
      // The check runs before returning, so a failed read throws rather than handing back whatever
      // string the native call produced.
      if (BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
      return ret;
    } 
  }

}
