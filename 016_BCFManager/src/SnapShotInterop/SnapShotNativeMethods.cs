/*
 * Declares the native entry points for a snapshot object (its image and thumbnail bytes, creation,
 * deletion and upcast) in a native library, and connects that library's error and string reporting
 * back to managed code. The static constructor runs before any of these static methods is first
 * used, and it creates one ExceptionHelper and one StringHelper. Their static constructors
 * register managed delegates with the library. When the library reports an error, it calls one of
 * those delegates. The delegate builds a .NET exception and stores it in PendingExceptionState for
 * the current thread, where managed wrappers can later take it with TakePending.
 */
namespace SnapShotInterop {
	using global::System;
	using global::System.Runtime.InteropServices;

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
	internal partial class SnapShotNativeMethods {
		internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

    /// <summary>
    /// Sends a byte array and a length for the object behind jarg1. HandleRef keeps the owning
    /// managed wrapper reachable until the call returns, so the native object is not finalized
    /// mid-call.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_SetImage", CharSet=CharSet.Unicode)]
    public static extern void SetImage(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, uint jarg3);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_HasImage", CharSet=CharSet.Unicode)]
    public static extern bool HasImage(global::System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Fills the caller-supplied array jarg2, with jarg3 passed as its length. The array must
    /// already exist, because the native side writes into it rather than returning a new one.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_GetImage", CharSet=CharSet.Unicode)]
    public static extern void GetImage(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, uint jarg3);

    /// <summary>
    /// Returns an unsigned count from the native side, which a caller can use to size the buffer
    /// passed to GetImage.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_GetImageSize", CharSet=CharSet.Unicode)]
    public static extern uint GetImageSize(global::System.Runtime.InteropServices.HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_HasThumbnail", CharSet=CharSet.Unicode)]
    public static extern bool HasThumbnail(global::System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Follows the same buffer-plus-length pattern as GetImage, against the thumbnail entry point.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_GetThumbnail", CharSet=CharSet.Unicode)]
    public static extern void GetThumbnail(global::System.Runtime.InteropServices.HandleRef jarg1, byte[] jarg2, uint jarg3);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_GetThumbnailSize", CharSet=CharSet.Unicode)]
    public static extern uint GetThumbnailSize(global::System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Returns a raw pointer with no managed wrapper around it. DeleteSnapShot is the matching
    /// entry point that takes such a pointer back through a HandleRef.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_SnapShot", CharSet=CharSet.Unicode)]
    public static extern IntPtr CreateSnapShot();

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_SnapShot", CharSet=CharSet.Unicode)]
    public static extern void DeleteSnapShot(global::System.Runtime.InteropServices.HandleRef jarg1);

    /// <summary>
    /// Takes and returns plain IntPtr values, so the result is not tied to any managed object's
    /// lifetime.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_SnapShot_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr Upcast(IntPtr jarg1);
		/// <summary>
		/// These hold the helper instances created in the static constructor. Creating each
		/// instance is what forces its type's static constructor, and so the callback registration,
		/// to run.
		/// </summary>
		protected static ExceptionHelper swigExceptionHelper;
		protected static StringHelper swigStringHelper;

		/// <summary>
		/// Initialize runs before the helpers are created, so the bootstrapper is ready before any
		/// callback is registered with the native library.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SnapShotNativeMethods() {
			Initialize();
			swigExceptionHelper = new ExceptionHelper();
			swigStringHelper = new StringHelper();
		}

		/// <summary>
		/// An instance constructor is exposed, but all state here is static. Constructing an
		/// instance only repeats the bootstrap call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SnapShotNativeMethods() {
			Initialize();
			InitializeInstance(this);
		}

		/// <summary>
		/// Shared by both constructors; it forwards to the RuntimeSupport bootstrapper.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize() {
			global::RuntimeSupport.Bootstrapper.Initialize();
		}

		protected partial class ExceptionHelper {
			internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

			/// <summary>
			/// Signatures the native library calls through: one with a message only, and one that
			/// also carries a parameter name for the argument-exception family.
			/// </summary>
			public delegate void ExceptionCallback(string message);
			public delegate void ArgumentExceptionCallback(string message, string paramName);

			/// <summary>
			/// Each delegate is held in a static field so that it stays reachable for as long as
			/// the native side keeps the function pointer it was given; a collected delegate would
			/// leave that pointer dangling.
			/// </summary>
			static ExceptionCallback applicationDelegate;
			static ExceptionCallback arithmeticDelegate;
			static ExceptionCallback divideByZeroDelegate;
			static ExceptionCallback indexOutOfRangeDelegate;
			static ExceptionCallback invalidCastDelegate;
			static ExceptionCallback invalidOperationDelegate;
			static ExceptionCallback ioDelegate;
			static ExceptionCallback nullReferenceDelegate;
			static ExceptionCallback outOfMemoryDelegate;
			static ExceptionCallback overflowDelegate;
			static ExceptionCallback systemDelegate;
			static ArgumentExceptionCallback argumentDelegate;
			static ArgumentExceptionCallback argumentNullDelegate;
			static ArgumentExceptionCallback argumentOutOfRangeDelegate;

      /// <summary>
      /// Takes the eleven message-only callbacks. Their position matters: the native side tells
      /// exception kinds apart by argument order, so the order here must match the order used in
      /// the static constructor.
      /// </summary>
      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_SnapShot", CharSet=CharSet.Unicode)]
      public static extern void RegisterExceptionCallbacks(ExceptionCallback jarg1, ExceptionCallback jarg2, ExceptionCallback jarg3, ExceptionCallback jarg4, ExceptionCallback jarg5, ExceptionCallback jarg6, ExceptionCallback jarg7, ExceptionCallback jarg8, ExceptionCallback jarg9, ExceptionCallback jarg10, ExceptionCallback jarg11);

      /// <summary>
      /// Takes the three callbacks that carry a parameter name, in the order argument,
      /// argument-null, argument-out-of-range.
      /// </summary>
      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_SnapShot", CharSet=CharSet.Unicode)]
      public static extern void RegisterExceptionArgumentCallbacks(ArgumentExceptionCallback jarg1, ArgumentExceptionCallback jarg2, ArgumentExceptionCallback jarg3);
			/// <summary>
			/// Builds every delegate before either registration call, so each field already holds
			/// its delegate when the native library receives its pointer.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ExceptionHelper() {
				EnsureInitialized();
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
				// Arguments are passed in the same order as the fields are declared, from
				// application through system.
				RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
				RegisterExceptionArgumentCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ExceptionHelper() {
				EnsureInitialized();
				InitializeInstance(this);
			}

			/// <summary>
			/// Removes and returns this thread's pending exception, or null if there is none.
			/// Because it also clears the slot, each SetPendingXxx handler below can chain the
			/// previous error without tripping the duplicate check in SetPending.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetPendingException() {
				return SnapShotNativeMethods.PendingExceptionState.TakePending();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void SetPendingException(object exception) {
				SnapShotNativeMethods.PendingExceptionState.SetPending(exception);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int id) {
				return global::ResourceLookup.ResourceLookup.GetString(id);
			}

			/// <summary>
			/// Takes and returns object, and the argument is cast to Exception, so passing anything
			/// other than an Exception throws InvalidCastException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetExceptionMessage(object exception) {
				return ((Exception)exception).Message;
			}

			/// <summary>
			/// Casts each argument to string and joins them; a null piece adds nothing to the
			/// result.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second, object third) {
				return (string)first + (string)second + (string)third;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}
			/// <summary>
			/// Follows the pattern shared by the message-only handlers: take any exception already
			/// pending on this thread, wrap it as the inner exception of the new one, and store the
			/// result. For example, an arithmetic error followed by an IO error on one thread
			/// leaves a single IOException pending, with the ArithmeticException as its inner
			/// exception.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingApplicationException(string message) {
				SetPendingException(new System.ApplicationException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingArithmeticException(string message) {
				SetPendingException(new System.ArithmeticException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingDivideByZeroException(string message) {
				SetPendingException(new System.DivideByZeroException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingIndexOutOfRangeException(string message) {
				SetPendingException(new System.IndexOutOfRangeException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingInvalidCastException(string message) {
				SetPendingException(new System.InvalidCastException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingInvalidOperationException(string message) {
				SetPendingException(new System.InvalidOperationException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingIOException(string message) {
				SetPendingException(new System.IO.IOException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingNullReferenceException(string message) {
				SetPendingException(new System.NullReferenceException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingOutOfMemoryException(string message) {
				SetPendingException(new System.OutOfMemoryException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingOverflowException(string message) {
				SetPendingException(new System.OverflowException(message, (Exception)GetPendingException()));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingSystemException(string message) {
				SetPendingException(new System.SystemException(message, (Exception)GetPendingException()));
			}

			/// <summary>
			/// ArgumentException has a constructor that takes an inner exception, so chaining works
			/// the same way as in the message-only handlers.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingArgumentException(string message, string paramName) {
				SetPendingException(new System.ArgumentException(message, paramName, (Exception)GetPendingException()));
			}

			/// <summary>
			/// The ArgumentNullException constructor used here takes no inner exception. Instead,
			/// an earlier pending error's message is folded into the text, and the earlier
			/// exception object itself is dropped.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingArgumentNullException(string message, string paramName) {
				Exception innerException = (Exception)GetPendingException();
				if (innerException != null) {
					// For message "m" with a pending inner exception whose message is "e", the new
					// message is "m" followed by the resource string 74492, followed by "e". With
					// no pending exception, "m" is used unchanged.
					message = (string)ConcatStrings(message, GetResourceString(74492), GetExceptionMessage(innerException));
				}
				SetPendingException(new ArgumentNullException(paramName, message));
			}

			/// <summary>
			/// Same folding as the argument-null handler. Note that this constructor also takes the
			/// parameter name first and the message second.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
				Exception innerException = (Exception)GetPendingException();
				if (innerException != null) {
					message = (string)ConcatStrings(message, GetResourceString(74492), GetExceptionMessage(innerException));
				}
				SetPendingException(new ArgumentOutOfRangeException(paramName, message));
			}
		}

		public partial class PendingExceptionState {
			internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
			/// <summary>
			/// Each thread has its own slot, so an error raised during one thread's native call is
			/// never taken by another thread.
			/// </summary>
			[global::System.ThreadStatic]
			static Exception pendingException = null;
			/// <summary>
			/// The counter is not per-thread: it counts the slots that are filled across all
			/// threads, and it is only changed while holding the monitor.
			/// </summary>
			static int numExceptionsPending = 0;

			/// <summary>
			/// Reads only; nothing is cleared. The shared counter is checked first, so a thread's
			/// own slot is read only when some thread has an exception pending.
			/// </summary>
			public static bool Pending {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get  {
					bool pending = false;
					if (numExceptionsPending > 0) {
						if (pendingException != null) {
							pending = true;
						}
					}
					return pending;
				}
			}

			/// <summary>
			/// Stores the exception for the current thread and increments the shared counter. The
			/// caller must have emptied this thread's slot first, for example through TakePending.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void SetPending(object exception) {
				// A second store without an intervening take throws at once. The message wraps the
				// existing exception's text between two resource strings, and the new exception
				// becomes the inner exception, so neither error is lost.
				if (pendingException != null) {
					throw new global::System.ApplicationException((string)ConcatStrings(GetResourceString(74532), pendingException.ToString(), GetResourceString(74712)), (Exception)exception);
				}
				pendingException = (global::System.Exception)exception;
				// The monitor object is a Type resolved from a metadata token. The same token is
				// used in TakePending, so the increment and the decrement share one lock.
				Type lockType = GetTypeFromHandle(GetTypeHandle(33554749));
				bool lockTaken = false;
				try {
					// This overload sets lockTaken only once the lock is actually acquired, which
					// lets the finally block release it only when it is held.
					global::System.Threading.Monitor.Enter((object)lockType, ref lockTaken);
					numExceptionsPending++;
				} finally {
					if (lockTaken) {
						ExitMonitor(lockType);
					}
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int id) {
				return global::ResourceLookup.ResourceLookup.GetString(id);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second, object third) {
				return (string)first + (string)second + (string)third;
			}

			/// <summary>
			/// Resolves a metadata token through MetadataResolver into a RuntimeTypeHandle, which
			/// GetTypeFromHandle then turns into a Type.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static RuntimeTypeHandle GetTypeHandle(int token) {
				return global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) {
				return Type.GetTypeFromHandle(handle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ExitMonitor(object lockObject) {
				global::System.Threading.Monitor.Exit(lockObject);
			}
			/// <summary>
			/// Returns null when the counter is zero or this thread's slot is empty, and in that
			/// case nothing changes. Otherwise it clears the slot before decrementing, so the
			/// counter only drops for a slot that was actually filled.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static Exception TakePending() {
				Exception exception = null;
				if (numExceptionsPending > 0) {
					if (pendingException != null) {
						exception = pendingException;
						// The slot is cleared outside the lock, which is enough because the field
						// is thread-static and no other thread touches it.
						pendingException = null;
						Type lockType = GetTypeFromHandle(GetTypeHandle(33554749));
						bool lockTaken = false;
						try {
							global::System.Threading.Monitor.Enter((object)lockType, ref lockTaken);
							numExceptionsPending--;
						} finally {
							if (lockTaken) {
								ExitMonitor(lockType);
							}
						}
					}
				}
				// A non-null result has been removed from the state, so calling this a second time
				// returns null until something new is set.
				return exception;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PendingExceptionState() {
				EnsureInitialized();
				InitializeInstance(this);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}
		}

		protected partial class StringHelper {
			internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

			/// <summary>
			/// The native side passes in a string and uses the returned string, which lets the
			/// marshaller turn native text into a managed string.
			/// </summary>
			public delegate string StringCallback(string message);

			static StringCallback stringDelegate;

      [DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_SnapShot", CharSet=CharSet.Unicode)]
      public static extern void RegisterStringCallback(StringCallback jarg1);

			/// <summary>
			/// Returns its argument unchanged; the conversion itself is done by delegate
			/// marshalling on the way in.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static string CreateString(string cString) {
				return cString;
			}
			/// <summary>
			/// Keeps the delegate in a static field before registering it, so the function pointer
			/// held by the native library stays valid.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static StringHelper() {
				EnsureInitialized();
				stringDelegate = new StringCallback(CreateString);
				RegisterStringCallback(stringDelegate);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public StringHelper() {
				EnsureInitialized();
				InitializeInstance(this);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void EnsureInitialized() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}
		}
	}
}
