/*
 * Wraps a native viewpoint pointer in a disposable object whose getters pass that pointer to
 * NativeCalls. The native object is deleted at most once, and only if this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using IssueCodes;
using NativeInterop;

namespace NativeCore {

internal class BcfViewpoint : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BcfViewpoint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativePointer(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((BcfViewpoint)obj).swigCPtr;
  }

  ~BcfViewpoint() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared and the handle zeroed under the lock, so a later Dispose, including
      // the finalizer's, skips the native delete.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeCalls.CSharp_delete_BcfViewpoint(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public PublishMessageCode GetTarget() {
    // The native result is cast directly to the enum, without checking that it is a defined
    // member.
    return (PublishMessageCode)NativeCalls.CSharp_BcfViewpoint_GetTarget(swigCPtr);
  }

  public string GetIdentifier() {
    return NativeCalls.CSharp_BcfViewpoint_GetIdentifier(swigCPtr);
  }

  public string GetDescription() {
    return NativeCalls.CSharp_BcfViewpoint_GetDescription(swigCPtr);
  }

  public bool IsValid() {
    return NativeCalls.CSharp_BcfViewpoint_IsValid(swigCPtr);
  }
}

}
