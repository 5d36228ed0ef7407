/*
 * Holds a native pointer in an opaque object with no way to read the data it points to. The only
 * access is the HandleRef from two static helpers that behave the same, and no code here releases
 * the native memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t() {
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t)c).swigCPtr;
    }
    // An absent wrapper is passed to native code as a null pointer.
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPointer(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
