/*
 * Exposes a native issue-filter controller to managed code: construction creates the native
 * controller from a presenter wrapper and three strings, and each instance method forwards to a
 * matching CoreNativeMethods entry point with the stored handle. After every native call the
 * shared pending-exception slot is checked and any exception left there is rethrown, so native
 * failures surface as ordinary managed exceptions. The wrapper owns the controller it creates and
 * deletes it in Dispose, which then zeroes the handle so later disposal does nothing. FilterIssues
 * is static and works from a project index rather than a controller instance.
 */
using System;

/// <summary>
/// Only one constructor is public; it always owns the native controller it creates, while the
/// internal one can adopt a pointer with or without ownership.
/// </summary>
public class IssueFilterController : IDisposable
{
    /// <summary>
    /// The presenter is converted to its native handle and the strings are passed as given; the
    /// returned pointer is adopted with ownership set to true.
    /// </summary>
    public IssueFilterController(IssueFilterPresenter presenter, string token, string userContext, string clientId) : this(BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_new_IssueFilterController(IssueFilterPresenter.GetCPtr(presenter), token, userContext, clientId), true)
    {
    }

    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// While true, Dispose deletes the native controller; it is cleared before the delete so a
    /// repeat call cannot delete again.
    /// </summary>
    private bool swigCMemOwnBase;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal IssueFilterController(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwnBase = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(object c) {
        // Null maps to a zero handle instead of throwing, so native code sees a null pointer.
        if (c != null)
        {
            return ((IssueFilterController)c).swigCPtr;
        }

        return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispose() {
        DisposeWithFlag(this, disposing: true);
        SuppressFinalizer(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected virtual void Dispose(bool disposing)
    {
        // The lock serialises concurrent Dispose calls so only one can see the flag set and delete
        // the native controller.
        lock (this)
        {
            if (IsValidHandle(swigCPtr.Handle, global::System.IntPtr.Zero))
            {
                if (swigCMemOwnBase)
                {
                    swigCMemOwnBase = false;
                    BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_IssueFilterController(swigCPtr);
                }

                // Zeroing the handle makes every later Dispose skip both branches; methods called
                // afterwards pass a zero handle to native code.
                swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void InitializeView(int selectedProjectIndex) {
        // selectedProjectIndex is passed as given; no range check happens on the managed side.
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_InitializeView(swigCPtr, selectedProjectIndex);
        // Every forwarding method below follows this pattern: make the native call, then rethrow
        // any exception native code left in the shared pending slot.
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void UpdateView() {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_UpdateView(swigCPtr);
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SelectFilterForProject(string guid) {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_SelectFilterForProject(swigCPtr, guid);
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SelectFilterForFilterValues(IssueFilterValues filterValues) {
        // filterValues is converted to its native handle through IssueFilterValues.GetNativeHandle
        // before the call.
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_SelectFilterForFilterValues(swigCPtr, GetFilterValuesCPtr(filterValues));
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DeleteProjectFilter(string guid) {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_DeleteProjectFilter(swigCPtr, guid);
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ResetProjectFilterToDefaults() {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_ResetProjectFilterToDefaults(swigCPtr);
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SaveFilterProject(string filterName, bool overwrite) {
        // filterName and overwrite are forwarded unchanged; how they are handled is decided
        // entirely in native code.
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_SaveFilterProject(swigCPtr, filterName, overwrite);
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public IssueFilterValues GetSelectedIssueFilterValues()
    {
        // Native code returns a raw pointer to a filter-values object rather than a wrapper.
        var intPtr = BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_GetSelectedIssueFilterValues(swigCPtr);
        // A zero pointer yields null; any other pointer is given to a new IssueFilterValues with
        // its ownership flag set to true, so the returned wrapper, not this controller, is marked
        // responsible for it.
        IssueFilterValues result = IsNullHandle(intPtr, global::System.IntPtr.Zero) ? null : new IssueFilterValues(intPtr, true);
        if (HasPendingException())
        {
            throw (Exception)GetPendingException();
        }

        return result;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void FilterIssues(int selectedProjectIndex, IssueFilterValues filterValues, IssueIndexVector issueIndices) {
        BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterController_FilterIssues(selectedProjectIndex, GetFilterValuesCPtr(filterValues), GetIndicesCPtr(issueIndices));
        if (HasPendingException()) {
            throw (Exception)GetPendingException();
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeWithFlag(object c, bool disposing)
    {
        ((IssueFilterController)c).Dispose(disposing);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SuppressFinalizer(object c)
    {
        global::System.GC.SuppressFinalize(c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsValidHandle(global::System.IntPtr c, global::System.IntPtr e)
    {
        // True when the handle differs from the sentinel e; Dispose passes IntPtr.Zero.
        return c != e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetPresenterCPtr(object c)
    {
        return IssueFilterPresenter.GetCPtr(c);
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
    internal static global::System.Runtime.InteropServices.HandleRef GetFilterValuesCPtr(object c)
    {
        // c is cast to IssueFilterValues first, so a wrong type throws InvalidCastException, while
        // null passes through to GetNativeHandle.
        return IssueFilterValues.GetNativeHandle((IssueFilterValues)c);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsNullHandle(global::System.IntPtr c, global::System.IntPtr e)
    {
        // The inverse test, used to turn a zero pointer returned from native code into a null
        // result.
        return c == e;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static global::System.Runtime.InteropServices.HandleRef GetIndicesCPtr(object c)
    {
        return IssueIndexVector.GetCPtr(c);
    }
}
