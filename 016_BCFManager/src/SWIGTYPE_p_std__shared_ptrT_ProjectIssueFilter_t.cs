/*
 * Holds a native pointer as an opaque managed object. The internal constructor stores it, and both
 * static helpers hand it back as a HandleRef, so native calls receive it unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t(System.IntPtr cPtr, bool futureUse) {
    // Passing this as the wrapper keeps the object reachable while a native call is using the
    // HandleRef.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t() {
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPointer(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
