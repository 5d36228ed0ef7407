/*
 * Declares the native entry points in the JaltaTra_csx library for reading and changing a comment
 * object: its text, its creation and modification times, its creator and modifier, its viewpoint
 * and extended data, plus create, delete and upcast calls. Every call except create and upcast
 * takes the native comment as a HandleRef in jarg1, which keeps the managed owner of that pointer
 * reachable until the native call returns. All imports use CharSet.Unicode, so strings cross as
 * UTF-16. Related native objects come back as bare IntPtr values that the caller has to wrap
 * itself.
 */
namespace CommentInterop {
    using System;
    using System.Runtime.InteropServices;

    [global::System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    internal partial class CommentNative {
    /// <summary>
    /// By .NET's default rule for string return values, the marshaler reads the native result as a
    /// UTF-16 buffer, copies it into a new managed string and then frees the native buffer with
    /// CoTaskMemFree.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetText", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetText(HandleRef jarg1);

    /// <summary>
    /// A null jarg2 reaches the native side as a null pointer. Any handling of that case happens in
    /// native code.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetText", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetText(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

    /// <summary>
    /// The string, ISO and epoch getters all read the same creation time. Each result is formatted
    /// on the native side, so nothing here fixes its layout.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetCreatedOn", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetCreatedOn(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetISOCreatedOn", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetISOCreatedOn(HandleRef jarg1);

    /// <summary>
    /// The plain epoch value is an unsigned 32-bit integer, while the microsecond form at the next
    /// import is 64-bit. It has to be, because 2^32 microseconds is only about 71.6 minutes.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetEpochCreatedOn", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_Comment_GetEpochCreatedOn(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetEpochMicroSecCreatedOn", CharSet=CharSet.Unicode)]
    public static extern ulong CSharp_BC_Comment_GetEpochMicroSecCreatedOn(HandleRef jarg1);

    /// <summary>
    /// There is no 64-bit setter to match the microsecond getter. A creation time can be written
    /// back only as a string or as the uint accepted by SetEpochCreatedOn.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetCreatedOn", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetCreatedOn(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetEpochCreatedOn", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetEpochCreatedOn(HandleRef jarg1, uint jarg2);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetIssue", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Comment_GetIssue(HandleRef jarg1);

    /// <summary>
    /// With no MarshalAs attribute, the bool return uses the default 4-byte Win32 BOOL marshaling,
    /// so any nonzero native value reads as true.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_HasViewPoint", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_Comment_HasViewPoint(HandleRef jarg1);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetViewPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Comment_GetViewPoint(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetViewPointGuid", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetViewPointGuid(HandleRef jarg1);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_CreateViewPointWithSortedComponents__SWIG_0", CharSet=CharSet.Unicode)]
    public static extern IntPtr CreateViewPointWithSortedComponents(HandleRef jarg1);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_CreateViewPointWithSortedComponents__SWIG_1", CharSet=CharSet.Unicode)]
    public static extern IntPtr CreateViewPointWithSortedComponents(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_CreateDuplicateViewPoint", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Comment_CreateDuplicateViewPoint(HandleRef jarg1);

    /// <summary>
    /// The viewpoint is passed as a HandleRef as well, so both managed owners stay alive for the
    /// whole call.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetViewPoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetViewPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetViewPointGuid", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetViewPointGuid(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_RemoveViewPoint", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_RemoveViewPoint(HandleRef jarg1);

    /// <summary>
    /// The operation is passed as a plain 32-bit int. Its meaning is defined on the native side.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_IsOperationAllowed", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_Comment_IsOperationAllowed(HandleRef jarg1, int jarg2);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetModifier", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Comment_GetModifier(HandleRef jarg1);

    /// <summary>
    /// The creator and modifier can each be read or set either as an object handle or as a uint
    /// index. A uint index cannot be negative, and range checks happen natively.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetModifierIndex", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_Comment_GetModifierIndex(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetModifier", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetModifier(HandleRef jarg1, HandleRef jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetModifierByIndex", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetModifierByIndex(HandleRef jarg1, uint jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetModifiedOn", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetModifiedOn(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetISOModifiedOn", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetISOModifiedOn(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetEpochModifiedOn", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_Comment_GetEpochModifiedOn(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetEpochMicroSecModifiedOn", CharSet=CharSet.Unicode)]
    public static extern ulong CSharp_BC_Comment_GetEpochMicroSecModifiedOn(HandleRef jarg1);

    /// <summary>
    /// Like the creation-time setters, the modification time can be written only as a string or as
    /// a 32-bit epoch value.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetModifiedOn", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetModifiedOn(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetEpochModifiedOn", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetEpochModifiedOn(HandleRef jarg1, uint jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetGuid", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetGuid(HandleRef jarg1);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetCreator", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Comment_GetCreator(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetCreatorIndex", CharSet=CharSet.Unicode)]
    public static extern uint CSharp_BC_Comment_GetCreatorIndex(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetCreator", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetCreator(HandleRef jarg1, HandleRef jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetCreatorByIndex", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetCreatorByIndex(HandleRef jarg1, uint jarg2);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_IsPublished", CharSet=CharSet.Unicode)]
    public static extern bool CSharp_BC_Comment_IsPublished(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_GetExtendedData", CharSet=CharSet.Unicode)]
    public static extern string CSharp_BC_Comment_GetExtendedData(HandleRef jarg1);

    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SetExtendedData", CharSet=CharSet.Unicode)]
    public static extern void CSharp_BC_Comment_SetExtendedData(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_new_BC_Comment", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_new_BC_Comment();

    /// <summary>
    /// Once this returns, the pointer inside jarg1 must not be passed to any other entry point
    /// here.
    /// </summary>
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_delete_BC_Comment", CharSet=CharSet.Unicode)]
    public static extern void CSharp_delete_BC_Comment(HandleRef jarg1);

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return-type")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1414:MarkBooleanPInvokeArgumentsWithMarshalAs")]
    [DllImport("JaltaTra_csx", EntryPoint="CSharp_BC_Comment_SWIGUpcast", CharSet=CharSet.Unicode)]
    public static extern IntPtr CSharp_BC_Comment_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the type initialize exactly when it
  /// is first used. The static helper fields declared in the other partial part are therefore
  /// created, and their callbacks registered, before the first native call through this class runs.
  /// </summary>
  static CommentNative() {
  }
  }

}
