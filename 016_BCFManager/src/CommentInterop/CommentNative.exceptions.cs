/*
 * Bridges errors and strings from the native JaltaTra_csx library into .NET. When CommentNative
 * initializes, ExceptionHelper registers eleven message-only callbacks and three
 * message-plus-parameter callbacks with the native side. Native code calls them to build a
 * matching .NET exception and store it in PendingExceptions, and managed code reads it back
 * through Pending and Take. Each callback takes any exception already stored and chains it onto
 * the new one, so only one pending exception per thread exists at a time. StringHelper and
 * WStringHelper register callbacks that native code uses to turn its strings into managed strings.
 */
namespace CommentInterop {
    using System;
    using System.Runtime.InteropServices;

  internal partial class CommentNative {

    /// <summary>
    /// These instances exist so that creating them runs the helpers' static constructors, and with
    /// them the callback registration, during CommentNative's type initialization.
    /// </summary>
    protected static ExceptionHelper swigExceptionHelper = new ExceptionHelper();

    protected static StringHelper swigStringHelper = new StringHelper();
    protected static WStringHelper swigWStringHelper = new WStringHelper();

    protected class ExceptionHelper {
      /// <summary>
      /// The eleven delegates must be passed in the order jarg1 to jarg11 that the native side
      /// expects. Swapping two would map native errors to the wrong .NET exception type.
      /// </summary>
      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Comment", CharSet=CharSet.Unicode)]
      public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_Comment(ExceptionCallback jarg1, ExceptionCallback jarg2, ExceptionCallback jarg3, ExceptionCallback jarg4, ExceptionCallback jarg5, ExceptionCallback jarg6, ExceptionCallback jarg7, ExceptionCallback jarg8, ExceptionCallback jarg9, ExceptionCallback jarg10, ExceptionCallback jarg11);

      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Comment", CharSet=CharSet.Unicode)]
      public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Comment(ArgumentExceptionCallback jarg1, ArgumentExceptionCallback jarg2, ArgumentExceptionCallback jarg3);

      /// <summary>
      /// The delegates are held in static fields so the garbage collector never collects them while
      /// native code still holds their function pointers.
      /// </summary>
      static private ExceptionCallback applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
      static private ExceptionCallback arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
      static private ExceptionCallback divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
      static private ExceptionCallback indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
      static private ExceptionCallback invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
      static private ExceptionCallback invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
      static private ExceptionCallback ioDelegate = new ExceptionCallback(SetPendingIOException);
      static private ExceptionCallback nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
      static private ExceptionCallback outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
      static private ExceptionCallback overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
      static private ExceptionCallback systemDelegate = new ExceptionCallback(SetPendingSystemException);

