/*
 * Wraps a native pointer in an opaque object. Both static helpers return the stored HandleRef
 * unchanged, or a zero one when the argument is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_RuleValue_t {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_std__vectorT_RuleValue_t(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_std__vectorT_RuleValue_t() {
    // A null wrapper with IntPtr.Zero means a subclass built through this constructor stands for a
    // null native pointer.
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__vectorT_RuleValue_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPointer(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__vectorT_RuleValue_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
