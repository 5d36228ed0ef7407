using System;
using System.Runtime.InteropServices;

namespace JaltaTra.User {

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
internal partial class UserNativeMethods {
  internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
  protected static ExceptionHelper swigExceptionHelper = null;

  protected static StringHelper swigStringHelper = null;

  protected static WStringHelper swigWStringHelper = null;

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetName", CharSet=CharSet.Unicode)]
  public static extern string GetName(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetFirstName", CharSet=CharSet.Unicode)]
  public static extern string GetFirstName(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetLastName", CharSet=CharSet.Unicode)]
  public static extern string GetLastName(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetEmail", CharSet=CharSet.Unicode)]
  public static extern string GetEmail(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetGuid", CharSet=CharSet.Unicode)]
  public static extern string GetGuid(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_CanBecomeOwner", CharSet=CharSet.Unicode)]
  public static extern bool CanBecomeOwner(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_CanBecomeApprover", CharSet=CharSet.Unicode)]
  public static extern bool CanBecomeApprover(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_CanBeNotified", CharSet=CharSet.Unicode)]
  public static extern bool CanBeNotified(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_IsDeleted", CharSet=CharSet.Unicode)]
  public static extern bool IsDeleted(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_IsProjectLeader", CharSet=CharSet.Unicode)]
  public static extern bool IsProjectLeader(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetInitials", CharSet=CharSet.Unicode)]
  public static extern string GetInitials(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_IsOperationAllowed", CharSet=CharSet.Unicode)]
  public static extern bool IsOperationAllowed(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetRole", CharSet=CharSet.Unicode)]
  public static extern int GetRole(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetCompany", CharSet=CharSet.Unicode)]
  public static extern string GetCompany(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_User_GetAvatar", CharSet=CharSet.Unicode)]
  public static extern IntPtr GetAvatar(System.Runtime.InteropServices.HandleRef jarg1);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_User", CharSet=CharSet.Unicode)]
  public static extern IntPtr CreateBcUser();

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_User", CharSet=CharSet.Unicode)]
  public static extern void DeleteBcUser(System.Runtime.InteropServices.HandleRef jarg1);

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static UserNativeMethods() {
    EnsureLoaded();
    swigExceptionHelper = new ExceptionHelper();
    swigStringHelper = new StringHelper();
    swigWStringHelper = new WStringHelper();
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public UserNativeMethods() {
    EnsureLoaded();
    RegisterInstance(this);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsureLoaded() {
    global::RuntimeSupport.Bootstrapper.Initialize();
  }

  protected partial class ExceptionHelper {
    internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_User", CharSet=CharSet.Unicode)]
    public static extern void RegisterExceptionCallbacks(ExceptionHelper.ExceptionCallback jarg1, ExceptionHelper.ExceptionCallback jarg2, ExceptionHelper.ExceptionCallback jarg3, ExceptionHelper.ExceptionCallback jarg4, ExceptionHelper.ExceptionCallback jarg5, ExceptionHelper.ExceptionCallback jarg6, ExceptionHelper.ExceptionCallback jarg7, ExceptionHelper.ExceptionCallback jarg8, ExceptionHelper.ExceptionCallback jarg9, ExceptionHelper.ExceptionCallback jarg10, ExceptionHelper.ExceptionCallback jarg11);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_User", CharSet=CharSet.Unicode)]
    public static extern void RegisterExceptionArgumentCallbacks(ExceptionHelper.ArgumentExceptionCallback jarg1, ExceptionHelper.ArgumentExceptionCallback jarg2, ExceptionHelper.ArgumentExceptionCallback jarg3);

    private static ExceptionHelper.ExceptionCallback applicationDelegate;
    private static ExceptionHelper.ExceptionCallback arithmeticDelegate;
    private static ExceptionHelper.ExceptionCallback divideByZeroDelegate;
    private static ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate;
    private static ExceptionHelper.ExceptionCallback invalidCastDelegate;
    private static ExceptionHelper.ExceptionCallback invalidOperationDelegate;
    private static ExceptionHelper.ExceptionCallback ioDelegate;
    private static ExceptionHelper.ExceptionCallback nullReferenceDelegate;
    private static ExceptionHelper.ExceptionCallback outOfMemoryDelegate;
    private static ExceptionHelper.ExceptionCallback overflowDelegate;
    private static ExceptionHelper.ExceptionCallback systemDelegate;
    private static ExceptionHelper.ArgumentExceptionCallback argumentDelegate;
    private static ExceptionHelper.ArgumentExceptionCallback argumentNullDelegate;
    private static ExceptionHelper.ArgumentExceptionCallback argumentOutOfRangeDelegate;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingApplicationException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.ApplicationException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArithmeticException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.ArithmeticException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingDivideByZeroException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.DivideByZeroException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingIndexOutOfRangeException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.IndexOutOfRangeException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingInvalidCastException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.InvalidCastException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingInvalidOperationException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.InvalidOperationException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingIOException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.IO.IOException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingNullReferenceException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.NullReferenceException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingOutOfMemoryException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.OutOfMemoryException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingOverflowException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.OverflowException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingSystemException(string message) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.SystemException(message, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentException(string message, string paramName) {
      Exception innerException = (Exception)GetPendingException();
      var exception = new System.ArgumentException(message, paramName, innerException);
      SetPendingException(exception);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentNullException(string message, string paramName) {
      Exception innerException = (Exception)GetPendingException();
      if (innerException != null) {
        message = (string)ConcatStrings(message, GetMessageString(74492), GetExceptionMessage(innerException));
      }

      {
        SetPendingException(new System.ArgumentNullException(paramName, message));
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception innerException = (Exception)GetPendingException();
      if (innerException != null) {
        message = (string)ConcatStrings(message, GetMessageString(74492), GetExceptionMessage(innerException));
      }

      {
        SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ExceptionHelper() {
      EnsureLoaded();
      applicationDelegate = new ExceptionHelper.ExceptionCallback(SetPendingApplicationException);
      arithmeticDelegate = new ExceptionHelper.ExceptionCallback(SetPendingArithmeticException);
      divideByZeroDelegate = new ExceptionHelper.ExceptionCallback(SetPendingDivideByZeroException);
      indexOutOfRangeDelegate = new ExceptionHelper.ExceptionCallback(SetPendingIndexOutOfRangeException);
      invalidCastDelegate = new ExceptionHelper.ExceptionCallback(SetPendingInvalidCastException);
      invalidOperationDelegate = new ExceptionHelper.ExceptionCallback(SetPendingInvalidOperationException);
      ioDelegate = new ExceptionHelper.ExceptionCallback(SetPendingIOException);
      nullReferenceDelegate = new ExceptionHelper.ExceptionCallback(SetPendingNullReferenceException);
      outOfMemoryDelegate = new ExceptionHelper.ExceptionCallback(SetPendingOutOfMemoryException);
      overflowDelegate = new ExceptionHelper.ExceptionCallback(SetPendingOverflowException);
      systemDelegate = new ExceptionHelper.ExceptionCallback(SetPendingSystemException);
      argumentDelegate = new ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentException);
      argumentNullDelegate = new ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentNullException);
      argumentOutOfRangeDelegate = new ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);

      RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      RegisterExceptionArgumentCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ExceptionHelper() {
      EnsureLoaded();
      RegisterInstance(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetPendingException() {
      return UserNativeMethods.PendingException.TakePendingException();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPendingException(object jarg0) {
      UserNativeMethods.PendingException.SetPendingException(jarg0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMessageString(int jarg0) {
      return global::ResourceLookup.ResourceLookup.GetString(jarg0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object jarg0) {
      return ((System.Exception)jarg0).Message;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object jarg0, object jarg1, object jarg2) {
      return (string)jarg0 + (string)jarg1 + (string)jarg2;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentExceptionCallback(string message, string paramName);
  }

  public partial class PendingException {
    internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    public static bool Pending {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        bool ret = false;
        if ((numExceptionsPending > 0) && (pendingException != null))
          ret = true;
        return ret;
      }
    }

    [System.ThreadStatic]
    private static System.Exception pendingException = null;
    private static int numExceptionsPending = 0;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetPendingException(object jarg0) {
      {
        if (pendingException != null) {
          throw new System.ApplicationException((string)ConcatStrings(GetMessageString(74532), pendingException.ToString(), GetMessageString(74712)), (System.Exception)jarg0);
        } else {
          pendingException = (System.Exception)jarg0;
        }

        System.Type exceptionsType = GetTypeFromHandle(GetTypeHandle(33554757));
        bool lockTaken = false;
        try {
          System.Threading.Monitor.Enter(exceptionsType, ref lockTaken);
          numExceptionsPending++;
        } finally {
          if (lockTaken)
            ExitMonitor(exceptionsType);
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Exception TakePendingException() {
      System.Exception ret = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          ret = pendingException;
          pendingException = null;

          System.Type exceptionsType = GetTypeFromHandle(GetTypeHandle(33554757));
          bool lockTaken = false;
          try {
            System.Threading.Monitor.Enter(exceptionsType, ref lockTaken);
            numExceptionsPending--;
          } finally {
            if (lockTaken)
              ExitMonitor(exceptionsType);
          }
        }
      }

      return ret;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PendingException() {
      EnsureLoaded();
      RegisterInstance(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMessageString(int jarg0) {
      return global::ResourceLookup.ResourceLookup.GetString(jarg0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object jarg0, object jarg1, object jarg2) {
      return (string)jarg0 + (string)jarg1 + (string)jarg2;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.RuntimeTypeHandle GetTypeHandle(int token) {
      return global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle jarg0) {
      return System.Type.GetTypeFromHandle(jarg0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ExitMonitor(object jarg0) {
      System.Threading.Monitor.Exit(jarg0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }
  }

  protected partial class StringHelper {
    internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_User", CharSet=CharSet.Unicode)]
    public static extern void RegisterStringCallback(StringHelper.StringCallback jarg1);

    private static StringHelper.StringCallback stringDelegate;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string CreateString(string message) {
      return message;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static StringHelper() {
      EnsureLoaded();
      stringDelegate = new StringHelper.StringCallback(CreateString);
      RegisterStringCallback(stringDelegate);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StringHelper() {
      EnsureLoaded();
      RegisterInstance(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    public delegate string StringCallback(string message);
  }

  protected partial class WStringHelper {
    internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_User", CharSet=CharSet.Unicode)]
    public static extern void RegisterWStringCallback(WStringHelper.WStringCallback jarg1);

    private static WStringHelper.WStringCallback wstringDelegate;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string CreateWString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]System.IntPtr message) {
      return (string)PtrToStringUni(message);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static WStringHelper() {
      EnsureLoaded();
      wstringDelegate = new WStringHelper.WStringCallback(CreateWString);
      RegisterWStringCallback(wstringDelegate);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public WStringHelper() {
      EnsureLoaded();
      RegisterInstance(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object PtrToStringUni(System.IntPtr jarg0) {
      return System.Runtime.InteropServices.Marshal.PtrToStringUni(jarg0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
    public delegate string WStringCallback(System.IntPtr message);
  }
}

}
