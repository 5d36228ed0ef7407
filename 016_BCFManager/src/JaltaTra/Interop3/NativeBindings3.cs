using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace JaltaTra.Interop3 {

[GeneratedCode("SWIG", "3.0.2")]
internal class NativeBindings3 {

  protected static NativeBindings3.ExceptionCallbacks swigExceptionHelper;

  protected static NativeBindings3.StringCallbacks swigStringHelper;

  static NativeBindings3() {
    InitializeRuntime();
    swigExceptionHelper = new NativeBindings3.ExceptionCallbacks();
    swigStringHelper = new NativeBindings3.StringCallbacks();
  }

  internal static void InitializeRuntime() {
    global::RuntimeSupport.Bootstrapper.Initialize();
  }

  protected class ExceptionCallbacks {

    private static ExceptionCallback applicationDelegate;
    private static ExceptionCallback arithmeticDelegate;
    private static ExceptionCallback divideByZeroDelegate;
    private static ExceptionCallback indexOutOfRangeDelegate;
    private static ExceptionCallback invalidCastDelegate;
    private static ExceptionCallback invalidOperationDelegate;
    private static ExceptionCallback ioDelegate;
    private static ExceptionCallback nullReferenceDelegate;
    private static ExceptionCallback outOfMemoryDelegate;
    private static ExceptionCallback overflowDelegate;
    private static ExceptionCallback systemDelegate;

    private static ArgumentCallback argumentDelegate;
    private static ArgumentCallback argumentNullDelegate;
    private static ArgumentCallback argumentOutOfRangeDelegate;

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Enumerations", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_Enumerations(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, ExceptionCallback p9, ExceptionCallback p10);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Enumerations", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Enumerations(ArgumentCallback p0, ArgumentCallback p1, ArgumentCallback p2);

    private static void SetPendingApplicationException(string message) {
      PendingExceptionState.RegisterPendingException(new ApplicationException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingArithmeticException(string message) {
      PendingExceptionState.RegisterPendingException(new ArithmeticException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingDivideByZeroException(string message) {
      PendingExceptionState.RegisterPendingException(new DivideByZeroException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingIndexOutOfRangeException(string message) {
      PendingExceptionState.RegisterPendingException(new IndexOutOfRangeException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingInvalidCastException(string message) {
      PendingExceptionState.RegisterPendingException(new InvalidCastException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingInvalidOperationException(string message) {
      PendingExceptionState.RegisterPendingException(new InvalidOperationException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingIOException(string message) {
      PendingExceptionState.RegisterPendingException(new System.IO.IOException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingNullReferenceException(string message) {
      PendingExceptionState.RegisterPendingException(new NullReferenceException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingOutOfMemoryException(string message) {
      PendingExceptionState.RegisterPendingException(new OutOfMemoryException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingOverflowException(string message) {
      PendingExceptionState.RegisterPendingException(new OverflowException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingSystemException(string message) {
      PendingExceptionState.RegisterPendingException(new SystemException(message, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingArgumentException(string message, string paramName) {
      PendingExceptionState.RegisterPendingException(new ArgumentException(message, paramName, PendingExceptionState.TakePendingException()));
    }

    private static void SetPendingArgumentNullException(string message, string paramName) {
      Exception inner = PendingExceptionState.TakePendingException();
      if (inner != null) {
        message = string.Concat(message, (string)global::ResourceLookup.ResourceLookup.GetString(74492), inner.Message);
      }
      PendingExceptionState.RegisterPendingException(new ArgumentNullException(paramName, message));
    }

    private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception inner = PendingExceptionState.TakePendingException();
      if (inner != null) {
        message = string.Concat(message, (string)global::ResourceLookup.ResourceLookup.GetString(74492), inner.Message);
      }
      PendingExceptionState.RegisterPendingException(new ArgumentOutOfRangeException(paramName, message));
    }

    static ExceptionCallbacks() {
      NativeBindings3.InitializeRuntime();
      applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
      arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
      divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
      indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
      invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
      invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
      ioDelegate = new ExceptionCallback(SetPendingIOException);
      nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
      outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
      overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
      systemDelegate = new ExceptionCallback(SetPendingSystemException);
      argumentDelegate = new ArgumentCallback(SetPendingArgumentException);
      argumentNullDelegate = new ArgumentCallback(SetPendingArgumentNullException);
      argumentOutOfRangeDelegate = new ArgumentCallback(SetPendingArgumentOutOfRangeException);

      SWIGRegisterExceptionCallbacks_JaltaTra_Enumerations(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Enumerations(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    public delegate void ArgumentCallback(string message, string paramName);

    public delegate void ExceptionCallback(string message);
  }

  public class PendingExceptionState {

    [ThreadStatic]
    private static Exception pendingException;

    private static int numExceptionsPending;

    public static bool Pending {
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

    public static void RegisterPendingException(object e) {
      if (pendingException != null) {
        throw new ApplicationException(string.Concat((string)global::ResourceLookup.ResourceLookup.GetString(74532), pendingException.ToString(), (string)global::ResourceLookup.ResourceLookup.GetString(74712)), (Exception)e);
      }
      pendingException = (Exception)e;
      Type lockType = Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554645));
      lock (lockType) {
        numExceptionsPending++;
      }
    }

    public static Exception TakePendingException() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          Type lockType = Type.GetTypeFromHandle(global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(33554645));
          lock (lockType) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  protected class StringCallbacks {

    private static StringCallback stringDelegate;

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Enumerations", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterStringCallback_JaltaTra_Enumerations(StringCallback p0);

    private static string CreateString(string cString) {
      return cString;
    }

    static StringCallbacks() {
      NativeBindings3.InitializeRuntime();
      stringDelegate = new StringCallback(CreateString);
      SWIGRegisterStringCallback_JaltaTra_Enumerations(stringDelegate);
    }

    public delegate string StringCallback(string message);
  }
}
}
