/*
 * Wraps a native issue-filter presenter behind a managed class: the constructors store the native
 * pointer in a HandleRef, and each instance method forwards that handle and its arguments to a
 * matching CoreNativeMethods entry point. After every handle-taking native call,
 * PendingExceptionManager is checked and any pending exception is taken and thrown, so an error
 * raised natively surfaces as a managed exception right after the call that caused it. Dispose
 * deletes the native object only when this wrapper owns it, then zeroes the handle. The three
 * static ID getters take no handle and skip the pending-exception check.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.IssueFilterBindings;

public class IssueFilterPresenter : IDisposable {
    /// <summary>
    /// Creates the native presenter from the two GUI strings and passes true to the internal
    /// constructor, so this wrapper owns the native object and Dispose will delete it.
    /// </summary>
    public IssueFilterPresenter(string guiStringAll, string guiStringUnassigned) : this(BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_new_IssueFilterPresenter(guiStringAll, guiStringUnassigned), true) {
    }

  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable while a native call
  /// that received the handle is running; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object; Dispose clears it
  /// before the delete so the object is never deleted twice.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Wraps an existing native pointer; with cMemoryOwn false the native object is owned elsewhere
  /// and Dispose only drops the handle without deleting.
  /// </summary>
  internal IssueFilterPresenter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle; any non-null argument is cast, so passing an object of
  /// another type throws InvalidCastException instead of returning a handle.
  /// </summary>
  internal static HandleRef GetCPtr(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((IssueFilterPresenter)obj).swigCPtr;
  }

  /// <summary>
  /// The lock on this serializes concurrent Dispose calls so only one of them can observe the
  /// owned, non-zero handle and perform the delete; both disposing values take the same path.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwnBase) {
        // Clearing ownership first means a repeated Dispose, or one reached after the delete,
        // skips the native delete.
        swigCMemOwnBase = false;
        CoreNativeMethods.CSharp_delete_IssueFilterPresenter(swigCPtr);
      }
      // The handle is reset even when the object was not owned, so this wrapper no longer refers
      // to the native object after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public void Dispose() {
    Dispose(true);
    // Dispose(true) does all the cleanup, so the runtime is told no finalization is needed for
    // this instance.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The vector wrapper's handle is passed, not a managed copy of the entries, so the native side
  /// reads the entries directly from that native vector.
  /// </summary>
  public void SetAvailableProjectFilters(SWIGTYPE_p_std__vectorT_SavedFilterEntry_t savedFilters) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SetAvailableProjectFilters(swigCPtr, SWIGTYPE_p_std__vectorT_SavedFilterEntry_t.GetHandle(savedFilters));
    // Same pattern after every instance call: the native side records a failure instead of
    // unwinding across the boundary, and this check rethrows it here as a managed exception.
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public void SelectProjectFilter(SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t filter) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SelectProjectFilter(swigCPtr, SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t.GetHandle(filter));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public void SelectFilterValues(SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t filterValues) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SelectFilterValues(swigCPtr, SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t.GetHandle(filterValues));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Takes only the presenter handle; the native presenter decides what the selection becomes once
  /// it is cleared.
  /// </summary>
  public void UnselectSelectedFilter() {
    CoreNativeMethods.CSharp_IssueFilterPresenter_UnselectSelectedFilter(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public void UpdateProjectFilter(SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t filter) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_UpdateProjectFilter(swigCPtr, SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t.GetHandle(filter));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Asks the native presenter to refresh the view; it takes no arguments and returns nothing, so
  /// any result arrives through the event callback or the getters below.
  /// </summary>
  public void UpdateView() {
    CoreNativeMethods.CSharp_IssueFilterPresenter_UpdateView(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public void SetCustomSelectLabels(string custom1, string custom2) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SetCustomSelectLabels(swigCPtr, custom1, custom2);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Each label getter returns a string marshalled from native memory, so the caller gets a managed
  /// string independent of the native buffer.
  /// </summary>
  public string GetDeleteButtonLabel() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDeleteButtonLabel(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetResetButtonLabel() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetResetButtonLabel(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetSaveButtonLabel() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetSaveButtonLabel(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetOKButtonLabel() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetOKButtonLabel(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The enabled getters return plain booleans computed by the native presenter from its current
  /// state, so they should be re-read after a call that changes that state.
  /// </summary>
  public bool IsDeleteButtonEnabled() {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsDeleteButtonEnabled(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsResetButtonEnabled() {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsResetButtonEnabled(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsSaveButtonEnabled() {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsSaveButtonEnabled(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsOKButtonEnabled() {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsOKButtonEnabled(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetDeadlineLabel() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDeadlineLabel(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsDeadlineEnabled() {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsDeadlineEnabled(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The deadline is a whole-day count in an unsigned 32-bit value, so it cannot express days
  /// before the epoch; for example 366 is one day after 365.
  /// </summary>
  public void SetDeadlineInDaysSinceEpoch(uint days) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SetDeadlineInDaysSinceEpoch(swigCPtr, days);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public uint GetDeadlineInDaysSinceEpoch() {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDeadlineInDaysSinceEpoch(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Clears the deadline on the native side; what GetDeadlineInDaysSinceEpoch returns afterwards is
  /// decided there.
  /// </summary>
  public void ClearDeadline() {
    CoreNativeMethods.CSharp_IssueFilterPresenter_ClearDeadline(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Callers enumerate saved filters by reading this count and then calling the GuidAt and NameAt
  /// getters with indices from 0 up to count minus 1.
  /// </summary>
  public uint GetAvailableSavedFilterCount() {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetAvailableSavedFilterCount(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetAvailableSavedFilterGuidAt(uint index) {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetAvailableSavedFilterGuidAt(swigCPtr, index);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetAvailableSavedFilterNameAt(uint index) {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetAvailableSavedFilterNameAt(swigCPtr, index);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetSelectedSavedFilterGuid() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetSelectedSavedFilterGuid(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// dropdownId selects which dropdown the presenter reports on; the same ID is used by all
  /// dropdown getters and setters below.
  /// </summary>
  public string GetDropdownLabel(uint dropdownId) {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDropdownLabel(swigCPtr, dropdownId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsDropdownEnabled(uint dropdownId) {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsDropdownEnabled(swigCPtr, dropdownId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Pairs with GetDropdownItemAt, which takes an index in the same dropdown, typically 0 up to
  /// this count minus 1.
  /// </summary>
  public uint GetDropdownItemsCount(uint dropdownId) {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDropdownItemsCount(swigCPtr, dropdownId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public DropdownItemPair GetDropdownItemAt(uint dropdownId, uint index) {
    // The returned native item is wrapped with ownership set to true, so the caller owns the
    // DropdownItemPair and its native memory.
    DropdownItemPair ret = new DropdownItemPair(CoreNativeMethods.CSharp_IssueFilterPresenter_GetDropdownItemAt(swigCPtr, dropdownId, index), true);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public DropdownItemPair GetDropdownItemByValue(uint dropdownId, string value) {
    // Looks an item up by its value string instead of by index; the result is again an owned
    // DropdownItemPair.
    DropdownItemPair ret = new DropdownItemPair(CoreNativeMethods.CSharp_IssueFilterPresenter_GetDropdownItemByValue(swigCPtr, dropdownId, value), true);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns the selected item's numeric ID, which can be compared with the static IDs for the all,
  /// unassigned and no-selection entries.
  /// </summary>
  public uint GetDropdownSelectedId(uint dropdownId) {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDropdownSelectedId(swigCPtr, dropdownId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetDropdownSelectedValue(uint dropdownId) {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetDropdownSelectedValue(swigCPtr, dropdownId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// valueId is the item ID, not its index in the dropdown list.
  /// </summary>
  public void SetDropdownSelectedId(uint dropdownId, uint valueId) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SetDropdownSelectedId(swigCPtr, dropdownId, valueId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public string GetCheckBoxLabel(uint checkBoxId) {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetCheckBoxLabel(swigCPtr, checkBoxId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsCheckBoxEnabled(uint checkBoxId) {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsCheckBoxEnabled(swigCPtr, checkBoxId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public bool IsCheckBoxChecked(uint checkBoxId) {
    bool ret = CoreNativeMethods.CSharp_IssueFilterPresenter_IsCheckBoxChecked(swigCPtr, checkBoxId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The trailing underscore lets the parameter use the name of the C# keyword checked.
  /// </summary>
  public void SetCheckBoxChecked(uint checkBoxId, bool checked_) {
    CoreNativeMethods.CSharp_IssueFilterPresenter_SetCheckBoxChecked(swigCPtr, checkBoxId, checked_);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Static getters need no presenter instance, so they call native code without a handle and do
  /// not check for pending exceptions.
  /// </summary>
  public static uint GetIdDropdownItemAll() {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetIdDropdownItemAll();
    return ret;
  }

  public static uint GetIdDropdownItemUnassigned() {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetIdDropdownItemUnassigned();
    return ret;
  }

  public static uint GetIdDropdownItemNoSelection() {
    uint ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetIdDropdownItemNoSelection();
    return ret;
  }

  public SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t GetEventCaller() {
    // The returned wrapper is created with ownership true, so the caller must dispose it to
    // release its native object.
    SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t ret = new SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t(CoreNativeMethods.CSharp_IssueFilterPresenter_GetEventCaller(swigCPtr), true);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public void SetEventCallback(IssueFilterCallback caller) {
    // The callback object's handle is passed to native code, so events reach the caller through
    // that object.
    CoreNativeMethods.CSharp_IssueFilterPresenter_SetEventCallback(swigCPtr, IssueFilterCallback.GetCPtrHandle(caller));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public void TrackAnalyticsEvent(IssueFilterAnalyticsEvent analyticsEvent) {
    // The enum is cast to int because the native entry point takes the event as an integer.
    CoreNativeMethods.CSharp_IssueFilterPresenter_TrackAnalyticsEvent(swigCPtr, (int)analyticsEvent);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Reads the all-entry string from the native presenter rather than keeping a managed copy of the
  /// constructor argument.
  /// </summary>
  public string GetGuiStringAll() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetGuiStringAll(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Reads the unassigned-entry string from the native presenter, the counterpart of
  /// GetGuiStringAll.
  /// </summary>
  public string GetGuiStringUnassigned() {
    string ret = CoreNativeMethods.CSharp_IssueFilterPresenter_GetGuiStringUnassigned(swigCPtr);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

}
