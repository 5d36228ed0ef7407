namespace JaltaTraBindings {
    using System.Runtime.InteropServices;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("SWIG", "3.0.2")]
    internal class JaltaTraNative {
        protected static JaltaTraNative.ExceptionHelper swigExceptionHelper;
        
        protected static JaltaTraNative.StringHelper swigStringHelper;
        
        protected static JaltaTraNative.WStringHelper swigWStringHelper;
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetElementReference", CharSet=CharSet.Unicode)]
        public static extern string GetBimSnippetElementReference(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetElementReference", CharSet=CharSet.Unicode)]
        public static extern void SetBimSnippetElementReference(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetElementReferenceSchema", CharSet=CharSet.Unicode)]
        public static extern string GetBimSnippetElementReferenceSchema(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetElementReferenceSchema", CharSet=CharSet.Unicode)]
        public static extern void SetBimSnippetElementReferenceSchema(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetAttributeSnippetType", CharSet=CharSet.Unicode)]
        public static extern string GetBimSnippetAttributeSnippetType(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetAttributeSnippetType", CharSet=CharSet.Unicode)]
        public static extern void SetBimSnippetAttributeSnippetType(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_GetAttributeIsExternal", CharSet=CharSet.Unicode)]
        public static extern bool GetBimSnippetAttributeIsExternal(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_BimSnippet_SetAttributeIsExternal", CharSet=CharSet.Unicode)]
        public static extern void SetBimSnippetAttributeIsExternal(global::System.Runtime.InteropServices.HandleRef p0, bool p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_new_BC_BimSnippet", CharSet=CharSet.Unicode)]
        public static extern global::System.IntPtr NewBimSnippet();
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_delete_BC_BimSnippet", CharSet=CharSet.Unicode)]
        public static extern void DeleteBimSnippet(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetElementReferenceDocument", CharSet=CharSet.Unicode)]
        public static extern string GetDocumentReferenceElementDocument(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetElementReferenceDocument", CharSet=CharSet.Unicode)]
        public static extern void SetDocumentReferenceElementDocument(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetElementDescription", CharSet=CharSet.Unicode)]
        public static extern string GetDocumentReferenceElementDescription(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetElementDescription", CharSet=CharSet.Unicode)]
        public static extern void SetDocumentReferenceElementDescription(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetAttributeGuid", CharSet=CharSet.Unicode)]
        public static extern string GetDocumentReferenceAttributeGuid(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetAttributeGuid", CharSet=CharSet.Unicode)]
        public static extern void SetDocumentReferenceAttributeGuid(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_GetAttributeIsExternal", CharSet=CharSet.Unicode)]
        public static extern bool GetDocumentReferenceAttributeIsExternal(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_DocumentReference_SetAttributeIsExternal", CharSet=CharSet.Unicode)]
        public static extern void SetDocumentReferenceAttributeIsExternal(global::System.Runtime.InteropServices.HandleRef p0, bool p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_new_BC_DocumentReference", CharSet=CharSet.Unicode)]
        public static extern global::System.IntPtr NewDocumentReference();
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_delete_BC_DocumentReference", CharSet=CharSet.Unicode)]
        public static extern void DeleteDocumentReference(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_RelatedIssue_GetAttributeGuid", CharSet=CharSet.Unicode)]
        public static extern string GetRelatedIssueAttributeGuid(global::System.Runtime.InteropServices.HandleRef p0);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_BC_RelatedIssue_SetAttributeGuid", CharSet=CharSet.Unicode)]
        public static extern void SetRelatedIssueAttributeGuid(global::System.Runtime.InteropServices.HandleRef p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_new_BC_RelatedIssue", CharSet=CharSet.Unicode)]
        public static extern global::System.IntPtr NewRelatedIssue();
        
        [DllImportAttribute("JaltaTra_csx", EntryPoint="CSharp_delete_BC_RelatedIssue", CharSet=CharSet.Unicode)]
        public static extern void DeleteRelatedIssue(global::System.Runtime.InteropServices.HandleRef p0);

		static JaltaTraNative() {
			swigExceptionHelper = new JaltaTraNative.ExceptionHelper();
			swigStringHelper = new JaltaTraNative.StringHelper();
			swigWStringHelper = new JaltaTraNative.WStringHelper();
		}
        
        protected class ExceptionHelper {
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback applicationDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback arithmeticDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback divideByZeroDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback indexOutOfRangeDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback invalidCastDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback invalidOperationDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback ioDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback nullReferenceDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback outOfMemoryDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback overflowDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ExceptionCallback systemDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback argumentDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback argumentNullDelegate;
            
            private static JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback argumentOutOfRangeDelegate;
            
            [DllImportAttribute("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionCallbacks_JaltaTra_Helper", CharSet=CharSet.Unicode)]
            public static extern void RegisterExceptionCallbacks(JaltaTraNative.ExceptionHelper.ExceptionCallback p0, JaltaTraNative.ExceptionHelper.ExceptionCallback p1, JaltaTraNative.ExceptionHelper.ExceptionCallback p2, JaltaTraNative.ExceptionHelper.ExceptionCallback p3, JaltaTraNative.ExceptionHelper.ExceptionCallback p4, JaltaTraNative.ExceptionHelper.ExceptionCallback p5, JaltaTraNative.ExceptionHelper.ExceptionCallback p6, JaltaTraNative.ExceptionHelper.ExceptionCallback p7, JaltaTraNative.ExceptionHelper.ExceptionCallback p8, JaltaTraNative.ExceptionHelper.ExceptionCallback p9, JaltaTraNative.ExceptionHelper.ExceptionCallback p10);
            
            [DllImportAttribute("JaltaTra_csx", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_JaltaTra_Helper", CharSet=CharSet.Unicode)]
            public static extern void RegisterArgumentExceptionCallbacks(JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback p0, JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback p1, JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback p2);

			private static void SetPendingApplicationException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.ApplicationException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingArithmeticException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.ArithmeticException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingDivideByZeroException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.DivideByZeroException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingIndexOutOfRangeException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.IndexOutOfRangeException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingInvalidCastException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.InvalidCastException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingInvalidOperationException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.InvalidOperationException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingIOException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.IO.IOException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingNullReferenceException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.NullReferenceException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingOutOfMemoryException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.OutOfMemoryException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingOverflowException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.OverflowException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingSystemException(string message) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.SystemException(message, JaltaTraNative.PendingExceptions.TakePendingException()));
			}
			
			private static void SetPendingArgumentException(string message, string paramName) {
				JaltaTraNative.PendingExceptions.SetPending(new global::System.ArgumentException(message, paramName, JaltaTraNative.PendingExceptions.TakePendingException()));
			}

            private static void SetPendingArgumentNullException(string message, string paramName) {
				global::System.Exception innerException = JaltaTraNative.PendingExceptions.TakePendingException();
				if (innerException != null) {
					message = string.Concat(message, ResourceLookup.StringResources.lrOe7brh83(74264), innerException.Message);
				}
				JaltaTraNative.PendingExceptions.SetPending(new global::System.ArgumentNullException(paramName, message));
			}
			
			private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
				global::System.Exception innerException = JaltaTraNative.PendingExceptions.TakePendingException();
				if (innerException != null) {
					message = string.Concat(message, ResourceLookup.StringResources.lrOe7brh83(74264), innerException.Message);
				}
				JaltaTraNative.PendingExceptions.SetPending(new global::System.ArgumentOutOfRangeException(paramName, message));
			}

			static ExceptionHelper() {
				applicationDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingApplicationException);
				arithmeticDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingArithmeticException);
				divideByZeroDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingDivideByZeroException);
				indexOutOfRangeDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingIndexOutOfRangeException);
				invalidCastDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingInvalidCastException);
				invalidOperationDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingInvalidOperationException);
				ioDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingIOException);
				nullReferenceDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingNullReferenceException);
				outOfMemoryDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingOutOfMemoryException);
				overflowDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingOverflowException);
				systemDelegate = new JaltaTraNative.ExceptionHelper.ExceptionCallback(SetPendingSystemException);
				argumentDelegate = new JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentException);
				argumentNullDelegate = new JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentNullException);
				argumentOutOfRangeDelegate = new JaltaTraNative.ExceptionHelper.ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
				RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
				RegisterArgumentExceptionCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
			}
			
			public delegate void ExceptionCallback(string message);
			
			public delegate void ArgumentExceptionCallback(string message, string paramName);
		}
        
        public class PendingExceptions {
            
            [global::System.ThreadStatic]
            private static global::System.Exception pendingException;
            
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

            public static void SetPending(object e) {
				if (pendingException != null) {
					throw new global::System.ApplicationException(string.Concat(ResourceLookup.StringResources.lrOe7brh83(74304), pendingException.ToString(), ResourceLookup.StringResources.lrOe7brh83(74484)), (global::System.Exception)e);
				}
				pendingException = (global::System.Exception)e;
				lock (global::System.Type.GetTypeFromHandle(GetTypeHandle(33554681))) {
					numExceptionsPending++;
				}
			}

            public static global::System.Exception TakePendingException() {
				global::System.Exception e = null;
				if (numExceptionsPending > 0) {
					if (pendingException != null) {
						e = pendingException;
						pendingException = null;
						lock (global::System.Type.GetTypeFromHandle(GetTypeHandle(33554681))) {
							numExceptionsPending--;
						}
					}
				}
				return e;
			}
			
			internal static global::System.RuntimeTypeHandle GetTypeHandle(int token) {
				return ReflectionSupport.TokenResolver.Wo4wJIX3hDoGd(token);
			}
		}
        
        protected class StringHelper {
            
            private static JaltaTraNative.StringHelper.StringCallback stringDelegate;
            
            [DllImportAttribute("JaltaTra_csx", EntryPoint="SWIGRegisterStringCallback_JaltaTra_Helper", CharSet=CharSet.Unicode)]
            public static extern void RegisterStringCallback(JaltaTraNative.StringHelper.StringCallback p0);
            
			private static string CreateString(string cString) {
				return cString;
			}
			
			static StringHelper() {
				stringDelegate = new JaltaTraNative.StringHelper.StringCallback(CreateString);
				RegisterStringCallback(stringDelegate);
			}
			
			public delegate string StringCallback(string message);
		}
        
        protected class WStringHelper {
            
            private static JaltaTraNative.WStringHelper.WStringCallback wstringDelegate;
            
            [DllImportAttribute("JaltaTra_csx", EntryPoint="SWIGRegisterWStringCallback_JaltaTra_Helper", CharSet=CharSet.Unicode)]
            public static extern void RegisterWStringCallback(JaltaTraNative.WStringHelper.WStringCallback p0);
            
			private static string CreateWString([MarshalAs(UnmanagedType.LPWStr)] global::System.IntPtr cString) {
				return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(cString);
			}
			
			static WStringHelper() {
				wstringDelegate = new JaltaTraNative.WStringHelper.WStringCallback(CreateWString);
				RegisterWStringCallback(wstringDelegate);
			}
			
			[return: MarshalAsAttribute(UnmanagedType.LPWStr)]
			public delegate string WStringCallback(global::System.IntPtr message);
		}
    }
}
