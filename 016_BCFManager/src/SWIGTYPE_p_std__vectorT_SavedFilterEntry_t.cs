/*
 * Stores a native pointer inside an opaque object that exposes nothing but the HandleRef returned
 * by GetHandle or GetCPointer, which give identical results.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_SavedFilterEntry_t {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_std__vectorT_SavedFilterEntry_t(System.IntPtr cPtr, bool futureUse) {
    // The pointer is stored as given, with no check for zero, so a zero pointer here reaches
    // native calls as a null pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_std__vectorT_SavedFilterEntry_t() {
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__vectorT_SavedFilterEntry_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPointer(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__vectorT_SavedFilterEntry_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
