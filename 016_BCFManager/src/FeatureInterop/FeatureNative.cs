namespace FeatureInterop {using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
internal class FeatureNative {
  [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Feature_IsActive", CharSet = CharSet.Unicode)]
  public static extern bool IsActive(HandleRef feature);
  [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Feature_GetLimitType", CharSet = CharSet.Unicode)]
  public static extern int GetLimitType(HandleRef feature);
  [DllImport("JaltaTra_csx", EntryPoint = "CSharp_BC_Feature_GetLimit", CharSet = CharSet.Unicode)]
  public static extern int GetLimit(HandleRef feature);
  [DllImport("JaltaTra_csx", EntryPoint = "CSharp_new_BC_Feature", CharSet = CharSet.Unicode)]
  public static extern IntPtr CreateFeature();
  [DllImport("JaltaTra_csx", EntryPoint = "CSharp_delete_BC_Feature", CharSet = CharSet.Unicode)]
  public static extern void DeleteFeature(HandleRef feature);

  protected static ExceptionHelper swigExceptionHelper = null;
  protected static StringHelper swigStringHelper = null;

  protected class ExceptionHelper {
    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentExceptionCallback(string message, string paramName);

    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionCallbacks_JaltaTra_Feature", CharSet = CharSet.Unicode)]
    public static extern void RegisterExceptionCallbacks(ExceptionCallback applicationCallback, ExceptionCallback arithmeticCallback, ExceptionCallback divideByZeroCallback, ExceptionCallback indexOutOfRangeCallback, ExceptionCallback invalidCastCallback, ExceptionCallback invalidOperationCallback, ExceptionCallback ioCallback, ExceptionCallback nullReferenceCallback, ExceptionCallback outOfMemoryCallback, ExceptionCallback overflowCallback, ExceptionCallback systemCallback);
    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Feature", CharSet = CharSet.Unicode)]
    public static extern void RegisterArgumentExceptionCallbacks(ArgumentExceptionCallback argumentCallback, ArgumentExceptionCallback argumentNullCallback, ArgumentExceptionCallback argumentOutOfRangeCallback);

    private static ExceptionCallback applicationDelegate = new ExceptionCallback(SetPendingApplicationException),
      arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException),
      divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException),
      indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException),
      invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException),
      invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException),
      ioDelegate = new ExceptionCallback(SetPendingIOException),
      nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException),
      outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException),
      overflowDelegate = new ExceptionCallback(SetPendingOverflowException),
      systemDelegate = new ExceptionCallback(SetPendingSystemException);
    private static ArgumentExceptionCallback argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException), argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException), argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);

    // Now register the delegates
    static ExceptionHelper() {
      RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);

      RegisterArgumentExceptionCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    private static void SetPendingApplicationException(object c) {
      PendingExceptionManager.StorePendingException(new System.ApplicationException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingArithmeticException(object c) {
      PendingExceptionManager.StorePendingException(new System.ArithmeticException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingDivideByZeroException(object c) {
      PendingExceptionManager.StorePendingException(new System.DivideByZeroException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingIndexOutOfRangeException(object c) {
      PendingExceptionManager.StorePendingException(new System.IndexOutOfRangeException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingInvalidCastException(object c) {
      PendingExceptionManager.StorePendingException(new System.InvalidCastException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingInvalidOperationException(object c) {
      PendingExceptionManager.StorePendingException(new System.InvalidOperationException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingIOException(object c) {
      PendingExceptionManager.StorePendingException(new System.IO.IOException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingNullReferenceException(object c) {
      PendingExceptionManager.StorePendingException(new System.NullReferenceException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingOutOfMemoryException(object c) {
      PendingExceptionManager.StorePendingException(new System.OutOfMemoryException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingOverflowException(object c) {
      PendingExceptionManager.StorePendingException(new System.OverflowException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingSystemException(object c) {
      PendingExceptionManager.StorePendingException(new System.SystemException((string)c, (System.Exception)PendingExceptionManager.TakePendingException()));
    }

    private static void SetPendingArgumentException(object c, object e) {
      PendingExceptionManager.StorePendingException(new System.ArgumentException((string)c, (string)e, (System.Exception)PendingExceptionManager.TakePendingException()));
    }
    private static void SetPendingArgumentNullException(object c, object e) {
      System.Exception innerException = (System.Exception)PendingExceptionManager.TakePendingException();
      if (innerException != null) {
        c = (string)c + ResourceLookup.StringResources.lrOe7brh83(74264) + innerException.Message;
      }
      PendingExceptionManager.StorePendingException(new System.ArgumentNullException((string)e, (string)c));
    }
    private static void SetPendingArgumentOutOfRangeException(object c, object e) {
      System.Exception innerException = (System.Exception)PendingExceptionManager.TakePendingException();
      if (innerException != null) {
        c = (string)c + ResourceLookup.StringResources.lrOe7brh83(74264) + innerException.Message;
      }
      PendingExceptionManager.StorePendingException(new System.ArgumentOutOfRangeException((string)e, (string)c));
    }
  }

  public class PendingExceptionManager {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void StorePendingException(object c) {
      if (pendingException != null) {
        throw new ApplicationException(ResourceLookup.StringResources.lrOe7brh83(74304) + pendingException.ToString() + ResourceLookup.StringResources.lrOe7brh83(74484), (Exception)c);
      }
      pendingException = (Exception)c;
      lock (typeof(PendingExceptionManager)) {
        numExceptionsPending++;
      }
    }

    public static Exception TakePendingException() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock (typeof(PendingExceptionManager)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  protected class StringHelper {
    public delegate string StringCallback(string message);

    [DllImport("JaltaTra_csx", EntryPoint = "SWIGRegisterStringCallback_JaltaTra_Feature", CharSet = CharSet.Unicode)]
    public static extern void RegisterStringCallback(StringCallback callback);

    private static StringCallback stringDelegate = new StringCallback(CreateString);

    private static string CreateString(object c) {
      return (string)c;
    }

    static StringHelper() {
      RegisterStringCallback(stringDelegate);
    }
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static FeatureNative() {
    EnsureInitialized();

    swigExceptionHelper = new ExceptionHelper();

    swigStringHelper = new StringHelper();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public FeatureNative() {
    EnsureInitialized();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsureInitialized() {
    Runtime.StartupHelper.EnsureInitialized();
  }
} }
