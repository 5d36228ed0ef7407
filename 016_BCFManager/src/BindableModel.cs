/*
 * Wraps a native model object behind a HandleRef and forwards Bind calls to native code. Dispose
 * deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BcfmCore.Interop2;


public class BindableModel : IDisposable {
	private HandleRef swigCPtr;
	private bool swigCMemOwnBase;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal BindableModel(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwnBase = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static HandleRef GetHandle(object obj)
	{
		if (obj != null)
		{
			return ((BindableModel)obj).swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected virtual void Dispose(bool disposing) {
		lock (this)
		{
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwnBase)
				{
					// Ownership is cleared before the native delete and the handle is zeroed
					// afterwards, so a second Dispose finds a zero handle and does nothing.
					swigCMemOwnBase = false;
					NativeMethods.DeleteBindableModel(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Bind(PropertyChangedCallback callback)
	{
		NativeMethods.BindableModelBind(swigCPtr, PropertyChangedCallback.GetCPtr(callback));
		// The native call records failures instead of throwing, so the pending exception has to be
		// taken and rethrown here.
		if (NativeMethods.PendingExceptionState.Pending)
		{
			throw NativeMethods.PendingExceptionState.TakePendingException();
		}
	}
}
