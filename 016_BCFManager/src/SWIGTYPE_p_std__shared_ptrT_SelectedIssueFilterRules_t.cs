/*
 * Carries a native pointer between native calls as an opaque object. GetHandle and GetCPointer
 * return the stored HandleRef, and nothing here frees the native memory when the wrapper is
 * dropped.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t() {
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t)c).swigCPtr;
    }
    // A null argument yields a zero pointer, so the native side receives a null pointer rather
    // than the call throwing.
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPointer(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
