/*
 * Wraps a native set of issue filter rules and exposes typed reads and writes of filter values
 * keyed by RuleType. The bool, double and string overloads each map to a separate native function.
 * It also looks up numeric ids for string rule values and the reverse, and converts the rules to
 * and from IssueFilterValues for a project. Ownership and disposal work as in SavedFilterEntry.
 * The string accessors, the id lookups, GetFilterRule and both conversions check the pending
 * native exception after the call. The bool and double accessors, GetFilterRules and
 * CreateFilterRule do not.
 */
using System;
using System.Runtime.InteropServices;
using BcfmCore.IssueFilterBindings;

public class SelectedIssueFilterRules : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native rule set; cleared before the delete so it runs
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SelectedIssueFilterRules(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPointer(SelectedIssueFilterRules obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the native pointer and its ownership to the caller and leaves this wrapper empty; a null
  /// argument returns a zero handle.
  /// </summary>
  internal static HandleRef ReleaseCPointer(SelectedIssueFilterRules obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn) throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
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
      // A zero handle marks an already disposed or released wrapper, so repeated calls are
      // harmless.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoreNativeMethods.CSharp_delete_SelectedIssueFilterRules(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t GetFilterRules() {
    // Built with ownership false, so disposing the returned wrapper never deletes the native
    // vector.
    return new SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t(CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetFilterRules(swigCPtr), false);
  }

  public SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t GetFilterRule(RuleType ruleType) {
    // RuleType is passed as its int value, so the managed enum numbering must match the native
    // one; the result does not own the native pointer.
    SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t ret = new SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t(CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetFilterRule(swigCPtr, (int)ruleType), false);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t CreateFilterRule(RuleType ruleType, ValueType valueType, OperatorType operatorType) {
    // All three enums cross as ints, and the returned wrapper does not own the created native
    // object.
    return new SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t(CoreNativeMethods.CSharp_SelectedIssueFilterRules_CreateFilterRule(swigCPtr, (int)ruleType, (int)valueType, (int)operatorType), false);
  }

  /// <summary>
  /// The type of default_ picks the overload and therefore the native function that is called.
  /// </summary>
  public bool GetFilterValue(RuleType ruleType, bool default_) {
    bool ret = CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_0(swigCPtr, (int)ruleType, default_);
    return ret;
  }

  public void SetFilterValue(RuleType ruleType, bool value) {
    CoreNativeMethods.CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_0(swigCPtr, (int)ruleType, value);
  }

  /// <summary>
  /// An int argument such as 0 selects this overload, because int converts implicitly to double but
  /// not to bool or string.
  /// </summary>
  public double GetFilterValue(RuleType ruleType, double default_) {
    double ret = CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_1(swigCPtr, (int)ruleType, default_);
    return ret;
  }

  /// <summary>
  /// SetFilterValue(ruleType, 1) also resolves here and stores 1.0 as a double.
  /// </summary>
  public void SetFilterValue(RuleType ruleType, double value) {
    CoreNativeMethods.CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_1(swigCPtr, (int)ruleType, value);
  }

  public string GetFilterValue(RuleType ruleType, string default_) {
    string ret = CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_2(swigCPtr, (int)ruleType, default_);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public void SetFilterValue(RuleType ruleType, string value) {
    CoreNativeMethods.CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_2(swigCPtr, (int)ruleType, value);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Sends the string value and default_ to the native side and returns a numeric id;
  /// GetRuleValueById performs the reverse lookup.
  /// </summary>
  public uint GetFilterValueId(RuleType ruleType, string value, uint default_) {
    uint ret = CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetFilterValueId(swigCPtr, (int)ruleType, value, default_);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public string GetRuleValueById(RuleType ruleType, uint valueId) {
    string ret = CoreNativeMethods.CSharp_SelectedIssueFilterRules_GetRuleValueById(swigCPtr, (int)ruleType, valueId);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  public void ConvertFromFilterValues(SWIGTYPE_p_JaltaTra_internal__BC_Project project, IssueFilterValues filterValues, ValuesById fixedValues) {
    // Only this conversion direction takes fixedValues; both directions pass the same kind of
    // project handle and filter-values handle.
    CoreNativeMethods.CSharp_SelectedIssueFilterRules_ConvertFromFilterValues(swigCPtr, SWIGTYPE_p_JaltaTra_internal__BC_Project.GetCPtr(project), IssueFilterValues.GetNativeHandle(filterValues), ValuesById.GetHandle(fixedValues));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  public void ConvertToFilterValues(SWIGTYPE_p_JaltaTra_internal__BC_Project project, IssueFilterValues filterValues) {
    // Passes the native handle of filterValues so the native call works on the caller's object
    // directly.
    CoreNativeMethods.CSharp_SelectedIssueFilterRules_ConvertToFilterValues(swigCPtr, SWIGTYPE_p_JaltaTra_internal__BC_Project.GetCPtr(project), IssueFilterValues.GetNativeHandle(filterValues));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

}
