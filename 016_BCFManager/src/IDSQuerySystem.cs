/*
 * Wraps a native query system that answers lookups over an IDSPaletteModel. It counts
 * specifications in a set, fetches one by model index, lists indices whose IFC class matches given
 * names, and lists indices that do not match an IDSQueryParameter. Each query method passes the
 * model and argument handles to NativeMethods and wraps the returned pointer in an owning wrapper.
 * It then rethrows any exception the native side left pending. Instances are constructed only
 * inside the assembly, and Dispose deletes the native object when the instance owns it.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.Interop2;

public class IDSQuerySystem : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor. Dispose deletes the native query system only while this is true, then
  /// clears it so a second Dispose does not delete again.
  /// </summary>
  private bool swigCMemOwnBase;


  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal IDSQuerySystem(nint cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static HandleRef GetNativeHandle(object c) {
    return (c == null) ? new HandleRef(null, IntPtr.Zero) : ((IDSQuerySystem)c).swigCPtr;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          NativeMethods.DeleteIDSQuerySystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static and rebuilt on every get. Each read allocates a new wrapper that owns the returned
  /// pointer, so two reads give distinct objects.
  /// </summary>
  public static SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel InvalidSpecification { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
      SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel ret = new SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel(NativeMethods.IDSQuerySystemGetInvalidSpecification(), true);
      return ret;
    } }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public uint GetSpecificationCountOf(IDSPaletteModel model, uint setIndex) {
    uint ret = NativeMethods.IDSQuerySystemGetSpecificationCountOf(swigCPtr, IDSPaletteModel.GetModelCPtr(model), setIndex);
    // The count is returned only if no native error was recorded during the call; otherwise that
    // error is thrown instead.
    if (NativeMethods.PendingExceptionState.Pending)
      throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t ByIndex(IDSPaletteModel model, IDSModelIndex index) {
    // The native pair result is wrapped with ownership set to true, so the new wrapper owns it.
    SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t ret = new SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t(NativeMethods.IDSQuerySystemByIndex(swigCPtr, IDSPaletteModel.GetModelCPtr(model), IDSModelIndex.GetHandle(index)), true);
    if (NativeMethods.PendingExceptionState.Pending)
      throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public IDSModelIndices ByIfcClass(IDSPaletteModel model, wstring_vector ifcClassNames, uint setIdx) {
    // setIdx is forwarded unchanged along with the class-name vector's pointer, and the returned
    // index list is owned by the new IDSModelIndices.
    IDSModelIndices ret = new IDSModelIndices(NativeMethods.IDSQuerySystemByIfcClass(swigCPtr, IDSPaletteModel.GetModelCPtr(model), wstring_vector.GetCPtr(ifcClassNames), setIdx), true);
    if (NativeMethods.PendingExceptionState.Pending)
      throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public IDSModelIndices NotMatches(IDSPaletteModel model, IDSQueryParameter query) {
    // A null query becomes a zero handle through GetNativeHandle instead of failing on the managed
    // side.
    IDSModelIndices ret = new IDSModelIndices(NativeMethods.IDSQuerySystemNotMatches(swigCPtr, IDSPaletteModel.GetModelCPtr(model), IDSQueryParameter.GetNativeHandle(query)), true);
    if (NativeMethods.PendingExceptionState.Pending)
      throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }
}
