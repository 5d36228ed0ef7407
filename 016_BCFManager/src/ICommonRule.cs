/*
 * Gives managed code read access to a native rule: its rule type, value type and operator, its
 * list of values, and lookups between value ids and strings. Enum results are cast straight from
 * the numbers the native calls return. The vector and RuleValue results are wrapped as non-owning,
 * so disposing them never deletes native memory. Disposal follows the owner-flag pattern: only an
 * owning instance deletes the native rule, at most once, and ReleaseHandle clears ownership so the
 * rule can be handed to native code.
 */
using System;
using System.Runtime.InteropServices;

public partial class ICommonRule : IDisposable {
    static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose will delete the native rule. The loader runs first so the
  /// native calls are available.
  /// </summary>
  internal ICommonRule(global::System.IntPtr cPtr, bool cMemoryOwn) {
    EnsureLoaded();
    InitializeInstance(this);
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(object c) {
    return (c == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : ((ICommonRule)c).swigCPtr;
  }

  /// <summary>
  /// Fails unless this wrapper owns the rule. It clears the flag before disposing, so the returned
  /// handle still points at a live native object. A null argument yields a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef ReleaseHandle(object c) {
    if (c != null) {
      if (!((ICommonRule)c).swigCMemOwn)
        throw new global::System.ApplicationException(((string)GetErrorMessage(74)));
      global::System.Runtime.InteropServices.HandleRef w = ((ICommonRule)c).swigCPtr;
      ((ICommonRule)c).swigCMemOwn = false;
      DisposeObject(c);
      return w;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  public void Dispose() {
    DisposeWithFlag(this, true);
    SuppressFinalizer(this);
  }

  /// <summary>
  /// Locked and guarded by the zero-handle check, so only the first call can delete the rule. The
  /// handle is zeroed for owners and non-owners alike.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_ICommonRule(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The raw native number is cast without a range check, so an unexpected value becomes an unnamed
  /// RuleType value rather than an error.
  /// </summary>
  public virtual RuleType GetRuleType() {
    return (RuleType)BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_ICommonRule_GetRuleType(swigCPtr);
  }
  public virtual ValueType GetValueType() {
    return (ValueType)BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_ICommonRule_GetValueType(swigCPtr);
  }

  /// <summary>
  /// The vector is wrapped with ownership false, so disposing the returned object never frees the
  /// rule's storage.
  /// </summary>
  public virtual SWIGTYPE_p_std__vectorT_RuleValue_t GetValues() {
    SWIGTYPE_p_std__vectorT_RuleValue_t ret = new SWIGTYPE_p_std__vectorT_RuleValue_t(BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_ICommonRule_GetValues(swigCPtr), false);
    return ret;
  }

  public virtual RuleValue GetValueById(uint id) {
    // The native result for the given id is wrapped as non-owning, with no check on the id in
    // managed code.
    RuleValue ret = new RuleValue(BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_ICommonRule_GetValueById(swigCPtr, id), false);
    return ret;
  }

  /// <summary>
  /// The native call receives the handle of the unsigned-int wrapper, so it can write through that
  /// pointer, and returns a bool.
  /// </summary>
  public virtual bool GetIdByValue(string value, SWIGTYPE_p_unsigned_int ruleValue) {
    bool ret = BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_ICommonRule_GetIdByValue(swigCPtr, value, GetUnsignedHandle(ruleValue));
    // String marshalling can queue a native-side exception, so it is rethrown here before the bool
    // is returned.
    if (HasPendingException()) throw ((global::System.Exception)TakePendingException());
    return ret;
  }
  public virtual OperatorType GetOperator() {
    return (OperatorType)BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_ICommonRule_GetOperator(swigCPtr);
  }

  internal static void EnsureLoaded() {
    RuntimeSupport.Bootstrapper.Initialize();
  }

  internal static object GetErrorMessage(int c) {
    return ResourceLookup.ResourceLookup.GetString(c);
  }

  internal static void DisposeObject(object c) {
    ((ICommonRule)c).Dispose();
  }

  internal static void DisposeWithFlag(object c, bool disposing) {
    ((ICommonRule)c).Dispose(disposing);
  }

  internal static void SuppressFinalizer(object c) {
    global::System.GC.SuppressFinalize(c);
  }

  /// <summary>
  /// Turns the unsigned-int pointer wrapper into the HandleRef that the native GetIdByValue
  /// signature takes.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetUnsignedHandle(object c) {
    return SWIGTYPE_p_unsigned_int.GetHandle(c);
  }

  internal static bool HasPendingException() {
    return BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending;
  }

  internal static object TakePendingException() {
    return BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

}
