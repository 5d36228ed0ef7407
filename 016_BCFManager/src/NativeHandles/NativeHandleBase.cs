/*
 * Uses the same owning-pointer pattern over FeatureInterop. Dispose deletes the native object only
 * when it is owned and then zeroes the handle. The three queries read native values and return
 * them, casting one to FeatureLimitType.
 */
namespace NativeHandles {

using System;
using System.Runtime.InteropServices;

internal class NativeHandleBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NativeHandleBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeHandleBase)obj).swigCPtr;
  }

  ~NativeHandleBase() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first ensures CSharp_delete_BC_Feature runs at most once per pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTraInterop2.FeatureInterop.CSharp_delete_BC_Feature(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool HasValue() {
    return JaltaTraInterop2.FeatureInterop.CSharp_BC_Feature_IsActive(swigCPtr);
  }

  public FeatureLimits.FeatureLimitType GetStatus() {
    return (FeatureLimits.FeatureLimitType)JaltaTraInterop2.FeatureInterop.CSharp_BC_Feature_GetLimitType(swigCPtr);
  }

  public int GetCount() {
    return JaltaTraInterop2.FeatureInterop.CSharp_BC_Feature_GetLimit(swigCPtr);
  }
}

}
