/*
 * Wraps a native IDS-to-HTML generator, built from a LocalizationMap's native pointer, and exposes
 * its HTML class names, style ids, selection colors and message rendering as strings. Ownership
 * follows the same rules as the other wrappers. Dispose runs under a lock and deletes the native
 * object at most once, and only when this wrapper owns it. ReleaseHandle hands the pointer to a
 * new owner without deleting it. GetClassNameFor and GenerateSimpleMessage rethrow any pending
 * native exception, while the one-line getters call straight through without that check.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BcfmCore.Interop2;

public class IDSToHTMLGenerator : IDisposable
{
    /// <summary>
    /// The map's native pointer is passed to the native create call, and the result is wrapped as
    /// owned, so Dispose deletes it.
    /// </summary>
    public IDSToHTMLGenerator(LocalizationMap localizationMap) : this(global::BcfmCore.Interop2.NativeMethods.CreateIDSToHtmlGeneratorFromCopy(LocalizationMap.GetCPtr(localizationMap)), true)
    {
    }

    /// <summary>
    /// Native pointer for this generator; it is zero once disposed or released, and any later call
    /// then passes a null pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Set false by Dispose or ReleaseHandle, which is what keeps the native delete from running
    /// twice.
    /// </summary>
    protected bool swigCMemOwn;

    internal IDSToHTMLGenerator(nint cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetHandle(object c)
    {
        return c == null ? new HandleRef(null, IntPtr.Zero) : ((IDSToHTMLGenerator)c).swigCPtr;
    }

    internal static HandleRef ReleaseHandle(object c)
    {
        if (c == null)
            return new HandleRef(null, IntPtr.Zero);

        // Only an owning wrapper can give its pointer away; otherwise two owners could delete the
        // same native object.
        if (!((IDSToHTMLGenerator)c).swigCMemOwn)
            throw new ApplicationException("Cannot release ownership as memory is not owned");
        var ptr = ((IDSToHTMLGenerator)c).swigCPtr;
        ((IDSToHTMLGenerator)c).swigCMemOwn = false;
        ((IDSToHTMLGenerator)c).Dispose();
        return ptr;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        lock (this)
        {
            if (swigCPtr.Handle != IntPtr.Zero)
            {
                if (swigCMemOwn)
                {
                    swigCMemOwn = false;
                    NativeMethods.DeleteIDSToHtmlGenerator(swigCPtr);
                }
                // Zeroed even when not owned, so a disposed wrapper never reaches the native
                // object again.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
        }
    }

    public string GetClassNameFor(IDSModelIndex index)
    {
        // The index is converted with IDSModelIndex.GetHandle, so a null index is passed as a zero
        // handle.
        var ret = NativeMethods.IDSToHtmlGeneratorGetClassNameFor(swigCPtr, IDSModelIndex.GetHandle(index));
        if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
        return ret;
    }

    /// <summary>
    /// These getters return the native string directly and do not check the pending-exception
    /// state.
    /// </summary>
    public string GetFilterStylesId() => NativeMethods.IDSToHtmlGeneratorGetFilterStylesId(swigCPtr);

    public string GetSelectionStylesId() => NativeMethods.IDSToHtmlGeneratorGetSelectionStylesId(swigCPtr);

    public string GetSelectionBgColor() => NativeMethods.IDSToHtmlGeneratorGetSelectionBgColor(swigCPtr);

    public string GetSelectionTextColor() => NativeMethods.IDSToHtmlGeneratorGetSelectionTextColor(swigCPtr);

    public string GetSelectionApplicabilityColor() => NativeMethods.IDSToHtmlGeneratorGetSelectionApplicabilityColor(swigCPtr);

    public string GetSelectionRequirementColor() => NativeMethods.IDSToHtmlGeneratorGetSelectionRequirementColor(swigCPtr);

    public string GetApplicabilityClassName() => NativeMethods.IDSToHtmlGeneratorGetApplicabilityClassName(swigCPtr);

    public string GetRequirementClassName() => NativeMethods.IDSToHtmlGeneratorGetRequirementClassName(swigCPtr);

    /// <summary>
    /// Sends the message text to the native generator and returns its string result, rethrowing any
    /// error the native side recorded during the call.
    /// </summary>
    public string GenerateSimpleMessage(string message)
    {
        var ret = NativeMethods.IDSToHtmlGeneratorGenerateSimpleMessage(swigCPtr, message);
        if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
        return ret;
    }
}
