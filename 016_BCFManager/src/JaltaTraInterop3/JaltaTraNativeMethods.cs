namespace JaltaTraInterop3 {
  [System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
  internal class JaltaTraNativeMethods {
      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Close", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void CSharp_BC_Issue_Close(System.Runtime.InteropServices.HandleRef p0);

      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Load", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void CSharp_BC_Issue_Load(System.Runtime.InteropServices.HandleRef p0);

      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Unload", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void CSharp_BC_Issue_Unload(System.Runtime.InteropServices.HandleRef p0);
    protected static JaltaTraNativeMethods.ExceptionHelper swigExceptionHelper;
    protected static JaltaTraNativeMethods.StringHelper swigStringHelper;
    protected static JaltaTraNativeMethods.WStringHelper swigWStringHelper;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static JaltaTraNativeMethods() {
      swigExceptionHelper = new JaltaTraNativeMethods.ExceptionHelper();
      swigStringHelper = new JaltaTraNativeMethods.StringHelper();
      swigWStringHelper = new JaltaTraNativeMethods.WStringHelper();
    }

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Approver_m_pUser_set", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Approver_m_pUser_set(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Approver_m_pUser_get", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Approver_m_pUser_get(System.Runtime.InteropServices.HandleRef jarg1);

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Approver_m_hasApproved_set", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Approver_m_hasApproved_set(System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Approver_m_hasApproved_get", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Approver_m_hasApproved_get(System.Runtime.InteropServices.HandleRef jarg1);

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Approver", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_new_BC_Approver();

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Approver", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_delete_BC_Approver(System.Runtime.InteropServices.HandleRef jarg1);

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ConflictsInfo_m_nrReported_set", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_ConflictsInfo_m_nrReported_set(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ConflictsInfo_m_nrReported_get", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern int CSharp_BC_ConflictsInfo_m_nrReported_get(System.Runtime.InteropServices.HandleRef jarg1);

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ConflictsInfo_m_nrResolved_set", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_ConflictsInfo_m_nrResolved_set(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ConflictsInfo_m_nrResolved_get", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern int CSharp_BC_ConflictsInfo_m_nrResolved_get(System.Runtime.InteropServices.HandleRef jarg1);

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_ConflictsInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_new_BC_ConflictsInfo();

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_ConflictsInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_delete_BC_ConflictsInfo(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //* IssueLabels
    //*/

    /// <summary>
    /// Gets the Issue's label count.
    /// </summary>
    /// <returns>The Issue's label count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfLabels", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfLabels(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Get the Issue's label at a given index.
    /// </summary>
    /// <returns>The Issue's label at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetLabelByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetLabelByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Adds an Issue label.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddLabel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddLabel(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue label.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveLabelByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveLabelByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue label.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveLabel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveLabel(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes all Issue labels.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveAllLabels", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveAllLabels(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //*  Issue NotifiedUsers management
    //*/

    /// <summary>
    /// Gets the Issue's notified user count.
    /// </summary>
    /// <returns>The Issue's notified user count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfNotifiedUsers", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfNotifiedUsers(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's notified user at a given index.
    /// </summary>
    /// <returns>The Issue's notified user at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNotifiedUserByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetNotifiedUserByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Adds an Issue notified user.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddNotifiedUser", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddNotifiedUser(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);
    /// <summary>
    /// Adds an Issue notified user.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddNotifiedUserByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddNotifiedUserByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue notified user.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveNotifiedUserByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveNotifiedUserByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Removes all Issue notified users.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveAllNotifiedUsers", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveAllNotifiedUsers(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //*  Issue Approver management
    //*/
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfApprovers", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfApprovers(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Get the Issue's approver at a given index.
    /// </summary>
    /// <returns>The Issue's approver at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetApproverByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetApproverByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Adds an Issue approver.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddApprover", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddApprover(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);
    /// <summary>
    /// Adds an Issue approver.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddApproverByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddApproverByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue approver.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveApproverByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveApproverByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes all Issue approvers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveAllApprovers", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveAllApprovers(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Checks whether Issue approval has been completed.
    /// </summary>
    /// <returns><see langword="true"/> If approval has been completed</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsApprovalComplete", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsApprovalComplete(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Returns true if the Issue is awaiting approval by the current user.
    /// </summary>
    /// <returns><see langword="true"/> If Issue has to be approved by the current user</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HaveToApprove", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HaveToApprove(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //* reporting
    //*/
    /// <summary>
    /// Indicates whether this Issue will be included during the next #Publish() operation.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IncludeInPublish", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_IncludeInPublish(System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
    /// <summary>
    /// Returns whether this Issue will be included during the next #Publish() operation.
    /// </summary>
    /// <returns><see langword="true"/> If Issue will be included during the <see langword="Publish"/> operation</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsIncludedInPublish", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsIncludedInPublish(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Overwrites the server changes of the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_OverwriteServerChanges", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_OverwriteServerChanges(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Publishes the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Publish", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_Publish(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Publishes the Issue asynchronously.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_PublishAsync", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_PublishAsync(System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);
    /// <summary>
    /// Returns <see langword="true"/> if an asynchronous <see langword="Publish"/> operation is still active.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsPublishActive", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsPublishActive(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>Wait for an asynchronous <see langword="Publish"/> operation to finish.</summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_WaitForPublishToFinish", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_WaitForPublishToFinish(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Reloads the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Reload", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_Reload(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Refreshes the Issue's data.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Refresh", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_Refresh(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //*  Issue Comments + Viewpoints -management
    //*/
    /// <summary>
    /// Gets the Issue's comment count.
    /// </summary>
    /// <returns>The Issue's comment count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfComments", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfComments(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's comment at a given index.
    /// </summary>
    /// <returns>The Issue's comment at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetCommentByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetCommentByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's viewpoint count. 
    /// </summary>
    /// <returns>The Issue's viewpoint count. </returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfViewPoints", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfViewPoints(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's viewpoint at a given index.
    /// </summary>
    /// <returns>The Issue's viewpoint at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetViewPointByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetViewPointByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Gets the Issue's viewpoint with a given GUID. 
    /// </summary>
    /// <returns>The Issue's viewpoint with the given GUID. </returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetViewPointByGuid", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetViewPointByGuid(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Gets the number of snapshots for the Issue.
    /// </summary>
    /// <returns>The Issue's snapshot count. </returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfSnapshots", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfSnapshots(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's snapshot at a given index.
    /// </summary>
    /// <returns>The Issue's snapshot at the given index. </returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetSnapShotByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetSnapShotByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Gets the Issue's default snapshot. 
    /// </summary>
    /// <returns>The Issue's default snapshot.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetDefaultSnapShot", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetDefaultSnapShot(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether Issue has a default snapshot.
    /// </summary>
    /// <returns><see langword="true"/> If Issue has a default snapshot</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasDefaultSnapShot", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasDefaultSnapShot(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's default viewpoint.
    /// </summary>
    /// <returns>The Issue's default viewpoint.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetDefaultViewPoint", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetDefaultViewPoint(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether Issue has a default viewpoint.
    /// </summary>
    /// <returns><see langword="true"/> If Issue has a default viewpoint</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasDefaultViewPoint", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasDefaultViewPoint(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>Creates an Issue comment.</summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_CreateComment", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_CreateComment(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>Checks whether an Issue comment can be removed.</summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_CanRemoveCommentByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_CanRemoveCommentByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>Removes an Issue comment.</summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveCommentByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveCommentByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>Creates an Issue viewpoint.</summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_CreateViewPointWithSortedComponents", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_CreateViewPointWithSortedComponents(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Creates an Issue viewpoint with the same data as another viewpoint.
    /// </summary>
    /// <returns>newly created Issue viewpoint with duplicate data from the given viewpoint.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_CreateDuplicateViewPoint", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_CreateDuplicateViewPoint(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);

    /// <summary>
    /// Checks whether the Issue has unpublished changes.
    /// </summary>
    /// <returns><see langword="true"/> If Issue has unpublished changes</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasChanges", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasChanges(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //* Publish planning
    //*/
    /// <summary>
    /// Checks whether the Issue has changed properties. 
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasChangedProperties", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasChangedProperties(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether the Issue has changed (hot) properties.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasChangedHotProperties", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasChangedHotProperties(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether the Issue has changed (cold) properties. 
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasChangedColdProperties", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasChangedColdProperties(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether the Issue has updates.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasUpdates", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasUpdates(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //* Extra
    //*/
    /// <summary>
    /// Finds the Issue's newest comment.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_FindNewestComment", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_FindNewestComment(System.Runtime.InteropServices.HandleRef jarg1, ref uint jarg2);

    /// <summary>
    /// Finds the Issue's oldest comment.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_FindOldestComment", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_FindOldestComment(System.Runtime.InteropServices.HandleRef jarg1, ref uint jarg2);
    /// <summary>
    /// Finds the Issue's next older comment.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_NextOldestComment", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_NextOldestComment(System.Runtime.InteropServices.HandleRef jarg1, ref uint jarg2);
    /// <summary>
    /// Checks whether a given Issue operation is allowed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsOperationAllowed__SWIG_0", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsOperationAllowed__SWIG_0(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, uint jarg3);
    /// <summary>
    /// Checks whether a given Issue operation is allowed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsOperationAllowed__SWIG_1", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsOperationAllowed__SWIG_1(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

    /// <summary>
    /// Saves the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Save", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_Save(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2, int jarg3);

    ///*
    //* Error and info messages
    //*/
    /// <summary>
    /// Checks whether the Issue model has an error.
    /// </summary>
    /// <returns><see langword="true"/> if the Issue has an error.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasActiveError", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasActiveError(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's active error. 
    /// </summary>
    /// <returns>The Issue's active error.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetActiveError", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetActiveError(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's message count.
    /// </summary>
    /// <returns>The Issue's message count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfMessages", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfMessages(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's message at a given index.
    /// </summary>
    /// <returns>Issue message  at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetMessageByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetMessageByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's JaltaTra URL.
    /// </summary>
    /// <returns>the Issue url.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetJaltaTraUrl", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetJaltaTraUrl(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's IFC file count.
    /// </summary>
    /// <returns>The Issue's IFC file count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfIfcFiles", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfIfcFiles(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's IFC file at a given index.
    /// </summary>
    /// <returns>The Issue's IfcFile at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetIfcFileByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetIfcFileByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Creates an Issue IFC file.
    /// </summary>
    /// <returns>the created Issue IfcFile.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_CreateIfcFile", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_CreateIfcFile(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Removes an Issue IFC file.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveIfcFileByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveIfcFileByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes all Issue IFC files.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveAllIfcFiles", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveAllIfcFiles(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether Issue has been published.
    /// </summary>
    /// <returns><see langword="true"/> If Issue is published</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsPublished", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsPublished(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Checks whether the given user can access this Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_CanUserAccessThisIssue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_CanUserAccessThisIssue(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);
    /// <summary>
    /// Gets the deadline status.
    /// </summary>
    /// <returns>The deadline status.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetDeadlineStatus", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetDeadlineStatus(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Approves the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_Approve", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_Approve(System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

    /// <summary>
    /// Gets the Issue's approval status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetApprovalStatus", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern int CSharp_BC_Issue_GetApprovalStatus(System.Runtime.InteropServices.HandleRef jarg1);

    ///*
    //*  Issue Favorites-Sets management
    //*/
    /// <summary>
    /// Gets the Issue's favorites set count.
    /// </summary>
    /// <returns>The Issue's favorites set count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfFavoritesSets", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfFavoritesSets(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's favorites set at a given index.
    /// </summary>
    /// <returns>The Issue's favorites set at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetFavoritesSetByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetFavoritesSetByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Adds an Issue favorites set. 
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddFavoritesSet", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddFavoritesSet(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue favorites set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveFavoritesSetByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveFavoritesSetByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue favorites set.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveFavoritesSet", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveFavoritesSet(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes all Issue favorites sets.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveAllFavoritesSets", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveAllFavoritesSets(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Gets the extended data of the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetExtendedData", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetExtendedData(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the extended data of the Issue. 
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetExtendedData", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetExtendedData(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Checks whether Issue has an Issue location.
    /// </summary>
    /// <returns><see langword="true"/> If Issue has an Issue location</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasIssueLocation", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasIssueLocation(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's Issue location.
    /// </summary>
    /// <returns>The Issue's Issue location.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetIssueLocation", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetIssueLocation(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's Issue location.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetIssueLocation", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetIssueLocation(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

    /// <summary>
    /// Gets the Issue's client Issue ID.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetClientIssueId", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetClientIssueId(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's client Issue ID.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetClientIssueId", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetClientIssueId(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);

    /// <summary>
    /// Indicates whether the Issue is deleted.
    /// </summary>
    /// <returns><see langword="true"/> If Issue is deleted</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_IsDeleted", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_IsDeleted(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Checks whether the Issue has a "custom select field" with a given ID.
    /// </summary>
    /// <returns><see langword="true"/> If the Issue has a field with the given field ID.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasCustomSelectField", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasCustomSelectField(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
    /// <summary>
    /// Gets the Issue's "custom select field" with a given ID value.
    /// </summary>
    /// <returns>The Issue's field with the given ID value.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetCustomSelectFieldValueById", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetCustomSelectFieldValueById(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

    /// <summary>
    /// Sets the Issue's "custom select field" with a given ID value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetCustomSelectFieldValueById", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetCustomSelectFieldValueById(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, uint jarg3);

    /// <summary>
    /// Checks whether the Issue has a "custom text field" with a given ID.
    /// </summary>
    /// <returns><see langword="true"/> If the Issue has a field with the given field ID.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasCustomTextField", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasCustomTextField(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
    /// <summary>
    /// Gets the Issue's "custom text field" with a given ID value.
    /// </summary>
    /// <returns>The Issue's field with the given ID value.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetCustomTextFieldValueById", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetCustomTextFieldValueById(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

    /// <summary>
    /// Sets the Issue's "custom text field" with a given ID value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetCustomTextFieldValueById", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetCustomTextFieldValueById(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg3);

    /// <summary>
    /// Gets the Issue's conflict status.
    /// </summary>
    /// <returns>The Issue's conflict status.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetConflictStatus", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetConflictStatus(System.Runtime.InteropServices.HandleRef jarg1);
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Issue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_new_BC_Issue();
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetGuid", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetGuid(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's Index.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern int CSharp_BC_Issue_GetIndex(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's Title.
    /// </summary>
    /// <returns>The Issue's m_Title.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetTitle", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetTitle(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's Title.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetTitle", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetTitle(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Gets the Issue's description.
    /// </summary>
    /// <returns>The Issue's description.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetDescription", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetDescription(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's description.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetDescription", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetDescription(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Checks whether the Issue has an owner.
    /// </summary>
    /// <returns><see langword="true"/> if the Issue has an owner.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_HasOwner", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern bool CSharp_BC_Issue_HasOwner(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's owner.
    /// </summary>
    /// <returns>The Issue's owner.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetOwner", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetOwner(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's owner index.
    /// </summary>
    /// <returns>The Issue's owner index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetOwnerIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetOwnerIndex(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's owner.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetOwner", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetOwner(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);
    /// <summary>
    /// Sets the Issue's owner at a given index.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetOwnerByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetOwnerByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes the Issue's owner.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveOwner", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveOwner(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the project for the Issue.
    /// </summary>
    /// <returns>The project for the Issue.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetProject", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetProject(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the modified date and time string for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetModifiedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetModifiedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the ISO modified date and time string for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetISOModifiedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetISOModifiedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the epoch modified timestamp for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetEpochModifiedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetEpochModifiedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the epoch modified timestamp for the Issue in microseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetEpochMicroSecModifiedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern ulong CSharp_BC_Issue_GetEpochMicroSecModifiedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue modified datetime.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetModifiedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetModifiedOn(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Sets the Issue epoch modified timestamp.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetEpochModifiedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetEpochModifiedOn(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Gets the Issue's modifier.
    /// </summary>
    /// <returns>The Issue's modifier.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetModifier", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetModifier(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's modifier index.
    /// </summary>
    /// <returns>The Issues modifier index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetModifierIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetModifierIndex(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Gets the created date and time string for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetCreatedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetCreatedOn(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Gets the ISO created date and time string for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetISOCreatedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetISOCreatedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the epoch created timestamp for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetEpochCreatedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetEpochCreatedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the epoch created timestamp for the Issue in microseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetEpochMicroSecCreatedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern ulong CSharp_BC_Issue_GetEpochMicroSecCreatedOn(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue Created Datetime.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetCreatedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetCreatedOn(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Sets the Issue epoch created timestamp.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetEpochCreatedOn", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetEpochCreatedOn(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Gets the deadline date and time string for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetDeadline", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetDeadline(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Gets the deadline ISO date and time string for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetISODeadline", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetISODeadline(System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Gets the epoch deadline timestamp for the Issue.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetEpochDeadline", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetEpochDeadline(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the epoch deadline timestamp for the Issue in microseconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetEpochMicroSecDeadline", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern ulong CSharp_BC_Issue_GetEpochMicroSecDeadline(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue Deadline.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetDeadline", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetDeadline(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Sets the Issue epoch deadline timestamp.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetEpochDeadline", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetEpochDeadline(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Gets the Issue's creator.
    /// </summary>
    /// <returns>The Issue's creator.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetCreator", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_GetCreator(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's creator index.
    /// </summary>
    /// <returns>The Issue's creator index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetCreatorIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetCreatorIndex(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's creator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetCreator", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetCreator(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);
    /// <summary>
    /// Sets the Issue's creator at a given index.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetCreatorByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetCreatorByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's reference link count.
    /// </summary>
    /// <returns>The issue's reference link count.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetNumberOfReferenceLinks", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetNumberOfReferenceLinks(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's reference link at a given index.
    /// </summary>
    /// <returns>Issue reference link at the given index.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetReferenceLinkByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern string CSharp_BC_Issue_GetReferenceLinkByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Adds an Issue reference link.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_AddReferenceLink", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_AddReferenceLink(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Removes an Issue reference link.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveReferenceLinkByIndex", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveReferenceLinkByIndex(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Removes an Issue reference link.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveReferenceLink", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveReferenceLink(System.Runtime.InteropServices.HandleRef jarg1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string jarg2);
    /// <summary>
    /// Removes all Issue reference links.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_RemoveAllReferenceLinks", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_RemoveAllReferenceLinks(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Gets the Issue's type.
    /// </summary>
    /// <returns>The Issue's Type.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetIssueType", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetIssueType(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's type.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetIssueType", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetIssueType(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's status.
    /// </summary>
    /// <returns>The Issue's status.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetStatus", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetStatus(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetStatus", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetStatus(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Gets the Issue's priority.
    /// </summary>
    /// <returns>The Issue's priority.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetPriority", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetPriority(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's priority.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetPriority", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetPriority(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's visibility.
    /// </summary>
    /// <returns>The Issue's visibility.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetVisibility", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetVisibility(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's visibility.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetVisibility", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetVisibility(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's areas.
    /// </summary>
    /// <returns>The Issue's areas.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetArea", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetArea(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's areas.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetArea", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetArea(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);
    /// <summary>
    /// Gets the Issue's milestone.
    /// </summary>
    /// <returns>The Issue's milestone.</returns>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_GetMilestone", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern uint CSharp_BC_Issue_GetMilestone(System.Runtime.InteropServices.HandleRef jarg1);
    /// <summary>
    /// Sets the Issue's milestone.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SetMilestone", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_BC_Issue_SetMilestone(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Issue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void CSharp_delete_BC_Issue(System.Runtime.InteropServices.HandleRef jarg1);
    [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Issue_SWIGUpcast", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern nint CSharp_BC_Issue_SWIGUpcast(nint jarg1);

    /// <summary>
    /// Helper class to handle callbacks from native code into managed layer for the purpose
    /// of exception handling, which is necessary because certain calls into the native code can produce native-level
    /// exceptions.
    /// The callbacks registered from managed code are passed down to the native layer as function
    /// pointers for the duration of the application's lifetime.
    ///
    /// There are two groups of exceptions that can be thrown from native code: those derived
    /// from System.SystemException and System.ArgumentException. The former can be mapped
    /// into an equivalent managed layer exception.
    /// </summary>
    protected class ExceptionHelper {
      public delegate void ExceptionCallback(string message);
      public delegate void ExceptionArgumentCallback(string message, string paramName);

      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Issue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_Issue(JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg1, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg2, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg3, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg4, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg5, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg6, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg7, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg8, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg9, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg10, JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback jarg11);
      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Issue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Issue(JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback jarg1, JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback jarg2, JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback jarg3);

      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback applicationDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback arithmeticDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback divideByZeroDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback invalidCastDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback invalidOperationDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback ioDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback nullReferenceDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback outOfMemoryDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback overflowDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback systemDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback argumentDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback argumentNullDelegate;
      private static JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback argumentOutOfRangeDelegate;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingApplicationException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.ApplicationException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingArithmeticException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.ArithmeticException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingDivideByZeroException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.DivideByZeroException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingIndexOutOfRangeException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.IndexOutOfRangeException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingInvalidCastException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.InvalidCastException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingInvalidOperationException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.InvalidOperationException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingIOException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.IO.IOException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingNullReferenceException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.NullReferenceException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingOutOfMemoryException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.OutOfMemoryException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingOverflowException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.OverflowException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingSystemException(string message) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.SystemException(message, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingArgumentException(string message, string paramName) {
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.ArgumentException(message, paramName, JaltaTraNativeMethods.PendingExceptionState.TakePendingException()));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingArgumentNullException(string message, string paramName) {
        System.Exception e = JaltaTraNativeMethods.PendingExceptionState.TakePendingException();
        if (e != null) {
          message = message + (string)global::ResourceLookup.ResourceLookup.GetString(74492) + e.Message;
        }
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.ArgumentNullException(paramName, message));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
        System.Exception e = JaltaTraNativeMethods.PendingExceptionState.TakePendingException();
        if (e != null) {
          message = message + (string)global::ResourceLookup.ResourceLookup.GetString(74492) + e.Message;
        }
        JaltaTraNativeMethods.PendingExceptionState.SetPending(new System.ArgumentOutOfRangeException(paramName, message));
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ExceptionHelper() {
        applicationDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingApplicationException);
        arithmeticDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingArithmeticException);
        divideByZeroDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingDivideByZeroException);
        indexOutOfRangeDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingIndexOutOfRangeException);
        invalidCastDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingInvalidCastException);
        invalidOperationDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingInvalidOperationException);
        ioDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingIOException);
        nullReferenceDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingNullReferenceException);
        outOfMemoryDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingOutOfMemoryException);
        overflowDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingOverflowException);
        systemDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionCallback(SetPendingSystemException);
        argumentDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback(SetPendingArgumentException);
        argumentNullDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback(SetPendingArgumentNullException);
        argumentOutOfRangeDelegate = new JaltaTraNativeMethods.ExceptionHelper.ExceptionArgumentCallback(SetPendingArgumentOutOfRangeException);

        SWIGRegisterExceptionCallbacks_JaltaTra_Issue(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
        SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Issue(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
      }
    }

    protected class StringHelper {
      public delegate string StringCallback(string message);

      private static JaltaTraNativeMethods.StringHelper.StringCallback stringDelegate;

      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Issue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void SWIGRegisterStringCallback_JaltaTra_Issue(JaltaTraNativeMethods.StringHelper.StringCallback jarg1);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static string CreateString(string cString) {
        return cString;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static StringHelper() {
        stringDelegate = new JaltaTraNativeMethods.StringHelper.StringCallback(CreateString);
        SWIGRegisterStringCallback_JaltaTra_Issue(stringDelegate);
      }
    }

    protected class WStringHelper {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
      public delegate string WStringCallback(nint message);

      private static JaltaTraNativeMethods.WStringHelper.WStringCallback wstringDelegate;

      [System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_Issue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
      public static extern void SWIGRegisterWStringCallback_JaltaTra_Issue(JaltaTraNativeMethods.WStringHelper.WStringCallback jarg1);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private static string CreateWString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] nint cString) {
        return System.Runtime.InteropServices.Marshal.PtrToStringUni(cString);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static WStringHelper() {
        wstringDelegate = new JaltaTraNativeMethods.WStringHelper.WStringCallback(CreateWString);
        SWIGRegisterWStringCallback_JaltaTra_Issue(wstringDelegate);
      }
    }

    public class PendingExceptionState {
      public static bool Pending {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
          bool pending = false;
          if (numExceptionsPending > 0) {
            if (pendingException != null) {
              pending = true;
            }
          }
          return pending;
        }
      }

      [System.ThreadStatic]
      private static System.Exception pendingException;
      private static int numExceptionsPending;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void SetPending(object e) {
        if (pendingException != null) {
          throw new System.ApplicationException((string)global::ResourceLookup.ResourceLookup.GetString(74532) + pendingException.ToString() + (string)global::ResourceLookup.ResourceLookup.GetString(74712), (System.Exception)e);
        }
        pendingException = (System.Exception)e;
        System.Type lockType = System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554701));
        lock (lockType) {
          numExceptionsPending++;
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static System.Exception TakePendingException() {
        System.Exception e = null;
        if (numExceptionsPending > 0) {
          if (pendingException != null) {
            e = pendingException;
            pendingException = null;
            System.Type lockType = System.Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554701));
            lock (lockType) {
              numExceptionsPending--;
            }
          }
        }
        return e;
      }
    }
  }
}
