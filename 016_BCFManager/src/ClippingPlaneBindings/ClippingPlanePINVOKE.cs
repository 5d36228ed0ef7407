using System;
using System.Runtime.InteropServices;

namespace ClippingPlaneBindings {

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
internal partial class ClippingPlanePINVOKE {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
  protected static ExceptionHelper swigExceptionHelper;
  protected static StringHelper swigStringHelper;

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_ClippingPlane", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_new_BC_ClippingPlane();

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ClippingPlane_GetDirection", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_ClippingPlane_GetDirection(HandleRef p0);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ClippingPlane_GetLocation", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_ClippingPlane_GetLocation(HandleRef p0);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_ClippingPlane", CharSet=CharSet.Unicode)]
  public static extern void CSharp_delete_BC_ClippingPlane(HandleRef p0);

  [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_ClippingPlane_SWIGUpcast", CharSet=CharSet.Unicode)]
  public static extern IntPtr CSharp_BC_ClippingPlane_SWIGUpcast(IntPtr p0);

  static ClippingPlanePINVOKE() {
    InitializeNative();
    swigExceptionHelper = new ExceptionHelper();
    swigStringHelper = new StringHelper();
  }

  public ClippingPlanePINVOKE() {
    InitializeNative();
    InitializeInstance(this);
  }

  internal static void InitializeNative() {
    global::Runtime.StartupHelper.EnsureInitialized();
  }

  protected partial class ExceptionHelper {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    public delegate void ExceptionCallback(string message);
    public delegate void ArgumentExceptionCallback(string message, string paramName);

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
    private static ArgumentExceptionCallback argumentDelegate;
    private static ArgumentExceptionCallback argumentNullDelegate;
    private static ArgumentExceptionCallback argumentOutOfRangeDelegate;

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_ClippingPlane", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_ClippingPlane(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, ExceptionCallback p9, ExceptionCallback p10);

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ClippingPlane", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ClippingPlane(ArgumentExceptionCallback p0, ArgumentExceptionCallback p1, ArgumentExceptionCallback p2);

    static void SetPendingApplicationException(object message) {
      ApplicationException e = new ApplicationException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingArithmeticException(object message) {
      ArithmeticException e = new ArithmeticException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingDivideByZeroException(object message) {
      DivideByZeroException e = new DivideByZeroException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingIndexOutOfRangeException(object message) {
      IndexOutOfRangeException e = new IndexOutOfRangeException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingInvalidCastException(object message) {
      InvalidCastException e = new InvalidCastException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingInvalidOperationException(object message) {
      InvalidOperationException e = new InvalidOperationException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingIOException(object message) {
      System.IO.IOException e = new System.IO.IOException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingNullReferenceException(object message) {
      NullReferenceException e = new NullReferenceException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingOutOfMemoryException(object message) {
      OutOfMemoryException e = new OutOfMemoryException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingOverflowException(object message) {
      OverflowException e = new OverflowException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingSystemException(object message) {
      SystemException e = new SystemException((string)message, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingArgumentException(object message, object paramName) {
      ArgumentException e = new ArgumentException((string)message, (string)paramName, (Exception)RetrievePendingException());
      SetPendingException(e);
    }

    static void SetPendingArgumentNullException(object message, object paramName) {
      Exception e = (Exception)RetrievePendingException();
      if (e != null)
        message = ConcatMessages(message, GetResourceString(74264), GetExceptionMessage(e));
      SetPendingException(new ArgumentNullException((string)paramName, (string)message));
    }

    static void SetPendingArgumentOutOfRangeException(object message, object paramName) {
      Exception e = (Exception)RetrievePendingException();
      if (e != null)
        message = ConcatMessages(message, GetResourceString(74264), GetExceptionMessage(e));
      SetPendingException(new ArgumentOutOfRangeException((string)paramName, (string)message));
    }

    static ExceptionHelper() {
      EnsureNativeLoaded();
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
      argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
      argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
      argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
      SWIGRegisterExceptionCallbacks_JaltaTra_ClippingPlane(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      SWIGRegisterExceptionArgumentCallbacks_JaltaTra_ClippingPlane(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    public ExceptionHelper() {
      EnsureNativeLoaded();
      InitializeInstance(this);
    }

    internal static object RetrievePendingException() {
      return PendingException.TakePending();
    }

    internal static void SetPendingException(object c) {
      PendingException.Set(c);
    }

    internal static object GetResourceString(int c) {
      return global::ResourceLookup.StringResources.lrOe7brh83(c);
    }

    internal static object GetExceptionMessage(object c) {
      return ((Exception)c).Message;
    }

    internal static object ConcatMessages(object c, object e, object g) {
      return string.Concat((string)c, (string)e, (string)g);
    }

    internal static void EnsureNativeLoaded() {
      global::Runtime.StartupHelper.EnsureInitialized();
    }
  }

  public partial class PendingException {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    [ThreadStatic]
    static Exception pendingException = null;
    static int numExceptionsPending = 0;
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(object exception) {
      if (pendingException != null)
        throw new ApplicationException((string)ConcatMessages(GetResourceString(74304), pendingException.ToString(), GetResourceString(74484)), (Exception)exception);
      pendingException = (Exception)exception;
      Type type = GetTypeFromHandle(GetTypeHandle(33554599));
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(type, ref lockTaken);
        numExceptionsPending++;
      }
      finally {
        if (lockTaken)
          ExitMonitor(type);
      }
    }

    public static Exception TakePending() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          Type type = GetTypeFromHandle(GetTypeHandle(33554599));
          bool lockTaken = false;
          try {
            System.Threading.Monitor.Enter(type, ref lockTaken);
            numExceptionsPending--;
          }
          finally {
            if (lockTaken)
              ExitMonitor(type);
          }
        }
      }
      return e;
    }

    public PendingException() {
      InitializeNative();
      InitializeInstance(this);
    }

    internal static object GetResourceString(int c) {
      return global::ResourceLookup.StringResources.lrOe7brh83(c);
    }

    internal static object ConcatMessages(object c, object e, object g) {
      return string.Concat((string)c, (string)e, (string)g);
    }

    internal static RuntimeTypeHandle GetTypeHandle(int token) {
      return global::ReflectionSupport.TokenResolver.Wo4wJIX3hDoGd(token);
    }

    internal static Type GetTypeFromHandle(RuntimeTypeHandle c) {
      return Type.GetTypeFromHandle(c);
    }

    internal static void ExitMonitor(object c) {
      System.Threading.Monitor.Exit(c);
    }

    internal static void InitializeNative() {
      global::Runtime.StartupHelper.EnsureInitialized();
    }
  }

  protected partial class StringHelper {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    public delegate string StringCallback(string message);
    static StringCallback stringDelegate;

    static string CreateString(object c) {
      return (string)(c);
    }

    [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_ClippingPlane", CharSet=CharSet.Unicode)]
    public static extern void SWIGRegisterStringCallback_JaltaTra_ClippingPlane(StringCallback p0);

    static StringHelper() {
      InitializeNative();
      stringDelegate = new StringCallback(CreateString);
      SWIGRegisterStringCallback_JaltaTra_ClippingPlane(stringDelegate);
    }

    public StringHelper() {
      InitializeNative();
      InitializeInstance(this);
    }

    internal static void InitializeNative() {
      global::Runtime.StartupHelper.EnsureInitialized();
    }
  }
}
}
