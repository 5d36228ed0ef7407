/*
 * Wraps one native project behind a managed class, and each query and command method passes the
 * stored handle to a JaltaTraInterop.JaltaTraNativeMethods entry point. Most methods that can fail
 * then read a pending-exception holder and rethrow what it holds, so native errors appear as
 * managed exceptions on the method that was called. Native pointers come back as managed wrappers,
 * or as null when the pointer is zero. Lists such as issues, users, milestones and statuses are
 * read by asking for a count and then calling per-index getters. Dispose, called directly or by
 * the finalizer, deletes the native object only when this wrapper owns it, then zeroes the handle.
 */
namespace DataAccess
{

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Extends Native.Sessions.NativeSession, from which it takes the ownership flag swigCMemOwn; the
/// Dispose override here calls the base Dispose last.
/// </summary>
internal class BcfProject : Native.Sessions.NativeSession {
    /// <summary>
    /// The base class receives the pointer after CSharp_BC_Project_SWIGUpcast converts it, while
    /// swigCPtr keeps the unconverted pointer that every BC_Project call in this class uses.
    /// </summary>
    internal BcfProject(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_SWIGUpcast(cPtr), cMemoryOwn)
    {
        // A HandleRef keeps this wrapper reachable until each native call that receives the handle
        // has returned, so finalization cannot run in the middle of a call.
        swigCPtr = new HandleRef(this, cPtr);
    }

  /// <summary>
  /// The native project pointer. Dispose replaces it with a zero handle, and any later method call
  /// then passes IntPtr.Zero to native code.
  /// </summary>
  private HandleRef swigCPtr;
  

  /// <summary>
  /// Lets other interop code pass a project, or null, to native functions. Null gives a zero
  /// handle, and a non-null object that is not a BcfProject throws InvalidCastException at the
  /// cast.
  /// </summary>
  internal static HandleRef GetHandle(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((BcfProject)obj).swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It uses the
  /// same release path as Dispose.
  /// </summary>
  ~BcfProject() {
    Dispose();
  }

	public override void Dispose() {
		// Locking on the instance serializes Dispose calls on the same object, so the check of the
		// handle and the delete cannot interleave between threads.
		lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
			// Only an owning wrapper deletes the native object; a wrapper built with cMemoryOwn
			// false just drops its handle.
			if (swigCMemOwn) {
				// The flag is cleared before the delete. If the delete call throws, a later
				// Dispose therefore does not delete the same pointer a second time.
				swigCMemOwn = false;
				JaltaTraInterop.JaltaTraNativeMethods.CSharp_delete_BC_Project(swigCPtr);
				}
				// A zero handle marks the wrapper as released. A second Dispose skips this block
				// but still calls SuppressFinalize and base.Dispose again.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			SuppressFinalize(this);
			// The base class is disposed last, inside the same lock, after this class has already
			// zeroed its own handle.
			base.Dispose();
		}
	}

        /// <summary>
        /// Count used to bound the index passed to GetIssueByIndex. It comes straight from native
        /// code with no pending-exception check.
        /// </summary>
        public uint GetNumberOfIssues() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfIssues(swigCPtr);
        }

        public BCF_Manager.IssueModels.NativeObject GetIssueByIndex(uint index) {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueByIndex(swigCPtr, index);
          // A zero pointer becomes null. Otherwise the issue is wrapped with ownership false,
          // unlike GetProgress, which passes true.
          BCF_Manager.IssueModels.NativeObject ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new BCF_Manager.IssueModels.NativeObject(cPtr, false);
        // This check runs after the wrapper is built. If a native error is pending, ret is
        // discarded and the stored exception is thrown instead, so a caller never gets a result
        // from a failed call.
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// User count that bounds the index passed to GetUserByIndex and matches the indices
        /// returned by GetUserIndexByGuid and GetAuthorIndex.
        /// </summary>
        public uint GetNumberOfUsers() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfUsers(swigCPtr);
        }

        public Interop.Descriptors.NativeDescriptor GetUserByIndex(uint index) {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetUserByIndex(swigCPtr, index);
          // Users are wrapped as Interop.Descriptors.NativeDescriptor without ownership, or are
          // returned as null when native code gives a zero pointer.
          Interop.Descriptors.NativeDescriptor ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// The title, description, id and date getters return the native string directly without a
        /// pending-exception check. The start and end dates arrive as text, not as DateTime values.
        /// </summary>
        public string GetTitle() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetTitle(swigCPtr);
        }

