namespace NativeBindings4 {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Threading;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
	internal partial class NativeMethods {
		internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
		protected static ExceptionHelper swigExceptionHelper;
		protected static StringHelper swigStringHelper;
		protected static WStringHelper swigWStringHelper;
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetElementReference", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_BimSnippet_GetElementReference(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetElementReference", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_BimSnippet_SetElementReference(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetElementReferenceSchema", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_BimSnippet_GetElementReferenceSchema(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetElementReferenceSchema", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_BimSnippet_SetElementReferenceSchema(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetAttributeSnippetType", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_BimSnippet_GetAttributeSnippetType(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetAttributeSnippetType", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_BimSnippet_SetAttributeSnippetType(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetAttributeIsExternal", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool CSharp_BC_BimSnippet_GetAttributeIsExternal(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetAttributeIsExternal", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_BimSnippet_SetAttributeIsExternal(HandleRef p0, bool p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_BimSnippet", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern IntPtr CSharp_new_BC_BimSnippet();
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_BimSnippet", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_delete_BC_BimSnippet(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetElementReferenceDocument", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_DocumentReference_GetElementReferenceDocument(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetElementReferenceDocument", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_DocumentReference_SetElementReferenceDocument(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetElementDescription", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_DocumentReference_GetElementDescription(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetElementDescription", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_DocumentReference_SetElementDescription(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetAttributeGuid", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_DocumentReference_GetAttributeGuid(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetAttributeGuid", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_DocumentReference_SetAttributeGuid(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetAttributeIsExternal", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern bool CSharp_BC_DocumentReference_GetAttributeIsExternal(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetAttributeIsExternal", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_DocumentReference_SetAttributeIsExternal(HandleRef p0, bool p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_DocumentReference", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern IntPtr CSharp_new_BC_DocumentReference();
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_DocumentReference", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_delete_BC_DocumentReference(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_RelatedIssue_GetAttributeGuid", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern string CSharp_BC_RelatedIssue_GetAttributeGuid(HandleRef p0);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_RelatedIssue_SetAttributeGuid", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_BC_RelatedIssue_SetAttributeGuid(HandleRef p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p1);
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_RelatedIssue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern IntPtr CSharp_new_BC_RelatedIssue();
		[System.Runtime.InteropServices.DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_RelatedIssue", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern void CSharp_delete_BC_RelatedIssue(HandleRef p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static NativeMethods() {
			RunNativeInitializer();
			swigExceptionHelper = new ExceptionHelper();
			swigStringHelper = new StringHelper();
			swigWStringHelper = new WStringHelper();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NativeMethods() {
			RunNativeInitializer();
			RegisterInstance(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunNativeInitializer() {
			global::RuntimeSupport.Bootstrapper.Initialize();
		}

		protected partial class ExceptionHelper {
			internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
			[DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Helper", CharSet=CharSet.Unicode)]
			public static extern void SWIGRegisterExceptionCallbacks_JaltaTra_Helper(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, ExceptionCallback p9, ExceptionCallback p10);
			[DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Helper", CharSet=CharSet.Unicode)]
			public static extern void SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Helper(ArgumentExceptionCallback p0, ArgumentExceptionCallback p1, ArgumentExceptionCallback p2);
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingApplicationException(object c) {
				ReportException(new ApplicationException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingArithmeticException(object c) {
				ReportException(new ArithmeticException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingDivideByZeroException(object c) {
				ReportException(new DivideByZeroException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingIndexOutOfRangeException(object c) {
				ReportException(new IndexOutOfRangeException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingInvalidCastException(object c) {
				ReportException(new InvalidCastException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingInvalidOperationException(object c) {
				ReportException(new InvalidOperationException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingIOException(object c) {
				ReportException(new System.IO.IOException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingNullReferenceException(object c) {
				ReportException(new NullReferenceException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingOutOfMemoryException(object c) {
				ReportException(new OutOfMemoryException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingOverflowException(object c) {
				ReportException(new OverflowException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingSystemException(object c) {
				ReportException(new SystemException((string) c, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingArgumentException(object c, object e) {
				ReportException(new ArgumentException((string) c, (string) e, (Exception) GetPendingException()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingArgumentNullException(object c, object e) {
				Exception inner = (Exception) GetPendingException();
				if (inner != null) {
					c = ConcatMessages(c, GetMessageText(74492), GetExceptionMessage(inner));
				}
				ReportException(new ArgumentNullException((string) e, (string) c));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static void SetPendingArgumentOutOfRangeException(object c, object e) {
				Exception inner = (Exception) GetPendingException();
				if (inner != null) {
					c = ConcatMessages(c, GetMessageText(74492), GetExceptionMessage(inner));
				}
				ReportException(new ArgumentOutOfRangeException((string) e, (string) c));
			}

			[MethodImpl(MethodImplOptions.NoInlining)] static ExceptionHelper() {
				RunModuleInitializer();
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
				SWIGRegisterExceptionCallbacks_JaltaTra_Helper(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
				SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Helper(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExceptionHelper() {
				RunModuleInitializer();
				RegisterInstance(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetPendingException() {
				return PendingExceptionManager.TakePendingException();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ReportException(object c) {
				PendingExceptionManager.RegisterPendingException(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetMessageText(int c) {
				return global::ResourceLookup.ResourceLookup.GetString(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetExceptionMessage(object c) {
				return ((Exception) c).Message;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatMessages(object c, object e, object g) {
				return string.Concat((string) c, (string) e, (string) g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunModuleInitializer() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}

			public delegate void ArgumentExceptionCallback(string message, string paramName);

			public delegate void ExceptionCallback(string message);

			private static ArgumentExceptionCallback argumentDelegate;

			private static ArgumentExceptionCallback argumentNullDelegate;

			private static ArgumentExceptionCallback argumentOutOfRangeDelegate;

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

		}

		public partial class PendingExceptionManager {
			internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
			public static bool Pending {
				[MethodImpl(MethodImplOptions.NoInlining)] get {
					bool pending = false;
					if (numExceptionsPending > 0) {
						if (pendingException != null) {
							pending = true;
						}
					}
					return pending;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void RegisterPendingException(object c) {
				if (pendingException != null) {
					throw new ApplicationException((string) ConcatTextParts(GetResourceText(74532), pendingException.ToString(), GetResourceText(74712)), (Exception) c);
				}
				pendingException = (Exception) c;
				Type type = GetTypeFromHandle(GetTypeHandleFromToken(33554681));
				bool lockTaken = false;
				try {
					Monitor.Enter(type, ref lockTaken);
					numExceptionsPending++;
				} finally {
					if (lockTaken) ExitMonitor(type);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Exception TakePendingException() {
				Exception e = null;
				if (numExceptionsPending > 0) {
					if (pendingException != null) {
						e = pendingException;
						pendingException = null;
						Type type = GetTypeFromHandle(GetTypeHandleFromToken(33554681));
						bool lockTaken = false;
						try {
							Monitor.Enter(type, ref lockTaken);
							numExceptionsPending--;
						} finally {
							if (lockTaken) ExitMonitor(type);
						}
					}
				}
				return e;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PendingExceptionManager() {
				RunManagerInitializer();
				RegisterInstance(this);
			}

			[ThreadStatic] private static Exception pendingException;

			private static int numExceptionsPending;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetResourceText(int c) {
				return global::ResourceLookup.ResourceLookup.GetString(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatTextParts(object c, object e, object g) {
				return string.Concat((string) c, (string) e, (string) g);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static RuntimeTypeHandle GetTypeHandleFromToken(int token) {
				return global::MetadataResolver.TypeHandleResolver.GetTypeHandleFromToken(token);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Type GetTypeFromHandle(RuntimeTypeHandle c) {
				return Type.GetTypeFromHandle(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ExitMonitor(object c) {
				Monitor.Exit(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunManagerInitializer() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}

		}

		protected partial class StringHelper {
			internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
			[DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Helper", CharSet=CharSet.Unicode)]
			public static extern void SWIGRegisterStringCallback_JaltaTra_Helper(StringCallback p0);
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static string CreateString(object c) {
				return (string) c;
			}

			[MethodImpl(MethodImplOptions.NoInlining)] static StringHelper() {
				RunStringInitializer();
				stringDelegate = new StringCallback(CreateString);
				SWIGRegisterStringCallback_JaltaTra_Helper(stringDelegate);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StringHelper() {
				RunStringInitializer();
				RegisterInstance(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunStringInitializer() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}

			public delegate string StringCallback(string message);

			private static StringCallback stringDelegate;

		}

		protected partial class WStringHelper {
			internal static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
			[DllImport("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_Helper", CharSet=CharSet.Unicode)]
			public static extern void SWIGRegisterWStringCallback_JaltaTra_Helper(WStringCallback p0);
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static string CreateWString([MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] IntPtr c) {
				return (string) PtrToWString(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)] static WStringHelper() {
				RunWStringInitializer();
				wstringDelegate = new WStringCallback(CreateWString);
				SWIGRegisterWStringCallback_JaltaTra_Helper(wstringDelegate);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WStringHelper() {
				RunWStringInitializer();
				RegisterInstance(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object PtrToWString(IntPtr c) {
				return Marshal.PtrToStringUni(c);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunWStringInitializer() {
				global::RuntimeSupport.Bootstrapper.Initialize();
			}

			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] public delegate string WStringCallback(IntPtr message);

			private static WStringCallback wstringDelegate;

		}

	}

}
