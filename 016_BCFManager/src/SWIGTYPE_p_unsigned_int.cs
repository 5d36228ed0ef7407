/*
 * Wraps a native pointer in an opaque object. GetHandle and CxuPt7Bsed read the same field and
 * return the same HandleRef, so either one can pass the pointer to native calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_unsigned_int {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_unsigned_int(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_unsigned_int() {
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_unsigned_int)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef CxuPt7Bsed(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_unsigned_int)c).swigCPtr;
    }
    // Null input gives a HandleRef that holds no wrapper and a zero pointer.
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
