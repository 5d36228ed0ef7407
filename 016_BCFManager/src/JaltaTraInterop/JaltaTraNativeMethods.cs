using System;
using System.Runtime.InteropServices;

namespace JaltaTraInterop {

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
class JaltaTraNativeMethods {

  protected class SwigExceptionHelper {

    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentExceptionCallback(string message, string paramName);

    static ExceptionCallback applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
    static ExceptionCallback arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
    static ExceptionCallback divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
    static ExceptionCallback indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
    static ExceptionCallback invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
    static ExceptionCallback invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
    static ExceptionCallback ioDelegate = new ExceptionCallback(SetPendingIOException);
    static ExceptionCallback nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
    static ExceptionCallback outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
    static ExceptionCallback overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
    static ExceptionCallback systemDelegate = new ExceptionCallback(SetPendingSystemException);
    static ArgumentExceptionCallback argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
    static ArgumentExceptionCallback argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
    static ArgumentExceptionCallback argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);

    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionCallbacks_JaltaTra_Project", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_Project(ExceptionCallback applicationDelegate, ExceptionCallback arithmeticDelegate, ExceptionCallback divideByZeroDelegate, ExceptionCallback indexOutOfRangeDelegate, ExceptionCallback invalidCastDelegate, ExceptionCallback invalidOperationDelegate, ExceptionCallback ioDelegate, ExceptionCallback nullReferenceDelegate, ExceptionCallback outOfMemoryDelegate, ExceptionCallback overflowDelegate, ExceptionCallback systemDelegate);

    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Project", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Project(ArgumentExceptionCallback argumentDelegate, ArgumentExceptionCallback argumentNullDelegate, ArgumentExceptionCallback argumentOutOfRangeDelegate);

