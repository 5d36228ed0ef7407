/*
 * Wraps a native user pointer and exposes its values through calls into
 * JaltaTra.User.UserNativeMethods, each passing the stored handle. Dispose deletes the native
 * object only when this wrapper owns it, then clears the handle so that later calls pass a zero
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.Descriptors {

using System;
using Avatar.Interop;
using Filters;
using TeamRoles;

internal class NativeDescriptor : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal NativeDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null. Any non-null obj must be a NativeDescriptor, or the cast
  /// throws InvalidCastException.
  /// </summary>
  internal static HandleRef GetHandle(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((NativeDescriptor)obj).swigCPtr;
  }

  public virtual void Dispose() {
    lock (this) {
      // A pointer that is not owned is only dropped and not deleted.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        JaltaTra.User.UserNativeMethods.DeleteBcUser(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public string GetLabel() {
    return JaltaTra.User.UserNativeMethods.GetName(swigCPtr);
  }

  public string GetFirstName() {
    return JaltaTra.User.UserNativeMethods.GetFirstName(swigCPtr);
  }

  public string GetDestination() {
    return JaltaTra.User.UserNativeMethods.GetLastName(swigCPtr);
  }

  public string GetComment() {
    return JaltaTra.User.UserNativeMethods.GetEmail(swigCPtr);
  }

  public string GetVersion() {
    return JaltaTra.User.UserNativeMethods.GetGuid(swigCPtr);
  }

  public bool IsReadOnly() {
    return JaltaTra.User.UserNativeMethods.CanBecomeOwner(swigCPtr);
  }

  public bool IsHidden() {
    return JaltaTra.User.UserNativeMethods.CanBecomeApprover(swigCPtr);
  }

  public bool IsArchived() {
    return JaltaTra.User.UserNativeMethods.CanBeNotified(swigCPtr);
  }

  public bool IsSystem() {
    return JaltaTra.User.UserNativeMethods.IsDeleted(swigCPtr);
  }

  public bool IsEnabled() {
    return JaltaTra.User.UserNativeMethods.IsProjectLeader(swigCPtr);
  }

  public string GetCategory() {
    return JaltaTra.User.UserNativeMethods.GetInitials(swigCPtr);
  }

  /// <summary>
  /// Passes the IssueOperation value to IsOperationAllowed as its underlying int.
  /// </summary>
  public bool CheckFlag(IssueOperation c) {
    return JaltaTra.User.UserNativeMethods.IsOperationAllowed(swigCPtr, (int)c);
  }

  public DescriptorKind GetKind() {
    // The int from GetRole is cast straight to DescriptorKind, so a value with no named member
    // still converts without error.
    return (DescriptorKind)JaltaTra.User.UserNativeMethods.GetRole(swigCPtr);
  }

  public string GetDescription() {
    return JaltaTra.User.UserNativeMethods.GetCompany(swigCPtr);
  }

  public AvatarBuffer GetChild() {
    // Each call builds a new AvatarBuffer around the pointer that GetAvatar returns.
    return new AvatarBuffer(JaltaTra.User.UserNativeMethods.GetAvatar(swigCPtr), true);
  }

}

} // namespace Interop.Descriptors
