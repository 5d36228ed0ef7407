/*
 * Connects managed code to the native BCFMCore.dll library by giving it managed callbacks for
 * reporting errors and for building strings. The static constructor of CoreModule creates one
 * instance of each nested helper. Creating a helper first runs that helper's static constructor,
 * which wraps its private methods in delegates, stores them in static fields and passes them to a
 * native registration export. When native code reports an error through one of these callbacks,
 * the matching managed exception is built and parked in PendingExceptionState for the calling
 * thread, with any exception already parked there chained as its inner exception. Managed callers
 * later take it back with GetPendingException, which clears the slot, while the string callbacks
 * turn native UTF-16 or UTF-32 buffers into managed strings.
 */
namespace BcfmCore.Interop {
internal partial class CoreModule {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
/// <summary>
/// These fields hold the helper instances for the life of the type. Creating the instances is what
/// triggers each helper's one-time native registration.
/// </summary>
protected static CoreModule.ExceptionHelper swigExceptionHelper;
protected static CoreModule.StringHelper swigStringHelper;
protected static CoreModule.WStringHelper swigWStringHelper;
protected static CoreModule.WStringExceptionHelper swigWStringExceptionHelper;

/// <summary>
/// Runs once, before the first use of CoreModule. Bootstrapping comes first so runtime support is
/// ready before the helper static constructors call into the native library. Each new helper
/// instance forces its type's static constructor to run, so the four registrations happen here in
/// this order.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static CoreModule() {
InitializeNative();
swigExceptionHelper = new CoreModule.ExceptionHelper();
swigStringHelper = new CoreModule.StringHelper();
swigWStringHelper = new CoreModule.WStringHelper();
swigWStringExceptionHelper = new CoreModule.WStringExceptionHelper();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CoreModule() {
// Instance construction repeats the bootstrap call. The registrations themselves happen only in
// the static constructors, which the runtime runs at most once per type.
InitializeNative();
InitializeInstance(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeNative() {
// Every constructor in this file, static or instance, reaches Bootstrapper.Initialize through a
// method like this one before doing anything else.
RuntimeSupport.Bootstrapper.Initialize();
}

protected partial class ExceptionHelper {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
/// <summary>
/// These fields keep each callback delegate reachable. The native side holds only function
/// pointers, so without a managed reference the garbage collector could reclaim a delegate and a
/// later native error report would call into freed memory.
/// </summary>
private static CoreModule.ExceptionHelper.ExceptionCallback applicationDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback arithmeticDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback divideByZeroDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback invalidCastDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback invalidOperationDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback ioDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback nullReferenceDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback outOfMemoryDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback overflowDelegate;
private static CoreModule.ExceptionHelper.ExceptionCallback systemDelegate;
private static CoreModule.ExceptionHelper.ArgumentExceptionCallback argumentDelegate;
private static CoreModule.ExceptionHelper.ArgumentExceptionCallback argumentNullDelegate;
private static CoreModule.ExceptionHelper.ArgumentExceptionCallback argumentOutOfRangeDelegate;

/// <summary>
/// Hands the eleven single-message callbacks to the native library in one call. The argument order
/// must match the native export's parameter order, because the pointers are bound by position.
/// </summary>
[System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint = "SWIGRegisterExceptionCallbacks_Core_Common")]
public static extern void RegisterExceptionCallbacks(CoreModule.ExceptionHelper.ExceptionCallback applicationDelegate, CoreModule.ExceptionHelper.ExceptionCallback arithmeticDelegate, CoreModule.ExceptionHelper.ExceptionCallback divideByZeroDelegate, CoreModule.ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate, CoreModule.ExceptionHelper.ExceptionCallback invalidCastDelegate, CoreModule.ExceptionHelper.ExceptionCallback invalidOperationDelegate, CoreModule.ExceptionHelper.ExceptionCallback ioDelegate, CoreModule.ExceptionHelper.ExceptionCallback nullReferenceDelegate, CoreModule.ExceptionHelper.ExceptionCallback outOfMemoryDelegate, CoreModule.ExceptionHelper.ExceptionCallback overflowDelegate, CoreModule.ExceptionHelper.ExceptionCallback systemDelegate);

/// <summary>
/// Registers the three callbacks that also receive a parameter name, in positional order: plain
/// argument, null argument, then out-of-range argument.
/// </summary>
[System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_Core_Common")]
public static extern void RegisterExceptionArgumentCallbacks(CoreModule.ExceptionHelper.ArgumentExceptionCallback argumentDelegate, CoreModule.ExceptionHelper.ArgumentExceptionCallback argumentNullDelegate, CoreModule.ExceptionHelper.ArgumentExceptionCallback argumentOutOfRangeDelegate);

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingApplicationException(string message) {
// Each single-message callback follows the same pattern: take and clear this thread's pending
// exception, make it the inner exception of the new one, and park the new one. Taking first
// matters because SetPendingException throws if the slot is still occupied. For example, an
// overflow report followed by an I/O report leaves an IOException whose InnerException is the
// OverflowException.
SetPendingException(new System.ApplicationException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingArithmeticException(string message) {
SetPendingException(new System.ArithmeticException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingDivideByZeroException(string message) {
SetPendingException(new System.DivideByZeroException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingIndexOutOfRangeException(string message) {
SetPendingException(new System.IndexOutOfRangeException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingInvalidCastException(string message) {
SetPendingException(new System.InvalidCastException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingInvalidOperationException(string message) {
SetPendingException(new System.InvalidOperationException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingIOException(string message) {
SetPendingException(new System.IO.IOException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingNullReferenceException(string message) {
SetPendingException(new System.NullReferenceException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingOutOfMemoryException(string message) {
SetPendingException(new System.OutOfMemoryException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingOverflowException(string message) {
SetPendingException(new System.OverflowException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingSystemException(string message) {
SetPendingException(new System.SystemException(message, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingArgumentException(string message, string paramName) {
// ArgumentException has a constructor that takes a message, a parameter name and an inner
// exception, so the earlier pending exception is chained directly, as in the other callbacks.
SetPendingException(new System.ArgumentException(message, paramName, (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingArgumentNullException(string message, string paramName) {
// ArgumentNullException has no constructor that takes both a parameter name and an inner
// exception. So any earlier pending exception is taken and cleared here, and its text is folded
// into the message instead of being chained.
System.Exception innerException = (System.Exception)GetPendingException();
if (innerException != null) {
// The new message is the native message, then the catalog string with id 74492, then the earlier
// exception's message. With nothing pending, the native message is used unchanged.
message = (string)ConcatMessages(message, GetErrorMessage(74492), GetExceptionMessage(innerException));
}
// The arguments go parameter name first, then message, which is the order this constructor
// expects.
SetPendingException(new System.ArgumentNullException(paramName, message));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
// Same folding as for ArgumentNullException, because ArgumentOutOfRangeException also lacks a
// constructor that takes both a parameter name and an inner exception.
System.Exception innerException = (System.Exception)GetPendingException();
if (innerException != null) {
message = (string)ConcatMessages(message, GetErrorMessage(74492), GetExceptionMessage(innerException));
}
SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
}

/// <summary>
/// Builds one delegate per callback and stores it, then registers them all. The stores come before
/// registration so each delegate is already rooted when the native side keeps its pointer.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static ExceptionHelper() {
InitializeTrace();
applicationDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingApplicationException);
arithmeticDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingArithmeticException);
divideByZeroDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingDivideByZeroException);
indexOutOfRangeDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingIndexOutOfRangeException);
invalidCastDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingInvalidCastException);
invalidOperationDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingInvalidOperationException);
ioDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingIOException);
nullReferenceDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingNullReferenceException);
outOfMemoryDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingOutOfMemoryException);
overflowDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingOverflowException);
systemDelegate = new CoreModule.ExceptionHelper.ExceptionCallback(SetPendingSystemException);
argumentDelegate = new CoreModule.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentException);
argumentNullDelegate = new CoreModule.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentNullException);
argumentOutOfRangeDelegate = new CoreModule.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
RegisterExceptionArgumentCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ExceptionHelper() {
InitializeTrace();
InitializeInstance(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetPendingException() {
// Both accessors forward to PendingExceptionState, so every exception callback shares one
// per-thread slot and one process-wide counter.
return CoreModule.PendingExceptionState.GetPendingException();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPendingException(object exception) {
CoreModule.PendingExceptionState.SetPendingException(exception);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetErrorMessage(int id) {
// Looks up message text by numeric id. Here it only supplies the string placed between two
// messages.
return ResourceLookup.ResourceLookup.GetString(id);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetExceptionMessage(object exception) {
// Reads Message from the exception. Both callers call it only after checking for null.
return ((System.Exception)exception).Message;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatMessages(object first, object second, object third) {
// string.Concat treats a null part as empty, so a missing catalog string or message still yields
// the other parts.
return string.Concat((string)first, (string)second, (string)third);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeTrace() {
RuntimeSupport.Bootstrapper.Initialize();
}

public delegate void ExceptionCallback(string message);
public delegate void ArgumentExceptionCallback(string message, string paramName);
}

public partial class PendingExceptionState {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
/// <summary>
/// ThreadStatic gives each thread its own slot, so an exception reported on one thread is seen only
/// by GetPendingException on that same thread.
/// </summary>
[System.ThreadStatic]
private static System.Exception pendingException;
/// <summary>
/// Counts pending exceptions across all threads. It lets readers skip the per-thread slot when no
/// thread has anything pending, and it changes only under exceptionsLock.
/// </summary>
private static int numExceptionsPending;
/// <summary>
/// Created in the static constructor. It guards only the counter, not the per-thread slot.
/// </summary>
private static object exceptionsLock;

public static bool Pending {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get {
bool pending = false;
// True only if some thread has an exception pending and this thread's own slot holds one. An
// exception pending on another thread alone gives false.
if (numExceptionsPending > 0) {
if (pendingException != null) {
pending = true;
}
}
return pending;
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void SetPendingException(object exception) {
// Refuses to overwrite. If this thread already holds an exception, an ApplicationException is
// thrown whose message embeds the held exception's text between two catalog strings and whose
// inner exception is the one being set. The held exception stays in place and the counter is
// unchanged.
if (pendingException != null) {
throw new System.ApplicationException((string)ConcatMessages(GetCatalogMessage(74532), pendingException.ToString(), GetCatalogMessage(74712)), (System.Exception)exception);
}
pendingException = (System.Exception)exception;
// The increment is locked because other threads change the same counter. The slot write before it
// needs no lock, because each thread has its own slot.
lock (exceptionsLock) {
numExceptionsPending++;
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static System.Exception GetPendingException() {
System.Exception exception = null;
// Returns null without touching state when nothing is pending anywhere or this thread's slot is
// empty. Example: thread A sets an exception, making the count 1. Thread B then calls this method,
// passes the count check, finds its own slot null, returns null and leaves the count at 1.
if (numExceptionsPending > 0) {
if (pendingException != null) {
exception = pendingException;
// Clearing the slot makes the exception take-once. A second call on the same thread returns null,
// and a later SetPendingException on this thread no longer throws.
pendingException = null;
lock (exceptionsLock) {
numExceptionsPending--;
}
}
}
return exception;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static PendingExceptionState() {
InitializeTrace();
// The lock object must exist before any counter update. The static constructor guarantees this,
// because it runs before the first member access.
exceptionsLock = new object();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public PendingExceptionState() {
InitializeTrace();
InitializeInstance(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCatalogMessage(int id) {
// Same lookup as ExceptionHelper.GetErrorMessage. Ids 74532 and 74712 supply the text on either
// side of the held exception in the error thrown by SetPendingException.
return ResourceLookup.ResourceLookup.GetString(id);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatMessages(object first, object second, object third) {
return string.Concat((string)first, (string)second, (string)third);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeTrace() {
RuntimeSupport.Bootstrapper.Initialize();
}
}

protected partial class StringHelper {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
/// <summary>
/// Kept in a static field so the registered delegate stays reachable for as long as the native side
/// may call it.
/// </summary>
private static CoreModule.StringHelper.StringCallback stringDelegate;

[System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint = "SWIGRegisterStringCallback_Core_Common")]
public static extern void RegisterStringCallback(CoreModule.StringHelper.StringCallback stringDelegate);

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static string CreateString(string cString) {
// Returns its argument unchanged. The interop marshaller converts the native string to a managed
// one on entry and converts the returned string back to a native string for the caller, so that
// round trip is the whole job of this callback.
return cString;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static StringHelper() {
InitializeTrace();
stringDelegate = new CoreModule.StringHelper.StringCallback(CreateString);
// Registration happens once, after the delegate has been stored.
RegisterStringCallback(stringDelegate);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public StringHelper() {
InitializeTrace();
InitializeInstance(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeTrace() {
RuntimeSupport.Bootstrapper.Initialize();
}

public delegate string StringCallback(string message);
}

protected partial class WStringHelper {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
/// <summary>
/// One delegate per wide-string width, each kept rooted in a static field.
/// </summary>
private static CoreModule.WStringHelper.WStringCallback wstringUTF16Delegate;
private static CoreModule.WStringHelper.WStringCallback wstringUTF32Delegate;

[System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint = "SWIGRegisterWStringCallback_Core_Common")]
public static extern void RegisterWStringCallbacks(CoreModule.WStringHelper.WStringCallback utf16Delegate, CoreModule.WStringHelper.WStringCallback utf32Delegate);

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string PtrToUtf16String([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] nint message, int length) {
// Here, length counts UTF-16 code units, not bytes. Marshal.PtrToStringUni copies exactly that
// many, so the native buffer need not be null-terminated, and a length of 0 yields an empty
// string.
return (string)PtrToStringUni(message, length);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string PtrToUtf32String([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] nint message, int length) {
// A zero length returns early, so the pointer is never read. A null pointer is therefore accepted
// when the length is 0.
if (length == 0) {
return string.Empty;
}
// Here, length counts UTF-32 code units, each four bytes wide. For example, length 3 allocates and
// copies 12 bytes, which decode to three code points.
byte[] bytes = new byte[length * 4];
CopyBytes(message, bytes, 0, bytes.Length);
// Encoding.UTF32 is little-endian, so the native buffer is read as little-endian 32-bit units.
return (string)DecodeBytes(GetUtf32Encoding(), bytes);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static WStringHelper() {
InitializeTrace();
wstringUTF16Delegate = new CoreModule.WStringHelper.WStringCallback(PtrToUtf16String);
wstringUTF32Delegate = new CoreModule.WStringHelper.WStringCallback(PtrToUtf32String);
// The UTF-16 converter goes first and the UTF-32 converter second, matching the declared parameter
// order of RegisterWStringCallbacks.
RegisterWStringCallbacks(wstringUTF16Delegate, wstringUTF32Delegate);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public WStringHelper() {
InitializeTrace();
InitializeInstance(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object PtrToStringUni(nint pointer, int length) {
return System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer, length);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CopyBytes(nint source, object destination, int startIndex, int length) {
// Copies length bytes from the native pointer into the array, starting at startIndex. The array
// must already be sized to hold them, which PtrToUtf32String does before calling.
System.Runtime.InteropServices.Marshal.Copy(source, (byte[])destination, startIndex, length);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetUtf32Encoding() {
return System.Text.Encoding.UTF32;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object DecodeBytes(object encoding, object bytes) {
return ((System.Text.Encoding)encoding).GetString((byte[])bytes);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeTrace() {
RuntimeSupport.Bootstrapper.Initialize();
}

/// <summary>
/// The returned managed string is marshalled back as a UTF-16 string. So the UTF-32 callback, like
/// the UTF-16 one, hands wide UTF-16 text to the native caller.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
public delegate string WStringCallback(nint message, int length);
}

protected partial class WStringExceptionHelper {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
/// <summary>
/// These static fields keep the two registered delegates reachable.
/// </summary>
private static CoreModule.WStringExceptionHelper.WStringExceptionCallback applicationExceptionUTF16Delegate;
private static CoreModule.WStringExceptionHelper.WStringExceptionCallback applicationExceptionUTF32Delegate;

[System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint = "SWIGRegisterWStringExceptionCallback_Core_Common")]
public static extern void RegisterWStringExceptionCallbacks(CoreModule.WStringExceptionHelper.WStringExceptionCallback utf16Delegate, CoreModule.WStringExceptionHelper.WStringExceptionCallback utf32Delegate);

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string PtrToUtf32Message([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] nint message, int length) {
// Same decoding as WStringHelper.PtrToUtf32String. A zero length gives an empty string without
// reading the pointer; otherwise length times four bytes are copied and decoded as UTF-32.
if (length == 0) {
return string.Empty;
}
byte[] bytes = new byte[length * 4];
System.Runtime.InteropServices.Marshal.Copy(message, bytes, 0, bytes.Length);
return (string)DecodeBytes(GetUtf32Encoding(), bytes);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingApplicationExceptionUtf16([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] nint message, int length) {
// Decodes the native UTF-16 message with WStringHelper, then chains and parks the exception just
// like the single-message callbacks in ExceptionHelper: any pending exception becomes the inner
// one, then the new one is set.
SetPendingException(new System.ApplicationException(CoreModule.WStringHelper.PtrToUtf16String(message, length), (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void SetPendingApplicationExceptionUtf32([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] nint message, int length) {
// UTF-32 variant of the same step. Only the decoder used for the message differs.
SetPendingException(new System.ApplicationException(CoreModule.WStringHelper.PtrToUtf32String(message, length), (System.Exception)GetPendingException()));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static WStringExceptionHelper() {
InitializeTrace();
applicationExceptionUTF16Delegate = new CoreModule.WStringExceptionHelper.WStringExceptionCallback(SetPendingApplicationExceptionUtf16);
applicationExceptionUTF32Delegate = new CoreModule.WStringExceptionHelper.WStringExceptionCallback(SetPendingApplicationExceptionUtf32);
// Runs once per type. CoreModule's static constructor triggers it by creating an instance.
RegisterWStringExceptionCallbacks(applicationExceptionUTF16Delegate, applicationExceptionUTF32Delegate);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public WStringExceptionHelper() {
InitializeTrace();
InitializeInstance(this);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetUtf32Encoding() {
return System.Text.Encoding.UTF32;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object DecodeBytes(object encoding, object bytes) {
return ((System.Text.Encoding)encoding).GetString((byte[])bytes);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetPendingException() {
return CoreModule.PendingExceptionState.GetPendingException();
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPendingException(object exception) {
CoreModule.PendingExceptionState.SetPendingException(exception);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeTrace() {
RuntimeSupport.Bootstrapper.Initialize();
}

/// <summary>
/// Returns nothing, because these callbacks report errors by parking an exception rather than by
/// producing a value for the native caller.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
public delegate void WStringExceptionCallback(nint message, int length);
}
}
}
