using System.Runtime.InteropServices;

/// <summary>Opaque native pointer handed between SWIG calls; it cannot be read here.</summary>
public class SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
