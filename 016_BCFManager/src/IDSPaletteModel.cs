/// <summary>
/// Wraps a native palette model that also exists as a BindableModel, keeping two handles: its own,
/// and an upcast one that goes to the base class. Its methods forward to native getters and setters
/// for the generated HTML, the connection flag and the selected specification set id, along with
/// loading IDS data from a project and clearing it. Specification sets are read by calling
/// GetSpecificationSetCount and then GetSpecificationSetAt, which fills an IDSSpecificationSet that
/// the caller supplies. Each call checks for a pending native exception afterwards. Dispose
/// releases this class's native object first and then runs the base disposal inside the same lock.
/// </summary>
public class IDSPaletteModel : BindableModel {
    /// <summary>
    /// The base always receives the upcast pointer with ownership set to true, while this class's
    /// own ownership follows cMemoryOwn.
    /// </summary>
    internal IDSPaletteModel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelSmartPtrUpcast(cPtr), true) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// The native factory receives the localization map's handle, and the wrapper owns the model it
    /// returns.
    /// </summary>
    public IDSPaletteModel(LocalizationMap localizationMap) : this(global::BcfmCore.Interop2.NativeMethods.CreateIDSPaletteModelFromCopy(LocalizationMap.GetCPtr(localizationMap)), true) {
    }

	private global::System.Runtime.InteropServices.HandleRef swigCPtr;
	/// <summary>
	/// Tracked separately from the base's ownership, so each level frees only its own handle.
	/// </summary>
	private bool swigCMemOwnDerived;
	
	internal static global::System.Runtime.InteropServices.HandleRef GetModelCPtr(IDSPaletteModel obj) {
		return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
	}

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // Ownership is cleared before the delete, so a repeated Dispose cannot delete twice.
          global::BcfmCore.Interop2.NativeMethods.DeleteIDSPaletteModel(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs on every call, even when this handle is already zero, so the base gets its chance to
      // clean up.
      base.Dispose(disposing);
    }
  }

  public string GeneratedHTML() {
    string ret = global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelGetGeneratedHtml(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void SetGeneratedHTML(string html) {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelSetGeneratedHtml(swigCPtr, html);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public bool IsConnected() {
    bool ret = global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelIsConnected(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void SetIsConnected(bool connected) {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelSetIsConnected(swigCPtr, connected);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public void LoadIDSDataFrom(SWIGTYPE_p_JaltaTra_internal__BC_Project project) {
    // The project goes across as a raw handle; a null project arrives as whatever GetCPtr yields
    // for null.
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelLoadIdsDataFrom(swigCPtr, SWIGTYPE_p_JaltaTra_internal__BC_Project.GetCPtr(project));
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public void ClearIDSData() {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelClearIdsData(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public uint GetSpecificationSetCount() {
    uint ret = global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelGetSpecificationSetCount(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void GetSpecificationSetAt(uint index, IDSSpecificationSet specificationSet) {
    // Nothing is returned; the native call writes the set into the object behind specificationSet,
    // so the caller must create that object first.
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelGetSpecificationSetAt(swigCPtr, index, IDSSpecificationSet.GetHandle(specificationSet));
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public long SelectedIDSSpecificationSetId() {
    // The selected id is read as a 64-bit value and passed back unchanged by
    // SetSelectedIDSSpecificationSetId.
    long ret = global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelGetSelectedSpecificationSetId(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void SetSelectedIDSSpecificationSetId(long id) {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelSetSelectedSpecificationSetId(swigCPtr, id);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t GetTranslatedSpecificationSets() {
    // Unlike GetQuerySystem, a zero pointer is not mapped to null; a wrapper that owns the native
    // result is always created.
    SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t ret = new SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t(global::BcfmCore.Interop2.NativeMethods.IDSPaletteModelGetTranslatedSpecificationSets(swigCPtr), true);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

}
