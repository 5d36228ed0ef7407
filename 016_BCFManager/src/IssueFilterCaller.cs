/// <summary>
/// Wraps a native issue-filter caller object behind a handle and forwards callback registration and
/// event dispatch to native entry points on CoreNativeMethods. The wrapper keeps the native pointer
/// in a HandleRef and an ownership flag set at construction. Dispose deletes the native object only
/// while that flag is set, and ReleaseCPtr hands the pointer off by clearing the flag before
/// disposing. Each Call overload converts its event-args wrapper to a native handle, makes the
/// native call, then checks the shared pending-exception slot and rethrows whatever native code
/// left there. SetCallback, ResetCallback and DeleteCallback forward to native code without that
/// check.
/// </summary>
public class IssueFilterCaller : global::System.IDisposable
{
    /// <summary>
    /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the
    /// duration of each native call that receives it. It becomes a zero handle once the wrapper is
    /// disposed.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper must delete the native object; Dispose and ReleaseCPtr both clear
    /// it, so the object is not deleted twice through this wrapper.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will later delete it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal IssueFilterCaller(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(object c) {
        // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
        // this method throwing.
        if (c != null)
        {
            return ((IssueFilterCaller)c).swigCPtr;
        }

        return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef ReleaseCPtr(object c) {
        if (c != null)
        {
            // Ownership can only be handed on by a wrapper that holds it; otherwise the message
            // looked up by resource index is thrown as an ApplicationException.
            if (!((IssueFilterCaller)c).swigCMemOwn)
            {
                throw new global::System.ApplicationException((string)GetErrorMessage(74));
            }

            global::System.Runtime.InteropServices.HandleRef a = ((IssueFilterCaller)c).swigCPtr;
            ((IssueFilterCaller)c).swigCMemOwn = false;
            DisposeObject(c);
            return a;
        }

        return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispose() {
        // Releases the native side first, then tells the GC not to run a finalizer for this
        // object.
        DisposeWithFlag(this, disposing: true);
        SuppressFinalizer(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual void Dispose(bool disposing)
    {
        // Locking the instance stops two concurrent Dispose calls from both passing the checks
        // below and deleting the native object twice.
        lock (this)
        {
            if (IsValidHandle(swigCPtr.Handle, global::System.IntPtr.Zero))
            {
                if (swigCMemOwn)
                {
                    // The flag is cleared before the delete call, so even a re-entrant Dispose
                    // cannot reach the delete again.
                    swigCMemOwn = false;
                    BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_IssueFilterCaller(swigCPtr);
                }

                // The handle is zeroed whether or not this wrapper owned the object; later Dispose
                // calls then find it invalid and do nothing.
                swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DeleteCallback() {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterCaller_DeleteCallback(swigCPtr);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetCallback(IssueFilterCallback cb) {
        // cb is first turned into its native handle; no pending-exception check follows here,
        // unlike the Call overloads.
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterCaller_SetCallback(swigCPtr, GetCallbackCPtr(cb));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ResetCallback() {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterCaller_ResetCallback(swigCPtr);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Call(RefreshIssueFilterPanelEventArgs eventArgs) {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterCaller_Call__SWIG_0(swigCPtr, GetEventArgsCPtr(eventArgs));
        // Native code reports failures by leaving an exception in a shared pending slot instead of
        // throwing across the boundary; it is taken from there and rethrown here.
        if (HasPendingException()) {
            throw (global::System.Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Call(TrackIssueFilterAnalyticsEventArgs eventArgs) {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterCaller_Call__SWIG_1(swigCPtr, GetAnalyticsArgsCPtr(eventArgs));
        if (HasPendingException()) {
            throw (global::System.Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetErrorMessage(int c)
    {
        return ResourceLookup.ResourceLookup.GetString(c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object c)
    {
        ((IssueFilterCaller)c).Dispose();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeWithFlag(object c, bool disposing)
    {
        ((IssueFilterCaller)c).Dispose(disposing);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuppressFinalizer(object c)
    {
        global::System.GC.SuppressFinalize(c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsValidHandle(global::System.IntPtr c, global::System.IntPtr e)
    {
        // True for any handle that differs from the sentinel e, which Dispose passes as
        // IntPtr.Zero.
        return c != e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetCallbackCPtr(object c)
    {
        return IssueFilterCallback.GetCPtrHandle((IssueFilterCallback)c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetEventArgsCPtr(object c)
    {
        // Unlike the other converters, c is handed on without a cast to the event-args type.
        return RefreshIssueFilterPanelEventArgs.GetNativeHandle(c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool HasPendingException()
    {
        return BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetPendingException()
    {
        return BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetAnalyticsArgsCPtr(object c)
    {
        return TrackIssueFilterAnalyticsEventArgs.GetCPtr(c);
    }
}
