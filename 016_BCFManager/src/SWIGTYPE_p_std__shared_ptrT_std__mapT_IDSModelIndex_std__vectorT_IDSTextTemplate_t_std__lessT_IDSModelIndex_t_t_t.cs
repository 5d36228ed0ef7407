/*
 * Keeps a native pointer in an opaque object that has no members for reading the data it points
 * to. The internal constructor records the pointer, and the protected one gives subclasses a zero
 * pointer. GetHandle and GetCPointer both read the same stored field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t {
  private HandleRef swigCPtr;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t() {
    swigCPtr = new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object c) {
    if (c != null) {
      // The cast throws InvalidCastException if c is any other type, so only instances of this
      // class or a subclass are accepted.
      return ((SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPointer(object c) {
    if (c != null) {
      return ((SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t)c).swigCPtr;
    }
    return new HandleRef(null, System.IntPtr.Zero);
  }
}
