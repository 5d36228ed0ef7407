using System;
using System.Runtime.InteropServices;

namespace ControllableDataInterop {

[System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
internal class ControllableDataNative {
  protected class ExceptionHandlers {
    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentCallback(string message, string paramName);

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

    static ArgumentCallback argumentDelegate = new ArgumentCallback(SetPendingArgumentException);
    static ArgumentCallback argumentNullDelegate = new ArgumentCallback(SetPendingArgumentNullException);
    static ArgumentCallback argumentOutOfRangeDelegate = new ArgumentCallback(SetPendingArgumentOutOfRangeException);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_ControllableData", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_ControllableData(
      ExceptionCallback applicationDelegate,
      ExceptionCallback arithmeticDelegate, 
      ExceptionCallback divideByZeroDelegate, 
      ExceptionCallback indexOutOfRangeDelegate, 
      ExceptionCallback invalidCastDelegate,
      ExceptionCallback invalidOperationDelegate,
      ExceptionCallback ioDelegate,
      ExceptionCallback nullReferenceDelegate,
      ExceptionCallback outOfMemoryDelegate, 
      ExceptionCallback overflowDelegate, 
      ExceptionCallback systemExceptionDelegate
    );

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ControllableData", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_JaltaTra_ControllableData(
      ArgumentCallback argumentDelegate,
      ArgumentCallback argumentNullDelegate, 
      ArgumentCallback argumentOutOfRangeDelegate
    );

    static void SetPendingApplicationException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.ApplicationException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingArithmeticException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.ArithmeticException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingDivideByZeroException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.DivideByZeroException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingIndexOutOfRangeException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.IndexOutOfRangeException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingInvalidCastException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.InvalidCastException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingInvalidOperationException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.InvalidOperationException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingIOException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.IO.IOException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingNullReferenceException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.NullReferenceException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingOutOfMemoryException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.OutOfMemoryException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingOverflowException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.OverflowException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingSystemException(
      string message
    ) {
      PendingExceptionStore.SetPendingException(new System.SystemException(message,
        PendingExceptionStore.Retrieve()));
    }

    static void SetPendingArgumentException(
      string message, 
      string paramName
    ) {
      PendingExceptionStore.SetPendingException(new System.ArgumentException(message, 
        paramName, PendingExceptionStore.Retrieve()));
    }

    static void SetPendingArgumentNullException(
      string message, 
      string paramName
    ) {
      Exception e = PendingExceptionStore.Retrieve();
      if (e != null)
         message = message + " Inner Exception: " + e.Message;
      PendingExceptionStore.SetPendingException(new System.ArgumentNullException(paramName, 
        message));
    }

    static void SetPendingArgumentOutOfRangeException(
      string message, 
      string paramName
    ) {
      Exception e = PendingExceptionStore.Retrieve();
      if (e != null)
         message = message + " Inner Exception: " + e.Message;
      PendingExceptionStore.SetPendingException(new System.ArgumentOutOfRangeException(paramName, 
        message));
    }

    static ExceptionHandlers() {
      SWIGRegisterExceptionCallbacks_JaltaTra_ControllableData(
        applicationDelegate,
        arithmeticDelegate,
        divideByZeroDelegate, 
        indexOutOfRangeDelegate,
        invalidCastDelegate,
        invalidOperationDelegate,
        ioDelegate,
        nullReferenceDelegate,
        outOfMemoryDelegate, 
        overflowDelegate, 
        systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_JaltaTra_ControllableData(
        argumentDelegate, 
        argumentNullDelegate, 
        argumentOutOfRangeDelegate);
    }
  }
  
  protected static ExceptionHandlers swigExceptionHelper;

  public class PendingExceptionStore {
    [System.ThreadStatic]
    private static System.Exception pendingException;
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

    public static void SetPendingException(System.Exception e) {
      if (pendingException != null)
        throw new System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(ControllableDataNative)) {
	numExceptionsPending++;
      }     
    }

    public static System.Exception Retrieve() {
      System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(ControllableDataNative)) {
	    numExceptionsPending--;
	  }
        }
      }
      return e;
    }
  }


  protected class StringCallbackRegistry {

    public delegate string StringCallback(string message);
    static StringCallback stringDelegate = new StringCallback(CreateString);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_ControllableData", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterStringCallback_JaltaTra_ControllableData(StringCallback stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    static StringCallbackRegistry() {
      SWIGRegisterStringCallback_JaltaTra_ControllableData(stringDelegate);
    }
  }

  protected static StringCallbackRegistry swigStringHelper;
  
  static ControllableDataNative() {
    swigExceptionHelper = new ExceptionHandlers();
    swigStringHelper = new StringCallbackRegistry();
  }


  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_ControllableData", CharSet=CharSet.Unicode)]
  public static extern System.IntPtr CSharp_new_BC_ControllableData();

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_ControllableData", CharSet=CharSet.Unicode)]
  public static extern void CSharp_delete_BC_ControllableData(HandleRef jarg1);
}

}