      static private ArgumentExceptionCallback argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
      static private ArgumentExceptionCallback argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
      static private ArgumentExceptionCallback argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static ExceptionHelper() {
        // Registration happens once per process, in the static constructor, before any native call
        // that could raise an error through these callbacks.
        SWIGRegisterExceptionCallbacks_JaltaTra_Comment(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
        SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Comment(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingApplicationException( object c) { 
        // Take runs before Set for two reasons. It turns any exception already pending into the
        // inner exception of the new one. It also empties the slot, since Set throws if the slot
        // is occupied.
        PendingExceptions.Set(new System.ApplicationException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingArithmeticException( object c) { 
        PendingExceptions.Set(new System.ArithmeticException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingDivideByZeroException( object c) { 
        PendingExceptions.Set(new System.DivideByZeroException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingIndexOutOfRangeException( object c) { 
        PendingExceptions.Set(new System.IndexOutOfRangeException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingInvalidCastException( object c) { 
        PendingExceptions.Set(new System.InvalidCastException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingInvalidOperationException( object c) { 
        PendingExceptions.Set(new System.InvalidOperationException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingIOException( object c) { 
        PendingExceptions.Set(new System.IO.IOException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingNullReferenceException( object c) { 
        PendingExceptions.Set(new System.NullReferenceException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingOutOfMemoryException( object c) { 
        PendingExceptions.Set(new System.OutOfMemoryException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingOverflowException( object c) { 
        PendingExceptions.Set(new System.OverflowException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingSystemException( object c) { 
        PendingExceptions.Set(new System.SystemException( (string)c, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingArgumentException( object c, object e ) { 
        // The message c and the parameter name e are both cast from object, so native code must
        // supply strings or null.
        PendingExceptions.Set(new System.ArgumentException( (string)c, (string)e, PendingExceptions.Take() )); 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingArgumentNullException( object c, object e ) {        
        // ArgumentNullException has no constructor that takes a parameter name, a message and an
        // inner exception together, so the earlier exception survives only as text. For example, c
        // "value missing" with a pending message "bad id" becomes "value missing Inner Exception:
        // bad id".
        Exception even; 
        even = PendingExceptions.Take()
        ; if (even != null) {
          c = c + " Inner Exception: " + even.Message;
        }
        // The argument order is paramName first, then message, so e goes before c here. The
        // opposite order is used in ArgumentException above.
        PendingExceptions.Set(new System.ArgumentNullException( (string)e, (string)c ));
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private void SetPendingArgumentOutOfRangeException( object c, object e ) { 
        Exception even; 
        // Uses the same folding as the null case: the message of any earlier pending exception is
        // appended to c, and that exception object is then dropped.
        even = PendingExceptions.Take()
        ; if (even != null) {
          c = c + " Inner Exception: " + even.Message;
        }
        PendingExceptions.Set(new System.ArgumentOutOfRangeException( (string)e, (string)c ));
      }

      public delegate void ExceptionCallback(string message);
      public delegate void ArgumentExceptionCallback(string message, string paramName);
    }

    /// <summary>
    /// pendingException is ThreadStatic, so each thread has its own slot. numExceptionsPending is
    /// shared across all threads and changed only under a lock.
    /// </summary>
    public class PendingExceptions {
      [ThreadStatic]
      static private Exception pendingException = null;
      static private int numExceptionsPending = 0;
 
      /// <summary>
      /// Returns true only when the shared counter is positive and the calling thread's own slot
      /// holds an exception. The counter alone can be positive because of another thread.
      /// </summary>
      public static bool Pending {
        get {
          bool pending = false;
          if (numExceptionsPending > 0)
            if (pendingException != null)
              pending = true;
          return pending;
        } 
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      public static void Set( object e ) {
        // Accepts an exception only into an empty slot. If one is already waiting, it throws an
        // ApplicationException describing both, with the new exception as the inner exception.
        if (pendingException == null) {
          pendingException = (Exception)e;
          // Locks on typeof(CommentNative) because the counter is shared between threads, while
          // the slot just written is private to this thread.
          lock (typeof(CommentNative)) { 
            numExceptionsPending++;
          }
        }
        else
          throw new ApplicationException("Exception raised in director callback with also another exception left unprocessed. " + pendingException.ToString() + " followed by ", (Exception)e);
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("globalization", "CA1303", Justification="This is not a publicly visible message.")]
      public static Exception Take() {
        Exception e = null;
        if (numExceptionsPending > 0)
          if (pendingException != null) {
            e = pendingException;
            pendingException = null;
            lock (typeof(CommentNative)) { 
              numExceptionsPending--;
            }
          }
        return e;
      }

    }


    /// <summary>
    /// Gives native code a callback that produces a managed string. CreateString returns its
    /// argument unchanged, so the conversion comes entirely from marshaling the delegate parameter.
    /// </summary>
    protected class StringHelper {
      public delegate string StringCallback(string message);
      static private StringCallback stringDelegate = new StringCallback(CreateString);
      
      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Comment", CharSet=CharSet.Unicode)]
      public static extern void SWIGRegisterStringCallback_JaltaTra_Comment(StringCallback jarg1);
      
      /// <summary>
      /// Registration runs once, when the first StringHelper instance is created during
      /// CommentNative's initialization.
      /// </summary>
      static StringHelper() {
        SWIGRegisterStringCallback_JaltaTra_Comment(stringDelegate);
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static private string CreateString(object c) { return (string)c; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    protected class WStringHelper {
      /// <summary>
      /// The return value is marshaled as LPWStr, so the native caller receives a wide-character
      /// copy of the managed string rather than a managed reference.
      /// </summary>
      [return: MarshalAs(UnmanagedType.LPWStr)]
      public delegate string WStringCallback(IntPtr message);
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_Comment", CharSet=CharSet.Unicode)]
      public static extern void SWIGRegisterWStringCallback_JaltaTra_Comment(WStringCallback jarg1);
      
      /// <summary>
      /// Kept in a static field for the same reason as the exception delegates: the native side
      /// keeps the function pointer after registration.
      /// </summary>
      static private WStringCallback wstringDelegate = new WStringCallback(CreateWString);
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      static WStringHelper() {
        SWIGRegisterWStringCallback_JaltaTra_Comment(wstringDelegate);
      }

      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
      static private string CreateWString([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] IntPtr c) { return (string)Marshal.PtrToStringUni(c); }
    }
    
  }

}
