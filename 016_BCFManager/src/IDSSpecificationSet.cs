/*
 * Wraps a native specification-set object behind a HandleRef and forwards each property read and
 * write to a NativeMethods call. The public constructor creates a new native object and owns it,
 * while the internal constructor wraps an existing pointer with whatever ownership the caller
 * passes. Dispose deletes the native object only when it is owned, then zeroes the handle, so
 * calling Dispose again does nothing. Name and Description check the native pending-exception
 * state after each call and rethrow it as a managed exception.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BcfmCore.Interop2;

/// <summary>
/// Specification set entity
/// </summary>
public class IDSSpecificationSet : IDisposable
{
    public IDSSpecificationSet() : this(global::BcfmCore.Interop2.NativeMethods.CreateIDSSpecificationSet(), true)
    {
    }

    /// <summary>
    /// Pointer to the native object; HandleRef keeps this wrapper reachable for the length of each
    /// native call, and the pointer is zero after Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose must delete the native object; when false, the native object belongs to
    /// someone else.
    /// </summary>
    protected bool swigCMemOwn;

    internal IDSSpecificationSet(nint cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetHandle(object c)
    {
        // A null argument yields a zero handle, so native calls receive a null pointer; an
        // argument of any other type throws InvalidCastException.
        return c == null ? new HandleRef(null, IntPtr.Zero) : ((IDSSpecificationSet)c).swigCPtr;
    }

    internal static HandleRef ReleaseHandle(object c)
    {
        if (c == null)
            return new HandleRef(null, IntPtr.Zero);

        if (!((IDSSpecificationSet)c).swigCMemOwn)
            throw new ApplicationException("Cannot release ownership as memory is not owned");
        // Clearing the flag before Dispose makes Dispose only zero this wrapper's handle, without
        // deleting the native object, so the returned pointer stays valid for its new owner.
        var ptr = ((IDSSpecificationSet)c).swigCPtr;
        ((IDSSpecificationSet)c).swigCMemOwn = false;
        ((IDSSpecificationSet)c).Dispose();
        return ptr;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // Locking on the instance keeps concurrent Dispose calls from both passing the checks and
        // deleting the native object twice.
        lock (this)
        {
            if (swigCPtr.Handle != IntPtr.Zero)
            {
                if (swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeMethods.DeleteIDSSpecificationSet(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
        }
    }

    /// <summary>
    /// Unlike Name and Description, Id does not check the pending-exception state after either
    /// native call.
    /// </summary>
    public long Id { get => NativeMethods.IDSSpecificationSetGetId(swigCPtr); set => NativeMethods.IDSSpecificationSetSetId(swigCPtr, value); }


    public string Name
    {
        set
        {
            NativeMethods.IDSSpecificationSetSetName(swigCPtr, value);
            // A native error is recorded rather than thrown across the boundary, so it only
            // reaches the caller through this check after the setter returns.
            if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
        }

        get
        {
            var ret = NativeMethods.IDSSpecificationSetGetName(swigCPtr);
            if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
            return ret;
        }
    }





    public string Description
    {
        set
        {
            NativeMethods.IDSSpecificationSetSetDescription(swigCPtr, value);
            if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
        }

        get
        {
            var ret = NativeMethods.IDSSpecificationSetGetDescription(swigCPtr);
            if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
            return ret;
        }
    }
}
