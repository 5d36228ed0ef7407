/*
 * Wraps a pointer to a native project-manager object and exposes its operations to managed code.
 * Each instance method passes the stored handle to a function in Native2.ProjectManagerPInvoke and
 * converts the result: ints become enums, and non-zero pointers become non-owning BcfProject or
 * NativeHandleBase wrappers. Native errors are read from the static PendingExceptionState that
 * every instance shares; many wrappers check it right after the native call and rethrow it as a
 * managed exception. Open is the public way to obtain an instance, and it never takes ownership.
 * Dispose therefore only clears the handle unless an owning instance was built through the
 * internal constructor.
 */
namespace Messaging {
internal class Session : System.IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each native call that receives it,
  /// and it is passed as the first argument to every native function here. After Dispose it holds
  /// IntPtr.Zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Open and all the handle-returning getters
  /// construct their wrappers with false, so only internal callers can create an owning instance.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Stores the pointer without validating it; a zero pointer is accepted and then simply skipped
  /// by Dispose.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal Session(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
}

  /// <summary>
  /// Lets native calls that take a Session argument receive an empty HandleRef for a null
  /// reference. A non-null object that is not a Session throws InvalidCastException from the cast.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static System.Runtime.InteropServices.HandleRef GetHandle(object obj) {
    if (obj != null)
      return ((Session)obj).swigCPtr;
    return new System.Runtime.InteropServices.HandleRef((object) null, System.IntPtr.Zero);
}

  /// <summary>
  /// Can run more than once. The first call clears the handle, and later calls find it zero and
  /// only repeat SuppressFinalize.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual void Dispose() {
    // Monitor.Enter with a ref flag records whether the lock was really acquired, so the finally
    // block exits the monitor only in that case.
    bool lockTaken = false;
    try {
      System.Threading.Monitor.Enter(this, ref lockTaken);
      // A zero handle means the wrapper was never given a pointer or was already disposed, so
      // there is nothing to release.
      if (IsValidHandle(swigCPtr.Handle, System.IntPtr.Zero)) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a later Dispose cannot delete the
          // same object twice even if the delete call throws.
          swigCMemOwn = false;
          Native2.ProjectManagerPInvoke.DeleteProjectManager(swigCPtr);
        }
        // Zeroing the handle even for non-owning instances makes any later method call pass a zero
        // pointer instead of one to an object this wrapper no longer controls.
        swigCPtr = new System.Runtime.InteropServices.HandleRef((object) null, System.IntPtr.Zero);
      }
      // This runs outside the handle check, so the GC is told to skip finalization for this object
      // on every Dispose call.
      SuppressFinalize(this);
    } finally { if (lockTaken) { ExitMonitor(this); } }
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static Session Open(object name, object version, object folder) {
    nint handle = Native2.ProjectManagerPInvoke.GetInstance((string) name, (string) version, (string) folder);
    // The wrapper is non-owning (false), so disposing it never deletes the native instance. A zero
    // pointer yields null instead of a wrapper.
    Session result = IsNullPointer(handle, System.IntPtr.Zero) ? null : new Session(handle, false);
    // The pending-exception check comes after the wrapper is built, so a native error still throws
    // and the unused, non-owning wrapper is simply dropped.
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return result;
}

  /// <summary>
  /// Forwards to StartGetAvailableAddOnVersion and does not check the pending-exception state
  /// afterwards.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Close() {
    Native2.ProjectManagerPInvoke.StartGetAvailableAddOnVersion(swigCPtr);
}

  /// <summary>
  /// This getter and the two below return the native string directly, with no pending-exception
  /// check.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetDescription() {
    return Native2.ProjectManagerPInvoke.GetVersionString(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetServerName() {
    return Native2.ProjectManagerPInvoke.GetWsVersionString(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetUserName() {
    return Native2.ProjectManagerPInvoke.GetDbVersionString(swigCPtr);
}

  /// <summary>
  /// The five strings go to SetActiveUser in the same order; SetOption below uses the two-argument
  /// overload of the same native function.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Configure(string first, string second, string third, string fourth, string fifth) {
    Native2.ProjectManagerPInvoke.SetActiveUser(swigCPtr, first, second, third, fourth, fifth);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetOption(string first, string second) {
    Native2.ProjectManagerPInvoke.SetActiveUser(swigCPtr, first, second);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Options.OptionKind GetMode() {
    return (Options.OptionKind)Native2.ProjectManagerPInvoke.GetConnectedMode(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetMode(string server, Options.OptionKind mode) {
    Native2.ProjectManagerPInvoke.SetConnectData(swigCPtr, server, (int)mode);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetRange(string server, Options.OptionKind mode, int first, int second) {
    Native2.ProjectManagerPInvoke.SetConnectData(swigCPtr, server, (int)mode, first, second);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Connect(string server, string token, bool switchUser) {
    Native2.ProjectManagerPInvoke.Connect(swigCPtr, server, token, switchUser);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Results.Status Validate(string server, bool flag) {
    // The int result is cast to Results.Status without range validation.
    int status = Native2.ProjectManagerPInvoke.ConnectSetupConnection(swigCPtr, server, flag);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return (Results.Status)status;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsReady() {
    bool result = Native2.ProjectManagerPInvoke.ConnectIsReady(swigCPtr);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return result;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsConnected() {
    bool result = Native2.ProjectManagerPInvoke.ConnectIsConnected(swigCPtr);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return result;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Reset() {
    Native2.ProjectManagerPInvoke.ConnectFinalize(swigCPtr);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Commit() {
    Native2.ProjectManagerPInvoke.ConnectCancel(swigCPtr);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetLastMessage() {
    return Native2.ProjectManagerPInvoke.ConnectGetSessionId(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetRowCount() {
    uint count = Native2.ProjectManagerPInvoke.GetNumberOfProjects(swigCPtr);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return count;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public DataAccess.BcfProject PrepareStatement(uint index) {
    nint handle = Native2.ProjectManagerPInvoke.GetProjectByIndex(swigCPtr, index);
    DataAccess.BcfProject project = IsNullPointer(handle, System.IntPtr.Zero) ? null : new DataAccess.BcfProject(handle, false);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return project;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void CloseStatement(uint index) {
    Native2.ProjectManagerPInvoke.SelectProjectByIndex(swigCPtr, index);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Cancel(uint index) {
    Native2.ProjectManagerPInvoke.SelectProjectByIndexAsync(swigCPtr, index);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetIssueSelectionFilter(bool first, bool second, bool third, bool fourth) {
    Native2.ProjectManagerPInvoke.SetIssueSelectionFilter(swigCPtr, first, second, third, fourth);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public DataAccess.BcfProject GetNextStatement() {
    nint handle = Native2.ProjectManagerPInvoke.GetActiveProject(swigCPtr);
    DataAccess.BcfProject project = IsNullPointer(handle, System.IntPtr.Zero) ? null : new DataAccess.BcfProject(handle, false);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return project;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetCurrentDatabase() {
    return Native2.ProjectManagerPInvoke.GetRefreshToken(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetColumnCount() {
    return Native2.ProjectManagerPInvoke.CreateProject(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetParameterCount() {
    return Native2.ProjectManagerPInvoke.CreateBcfImportExportProject(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetFieldCount() {
    return Native2.ProjectManagerPInvoke.CreateCsvImportProject(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Rollback() {
    Native2.ProjectManagerPInvoke.Discard(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetTimestampFormatMode() {
    return Native2.ProjectManagerPInvoke.GetTimestampFormatMode(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetSqlText() {
    return Native2.ProjectManagerPInvoke.GetTimestampFormatString(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void BindText(uint mode, string format) {
    Native2.ProjectManagerPInvoke.SetTimestampFormat(swigCPtr, mode, format);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void ClearBinding(uint mode) {
    Native2.ProjectManagerPInvoke.SetTimestampFormat(swigCPtr, mode);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void BindValue(string host, uint port, string user, string password) {
    Native2.ProjectManagerPInvoke.SetProxy(swigCPtr, host, port, user, password);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void BindOutput(string host, uint port, string user, string password) {
    Native2.ProjectManagerPInvoke.ForceProxy(swigCPtr, host, port, user, password);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Interrupt() {
    Native2.ProjectManagerPInvoke.ClearProxy(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public int GetIndex(string server) {
    int result = Native2.ProjectManagerPInvoke.TestConnection(swigCPtr, server);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return result;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetChangeCount() {
    return Native2.ProjectManagerPInvoke.GetVersionCheckStatus(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetErrorMessage() {
    return Native2.ProjectManagerPInvoke.GetAvailableAddOnVersion(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetSchemaName() {
    return Native2.ProjectManagerPInvoke.GetAddOnDownloadUrl(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsOpen() {
    return Native2.ProjectManagerPInvoke.IsOnlineMode(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsBusy() {
    return Native2.ProjectManagerPInvoke.IsOfflineMode(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetPageSize() {
    return Native2.ProjectManagerPInvoke.GetNumberOfComponentsInViewpointWarnLimit(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetPageCount() {
    return Native2.ProjectManagerPInvoke.GetNumberOfComponentsInViewpointUpperLimit(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetCacheSize() {
    return Native2.ProjectManagerPInvoke.GetMaxNumberOfLinesInViewpoint(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetFreeCount() {
    return Native2.ProjectManagerPInvoke.GetMaxNumberOfClippingPlanesInViewpoint(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetTotalCount() {
    return Native2.ProjectManagerPInvoke.GetMaxNumberOfAnnotationsInViewpoint(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetRowId() {
    return Native2.ProjectManagerPInvoke.GetMaxNumberOfDimensionsInViewpoint(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool IsReadOnly() {
    return Native2.ProjectManagerPInvoke.IsPublishActive(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Vacuum() {
    Native2.ProjectManagerPInvoke.WaitForPublishToFinish(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public uint GetChanges() {
    return Native2.ProjectManagerPInvoke.GetNumberOfMessages(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetColumnName(uint index) {
    string message = Native2.ProjectManagerPInvoke.GetMessageByIndex(swigCPtr, index);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return message;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool HasProperty(Properties.PropertyId id) {
    return Native2.ProjectManagerPInvoke.HasFeature(swigCPtr, (int)id);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public NativeHandles.NativeHandleBase GetAttribute(Properties.PropertyId id) {
    nint handle = Native2.ProjectManagerPInvoke.GetFeatureById(swigCPtr, (int)id);
    // Wraps the feature pointer as a non-owning NativeHandleBase, or returns null for a zero
    // pointer.
    NativeHandles.NativeHandleBase feature = IsNullPointer(handle, System.IntPtr.Zero) ? null : new NativeHandles.NativeHandleBase(handle, false);
    if (HasPendingException()) throw (System.Exception)TakePendingException();
    return feature;
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public string GetDriverName() {
    return Native2.ProjectManagerPInvoke.GetActiveUser(swigCPtr);
}

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Shutdown() {
    Native2.ProjectManagerPInvoke.ToggleUniformLogin(swigCPtr);
}

/// <summary>
/// Casts and disposes. A null argument throws NullReferenceException, and a non-Session object
/// throws InvalidCastException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void DisposeObject(object obj) {
    ((Session) obj).Dispose();
}

/// <summary>
/// Returns true when the handle differs from the comparison value; Dispose passes IntPtr.Zero, so
/// any non-zero pointer counts as valid.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static bool IsValidHandle(System.IntPtr handle, nint other) {
    return handle != other;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void SuppressFinalize(object obj) {
    System.GC.SuppressFinalize(obj);
}

/// <summary>
/// Dispose calls this only when lockTaken is true, because exiting a monitor the thread does not
/// hold throws SynchronizationLockException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void ExitMonitor(object obj) {
    System.Threading.Monitor.Exit(obj);
}

/// <summary>
/// The inverse of IsValidHandle. The handle-returning methods use it with IntPtr.Zero to choose
/// null over a wrapper.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static bool IsNullPointer(System.IntPtr handle, nint other) {
    return handle == other;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static bool HasPendingException() {
    return Native2.ProjectManagerPInvoke.PendingExceptionState.Pending;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static object TakePendingException() {
    return Native2.ProjectManagerPInvoke.PendingExceptionState.RetrievePendingException();
}

}
}
