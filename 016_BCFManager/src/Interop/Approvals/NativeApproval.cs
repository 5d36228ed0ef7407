/*
 * Wraps a native approval record in a managed object that holds its pointer and an ownership flag;
 * the properties forward each read and write to native calls with that pointer, and Dispose frees
 * the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.Approvals
{
internal partial class NativeApproval : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NativeApproval(IntPtr cPtr, bool cMemoryOwn) {
	NativeApproval.TraceFailure();
	NativeApproval.CsiBvNAM8C8Rou0CKeo(this);
	swigCMemOwn = cMemoryOwn;
	swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativePointer(object obj) {
	// A null argument yields a zero handle, so native calls receive a null pointer.
	if (obj != null) return ((NativeApproval)obj).swigCPtr;
	return new HandleRef(null, IntPtr.Zero);
  }

  public virtual void Dispose() {
	lock (this) {
	  if (swigCPtr.Handle != IntPtr.Zero) {
		if (swigCMemOwn) {
		  // The flag is cleared before the release, and the handle is zeroed afterwards, so a
		  // repeated Dispose frees nothing twice.
		  swigCMemOwn = false;
		  NativeMethods.ryQYT9ukFyaQD97NtpG.bZNeHu2tpL(swigCPtr);
		}
		swigCPtr = new HandleRef(null, IntPtr.Zero);
	  }
	  GC.SuppressFinalize(this);
	}
  }

  public Accounts.UserHandle m_pUser {
	get {
	  IntPtr cPtr = NativeMethods.ryQYT9ukFyaQD97NtpG.QVVersgt5e(swigCPtr);
	  if (cPtr == IntPtr.Zero) return null;
	  // The wrapper is created as non-owning, so disposing it leaves the native user alive.
	  return new Accounts.UserHandle(cPtr, false);
	}
	set {
	  NativeMethods.ryQYT9ukFyaQD97NtpG.HFcekebRJm(swigCPtr, NativeApproval.GetUserPointer(value));
	}
  }

  public bool m_hasApproved {
	get {
	  return NativeMethods.ryQYT9ukFyaQD97NtpG.PqLem9aXCN(swigCPtr);
	}
	set {
	  NativeMethods.ryQYT9ukFyaQD97NtpG.mqOear20gs(swigCPtr, value);
	}
  }

  internal static void TraceFailure() {
	Bootstrapper.DirectorHelper.YvoXQSezvBRpY();
  }

  internal static HandleRef GetUserPointer(object user) {
	return Accounts.UserHandle.odhxfOeKqe(user);
  }
}
}
