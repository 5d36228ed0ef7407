using System.Runtime.InteropServices;

/// <summary>Opaque native pointer handed between SWIG calls; it cannot be read here.</summary>
public class SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
