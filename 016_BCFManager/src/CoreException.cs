/*
 * Wraps a native exception object by handle and reads its message and error code through native
 * calls. A flag records whether this wrapper owns the native object: Dispose deletes it only when
 * owned. ReleaseHandle hands that ownership to the caller and detaches the wrapper, returning the
 * still-live handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BcfmCore.IssueFilterBindings;


public class CoreException : IDisposable
{
	private HandleRef swigCPtr;

	/// <summary>
	/// This is true only while this wrapper is responsible for deleting the native object.
	/// </summary>
	protected bool swigCMemOwn;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal CoreException(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static HandleRef GetHandle(object obj)
	{
		if (obj != null)
		{
			return ((CoreException)obj).swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static HandleRef ReleaseHandle(object obj)
	{
		if (obj != null)
		{
			CoreException coreException = (CoreException)obj;
			// Releasing a handle the wrapper doesn't own is refused with an exception.
			if (!coreException.swigCMemOwn)
			{
				throw new ApplicationException(ResourceLookup.ResourceLookup.GetString(74));
			}
			// The handle is copied before Dispose zeroes the field, and ownership is cleared first
			// so Dispose detaches without deleting the native object.
			HandleRef cPtr = coreException.swigCPtr;
			coreException.swigCMemOwn = false;
			coreException.Dispose();
			return cPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected virtual void Dispose(bool disposing)
	{
		lock (this)
		{
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					CoreNativeMethods.CSharp_delete_CoreException(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual string what()
	{
		return CoreNativeMethods.CSharp_CoreException_what(swigCPtr);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int GetErrorCode()
	{
		return CoreNativeMethods.CSharp_CoreException_GetErrorCode(swigCPtr);
	}
}
