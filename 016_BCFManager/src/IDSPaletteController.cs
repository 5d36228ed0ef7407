/// <summary>
/// Wraps a native palette controller behind a HandleRef so managed code can drive it. The public
/// constructor asks the native side to build the controller from the model's handle and the
/// disconnected text, and the wrapper takes ownership of the result. Every public method forwards
/// to one native call and then rethrows any exception the native side left pending. Dispose deletes
/// the native object only when this wrapper owns it, and then zeroes the handle, so a second
/// Dispose does nothing.
/// </summary>
public class IDSPaletteController : global::System.IDisposable {
    /// <summary>
    /// Passing true makes this wrapper own the new native controller; a null model reaches the
    /// native call as a zero handle through GetModelCPtr.
    /// </summary>
    public IDSPaletteController(IDSPaletteModel model, string disconnectedText) : this(global::BcfmCore.Interop2.NativeMethods.CreateIDSPaletteController(IDSPaletteModel.GetModelCPtr(model), disconnectedText), true) {
    }

	private global::System.Runtime.InteropServices.HandleRef swigCPtr;
	/// <summary>
	/// Ownership flag; Dispose clears it before deleting, so the native object is deleted at most
	/// once.
	/// </summary>
	private bool swigCMemOwnBase;
	
	internal IDSPaletteController(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwnBase = cMemoryOwn;
		// HandleRef keeps this wrapper reachable while native calls are using the pointer.
		swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
	}

	internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IDSPaletteController obj) {
		// A null wrapper yields a zero handle instead of throwing.
		return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
	}

	public void Dispose() {
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing) {
		// The lock stops two concurrent Dispose calls from both reaching the delete.
		lock(this) {
			if (swigCPtr.Handle != global::System.IntPtr.Zero) {
				if (swigCMemOwnBase) {
					swigCMemOwnBase = false;
					global::BcfmCore.Interop2.NativeMethods.DeleteIDSPaletteController(swigCPtr);
				}
				// The handle is zeroed even when not owned, so later method calls pass a zero
				// pointer to native code.
				swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
			}
		}
	}

  public IDSQuerySystem GetQuerySystem() {
    global::System.IntPtr cPtr = global::BcfmCore.Interop2.NativeMethods.IDSPaletteControllerGetQuerySystem(swigCPtr);
    // A zero pointer maps to null; otherwise the returned wrapper owns the native query system, so
    // disposing it deletes that object.
    IDSQuerySystem ret = (cPtr == global::System.IntPtr.Zero) ? null : new IDSQuerySystem(cPtr, true);
    // Native errors are recorded rather than thrown across the boundary, so the pending flag is
    // checked after each call and its exception is rethrown here.
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void ConnectedToProject(bool isConnected) {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteControllerConnectedToProject(swigCPtr, isConnected);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public void Synchronize() {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteControllerSynchronize(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

  public void IDSSpecificationSetSelected() {
    global::BcfmCore.Interop2.NativeMethods.IDSPaletteControllerOnSpecificationSetSelected(swigCPtr);
    if (global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.Pending) throw global::BcfmCore.Interop2.NativeMethods.PendingExceptionState.TakePendingException();
  }

}
