/*
 * Wraps a native issue-filtering object behind a handle and forwards static filtering to native
 * code. The native object is deleted only while swigCMemOwn is true. Dispose deletes it at most
 * once and then zeroes the handle. ReleaseHandle hands ownership to the caller.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.IssueFilterBindings;

public class IssueFiltering : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IssueFiltering(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueFiltering obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef ReleaseHandle(IssueFiltering obj) {
    if (obj != null) {
      // Ownership can be handed over only by a wrapper that still holds it.
      if (!obj.swigCMemOwn) throw new ApplicationException("Cannot disown object");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose zero the handle without deleting the native
      // object, so the returned pointer stays usable.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoreNativeMethods.CSharp_delete_IssueFiltering(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void FilterIssues(SWIGTYPE_p_JaltaTra_internal__BC_Project project, IssueFilterValues filterValues, IssueIndexVector issueIndices) {
    CoreNativeMethods.CSharp_IssueFiltering_FilterIssues(SWIGTYPE_p_JaltaTra_internal__BC_Project.GetCPtr(project), IssueFilterValues.GetNativeHandle(filterValues), IssueIndexVector.GetCPtr(issueIndices));
    // Rethrows any exception the native call left pending.
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

}