        public string GetDescription() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetDescription(swigCPtr);
        }

        public string GetId() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetId(swigCPtr);
        }

        public string GetStartDate() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetStartDate(swigCPtr);
        }

        public string GetEndDate() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetEndDate(swigCPtr);
        }

        /// <summary>
        /// Synchronous reload. Unlike ReloadAsync, it checks the pending-exception holder
        /// afterwards, so a failed reload throws here.
        /// </summary>
        public void Reload() {
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_Reload(swigCPtr);
        if (HasPendingException()) throw GetPendingException();
        }

        /// <summary>
        /// Returns as soon as native code has started the reload. Completion is observed through
        /// IsReloadActive, or the caller can block on WaitForReloadToFinish.
        /// </summary>
        public void ReloadAsync() {
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_ReloadAsync(swigCPtr);
        }

        /// <summary>
        /// Reports whether the native reload started by ReloadAsync is still running.
        /// </summary>
        public bool IsReloadActive() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_IsReloadActive(swigCPtr);
        }

        /// <summary>
        /// Blocks the calling thread in native code. Like IsReloadActive, it does not check the
        /// pending-exception holder.
        /// </summary>
        public void WaitForReloadToFinish() {
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_WaitForReloadToFinish(swigCPtr);
        }

        /// <summary>
        /// Synchronous counterpart of RefreshAsync. Errors are rethrown from the pending-exception
        /// holder once the native call returns.
        /// </summary>
        public void Refresh() {
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_Refresh(swigCPtr);
        if (HasPendingException()) throw GetPendingException();
        }

        /// <summary>
        /// This starts the native RefreshAsync without an error check, paired with IsRefreshActive and
        /// WaitForRefreshToFinish below.
        /// </summary>
        public void RefreshAsync() {
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_RefreshAsync(swigCPtr);
        }

        /// <summary>
        /// Reads the native progress flag for RefreshAsync. It returns directly, with no
        /// pending-exception check.
        /// </summary>
        public bool IsRefreshActive() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_IsRefreshActive(swigCPtr);
        }

        /// <summary>
        /// Blocks in native code until the refresh started by RefreshAsync reports that it has
        /// finished.
        /// </summary>
        public void WaitForRefreshToFinish() {
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_WaitForRefreshToFinish(swigCPtr);
        }

        public bool Publish() {
          // The native call returns a success flag. If an exception is pending it is thrown
          // instead, so the flag only reaches the caller when no native error is held.
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_Publish(swigCPtr);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public BCF_Manager.IssueModels.NativeObject CreateIssue() {
          // Asks native code for a new issue and wraps the pointer without ownership. A zero
          // pointer returns null instead of a wrapper.
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_CreateIssue(swigCPtr);
          BCF_Manager.IssueModels.NativeObject ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new BCF_Manager.IssueModels.NativeObject(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Asks the native side whether the issue at this index may be removed. Check this before
        /// calling RemoveIssueByIndex.
        /// </summary>
        public bool CanRemoveIssueByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_CanRemoveIssueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public void RemoveIssueByIndex(uint index) {
          // Has no return value, so the thrown pending exception is the only way the caller learns
          // that the native removal failed.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_RemoveIssueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        }

        public bool IsOperationAllowed(Filters.IssueOperation option) {
          // The enum crosses to native code as its int value, so the numbers in
          // Filters.IssueOperation must match the codes the native side expects.
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_IsOperationAllowed(swigCPtr, (int)option);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public BcfLocation GetProgress() {
          // This is the only pointer-returning method here that wraps its result with ownership
          // true. It also skips the zero check and the pending-exception check, so a BcfLocation
          // is built for whatever pointer comes back, zero included.
          return new BcfLocation(JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetProgress(swigCPtr), true);
        }

        /// <summary>
        /// Areas are read as a count plus per-index getters for label, active flag and responsible
        /// user.
        /// </summary>
        public uint GetNumberOfAreas() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfAreas(swigCPtr);
        }

        public string GetAreaLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetAreaLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetAreaActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetAreaActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Can be checked before GetAreaResponsibleUserByIndex, which returns null when native code
        /// gives a zero pointer.
        /// </summary>
        public bool HasAreaResponsibleUserByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_HasAreaResponsibleUserByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public Interop.Descriptors.NativeDescriptor GetAreaResponsibleUserByIndex(uint index) {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetAreaResponsibleUserByIndex(swigCPtr, index);
          Interop.Descriptors.NativeDescriptor ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Milestones expose a numeric value, a label, an active flag and a deadline for each
        /// index.
        /// </summary>
        public uint GetNumberOfMilestones() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfMilestones(swigCPtr);
        }

        public uint GetMilestoneValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetMilestoneValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public string GetMilestoneLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetMilestoneLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetMilestoneActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetMilestoneActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Deadline as a string. GetEpochMilestoneDeadlineByIndex below returns a uint deadline for
        /// the same index instead.
        /// </summary>
        public string GetMilestoneDeadlineByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetMilestoneDeadlineByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetEpochMilestoneDeadlineByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetEpochMilestoneDeadlineByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddMilestone(uint index, string s) {
          // The index and the string go to native code unchanged, and its uint result is returned
          // after the pending-exception check.
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddMilestone(swigCPtr, index, s);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public void Load(string sBcfFilePath) {
          // Passes the path to the native load. Any failure is rethrown from the pending-exception
          // holder, so the project's state after a failed load is whatever native code left
          // behind.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_Load(swigCPtr, sBcfFilePath);
        if (HasPendingException()) throw GetPendingException();
        }

        public void Save(string sBcfPath, BcfVersions.BcfVersion sBcfVersion) {
          // The version enum is cast to int for the native call, so the values of
          // BcfVersions.BcfVersion must match the native version codes.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_Save(swigCPtr, sBcfPath, (int)sBcfVersion);
        if (HasPendingException()) throw GetPendingException();
        }

        public Interop.Descriptors.NativeDescriptor GetAuthor() {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetAuthor(swigCPtr);
          // The author is wrapped without ownership, or is returned as null for a zero pointer.
          // GetAuthorIndex gives its position in the user list.
          Interop.Descriptors.NativeDescriptor ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetAuthorIndex() {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetAuthorIndex(swigCPtr);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Returns the native flag directly. Check it before GetResponsibleUser, which returns null
        /// for a zero pointer.
        /// </summary>
        public bool HasResponsibleUser() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_HasResponsibleUser(swigCPtr);
        }

        public Interop.Descriptors.NativeDescriptor GetResponsibleUser() {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetResponsibleUser(swigCPtr);
          Interop.Descriptors.NativeDescriptor ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new Interop.Descriptors.NativeDescriptor(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public void SetActiveUser(string filename, string date, string author, string application) {
          // All four strings are passed to native code unchanged, and failures surface only
          // through the pending-exception check.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_SetActiveUser(swigCPtr, filename, date, author, application);
        if (HasPendingException()) throw GetPendingException();
        }

        public void AddUser(string filename, string date, string author, string application, string version) {
          // Same argument pattern as SetActiveUser, with an added version string as the fifth
          // argument.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddUser(swigCPtr, filename, date, author, application, version);
        if (HasPendingException()) throw GetPendingException();
        }

        public uint GetUserIndexByGuid(string author) {
          // Returns a uint user index for the given string. The index can be passed to
          // GetUserByIndex.
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetUserIndexByGuid(swigCPtr, author);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool HasActiveError() {
          // Returns the native flag directly. Use it to decide whether GetActiveError has anything
          // to return.
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_HasActiveError(swigCPtr);
        }

        public NativeCore.BcfViewpoint GetActiveError() {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetActiveError(swigCPtr);
          // Wraps the error as a NativeCore.BcfViewpoint without ownership, or returns null. No
          // pending-exception check follows this call.
          return (IsNull(cPtr, IntPtr.Zero)) ? null : new NativeCore.BcfViewpoint(cPtr, false);
        }

        /// <summary>
        /// The message count bounds the index passed to GetMessageByIndex. Messages come back as
        /// the same NativeCore.BcfViewpoint wrapper used for GetActiveError.
        /// </summary>
        public uint GetNumberOfMessages() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfMessages(swigCPtr);
        }

        public NativeCore.BcfViewpoint GetMessageByIndex(uint index) {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetMessageByIndex(swigCPtr, index);
          NativeCore.BcfViewpoint ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new NativeCore.BcfViewpoint(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Statuses follow a pattern that priorities, labels, types, visibilities and projection
        /// types repeat: a count, per-index label, value and active getters, two index lookups, an
        /// Add method and a default index.
        /// </summary>
        public uint GetNumberOfIssueStatuses() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfIssueStatuses(swigCPtr);
        }

        public string GetIssueStatusLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueStatusLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueStatusValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueStatusValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetIssueStatusActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueStatusActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueStatusIndex(string uuid) {
          // The string overload calls the __SWIG_0 entry point. The uint overload calls __SWIG_1.
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueStatusIndex__SWIG_0(swigCPtr, uuid);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// The argument's type decides which native lookup runs. For example,
        /// GetIssueStatusIndex(3) binds to this overload because the constant 3 converts to uint,
        /// while an int variable will not compile here without a cast.
        /// </summary>
        public uint GetIssueStatusIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueStatusIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddIssueStatus(uint index, string key, bool add) {
          // The bool add goes to native code unchanged. Its effect, and the meaning of the
          // returned uint, are decided on the native side.
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddIssueStatus(swigCPtr, index, key, add);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetDefaultIssueStatusIndex() {
          // Default status index, returned directly with no pending-exception check.
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetDefaultIssueStatusIndex(swigCPtr);
        }

        /// <summary>
        /// Priorities repeat the status pattern.
        /// </summary>
        public uint GetNumberOfIssuePriorities() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfIssuePriorities(swigCPtr);
        }

        public string GetIssuePriorityLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssuePriorityLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssuePriorityValueByIndex(uint value) {
          // The parameter named value is passed as the index argument. Unlike the neighbouring
          // priority getters, this one has no pending-exception check.
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssuePriorityValueByIndex(swigCPtr, value);
        }

        public bool GetIssuePriorityActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssuePriorityActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssuePriorityIndex(string key) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssuePriorityIndex__SWIG_0(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssuePriorityIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssuePriorityIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddIssuePriority(uint index, string s, bool add) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddIssuePriority(swigCPtr, index, s, add);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetDefaultIssuePriorityIndex() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetDefaultIssuePriorityIndex(swigCPtr);
        }

        /// <summary>
        /// Labels repeat the status pattern. Their label getter is named GetIssueLabelLabelByIndex
        /// because the list itself is called labels.
        /// </summary>
        public uint GetNumberOfIssueLabels() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfIssueLabels(swigCPtr);
        }

        public string GetIssueLabelLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueLabelLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueLabelValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueLabelValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetIssueLabelActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueLabelActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueLabelIndex(string key) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueLabelIndex__SWIG_0(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueLabelIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueLabelIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddIssueLabel(uint index, string value, bool add) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddIssueLabel(swigCPtr, index, value, add);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        /// <summary>
        /// Issue types repeat the status pattern, including a default index.
        /// </summary>
        public uint GetNumberOfIssueTypes() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfIssueTypes(swigCPtr);
        }

        public string GetIssueTypeLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueTypeLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueTypeValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueTypeValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetIssueTypeActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueTypeActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueTypeIndex(string key) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueTypeIndex__SWIG_0(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueTypeIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueTypeIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddIssueType(uint index, string s, bool add) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddIssueType(swigCPtr, index, s, add);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetDefaultIssueTypeIndex() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetDefaultIssueTypeIndex(swigCPtr);
        }

        /// <summary>
        /// Visibilities repeat the status pattern, including a default index.
        /// </summary>
        public uint GetNumberOfIssueVisibilities() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfIssueVisibilities(swigCPtr);
        }

        public string GetIssueVisibilityLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueVisibilityLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueVisibilityValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueVisibilityValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetIssueVisibilityActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueVisibilityActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueVisibilityIndex(string key) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueVisibilityIndex__SWIG_0(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueVisibilityIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueVisibilityIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddIssueVisibility(uint index, string s, bool add) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddIssueVisibility(swigCPtr, index, s, add);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetDefaultIssueVisibilityIndex() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetDefaultIssueVisibilityIndex(swigCPtr);
        }

        /// <summary>
        /// Projection types repeat the pattern, but they have no active-flag getter.
        /// </summary>
        public uint GetNumberOfProjectionTypes() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfProjectionTypes(swigCPtr);
        }

        public string GetProjectionTypeLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetProjectionTypeLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetProjectionTypeValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetProjectionTypeValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetProjectionTypeIndex(string key) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetProjectionTypeIndex__SWIG_0(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetProjectionTypeIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetProjectionTypeIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint AddProjectionType(uint index, string s, bool add) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_AddProjectionType(swigCPtr, index, s, add);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetDefaultProjectionTypeIndex() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetDefaultProjectionTypeIndex(swigCPtr);
        }

        /// <summary>
        /// Reads the native extended data string. SetExtendedData below writes it back.
        /// </summary>
        public string GetExtendedData() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetExtendedData(swigCPtr);
        }

        public void SetExtendedData(string key) {
          // The one string argument, named key, is the whole value sent to native code. This
          // setter checks the pending-exception holder, while GetExtendedData does not.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_SetExtendedData(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        }

        /// <summary>
        /// Favorites sets have a count, per-index set, label, value and active getters, and two
        /// index lookups, but no Add method and no default.
        /// </summary>
        public uint GetNumberOfFavoritesSets() {
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetNumberOfFavoritesSets(swigCPtr);
        }

        public Native.Handles.Secondary.NativeRecordHandle GetFavoritesSetByIndex(uint index) {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFavoritesSetByIndex(swigCPtr, index);
          // Each set is wrapped as a Native.Handles.Secondary.NativeRecordHandle without
          // ownership, or returned as null for a zero pointer.
          Native.Handles.Secondary.NativeRecordHandle ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new Native.Handles.Secondary.NativeRecordHandle(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public string GetFavoritesSetLabelByIndex(uint index) {
          string ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFavoritesSetLabelByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetFavoritesSetValueByIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFavoritesSetValueByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool GetFavoritesSetActiveByIndex(uint index) {
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFavoritesSetActiveByIndex(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetFavoritesSetIndex(string key) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFavoritesSetIndex__SWIG_0(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetFavoritesSetIndex(uint index) {
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFavoritesSetIndex__SWIG_1(swigCPtr, index);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool HasChanges() {
          // Returns the native change flag directly, with no pending-exception check.
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_HasChanges(swigCPtr);
        }

        public void FetchIssuesForClientIssueIds(NativeStringVectors.StringVector scope) {
          // The managed vector is converted by StringVector.GetNativeHandle before the call. The
          // method returns nothing, so results can only be read through other methods.
          JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_FetchIssuesForClientIssueIds(swigCPtr, NativeStringVectors.StringVector.GetNativeHandle(scope));
        if (HasPendingException()) throw GetPendingException();
        }

        public BcfStateCode FindIssueByClientIssueId(string key, ref uint index) {
          // index is passed by reference so native code can write a position into it. The int
          // result is cast to BcfStateCode without any range check, so an unknown code becomes an
          // unnamed enum value.
          int ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_FindIssueByClientIssueId(swigCPtr, key, ref index);
        if (HasPendingException()) throw GetPendingException();
        return (BcfStateCode)ret;
        }

        public bool HasField(FieldDefinitions.FieldIds attrbiute) {
          // The field id enum is passed as its int value. The result comes back directly, with no
          // pending-exception check.
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_HasField(swigCPtr, (int)attrbiute);
        }

        public NativeCollections.NativeCollectionBase GetFieldById(FieldDefinitions.FieldIds type) {
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetFieldById(swigCPtr, (int)type);
          // The field is wrapped as a NativeCollections.NativeCollectionBase without ownership, or
          // returned as null for a zero pointer.
          NativeCollections.NativeCollectionBase ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new NativeCollections.NativeCollectionBase(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool HasIssue(string key) {
          // Existence test for the string key. It checks the pending-exception holder, unlike most
          // of the other bool getters here.
          bool ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_HasIssue(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public BCF_Manager.IssueModels.NativeObject GetIssueByGuid(string key) {
          // Wraps the issue found for the key without ownership, or returns null when native code
          // returns a zero pointer.
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueByGuid(swigCPtr, key);
          BCF_Manager.IssueModels.NativeObject ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new BCF_Manager.IssueModels.NativeObject(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public BCF_Manager.IssueModels.NativeObject FetchIssueByGuid(string key) {
          // Wraps the result the same way as GetIssueByGuid, but goes through the separate native
          // fetch entry point.
          IntPtr cPtr = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_FetchIssueByGuid(swigCPtr, key);
          BCF_Manager.IssueModels.NativeObject ret = (IsNull(cPtr, IntPtr.Zero)) ? null : new BCF_Manager.IssueModels.NativeObject(cPtr, false);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public uint GetIssueIndexByGuid(string key) {
          // Returns a uint index for the key. The index can be passed to GetIssueByIndex and the
          // other per-index issue methods.
          uint ret = JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_GetIssueIndexByGuid(swigCPtr, key);
        if (HasPendingException()) throw GetPendingException();
        return ret;
        }

        public bool IsUnassignedIssueAllowed() {
          // Returns the native flag directly, with no pending-exception check.
          return JaltaTraInterop.JaltaTraNativeMethods.CSharp_BC_Project_IsUnassignedIssueAllowed(swigCPtr);
        }

	/// <summary>
	/// NoInlining keeps each of these helpers as a real call, so the JIT does not inline it into
	/// the many methods that use it.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static internal void SuppressFinalize(object o) {
		System.GC.SuppressFinalize(o);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static internal bool IsNull(IntPtr a, IntPtr b) {
		return a == b;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static internal bool HasPendingException() {
		return JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static internal Exception GetPendingException() {
		return (Exception)JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
	}
}


}