    static void SetPendingApplicationException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.ApplicationException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingArithmeticException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.ArithmeticException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingDivideByZeroException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.DivideByZeroException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingIndexOutOfRangeException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.IndexOutOfRangeException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingInvalidCastException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.InvalidCastException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingInvalidOperationException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.InvalidOperationException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingIOException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.IO.IOException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingNullReferenceException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.NullReferenceException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingOutOfMemoryException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.OutOfMemoryException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingOverflowException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.OverflowException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingSystemException(string message) {
      PendingExceptionHolder.SetPendingException(new global::System.SystemException(message, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingArgumentException(string message, string paramName) {
      PendingExceptionHolder.SetPendingException(new global::System.ArgumentException(message, paramName, PendingExceptionHolder.TakePendingExceptionValue()));
    }

    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = PendingExceptionHolder.TakePendingExceptionValue();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      PendingExceptionHolder.SetPendingException(new global::System.ArgumentNullException(paramName, message));
    }

    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = PendingExceptionHolder.TakePendingExceptionValue();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      PendingExceptionHolder.SetPendingException(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    static SwigExceptionHelper() {
      SWIGRegisterExceptionCallbacks_JaltaTra_Project(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Project(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  protected static SwigExceptionHelper swigExceptionHelper = new SwigExceptionHelper();

  public class PendingExceptionHolder {
    [ThreadStatic]
    private static Exception pendingException;
    private static int numExceptionsPending;

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void SetPendingException(object exception) {
      if (pendingException != null)
        throw new global::System.ApplicationException((string)global::ResourceLookup.ResourceLookup.GetString(74532) + pendingException.ToString() + (string)global::ResourceLookup.ResourceLookup.GetString(74712), (Exception)exception);
      pendingException = (Exception)exception;
      lock (typeof(PendingExceptionHolder)) {
        numExceptionsPending++;
      }
    }

    public static Exception TakePendingExceptionValue() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock (typeof(PendingExceptionHolder)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  protected class SwigStringHelper {

    public delegate string StringCallback(string message);
    static StringCallback stringDelegate = new StringCallback(CreateString);

    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterStringCallback_JaltaTra_Project", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterStringCallback_JaltaTra_Project(StringCallback stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    static SwigStringHelper() {
      SWIGRegisterStringCallback_JaltaTra_Project(stringDelegate);
    }
  }

  protected static SwigStringHelper swigStringHelper = new SwigStringHelper();

  protected class SwigWStringHelper {

    [return: MarshalAs(UnmanagedType.LPWStr)]
    public delegate string WStringCallback(IntPtr message);
    static WStringCallback wstringDelegate = new WStringCallback(CreateWString);

    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterWStringCallback_JaltaTra_Project", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterWStringCallback_JaltaTra_Project(WStringCallback wstringDelegate);

    static string CreateWString([MarshalAs(UnmanagedType.LPWStr)] IntPtr cString) {
      return Marshal.PtrToStringUni(cString);
    }

    static SwigWStringHelper() {
      SWIGRegisterWStringCallback_JaltaTra_Project(wstringDelegate);
    }
  }


  protected static SwigWStringHelper swigWStringHelper = new SwigWStringHelper();
  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Clear", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_Clear(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Add", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_Add(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_size", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_WStringVector_size(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_capacity", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_WStringVector_capacity(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_reserve", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_WStringVector__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_new_WStringVector__SWIG_0();

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_WStringVector__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_new_WStringVector__SWIG_1(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_WStringVector__SWIG_2", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_new_WStringVector__SWIG_2(int jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_getitemcopy", CharSet=CharSet.Unicode)]
  public static extern string CSharp_WStringVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_getitem", CharSet=CharSet.Unicode)]
  public static extern string CSharp_WStringVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_setitem", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_setitem(HandleRef jarg1, int jarg2, String jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_AddRange", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_GetRange", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_WStringVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Insert", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_Insert(HandleRef jarg1, int jarg2, String jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_InsertRange", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_RemoveAt", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_RemoveRange", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Repeat", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_WStringVector_Repeat(String jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Reverse__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Reverse__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_SetRange", CharSet=CharSet.Unicode)]
  public static extern void CSharp_WStringVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Contains", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_WStringVector_Contains(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_IndexOf", CharSet=CharSet.Unicode)]
  public static extern int CSharp_WStringVector_IndexOf(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_LastIndexOf", CharSet=CharSet.Unicode)]
  public static extern int CSharp_WStringVector_LastIndexOf(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_WStringVector_Remove", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_WStringVector_Remove(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_WStringVector", CharSet=CharSet.Unicode)]
  public static extern void CSharp_delete_WStringVector(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_action_set", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Progress_action_set(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_action_get", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Progress_action_get(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_index_set", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Progress_index_set(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_index_get", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Progress_index_get(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_nrTotal_set", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Progress_nrTotal_set(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_nrTotal_get", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Progress_nrTotal_get(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_nrFailed_set", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Progress_nrFailed_set(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Progress_nrFailed_get", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Progress_nrFailed_get(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Progress", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_new_BC_Progress();

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Progress", CharSet=CharSet.Unicode)]
  public static extern void CSharp_delete_BC_Progress(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfIssues", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfIssues(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueByIndex", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetIssueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfUsers", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfUsers(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetUserByIndex", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetUserByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetTitle", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetTitle(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetDescription", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetDescription(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetId", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetId(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetStartDate", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetStartDate(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetEndDate", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetEndDate(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_Reload", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_Reload(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_ReloadAsync", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_ReloadAsync(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_IsReloadActive", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_IsReloadActive(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_WaitForReloadToFinish", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_WaitForReloadToFinish(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_Refresh", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_Refresh(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_RefreshAsync", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_RefreshAsync(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_IsRefreshActive", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_IsRefreshActive(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_WaitForRefreshToFinish", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_WaitForRefreshToFinish(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_Publish", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_Publish(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_CreateIssue", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_CreateIssue(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_CanRemoveIssueByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_CanRemoveIssueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_RemoveIssueByIndex", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_RemoveIssueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_IsOperationAllowed", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_IsOperationAllowed(HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetProgress", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetProgress(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfAreas", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfAreas(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetAreaLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetAreaLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetAreaActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetAreaActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_HasAreaResponsibleUserByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_HasAreaResponsibleUserByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetAreaResponsibleUserByIndex", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetAreaResponsibleUserByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfMilestones", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfMilestones(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetMilestoneValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetMilestoneValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetMilestoneLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetMilestoneLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetMilestoneActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetMilestoneActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetMilestoneDeadlineByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetMilestoneDeadlineByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetEpochMilestoneDeadlineByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetEpochMilestoneDeadlineByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddMilestone", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddMilestone(HandleRef jarg1, uint jarg2, String jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_Load", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_Load(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_Save", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_Save(HandleRef jarg1, String jarg2, int jarg3);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetAuthor", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetAuthor(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetAuthorIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetAuthorIndex(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_HasResponsibleUser", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_HasResponsibleUser(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetResponsibleUser", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetResponsibleUser(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_SetActiveUser", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_SetActiveUser(HandleRef jarg1, String jarg2, String jarg3, String jarg4, String jarg5);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddUser", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_AddUser(HandleRef jarg1, String jarg2, String jarg3, String jarg4, String jarg5, String jarg6);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetUserIndexByGuid", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetUserIndexByGuid(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_HasActiveError", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_HasActiveError(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetActiveError", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetActiveError(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfMessages", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfMessages(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetMessageByIndex", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetMessageByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfIssueStatuses", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfIssueStatuses(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueStatusLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetIssueStatusLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueStatusValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueStatusValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueStatusActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetIssueStatusActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueStatusIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueStatusIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueStatusIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueStatusIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddIssueStatus", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddIssueStatus(HandleRef jarg1, uint jarg2, String jarg3, bool jarg4);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetDefaultIssueStatusIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetDefaultIssueStatusIndex(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfIssuePriorities", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfIssuePriorities(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssuePriorityLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetIssuePriorityLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssuePriorityValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssuePriorityValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssuePriorityActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetIssuePriorityActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssuePriorityIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssuePriorityIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssuePriorityIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssuePriorityIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddIssuePriority", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddIssuePriority(HandleRef jarg1, uint jarg2, String jarg3, bool jarg4);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetDefaultIssuePriorityIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetDefaultIssuePriorityIndex(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfIssueLabels", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfIssueLabels(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueLabelLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetIssueLabelLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueLabelValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueLabelValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueLabelActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetIssueLabelActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueLabelIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueLabelIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueLabelIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueLabelIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddIssueLabel", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddIssueLabel(HandleRef jarg1, uint jarg2, String jarg3, bool jarg4);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfIssueTypes", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfIssueTypes(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueTypeLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetIssueTypeLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueTypeValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueTypeValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueTypeActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetIssueTypeActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueTypeIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueTypeIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueTypeIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueTypeIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddIssueType", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddIssueType(HandleRef jarg1, uint jarg2, String jarg3, bool jarg4);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetDefaultIssueTypeIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetDefaultIssueTypeIndex(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfIssueVisibilities", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfIssueVisibilities(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueVisibilityLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetIssueVisibilityLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueVisibilityValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueVisibilityValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueVisibilityActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetIssueVisibilityActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueVisibilityIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueVisibilityIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueVisibilityIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueVisibilityIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddIssueVisibility", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddIssueVisibility(HandleRef jarg1, uint jarg2, String jarg3, bool jarg4);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetDefaultIssueVisibilityIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetDefaultIssueVisibilityIndex(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfProjectionTypes", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfProjectionTypes(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetProjectionTypeLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetProjectionTypeLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetProjectionTypeValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetProjectionTypeValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetProjectionTypeIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetProjectionTypeIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetProjectionTypeIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetProjectionTypeIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_AddProjectionType", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_AddProjectionType(HandleRef jarg1, uint jarg2, String jarg3, bool jarg4);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetDefaultProjectionTypeIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetDefaultProjectionTypeIndex(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetExtendedData", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetExtendedData(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_SetExtendedData", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_SetExtendedData(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetNumberOfFavoritesSets", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetNumberOfFavoritesSets(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFavoritesSetByIndex", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetFavoritesSetByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFavoritesSetLabelByIndex", CharSet=CharSet.Unicode)]
  public static extern string CSharp_BC_Project_GetFavoritesSetLabelByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFavoritesSetValueByIndex", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetFavoritesSetValueByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFavoritesSetActiveByIndex", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_GetFavoritesSetActiveByIndex(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFavoritesSetIndex__SWIG_0", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetFavoritesSetIndex__SWIG_0(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFavoritesSetIndex__SWIG_1", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetFavoritesSetIndex__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_HasChanges", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_HasChanges(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_FetchIssuesForClientIssueIds", CharSet=CharSet.Unicode)]
  public static extern void CSharp_BC_Project_FetchIssuesForClientIssueIds(HandleRef jarg1, HandleRef jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_FindIssueByClientIssueId", CharSet=CharSet.Unicode)]
  public static extern int CSharp_BC_Project_FindIssueByClientIssueId(HandleRef jarg1, String jarg2, ref uint count);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_HasField", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_HasField(HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetFieldById", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetFieldById(HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_HasIssue", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_HasIssue(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueByGuid", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_GetIssueByGuid(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_FetchIssueByGuid", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_FetchIssueByGuid(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_GetIssueIndexByGuid", CharSet=CharSet.Unicode)]
  public static extern uint CSharp_BC_Project_GetIssueIndexByGuid(HandleRef jarg1, String jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_IsUnassignedIssueAllowed", CharSet=CharSet.Unicode)]
  public static extern bool CSharp_BC_Project_IsUnassignedIssueAllowed(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Project", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_new_BC_Project();

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Project", CharSet=CharSet.Unicode)]
  public static extern void CSharp_delete_BC_Project(HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Project_SWIGUpcast", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_Project_SWIGUpcast(IntPtr jarg1);
}
}
