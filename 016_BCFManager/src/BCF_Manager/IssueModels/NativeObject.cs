/*
 * Exposes one native issue object to managed code as a thin proxy: most members pass the stored
 * handle, plus any arguments converted to handles, ints or strings, to a matching entry point of
 * JaltaTraInterop3.JaltaTraNativeMethods and return what comes back. Many members then read a
 * static pending-error state shared through that interop class and throw the exception it holds,
 * so a native failure surfaces in the managed call that triggered it. Returned native pointers are
 * wrapped in other proxy types, usually with ownership false and with null for a zero pointer. The
 * native issue is deleted at most once, by Dispose or by the finalizer, and only when this wrapper
 * owns it.
 */
namespace BCF_Manager.IssueModels {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one native issue object. Each member forwards to the native entry point of the same
/// name.
/// </summary>
internal class NativeObject : Native.Sessions.NativeSession {
    /// <summary>
    /// The base constructor receives the pointer as converted by the upcast entry point, while this
    /// class keeps the pointer exactly as given in swigCPtr. Each issue entry point in this class
    /// is called with swigCPtr, never with the upcast value. cMemoryOwn decides whether Dispose
    /// will delete the native issue.
    /// </summary>
    internal NativeObject(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SWIGUpcast(cPtr), cMemoryOwn)
    {
        // HandleRef pairs the pointer with this wrapper, so the wrapper stays reachable until each
        // native call that receives the handle returns.
        swigCPtr = new HandleRef(this, cPtr);
    }

  /// <summary>
  /// Set once in the constructor and replaced with a zero handle by Dispose. Every issue call below
  /// passes it, so a call made after Dispose hands IntPtr.Zero to native code.
  /// </summary>
  private HandleRef swigCPtr;

  internal static HandleRef GetHandle(object c) {
    // Null maps to a zero handle, letting callers pass "no issue" to native code. A non-null
    // argument must be a NativeObject, otherwise the cast throws InvalidCastException.
    return (c == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeObject)c).swigCPtr;
  }

  ~NativeObject() {
    // Runs only when Dispose has not already suppressed finalization. DisposeObject6 calls the
    // virtual Dispose, which resolves to the override below, so the finalizer and an explicit
    // Dispose take the same path.
    DisposeObject6(this);
  }

