/// <summary>
/// The criteria on which to filter issues
/// </summary>
public class IssueFilterValues : global::System.IDisposable {
    /// <summary>
    /// Chains to the internal constructor with a brand-new native object and true for ownership, so
    /// disposing this instance frees that native object.
    /// </summary>
    public IssueFilterValues() : this(global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_new_IssueFilterValues(), true) {
    }

  /// <summary>
  /// Wraps the native pointer together with this instance, so the wrapper stays reachable while a
  /// native call that receives the handle is running. Dispose replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object itself. When false, Dispose only forgets
  /// the pointer and leaves the native object alive.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Internal, so only code in this assembly can wrap an existing native pointer. cMemoryOwn
  /// decides whether Dispose will delete it or merely drop it.
  /// </summary>
  internal IssueFilterValues(global::System.IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is recorded before the handle is built, so both fields are set by the time any
    // method can run.
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so it also accepts null. A null wrapper maps to a zero handle instead of a dereference,
  /// which lets callers such as IsDifferentThan pass an absent argument across to the native side.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(IssueFilterValues obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the cleanup with disposing set to true, then tells the garbage collector that this
  /// instance needs no finalization.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Protected and virtual so a derived wrapper can extend cleanup. The lock on the instance
  /// serializes concurrent Dispose calls, so two threads cannot both pass the zero check and delete
  /// the same native object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means cleanup already ran or the object was never bound. This makes a second
      // Dispose call a no-op.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete call. A later Dispose therefore never deletes
          // the same native object again, even if the delete threw before the handle was reset.
          swigCMemOwnBase = false;
          global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_delete_IssueFilterValues(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the pointer, so a borrowed pointer
        // is forgotten without being freed.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every getter follows this shape: call the native getter with swigCPtr, then ask the
  /// pending-exception manager whether the call left an exception. If one is pending, it is taken
  /// and thrown, and ret is discarded. After Dispose, the zero handle is passed on unchanged.
  /// </summary>
  public uint GetFavoriteSet() {
    uint ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetFavoriteSet(swigCPtr);
    // The check must come after the native call and before the return, or an error raised by the
    // call would be lost and a meaningless ret handed back.
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Every setter follows this shape: the argument crosses unchanged, with no managed-side
  /// validation. Any failure surfaces only through the pending-exception check right after the
  /// call.
  /// </summary>
  public void SetFavoriteSet(uint favoriteSet) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetFavoriteSet(swigCPtr, favoriteSet);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The returned string comes straight from the native getter; this wrapper adds no null or empty
  /// handling of its own.
  /// </summary>
  public string GetSearchText() {
    string ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetSearchText(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// searchText is handed over as given. The wrapper does not check it for null or empty before the
  /// call.
  /// </summary>
  public void SetSearchText(string searchText) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetSearchText(swigCPtr, searchText);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Reads the search-comments flag from the native object; the pending-exception check can replace
  /// the returned value with a thrown exception.
  /// </summary>
  public bool IsSearchComments() {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsSearchComments(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Stores the search-comments flag on the native object; a failure there appears only as the
  /// exception thrown by the following check.
  /// </summary>
  public void SetSearchComments(bool searchComments) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetSearchComments(swigCPtr, searchComments);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The show-active flag is read from the native object each call, so the value is never cached on
  /// the managed side.
  /// </summary>
  public bool IsShowActive() {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsShowActive(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Writes the show-active flag straight through; a following getter call reads back whatever the
  /// native side now holds.
  /// </summary>
  public void SetShowActive(bool filterShowActive) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetShowActive(swigCPtr, filterShowActive);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Same read-through pattern for the show-resolved flag.
  /// </summary>
  public bool IsShowResolved() {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsShowResolved(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same write-through pattern for the show-resolved flag.
  /// </summary>
  public void SetShowResolved(bool filterShowResolved) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetShowResolved(swigCPtr, filterShowResolved);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Same read-through pattern for the show-closed flag.
  /// </summary>
  public bool IsShowClosed() {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsShowClosed(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same write-through pattern for the show-closed flag.
  /// </summary>
  public void SetShowClosed(bool filterShowClosed) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetShowClosed(swigCPtr, filterShowClosed);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Same read-through pattern for the show-to-approve flag.
  /// </summary>
  public bool IsShowToApprove() {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsShowToApprove(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same write-through pattern for the show-to-approve flag.
  /// </summary>
  public void SetShowToApprove(bool filterShowToApprove) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetShowToApprove(swigCPtr, filterShowToApprove);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Same read-through pattern for the hide-invisible-for-all flag.
  /// </summary>
  public bool IsHideInvisibleForAll() {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsHideInvisibleForAll(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same write-through pattern for the hide-invisible-for-all flag.
  /// </summary>
  public void SetHideInvisibleForAll(bool filterHideInvisibleForAll) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetHideInvisibleForAll(swigCPtr, filterHideInvisibleForAll);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The index getters return the native int as is. Sign and range are not checked here, so a
  /// negative value reaches the caller exactly as the native side produced it.
  /// </summary>
  public int GetAreaIndex() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetAreaIndex(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The index setters pass any int, negative included, straight through. Range rules, if any,
  /// belong to the native side.
  /// </summary>
  public void SetAreaIndex(int filterAreaIndex) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetAreaIndex(swigCPtr, filterAreaIndex);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Milestone index read-through, with the same pending-exception check as the other index
  /// getters.
  /// </summary>
  public int GetMilestoneIndex() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetMilestoneIndex(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Milestone index write-through with no managed range check.
  /// </summary>
  public void SetMilestoneIndex(int filterMilestoneIndex) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetMilestoneIndex(swigCPtr, filterMilestoneIndex);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Label index read-through; the int is returned unchanged.
  /// </summary>
  public int GetLabelIndex() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetLabelIndex(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Label index write-through with no managed range check.
  /// </summary>
  public void SetLabelIndex(int filterLabelIndex) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetLabelIndex(swigCPtr, filterLabelIndex);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Type index read-through; the int is returned unchanged.
  /// </summary>
  public int GetTypeIndex() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetTypeIndex(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Type index write-through with no managed range check.
  /// </summary>
  public void SetTypeIndex(int filterTypeIndex) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetTypeIndex(swigCPtr, filterTypeIndex);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Custom1 index read-through; the int is returned unchanged.
  /// </summary>
  public int GetCustom1Index() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetCustom1Index(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Custom1 index write-through with no managed range check.
  /// </summary>
  public void SetCustom1Index(int filterCustom1Index) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetCustom1Index(swigCPtr, filterCustom1Index);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Custom2 index read-through; the int is returned unchanged.
  /// </summary>
  public int GetCustom2Index() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetCustom2Index(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Custom2 index write-through with no managed range check.
  /// </summary>
  public void SetCustom2Index(int filterCustom2Index) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetCustom2Index(swigCPtr, filterCustom2Index);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Priority index read-through. Pairs with GetPriorityOperator, which holds the comparison kind
  /// for this value.
  /// </summary>
  public int GetPriorityIndex() {
    int ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetPriorityIndex(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Priority index write-through. The matching operator is set separately through
  /// SetPriorityOperator, so the two calls are independent.
  /// </summary>
  public void SetPriorityIndex(int filterPriorityIndex) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetPriorityIndex(swigCPtr, filterPriorityIndex);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The native side returns an int that is cast to OperatorType. An enum cast in C# performs no
  /// validation, so a number with no named member still yields an OperatorType value.
  /// </summary>
  public OperatorType GetPriorityOperator() {
    OperatorType ret = (OperatorType)global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetPriorityOperator(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The enum crosses as its numeric value. Changing the numbers behind OperatorType's members
  /// changes what the native side receives.
  /// </summary>
  public void SetPriorityOperator(OperatorType filterPriorityOperator) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetPriorityOperator(swigCPtr, (int)filterPriorityOperator);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The deadline is exchanged as an unsigned int with no conversion on the managed side.
  /// </summary>
  public uint GetDeadline() {
    uint ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetDeadline(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The deadline value is passed through unchanged. Its comparison kind is set separately with
  /// SetDeadlineOperator.
  /// </summary>
  public void SetDeadline(uint filterDeadline) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetDeadline(swigCPtr, filterDeadline);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Same unchecked int-to-OperatorType cast as GetPriorityOperator.
  /// </summary>
  public OperatorType GetDeadlineOperator() {
    OperatorType ret = (OperatorType)global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetDeadlineOperator(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same enum-to-int conversion as SetPriorityOperator.
  /// </summary>
  public void SetDeadlineOperator(OperatorType filterDeadlineOperator) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetDeadlineOperator(swigCPtr, (int)filterDeadlineOperator);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The approval email string is returned as the native call marshals it, with no managed-side
  /// normalization.
  /// </summary>
  public string GetApprovalEmail() {
    string ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetApprovalEmail(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The approval email string is passed as given, with no format or null check in this wrapper.
  /// </summary>
  public void SetApprovalEmail(string filterApprovalEmail) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetApprovalEmail(swigCPtr, filterApprovalEmail);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The assigned-to email is read through like the other string getters.
  /// </summary>
  public string GetAssignedToEmail() {
    string ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetAssignedToEmail(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The assigned-to email is written through like the other string setters, unchecked.
  /// </summary>
  public void SetAssignedToEmail(string filterAssignedToEmail) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetAssignedToEmail(swigCPtr, filterAssignedToEmail);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// The created-by email is read through like the other string getters.
  /// </summary>
  public string GetCreatedByEmail() {
    string ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_GetCreatedByEmail(swigCPtr);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The created-by email is written through like the other string setters, unchecked.
  /// </summary>
  public void SetCreatedByEmail(string filterCreatedByEmail) {
    global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_SetCreatedByEmail(swigCPtr, filterCreatedByEmail);
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  /// <summary>
  /// Both native handles are passed to a native comparison, and the managed side only relays its
  /// boolean result. A null other becomes a zero handle through GetNativeHandle rather than a
  /// managed null dereference.
  /// </summary>
  public bool IsDifferentThan(IssueFilterValues other) {
    bool ret = global::BcfmCore.IssueFilterBindings.CoreNativeMethods.CSharp_IssueFilterValues_IsDifferentThan(swigCPtr, IssueFilterValues.GetNativeHandle(other));
    // As with every other call, a pending native exception is thrown here instead of returning the
    // comparison result.
    if (global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.Pending) throw global::BcfmCore.IssueFilterBindings.CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

}