  public override void Dispose() {
    // Locking the instance keeps two threads calling Dispose at once from both seeing a live,
    // owned handle and deleting the native issue twice.
    lock(this) {
      // Deletes only when the handle is non-zero and this wrapper owns the native object. A
      // wrapper built with ownership false leaves the native issue alone and only drops its
      // handle.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the delete call, so any later Dispose, explicit or from the
        // finalizer, finds it false and skips the delete.
        swigCMemOwn = false;
        JaltaTraInterop3.JaltaTraNativeMethods.CSharp_delete_BC_Issue(swigCPtr);
      }
      // The reset happens whether or not a delete took place, so every later member call sends a
      // zero handle instead of a stale pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Without this the finalizer would run Dispose again later. Here that second run would only
      // find a zero handle and a cleared flag.
      SuppressFinalize(this);
      // The base releases its own state last, after this class has dealt with its pointer, and
      // still inside the lock.
      base.Dispose();
    }
  }

  public string GetGuid() {
    // Plain getters such as this one return the native value directly and do not consult the
    // pending-error state afterwards.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetGuid(swigCPtr);
  }

  public int GetIndex() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetIndex(swigCPtr);
  }

  public string GetTitle() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetTitle(swigCPtr);
  }

  public void SetTitle(string c) {
    // Setter pattern used throughout: the native call runs first, then HasPendingError reads the
    // shared static flag and TakePendingError yields the recorded exception, which is thrown here.
    // As a result the setter either completes or throws.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetTitle(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public string GetDescription() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetDescription(swigCPtr);
  }

  public void SetDescription(string c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetDescription(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool HasOwner() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasOwner(swigCPtr);
  }

  public Interop.Descriptors.NativeDescriptor GetOwner() {
    // A zero pointer becomes null. Any other pointer is wrapped with false as the ownership flag.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetOwner(swigCPtr);
    Interop.Descriptors.NativeDescriptor ret = (cPtr == IntPtr.Zero) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
    // The pending-error check runs after the wrapping, so a recorded error is thrown even when ret
    // is null or already built, and that ret is then never returned.
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetOwnerIndex() {
    // Gives the owner as a uint index rather than as a descriptor. SetOwnerByIndex below takes the
    // same kind of value.
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetOwnerIndex(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void SetOwner(Interop.Descriptors.NativeDescriptor c) {
    // The descriptor is turned into a handle by its own GetHandle before the call. The issue
    // handle and the owner handle travel together as two separate arguments.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetOwner(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(c));
    if (HasPendingError()) throw TakePendingError();
  }

  public void SetOwnerByIndex(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetOwnerByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveOwner() {
    // Clears the owner in native code. HasOwner is the check to use afterwards.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveOwner(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public DataAccess.BcfProject GetProject() {
    // Unlike the other pointer getters here, this one does not check the pending-error state. A
    // zero pointer yields null, and any other pointer becomes a project wrapper with ownership
    // false.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetProject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new DataAccess.BcfProject(cPtr, false);
  }

  public string GetModifiedOn() {
    // The modified-on value comes in four forms: a plain string, an ISO string, epoch seconds as
    // uint and epoch microseconds as ulong.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetModifiedOn(swigCPtr);
  }

  public string GetISOModifiedOn() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetISOModifiedOn(swigCPtr);
  }

  public uint GetEpochModifiedOn() {
    // A uint tops out at 4,294,967,295, so epoch seconds are held in 32 unsigned bits, while the
    // microsecond form below uses a 64-bit ulong.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetEpochModifiedOn(swigCPtr);
  }

  public ulong GetEpochMicroSecModifiedOn() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetEpochMicroSecModifiedOn(swigCPtr);
  }

  public void SetModifiedOn(string c) {
    // Takes a date string. SetEpochModifiedOn is the numeric alternative. Both throw whatever
    // error the native call records.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetModifiedOn(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void SetEpochModifiedOn(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetEpochModifiedOn(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public Interop.Descriptors.NativeDescriptor GetModifier() {
    // Same wrapping as GetOwner: null for a zero pointer, ownership false otherwise, then the
    // error check.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetModifier(swigCPtr);
    Interop.Descriptors.NativeDescriptor ret = (cPtr == IntPtr.Zero) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetModifierIndex() {
    // Index form of the modifier. Unlike the plain getters, it checks the pending error.
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetModifierIndex(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public string GetCreatedOn() {
    // The created-on value uses the same four forms as modified-on: string, ISO string, uint
    // seconds and ulong microseconds.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetCreatedOn(swigCPtr);
  }

  public string GetISOCreatedOn() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetISOCreatedOn(swigCPtr);
  }

  public uint GetEpochCreatedOn() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetEpochCreatedOn(swigCPtr);
  }

  public ulong GetEpochMicroSecCreatedOn() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetEpochMicroSecCreatedOn(swigCPtr);
  }

  public void SetCreatedOn(string c) {
    // String form of the created-on setter. SetEpochCreatedOn below takes uint epoch seconds.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetCreatedOn(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void SetEpochCreatedOn(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetEpochCreatedOn(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  /// <summary>
  /// The deadline uses the same four-form pattern. Of the two setters, SetDeadline takes a date
  /// string and SetEpochDeadline takes epoch seconds.
  /// </summary>
  public string GetDeadline() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetDeadline(swigCPtr);
  }

  public string GetISODeadline() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetISODeadline(swigCPtr);
  }

  public uint GetEpochDeadline() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetEpochDeadline(swigCPtr);
  }

  public ulong GetEpochMicroSecDeadline() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetEpochMicroSecDeadline(swigCPtr);
  }

  public void SetDeadline(string c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetDeadline(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  /// <summary>
  /// Takes the same uint epoch-seconds form that GetEpochDeadline returns, so a value read there
  /// can be passed straight back.
  /// </summary>
  public void SetEpochDeadline(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetEpochDeadline(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public Interop.Descriptors.NativeDescriptor GetCreator() {
    // Creator lookup follows the owner pattern: zero pointer to null, wrapper with ownership
    // false, then the error check.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetCreator(swigCPtr);
    Interop.Descriptors.NativeDescriptor ret = (cPtr == IntPtr.Zero) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetCreatorIndex() {
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetCreatorIndex(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void SetCreator(Interop.Descriptors.NativeDescriptor c) {
    // The creator can be set by descriptor here or by uint index in SetCreatorByIndex. Both
    // forward to native code and throw any recorded error.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetCreator(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(c));
    if (HasPendingError()) throw TakePendingError();
  }

  public void SetCreatorByIndex(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetCreatorByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetNumberOfReferenceLinks() {
    // The count for GetReferenceLinkByIndex. Like the other plain getters, it has no pending-error
    // check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfReferenceLinks(swigCPtr);
  }

  /// <summary>
  /// Reads a reference link by index in the range from 0 to GetNumberOfReferenceLinks() minus 1. Other indices are
  /// reported through the pending exception.
  /// </summary>
  public string GetReferenceLinkByIndex(uint c) {
    string ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetReferenceLinkByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Adds a reference link. RemoveReferenceLinkByIndex removes one by index, RemoveReferenceLink
  /// removes one by value, and RemoveAllReferenceLinks removes them all.
  /// </summary>
  public void AddReferenceLink(string c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddReferenceLink(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveReferenceLinkByIndex(uint c) {
    // Takes a position, while RemoveReferenceLink below takes the link string itself.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveReferenceLinkByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveReferenceLink(string c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveReferenceLink(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveAllReferenceLinks() {
    // Clears every reference link in one native call.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveAllReferenceLinks(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetIssueType() {
    // Issue type, status, priority, visibility, area and milestone all travel as raw uint values.
    // This class performs no range check, and the setters only throw what the native call records
    // as pending.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetIssueType(swigCPtr);
  }

  public void SetIssueType(uint c) {
    // Forwards the uint unchanged and then checks for a recorded error.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetIssueType(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetStatus() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetStatus(swigCPtr);
  }

  public void SetStatus(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetStatus(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetNumberOfLabels() {
    // The count for GetLabelByIndex. Valid indices run from 0 to this value minus 1.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfLabels(swigCPtr);
  }

  /// <summary>
  /// Labels are held as numeric ids. AddLabel adds one, RemoveLabelByIndex removes one by position,
  /// RemoveLabel removes one by id, and RemoveAllLabels removes them all.
  /// </summary>
  public uint GetLabelByIndex(uint c) {
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetLabelByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void AddLabel(uint c) {
    // The argument is a label id, not a position.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddLabel(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveLabelByIndex(uint c) {
    // Removes by position. RemoveLabel below removes by id, so the two take different kinds of
    // uint.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveLabelByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveLabel(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveLabel(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveAllLabels() {
    // Clears every label in one native call.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveAllLabels(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetPriority() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetPriority(swigCPtr);
  }

  public void SetPriority(uint c) {
    // Priority is a raw uint here, as described for issue type.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetPriority(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetVisibility() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetVisibility(swigCPtr);
  }

  public void SetVisibility(uint c) {
    // Visibility is a raw uint with no managed check.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetVisibility(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetArea() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetArea(swigCPtr);
  }

  public void SetArea(uint c) {
    // Area is a raw uint with no managed check.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetArea(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetMilestone() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetMilestone(swigCPtr);
  }

  public void SetMilestone(uint c) {
    // Milestone is a raw uint with no managed check.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetMilestone(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetNumberOfNotifiedUsers() {
    // The count for GetNotifiedUserByIndex. It has no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfNotifiedUsers(swigCPtr);
  }

  public Interop.Descriptors.NativeDescriptor GetNotifiedUserByIndex(uint c) {
    // A zero pointer becomes null. Any other pointer becomes a descriptor with ownership false.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNotifiedUserByIndex(swigCPtr, c);
    Interop.Descriptors.NativeDescriptor ret = (cPtr == IntPtr.Zero) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void AddNotifiedUser(Interop.Descriptors.NativeDescriptor c) {
    // Adds the user described by the descriptor, converted through its own GetHandle.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddNotifiedUser(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(c));
    if (HasPendingError()) throw TakePendingError();
  }

  /// <summary>
  /// Adds a notified user by index. RemoveNotifiedUserByIndex is the one that removes by index.
  /// </summary>
  public void AddNotifiedUserByIndex(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddNotifiedUserByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveNotifiedUserByIndex(uint c) {
    // Removes by position. There is no remove-by-descriptor member for notified users.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveNotifiedUserByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveAllNotifiedUsers() {
    // Clears every notified user in one native call.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveAllNotifiedUsers(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetNumberOfApprovers() {
    // The count for GetApproverByIndex.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfApprovers(swigCPtr);
  }

  public Approvers.BC_Approver GetApproverByIndex(uint c) {
    // Unlike the descriptor getters, there is no zero-pointer test: the native result is always
    // wrapped, with ownership true, so the caller owns the returned approver wrapper. Because it
    // is built before the error check, a recorded error means the new wrapper is never returned.
    Approvers.BC_Approver ret = new Approvers.BC_Approver(JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetApproverByIndex(swigCPtr, c), true);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Adds an approver. AddApproverByIndex adds one by index, and RemoveApproverByIndex removes one
  /// by index.
  /// </summary>
  public void AddApprover(Interop.Descriptors.NativeDescriptor c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddApprover(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(c));
    if (HasPendingError()) throw TakePendingError();
  }

  public void AddApproverByIndex(uint c) {
    // Adds by uint index instead of by descriptor, then throws any recorded error.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddApproverByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveApproverByIndex(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveApproverByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveAllApprovers() {
    // Clears every approver in one native call.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveAllApprovers(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool IsApprovalComplete() {
    // Both approval queries return native bools with no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsApprovalComplete(swigCPtr);
  }

  public bool HaveToApprove() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HaveToApprove(swigCPtr);
  }

  public void IncludeInPublish(bool c) {
    // Unlike most setters, this one does not check the pending-error state after the call.
    // IsIncludedInPublish reads the flag back.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IncludeInPublish(swigCPtr, c);
  }

  public bool IsIncludedInPublish() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsIncludedInPublish(swigCPtr);
  }

  public void OverwriteServerChanges() {
    // Forwards without arguments and throws any recorded error.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_OverwriteServerChanges(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public void Close() {
    // Close throws any error the native call records.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_Close(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  /// <summary>
  /// Starts an asynchronous publish. IsPublishActive reports whether a publish is still active, so poll it
  /// before relying on the result.
  /// </summary>
  public void PublishAsync(bool c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_PublishAsync(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool IsPublishActive() {
    // Because it reads the shared pending state, any error pending when the poll runs is thrown
    // here rather than returned as false.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsPublishActive(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void Load() {
    // Load, Unload and Refresh take no arguments. Each throws whatever the native call records.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_Load(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public void Unload() {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_Unload(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public void Refresh() {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_Refresh(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public uint GetNumberOfComments() {
    // Unlike the other count getters, this one checks for a pending error, so reading the comment
    // count can throw.
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfComments(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Reads the comment at a given index, from 0 to GetNumberOfComments() minus 1. The returned wrapper does
  /// not own its native object.
  /// </summary>
  public Entities.NativeWrapper GetCommentByIndex(uint c) {
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetCommentByIndex(swigCPtr, c);
    Entities.NativeWrapper ret = (cPtr == IntPtr.Zero) ? null : new Entities.NativeWrapper(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetNumberOfViewPoints() {
    // The count for GetViewPointByIndex. It has no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfViewPoints(swigCPtr);
  }

  public Bindings.NativeProxy GetViewPointByIndex(uint c) {
    // A zero pointer becomes null. Otherwise a proxy with ownership false is returned.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetViewPointByIndex(swigCPtr, c);
    Bindings.NativeProxy ret = (cPtr == IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public Bindings.NativeProxy GetViewPointByGuid(string c) {
    // Looks up a viewpoint by its GUID string. A zero pointer from native code becomes null.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetViewPointByGuid(swigCPtr, c);
    Bindings.NativeProxy ret = (cPtr == IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetNumberOfSnapshots() {
    // The count for GetSnapShotByIndex.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfSnapshots(swigCPtr);
  }

  public Interop.Streams.NativeStream GetSnapShotByIndex(uint c) {
    // A snapshot is returned as a stream wrapper with ownership false, or as null for a zero
    // pointer.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetSnapShotByIndex(swigCPtr, c);
    Interop.Streams.NativeStream ret = (cPtr == IntPtr.Zero) ? null : new Interop.Streams.NativeStream(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public Interop.Streams.NativeStream GetDefaultSnapShot() {
    // HasDefaultSnapShot below tests for a default first. This getter returns null for a zero
    // pointer.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetDefaultSnapShot(swigCPtr);
    Interop.Streams.NativeStream ret = (cPtr == IntPtr.Zero) ? null : new Interop.Streams.NativeStream(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool HasDefaultSnapShot() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasDefaultSnapShot(swigCPtr);
  }

  public Bindings.NativeProxy GetDefaultViewPoint() {
    // HasDefaultViewPoint below is the matching test. A zero pointer becomes null here.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetDefaultViewPoint(swigCPtr);
    Bindings.NativeProxy ret = (cPtr == IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool HasDefaultViewPoint() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasDefaultViewPoint(swigCPtr);
  }

  public Entities.NativeWrapper CreateComment() {
    // The new comment comes back as a wrapper with ownership false. GetNumberOfComments is the
    // count for index-based reads.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_CreateComment(swigCPtr);
    Entities.NativeWrapper ret = (cPtr == IntPtr.Zero) ? null : new Entities.NativeWrapper(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Check this before RemoveCommentByIndex. Removing a comment that may not be removed is reported through
  /// the pending exception.
  /// </summary>
  public bool CanRemoveCommentByIndex(uint c) {
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_CanRemoveCommentByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void RemoveCommentByIndex(uint c) {
    // Forwards the index and throws any recorded error, including one for a comment that may not
    // be removed.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveCommentByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public Bindings.NativeProxy CreateViewPointWithSortedComponents() {
    // Returns a new viewpoint proxy with ownership false, or null for a zero pointer.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_CreateViewPointWithSortedComponents(swigCPtr);
    Bindings.NativeProxy ret = (cPtr == IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public Bindings.NativeProxy CreateDuplicateViewPoint(string c) {
    // The string argument is passed through unchanged. The result follows the same null and
    // ownership-false rule.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_CreateDuplicateViewPoint(swigCPtr, c);
    Bindings.NativeProxy ret = (cPtr == IntPtr.Zero) ? null : new Bindings.NativeProxy(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool HasChanges() {
    // These change queries return native bools directly, with no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasChanges(swigCPtr);
  }

  public bool HasChangedProperties() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasChangedProperties(swigCPtr);
  }

  public bool HasChangedHotProperties() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasChangedHotProperties(swigCPtr);
  }

  public bool HasChangedColdProperties() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasChangedColdProperties(swigCPtr);
  }

  public bool HasUpdates() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasUpdates(swigCPtr);
  }

  /// <summary>
  /// Iterates comments through the ref index. FindOldestComment sets the start, and this method or
  /// NextOldestComment returns true while an index was produced. The index value holds meaning only when
  /// the call returns true.
  /// </summary>
  public bool FindNewestComment(ref uint c) {
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_FindNewestComment(swigCPtr, ref c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool FindOldestComment(ref uint c) {
    // c is passed by ref, so native code can write the found index back into the caller's
    // variable.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_FindOldestComment(swigCPtr, ref c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool NextOldestComment(ref uint c) {
    // Also by ref: the current index goes in and the next one comes back when the call returns
    // true.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_NextOldestComment(swigCPtr, ref c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool IsOperationAllowed(Filters.IssueOperation c, uint e) {
    // Two native overloads exist. This one also sends e. The enum is cast to int for the call, so
    // its numeric values must line up with what native code expects.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsOperationAllowed__SWIG_0(swigCPtr, (int)c, e);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool IsOperationAllowed(Filters.IssueOperation c) {
    // Overload without the extra uint, forwarded to a separate native entry point.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsOperationAllowed__SWIG_1(swigCPtr, (int)c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public bool Save(string sBcfPath, BcfVersions.BcfVersion sBcfVersion) {
    // The version enum is passed as its int value. A false result and a thrown pending error are
    // separate outcomes, so a caller has to handle both.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_Save(swigCPtr, sBcfPath, (int)sBcfVersion);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Reports whether the issue has an active error, not whether it was saved. GetActiveError returns that
  /// error.
  /// </summary>
  public bool HasActiveError() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasActiveError(swigCPtr);
  }

  public NativeCore.BcfViewpoint GetActiveError() {
    // The active error is returned in a BcfViewpoint wrapper with ownership false, or as null for
    // a zero pointer.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetActiveError(swigCPtr);
    NativeCore.BcfViewpoint ret = (cPtr == IntPtr.Zero) ? null : new NativeCore.BcfViewpoint(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetNumberOfMessages() {
    // The count for GetMessageByIndex. It has no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfMessages(swigCPtr);
  }

  /// <summary>
  /// Messages are read by index, from 0 to GetNumberOfMessages() minus 1.
  /// </summary>
  public NativeCore.BcfViewpoint GetMessageByIndex(uint c) {
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetMessageByIndex(swigCPtr, c);
    NativeCore.BcfViewpoint ret = (cPtr == IntPtr.Zero) ? null : new NativeCore.BcfViewpoint(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public string GetJaltaTraUrl() {
    // Unlike the plain string getters, this one checks the pending error.
    string ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetJaltaTraUrl(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Returns the number of model files. GetIfcFileByIndex reads one by index, CreateIfcFile creates one,
  /// RemoveIfcFileByIndex removes one by index, and RemoveAllIfcFiles removes them all.
  /// </summary>
  public uint GetNumberOfIfcFiles() {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfIfcFiles(swigCPtr);
  }

  public NativeWrappers.NativeWrapper GetIfcFileByIndex(uint c) {
    // A model file comes back as a wrapper with ownership false, or as null for a zero pointer.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetIfcFileByIndex(swigCPtr, c);
    NativeWrappers.NativeWrapper ret = (cPtr == IntPtr.Zero) ? null : new NativeWrappers.NativeWrapper(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public NativeWrappers.NativeWrapper CreateIfcFile() {
    // The created file wrapper also uses ownership false.
    IntPtr cPtr = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_CreateIfcFile(swigCPtr);
    NativeWrappers.NativeWrapper ret = (cPtr == IntPtr.Zero) ? null : new NativeWrappers.NativeWrapper(cPtr, false);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void RemoveIfcFileByIndex(uint c) {
    // Removes by position and throws any recorded error.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveIfcFileByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveAllIfcFiles() {
    // Clears every model file in one native call.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveAllIfcFiles(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool IsPublished() {
    // Plain native bool with no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsPublished(swigCPtr);
  }

  public bool CanUserAccessThisIssue(Interop.Descriptors.NativeDescriptor c) {
    // Checks access for the user given as a descriptor handle. A recorded error is thrown instead
    // of returning false.
    bool ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_CanUserAccessThisIssue(swigCPtr, Interop.Descriptors.NativeDescriptor.GetHandle(c));
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public uint GetDeadlineStatus() {
    // Raw uint with no managed interpretation.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetDeadlineStatus(swigCPtr);
  }

  public void Approve(bool approve) {
    // The bool is forwarded as is. A recorded error is thrown.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_Approve(swigCPtr, approve);
    if (HasPendingError()) throw TakePendingError();
  }

  public Approval.ApprovalStatus GetApprovalStatus() {
    // The native value is cast straight to the enum without Enum.IsDefined, so an unexpected
    // number passes through as an undefined enum value.
    return (Approval.ApprovalStatus)JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetApprovalStatus(swigCPtr);
  }

  public uint GetNumberOfFavoritesSets() {
    // The count for GetFavoritesSetByIndex.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetNumberOfFavoritesSets(swigCPtr);
  }

  /// <summary>
  /// Favorites sets are numeric ids. RemoveFavoritesSetByIndex removes one by index and
  /// RemoveFavoritesSet removes one by id.
  /// </summary>
  public uint GetFavoritesSetByIndex(uint c) {
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetFavoritesSetByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void AddFavoritesSet(uint c) {
    // The argument is a favorites-set id.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_AddFavoritesSet(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveFavoritesSetByIndex(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveFavoritesSetByIndex(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveFavoritesSet(uint c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveFavoritesSet(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public void RemoveAllFavoritesSets() {
    // Clears every favorites set in one native call.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_RemoveAllFavoritesSets(swigCPtr);
    if (HasPendingError()) throw TakePendingError();
  }

  public string GetExtendedData() {
    // Extended data is an opaque string passed both ways unchanged.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetExtendedData(swigCPtr);
  }

  public void SetExtendedData(string c) {
    // The string goes to native code as is, then any recorded error is thrown.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetExtendedData(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool HasIssueLocation() {
    // Plain native bool with no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasIssueLocation(swigCPtr);
  }

  /// <summary>
  /// Always returns a new wrapper with ownership true, even when HasIssueLocation is false, so the caller
  /// must dispose it.
  /// </summary>
  public Audio.Interop.MeshHandle GetIssueLocation() {
    Audio.Interop.MeshHandle ret = new Audio.Interop.MeshHandle(JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetIssueLocation(swigCPtr), true);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void SetIssueLocation(Audio.Interop.MeshHandle c) {
    // MeshHandle.GetCPtr converts the location wrapper into the handle the native setter expects.
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetIssueLocation(swigCPtr, Audio.Interop.MeshHandle.GetCPtr(c));
    if (HasPendingError()) throw TakePendingError();
  }

  public string GetClientIssueId() {
    // The client issue id is a string getter with no pending-error check. SetClientIssueId is its
    // checked setter.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetClientIssueId(swigCPtr);
  }

  public void SetClientIssueId(string c) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetClientIssueId(swigCPtr, c);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool IsDeleted() {
    // Plain native bool with no pending-error check.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_IsDeleted(swigCPtr);
  }

  public bool HasCustomSelectField(FieldDefinitions.FieldIds c) {
    // Custom select fields hold uint values and custom text fields hold strings. Both are
    // addressed by a FieldIds enum cast to int. The Has checks skip the pending-error test, while
    // the value getters and setters perform it.
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasCustomSelectField(swigCPtr, (int)c);
  }

  public uint GetCustomSelectFieldValueById(FieldDefinitions.FieldIds c) {
    // Reads the uint value of the select field, throwing any recorded error.
    uint ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetCustomSelectFieldValueById(swigCPtr, (int)c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void SetCustomSelectFieldValueById(FieldDefinitions.FieldIds c, uint e) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetCustomSelectFieldValueById(swigCPtr, (int)c, e);
    if (HasPendingError()) throw TakePendingError();
  }

  public bool HasCustomTextField(FieldDefinitions.FieldIds c) {
    return JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_HasCustomTextField(swigCPtr, (int)c);
  }

  public string GetCustomTextFieldValueById(FieldDefinitions.FieldIds c) {
    // Reads the text value of the field, throwing any recorded error.
    string ret = JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetCustomTextFieldValueById(swigCPtr, (int)c);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  public void SetCustomTextFieldValueById(FieldDefinitions.FieldIds c, string e) {
    JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_SetCustomTextFieldValueById(swigCPtr, (int)c, e);
    if (HasPendingError()) throw TakePendingError();
  }

  public Native.Reporting.ResolutionTracker GetConflictStatus() {
    // Like GetApproverByIndex, this always builds a wrapper with ownership true and no
    // zero-pointer test, and it does so before the error check.
    Native.Reporting.ResolutionTracker ret = new Native.Reporting.ResolutionTracker(JaltaTraInterop3.JaltaTraNativeMethods.CSharp_BC_Issue_GetConflictStatus(swigCPtr), true);
    if (HasPendingError()) throw TakePendingError();
    return ret;
  }

  /// <summary>
  /// Casts to NativeSession before calling Dispose. Since Dispose is virtual and overridden here, a
  /// NativeObject passed in runs the override above.
  /// </summary>
  internal static void DisposeObject6(object c) {
    ((Native.Sessions.NativeSession)c).Dispose();
  }

  internal static void SuppressFinalize(object c) {
    // Used by Dispose so the finalizer does not run for an already released wrapper.
    GC.SuppressFinalize(c);
  }

  /// <summary>
  /// The flag is static, not per instance, so it reflects whatever the interop layer has recorded,
  /// not just calls made on this issue.
  /// </summary>
  internal static bool HasPendingError() { return JaltaTraInterop3.JaltaTraNativeMethods.PendingExceptionState.Pending; }

  /// <summary>
  /// TakePendingException returns an object that is cast to Exception here. Callers in this class
  /// invoke it only after HasPendingError has returned true.
  /// </summary>
  internal static Exception TakePendingError() { return (Exception)JaltaTraInterop3.JaltaTraNativeMethods.PendingExceptionState.TakePendingException(); }
}
}
