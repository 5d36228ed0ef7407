/*
 * Declares the native entry points this module calls and a large set of small static helpers that
 * work on raw pointers to native structs, along with the managed-side bookkeeping for loading and
 * unloading the module. Many helpers read or write only the first 8 bytes of a struct through a
 * long pointer, such as a stored pointer, a GCHandle, a handle or an iterator node, and then copy,
 * swap or return that one word. Allocation goes through @new and delete with explicit byte sizes.
 * fjw, fom, fsz and fur return null for zero bytes and send requests of 4096 bytes or more to fsb.
 * The overflow-checked add and multiply helpers either write the result and return 0, or return a
 * fixed negative error code and leave the output untouched. The startup path keeps a
 * reference-counted lock object (fwi/fwj), encoded 256-byte exit lists sized for 32 entries, and a
 * GCHandle-backed message that fxx passes to ModuleLoadException when a load step throws; fxt and
 * fxu undo the load count and run the exit callback.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using g;

internal partial class Module1
{
	/// <summary>
	/// End pointer of the app-domain exit list. _initatexit_app_domain sets it equal to
	/// __onexitbegin_app_domain, so a list with no entries has begin equal to end.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw pointer value that fwc turns back into a GCHandle. fwd clears it to null before calling
	/// fwe, and fwc returns null while it is null.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* dzk;

	/// <summary>
	/// Use count for the lock object. fwi resets it to 0 when no lock object exists and then adds
	/// one; fwj subtracts one and calls fwg when it reaches 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int dzl;

	/// <summary>
	/// Capacity of the app-domain exit list, counted in entries. It is set to 32 alongside a
	/// 256-byte allocation, which gives 8 bytes per function pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list, stored in the form EncodePointer returns. It has to go
	/// through DecodePointer before it can be dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Once-flag for fxt. Interlocked.Exchange writes 1 and returns the previous value, so only the
	/// one caller that sees 0 runs the unload work. fxd puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int eak;

	/// <summary>
	/// Load-progress marker that fxg resets to Progress.Unloaded.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress eam;

	/// <summary>
	/// Load-progress marker that fxi resets to Progress.Unloaded.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress eao;

	/// <summary>
	/// Gate for fxt: while it is 0, the unload handler does nothing at all. fxc sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int eat;

	/// <summary>
	/// Boolean load-state flag that fxe clears to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool eav;

	/// <summary>
	/// Load-progress marker that fxf resets to Progress.Unloaded.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress eaw;

	/// <summary>
	/// Load-progress marker that fxh resets to Progress.Unloaded.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress eay;

	/// <summary>
	/// Windows call that reverses EncodePointer. Passing it a value that EncodePointer did not
	/// produce in this process yields a meaningless pointer.
	/// </summary>
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll")]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Windows call that scrambles a pointer with a per-process value. _initatexit_m and
	/// _initatexit_app_domain store their exit-list buffers only in this encoded form.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[DllImport("KERNEL32.dll")]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// edz calls this with the critical section and two zero arguments. edz treats a return value
	/// of 0 as failure and then reads GetLastError.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fye(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.CAtlComModule* fyf(ATL.CAtlComModule* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void fyg(ATL.CAtlComModule* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void fyh(ATL.CAtlComModule* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fyi(UtCPtrList* p0);

	/// <summary>
	/// Returns a void** for the given index in a pointer list. emd and emi reuse that slot as a
	/// DlElem**.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void** fyj(UtCPtrList* p0, int p1);

	/// <summary>
	/// emk passes a DlElem pointer to this together with the list.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void fyk(UtCPtrList* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void** fyl(UtCPtrList* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* fym(UtCString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern sbyte* fyn(UtCString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int fyo(UtCString* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool fyp(UtCString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool fyq(UtCString* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern UtCString* fyr(UtCString* p0, UtCString* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fys(UtCStringList* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCString* fyt(UtCStringList* p0, int p1);

	/// <summary>
	/// Returns a small numeric code read from the callback arguments. epi branches on the values 1,
	/// 2 and 3 of this code.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ushort fyu(CallbackArgs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void fyv(CallbackArgs* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fyw(Callback* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint fyx(DragEnterCallbackArgs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void fyx(DragEnterCallbackArgs* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern ClipboardData* fyy(DragEnterCallbackArgs* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fyz(DragEnterCallbackArgs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int fza(DragEnterCallbackArgs* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint fzb(DragOverCallbackArgs* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void fzb(DragOverCallbackArgs* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ClipboardData* fzc(DragOverCallbackArgs* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fzd(DragOverCallbackArgs* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fze(DragOverCallbackArgs* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ClipboardData* fzf(DragDropCallbackArgs* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int fzg(DragDropCallbackArgs* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int fzh(DragDropCallbackArgs* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern DlWindow* fzi(DragDropCallbackArgs* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern d.jz* fzj(GeMat44* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern GeMat44* fzk(GeMat44* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern CiuContext* fzl(CiuContext* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern CiInput* fzm(CiInput* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern CiOutput* fzn(CiOutput* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CiPat* fzo(CiPat* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CiuCursor* fzp(CiuCursor* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CiuCursor* fzp(CiuCursor* p0, _ObObject* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void fzq(CiuCursor* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DS_CURSOR_STRUCT* fzr(CiuCursor* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern _ObObject* fzs(CiuCursor* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void fzt(CiuCursor* p0, _ObObject* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern CallbackHandler* fzu(CcmMgrAdmin* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern GeFormat* fzv(GeFormat* p0, GeFormat.Type p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ushort fzw(GeFormat* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GeRpt3* fzx(GeRpt3* p0, double p1, double p2, double p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double fzy(GeRpt3* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern GeScale* fzz(GeScale* p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gaa(GeScale* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double gab(GeScale* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern GeUnit* gac(GeUnit* p0, GeUnit.Type p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gad(GeUnit* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern ushort gae(GeUnit* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gaf(ClipboardData* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern ClipboardDataParam* gag(ClipboardData* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gah(ClipboardDataParam* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCString* gai(ClipboardDataParamString* p0, UtCString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern DsScene.Type gaj(DsScene* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gak(GeFormat* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern DsScene* gal(DlViewport* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DlElem* gam(DlElem* p0, DlElem* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gan(DlElem* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern DlElem.eType gao(DlElem* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gap(DlElem* p0, DlElem* p1, int p2, double p3, int p4);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern GeElem* gaq(GeElem* p0, GeElem* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gar(DlSelection* p0, _ObObject* p1, DlSelection.eListType p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern DlSelector* gas(DlMaster* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern _ObObject* gat(DlSelector* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gau(DlSelector* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gau(DlSelector* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gav(AcConnectInfo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern UtCString* gaw(AcConnectInfo* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern UtCString* gax(AcConnectInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCString* gay(AcConnectInfo* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gaz(AcConnectInfo* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gba(CiPat* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void gbb(CiElem* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gbc(AcShow* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void gbd(AcUnifiedIdList* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Callback* gbe(Callback* p0, Callback* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gbf(CiOutput* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gbg(CiInput* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern ATL.hq* gbh(ATL.hq* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* gbi(UtCString* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DsSubGetParent(_ObObject* p0, _ObObject** p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gbj(CiInput* p0, UtCString* p1, RPT3* p2, int p3, int p4, int p5);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern AcConnectInfoInstance* gbk(AcConnectInfoInstance* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gbl(AcConnectInfoInstance* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern AcConnectInfo* gbm(AcConnectInfoInstance* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern void DlMainClearSelection();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern short GoDoShowError(UtCString* p0, UtCString* p1, UtCString* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void AcMainHighlightStoreyIdFilter(UtCStringList* p0, nw* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AcDatabaseCalcAvailable();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DsCursorPutId(_ObObject* p0, DS_CURSOR_STRUCT* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern short UtSetEpsi(double p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double UtGetEpsi();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern UtCStringList* gbn(UtCStringList* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void gbo(UtCStringList* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gbp(UtCStringList* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern UtCStringList* gbq(UtCStringList* p0, UtCString* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCStringList* gbr(UtCStringList* p0, UtCString* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern UtCStringList* gbs(UtCStringList* p0, UtCStringList* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe DlMaster* DlMainCurrentMaster();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern AssocListElement* DsPatGetFirstAssoc(_ObObject* p0, ushort p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern DlWindow* gbt(DlMaster* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DlViewport* gbu(DlMaster* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern short GeSetEpsi(double p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DlMainPreventHighlightRedraw(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern core.ComponentRegistryHelper* gbv(core.ComponentRegistryHelper* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int GvmWindowActivate(int p0, GvmWindowFlags* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int AcMainGetVariant(UtCString* p0, int* p1);

	/// <summary>
	/// ClearSelectionFunc tests this for a non-zero result before it looks at the object id.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GvmWindowActSceneIsTempScene();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern short SyDecodeString(sbyte* p0, ushort* p1, ushort* p2, UtGiType* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void* GetProcessHeap();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void AcMainSetSelectedObjects(UtCStringList* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int DlMainIsPartSelection();

	/// <summary>
	/// eea uses this to release a section that edz initialised.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void free(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern void AcMainResetDatabase();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int HeapDestroy(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* gbw(ulong p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gbx(sbyte* p0, double p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gby(CiPat* p0, DS_CURSOR_STRUCT* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gbz(CiPat* p0, DS_CURSOR_STRUCT* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gca(CiPat* p0, DS_CURSOR_STRUCT* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gcb(CiPat* p0, DS_CURSOR_STRUCT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gcc(CiPat* p0, DS_CURSOR_STRUCT* p1, DS_CURSOR_STRUCT* p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gcd(CiPat* p0, DS_CURSOR_STRUCT* p1, sbyte* p2, sbyte* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gce(DlSelector* p0, double p1, double p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void gcf(DlSelector* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gcg(DlSelector* p0, _ObObject* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void gch(sbyte* p0, int p1, sbyte* p2, sbyte* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void* HeapAlloc(void* p0, uint p1, ulong p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DlMainIsSelectionEnabled();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gci(CiContext* p0, int* p1);

	/// <summary>
	/// ejh calls this with the context wrapper and the int stored at the wrapper's start.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gcj(CiContext* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gck(CiContext* p0, int p1, sbyte* p2);

	/// <summary>
	/// eji calls this with the same two arguments that ejh passes to gcj.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gcl(CiContext* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void UtFreeMemory(byte** p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// MFC call that throws a memory exception and does not return. edw relies on this, so the OLE
	/// throw after it runs only for other codes.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void AfxThrowMemoryException();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GvmWindowCreate(sbyte* p0, int p1, d.jy* p2, ushort p3, double p4, double p5, ushort p6, double p7, ulong p8);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

	/// <summary>
	/// Windows OLE call that returns a BSTR's length in bytes, taken from the length prefix in
	/// front of the characters. een uses it to size its copy.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern uint SysStringByteLen(char* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern int GvmViewZoom2Box();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void Mt44MultRpt3Array(d.kg* p0, uint p1, RPT3* p2);

	/// <summary>
	/// MFC call that throws an OLE exception carrying the given code. edw reaches it for every
	/// value it does not route to the memory exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern void AfxThrowOleException(int p0);

	/// <summary>
	/// Allocates a new BSTR and copies the given number of bytes into it. The caller owns the
	/// result and frees it with SysFreeString.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DsPatGetDbKey(_ObObject* p0, sbyte* p1, int* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void AcMainGetProjectNumber(UtCString* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void gcm(DlVisitor* p0, DlWindow* p1, DlViewport* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern bool AcMainInitModelsForConfigDlg();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DlMainGetSelection(DlSelection** p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CiElem* gcn(CiElem* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gco(CiElem* p0, uint p1, ushort p2, double p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gcp(CiElem* p0, DS_CURSOR_STRUCT* p1, RPT3 p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gcq(CiElem* p0, DS_CURSOR_STRUCT* p1, RPT3 p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern _ObObject* DsCursorGetLastPatId(DS_CURSOR_STRUCT* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern DlViewport* gcr(DlWindow* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern short UtAllocMemoryBlock(byte** p0, ulong p1, ulong p2, int p3, uint p4);

	/// <summary>
	/// Returns the calling thread's last Win32 error code. edz reads it immediately after fye
	/// fails, before any other call can overwrite it.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetLastError();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DsAttrGet(_ObObject* p0, sbyte* p1, d.apk* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DlMainGetPreventHighlightRedrawFlag();

	/// <summary>
	/// eia uses this to release the exception object behind an exception_ptr.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern double gcs(GeFormat* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern double gct(GeFormat* p0);

	/// <summary>
	/// OLE call that clears the destination variant's current contents, copies the source into it,
	/// and returns an HRESULT. efw passes that HRESULT back unchanged.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	/// <summary>
	/// Sized operator delete. Callers pass the same byte count they allocated with, for example 120
	/// for DlArc copies, 96 for std.ud elements and 48 for tree nodes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DoBCFGetObjectsByIfcGuids(pb* p0, std.pk* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int AcMainIsDbExport(UtCString* p0, ushort* p1, bool* p2, bool* p3);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DlMainGraphicIsOGL();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong HeapSize(void* p0, uint p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern AcUnifiedIdList* gcu(AcUnifiedIdList* p0, UtCStringList* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern _ObObject* ArUtilGetRoomToSelectedWall(_ObObject* p0);

	/// <summary>
	/// ResetHighlight fetches the object it passes to gdo from here.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern AcShow* GetAcShow();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int DoSelObjForPart3d();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gcv(CiOutput* p0, UtCString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern int GvmWindowDestroy(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gcw(CallbackHandler* p0, Callback* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern double GeGetEpsi();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AcMainDeleteProject(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int GoMaskGetIdOrCreate(sbyte* p0, sbyte* p1, int* p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gcx(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void gcy();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCString* gcz(UtCString* p0, sbyte* p1, eUtEncodingType p2, eUtEncodingType p3);

	/// <summary>
	/// Copies the second string into the first. frc, fvm and ftd all construct or assign strings
	/// through this overload.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCString* gcz(UtCString* p0, UtCString* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern UtCString* gcz(UtCString* p0);

	/// <summary>
	/// Releases a UtCString's contents. ftb calls it before freeing the 16-byte object, while frg
	/// calls it and leaves the storage alone.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gda(UtCString* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtCString* gdb(UtCString* p0, UtCString* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gdc(UtCString* p0, sbyte* p1);

	/// <summary>
	/// fqo returns this comparison of two strings as its predicate result.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gdd(UtCString* p0, UtCString* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gde(UtCString* p0, UtCString* p1, UtCStringList* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gdf(UtCString* p0, int* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool gdg(UtCString* p0, UtCString* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern UtGiType* gdh(UtGiType* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gdi(UtGiType* p0);

	/// <summary>
	/// Native operator new taking a byte count. The placement overloads further down share the name
	/// but only hand back the address they are given.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void* @new(ulong p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, ulong p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AcMainDeleteVariantById(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern UtCPtrList* gdj(UtCPtrList* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gdk(UtCPtrList* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gdl(UtCPtrList* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern CcmMgrAdmin* gdm();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern short GeLineTrans(double* p0, double* p1, double* p2, int p3, d.kg* p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int HeapFree(void* p0, uint p1, void* p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* TrtMsgGet(sbyte* p0, int p1, sbyte* p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int UtCadIsBim2Cost();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern UtCString* gdn(AcShow* p0, UtCString* p1, _ObObject* p2);

	/// <summary>
	/// ResetHighlight calls this with the GetAcShow object and the value 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gdo(AcShow* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gdp(AcShow* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gdq(AcShow* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gdr(AcShow* p0, UtCStringList* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int gds(AcShow* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gdt(AcShow* p0, AcUnifiedIdList* p1, nc* p2, int p3, UtCStringList* p4);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void gdu(AcShow* p0, UtCStringList* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int gdv(AcShow* p0, _ObObject* p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int DlMainSetPartSelection(_ObObject* p0, _ObObject* p1, _ObObject* p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern Callback* gdw(Callback* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gdx(Callback* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int UtCadIsBimConnect();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern int gdz(DlSelection* p0, _ObObject** p1, DlSelection.eListType p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void gea(void* p0, ulong p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void exit(int p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int AfxIsModuleDll();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InternalDllMain(HINSTANCE__* p0, uint p1, void* p2);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HINSTANCE__* AfxGetInstanceHandleHelper();

	/// <summary>
	/// Native DLL entry routine. fvx calls it with reason 1, and fvy and fwa call it with reason 0;
	/// the instance and reserved arguments are passed as null each time.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern int RawDllMain(HINSTANCE__* p0, uint p1, void* p2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal unsafe static extern void** __current_exception_context();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void** __current_exception();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait_v2();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void _Init_thread_notify();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void _Init_thread_unlock();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// C runtime cleanup that does not end the process. fxr calls it only when eau is set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
	internal static extern void abort();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __security_init_cookie();

	/// <summary>
	/// Placement form of new: it allocates nothing and returns the caller's buffer, so a
	/// constructor can run in storage the caller already owns.
	/// </summary>
	internal static unsafe void* @new(ulong size, void* _Where, q.__clr_placement_new_t placement)
	{
		return _Where;
	}

	/// <summary>
	/// Matching placement delete. It frees nothing, because the storage belongs to whoever supplied
	/// _Where.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place, q.__clr_placement_new_t placement)
	{
	}

	/// <summary>
	/// Two-argument placement new with the same behaviour: the size is ignored and _Where is
	/// returned unchanged.
	/// </summary>
	internal static unsafe void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Turns a Win32 error code into an HRESULT. A value of 0, or one whose top bit is set so it
	/// reads as negative, is returned as is. Any other value keeps its low 16 bits and gets
	/// 0x80070000 ORed in, so 5 becomes 0x80070005. edz repeats the same expression inline.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		return (int)(((int)x <= 0) ? x : ((x & 0xFFFF) | 0x80070000u));
	}

	/// <summary>
	/// Multiplies two 32-bit values in 64 bits so the full product is visible before truncation.
	/// 65535 * 65537 = 4294967295 still fits, so it is stored and 0 is returned. 65536 * 65536 =
	/// 4294967296 exceeds uint.MaxValue, so the error code is returned and *piResult keeps its old
	/// value.
	/// </summary>
	internal unsafe static int ecy(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (4294967295uL < product)
		{
			return -2147024362;
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Constructor-shaped helper that ignores text and returns self unchanged. The same shape
	/// repeats for each ATL type down to edv, and none of these helpers stores the text.
	/// </summary>
	internal unsafe static ATL.fo* ecz(ATL.fo* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.fq* eda(ATL.fq* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.fs* edb(ATL.fs* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.fu* edc(ATL.fu* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.fw* edd(ATL.fw* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.fy* ede(ATL.fy* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.ga* edf(ATL.ga* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gc* edg(ATL.gc* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.ge* edh(ATL.ge* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gg* edi(ATL.gg* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gi* edj(ATL.gi* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gk* edk(ATL.gk* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gm* edl(ATL.gm* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.go* edm(ATL.go* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gq* edn(ATL.gq* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gs* edo(ATL.gs* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gu* edp(ATL.gu* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gw* edq(ATL.gw* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.gy* edr(ATL.gy* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.ha* eds(ATL.ha* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.hc* edt(ATL.hc* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.he* edu(ATL.he* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static ATL.hg* edv(ATL.hg* self, sbyte* text)
	{
		return self;
	}

	/// <summary>
	/// Turns an HRESULT into an MFC exception. The one value tested here goes to
	/// AfxThrowMemoryException, and every other value reaches AfxThrowOleException. Nothing here
	/// checks for success, so calling it with 0 still throws.
	/// </summary>
	internal static void edw(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// Empty body: building the critical-section wrapper does no work, so edz has to run before the
	/// section is used.
	/// </summary>
	internal unsafe static void edy(ATL.CComCriticalSection* self)
	{
	}

	/// <summary>
	/// Initialises the section through fye and returns 0 on success. If fye returns 0, the Win32
	/// error from GetLastError is converted to an HRESULT by the same rule as HRESULT_FROM_WIN32;
	/// error 8, for example, becomes 0x80070008.
	/// </summary>
	internal unsafe static int edz(ATL.CComCriticalSection* cs)
	{
		int result = 0;
		if (fye((_RTL_CRITICAL_SECTION*)cs, 0u, 0u) == 0)
		{
			uint error = GetLastError();
			result = (int)(((int)error <= 0) ? error : ((error & 0xFFFF) | 0x80070000u));
		}
		return result;
	}

	/// <summary>
	/// Releases the OS resources of a section that edz set up. It returns 0 in every case, because
	/// DeleteCriticalSection reports nothing back.
	/// </summary>
	internal unsafe static int eea(ATL.CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return 0;
	}

	/// <summary>
	/// Makes an independent copy of the BSTR held in the wrapper's first 8 bytes. A null BSTR gives
	/// null. Otherwise the same pointer and its byte length from the length prefix go to
	/// SysAllocStringByteLen, so embedded zero characters are copied as well. The returned string
	/// is new and belongs to the caller.
	/// </summary>
	internal unsafe static char* een(ATL.CComBSTR* self)
	{
		ulong bstr = (ulong)(*(long*)self);
		if (bstr == 0L)
		{
			return null;
		}
		if (bstr != 0L)
		{
			return SysAllocStringByteLen(*(sbyte**)self, SysStringByteLen((char*)bstr));
		}
		return SysAllocStringByteLen(null, 0u);
	}

	/// <summary>
	/// True when the wrapper holds no BSTR, that is, when its pointer word is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool eeo(ATL.CComBSTR* self)
	{
		return *(long*)self == 0;
	}

	/// <summary>
	/// Copies a VARIANT into the wrapper by treating the wrapper itself as the tagVARIANT, and
	/// returns VariantCopy's HRESULT.
	/// </summary>
	internal unsafe static int efw(ATL.CComVariant* self, tagVARIANT* source)
	{
		return VariantCopy((tagVARIANT*)self, source);
	}

	/// <summary>
	/// Stores the string-manager pointer as the first field of the nil string data.
	/// </summary>
	internal unsafe static void ega(ATL.CNilStringData* self, ATL.IAtlStringMgr* manager)
	{
		*(long*)self = (long)manager;
	}

	/// <summary>
	/// Assignment: copies the single 64-bit span value and returns self so calls can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CFileTimeSpan* egb(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
	{
		*(long*)self = *(long*)span;
		return self;
	}

	/// <summary>
	/// Returns 0 and does nothing else.
	/// </summary>
	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Assignment operator that copies nothing and just returns self.
	/// </summary>
	[SpecialName]
	internal unsafe static CDumpContext* egd(CDumpContext* self, CDumpContext* dcSrc)
	{
		return self;
	}

	/// <summary>
	/// Move assignment. The handle is read out of h, h is zeroed so it no longer owns the handle,
	/// and self receives it. Because the value is read before h is cleared, assigning a wrapper to
	/// itself keeps the handle.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CHandle* ege(ATL.CHandle* self, ATL.CHandle* h)
	{
		void* handle = *(void**)h;
		*(long*)h = 0L;
		*(long*)self = (long)handle;
		return self;
	}

	/// <summary>
	/// Attach: writes h over the stored handle and does not touch the previous one.
	/// </summary>
	internal unsafe static void egf(ATL.CHandle* self, void* h)
	{
		*(long*)self = (long)h;
	}

	/// <summary>
	/// Detach: returns the stored handle and clears the wrapper, so from then on the caller owns
	/// the handle.
	/// </summary>
	internal unsafe static void* egg(ATL.CHandle* self)
	{
		nint handle = (nint)(*(long*)self);
		*(long*)self = 0L;
		return (void*)handle;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* egq(ATL.CAtlReleaseManagedClassFactories* self)
	{
		return self;
	}

	/// <summary>
	/// Registers egt through _atexit_m so it runs when the module's managed exit list is processed.
	/// </summary>
	internal unsafe static void egs()
	{
		_atexit_m((delegate*<void>)(&egt));
	}

	/// <summary>
	/// Returns the manager as its interface type. The cast does not adjust the address.
	/// </summary>
	internal unsafe static ATL.IAtlStringMgr* ehg(ATL.CAtlStringMgr* self)
	{
		return (ATL.IAtlStringMgr*)self;
	}

	/// <summary>
	/// Calls ehb and returns self. ehm makes the same ehb call without a self pointer.
	/// </summary>
	internal unsafe static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* ehk(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
	{
		ehb();
		return self;
	}

	internal unsafe static void* ehl(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
	{
		return self;
	}

	internal unsafe static void ehm()
	{
		ehb();
	}

	/// <summary>
	/// Releases the exception object that the exception_ptr refers to, through
	/// __ExceptionPtrDestroy.
	/// </summary>
	internal unsafe static void eia(std.exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	/// <summary>
	/// Returns uint.MaxValue, which is 4294967295.
	/// </summary>
	internal static uint eij()
	{
		return uint.MaxValue;
	}

	internal unsafe static void* eil(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	/// <summary>
	/// Empty container-base hooks: ein, eio, eip, eiq and eiu do no work for any of their
	/// arguments.
	/// </summary>
	internal unsafe static void ein(std._Container_base0* self)
	{
	}

	internal unsafe static void eio(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal unsafe static void eip(std._Container_base0* self, std._Fake_allocator* allocator)
	{
	}

	internal unsafe static void eiq(std._Iterator_base0* self, void* container)
	{
	}

	/// <summary>
	/// Copies the first 64-bit field of _Right into self and returns self.
	/// </summary>
	internal unsafe static std._Iterator_base12* eis(std._Iterator_base12* self, std._Iterator_base12* _Right)
	{
		*(long*)self = *(long*)_Right;
		return self;
	}

	/// <summary>
	/// Returns self without storing either the allocator or the container.
	/// </summary>
	internal unsafe static std._Fake_proxy_ptr_impl* eit(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return self;
	}

	internal unsafe static void eiu(std._Fake_proxy_ptr_impl* self)
	{
	}

	[SpecialName]
	internal unsafe static std.jx* eje(std.jx* self, std.jx* other)
	{
		return self;
	}

	/// <summary>
	/// Passes the wrapper as the CiContext pointer and the int at its start as the second argument
	/// to gcj. eji does the same with gcl, and ejj returns that int.
	/// </summary>
	internal unsafe static void ejh(CiuAutoCont* self)
	{
		gcj((CiContext*)self, *(int*)self);
	}

	internal unsafe static void eji(CiuAutoCont* self)
	{
		gcl((CiContext*)self, *(int*)self);
	}

	internal unsafe static int ejj(CiuAutoCont* self)
	{
		return *(int*)self;
	}

	/// <summary>
	/// Bitwise OR of two Misc flag sets.
	/// </summary>
	internal static GvmFlags.Misc ekh(GvmFlags.Misc left, GvmFlags.Misc right)
	{
		return left | right;
	}

	/// <summary>
	/// ORs value into the flags in place and returns the same pointer, so calls can be chained.
	/// </summary>
	internal unsafe static GvmFlags.Misc* eki(GvmFlags.Misc* flags, GvmFlags.Misc value)
	{
		*(int*)flags |= (int)value;
		return flags;
	}

	/// <summary>
	/// Bitwise AND of two Misc flag sets.
	/// </summary>
	internal static GvmFlags.Misc ekj(GvmFlags.Misc left, GvmFlags.Misc right)
	{
		return left & right;
	}

	/// <summary>
	/// ANDs in place, keeping only the bits that are also set in value. To clear a flag, pass ekl
	/// of that flag: flags 0b0110 with value ekl(0b0010) becomes 0b0100.
	/// </summary>
	internal unsafe static GvmFlags.Misc* ekk(GvmFlags.Misc* flags, GvmFlags.Misc value)
	{
		*(int*)flags &= (int)value;
		return flags;
	}

	/// <summary>
	/// Complement of every bit, which is the operand ekk needs to clear flags.
	/// </summary>
	internal static GvmFlags.Misc ekl(GvmFlags.Misc value)
	{
		return (GvmFlags.Misc)(~(int)value);
	}

	/// <summary>
	/// The same five operators again, this time for the Locks flag set; they follow the same
	/// in-place and chaining rules.
	/// </summary>
	internal static GvmFlags.Locks ekh(GvmFlags.Locks left, GvmFlags.Locks right)
	{
		return left | right;
	}

	internal unsafe static GvmFlags.Locks* eki(GvmFlags.Locks* flags, GvmFlags.Locks value)
	{
		*(int*)flags |= (int)value;
		return flags;
	}

	internal static GvmFlags.Locks ekj(GvmFlags.Locks left, GvmFlags.Locks right)
	{
		return left & right;
	}

	internal unsafe static GvmFlags.Locks* ekk(GvmFlags.Locks* flags, GvmFlags.Locks value)
	{
		*(int*)flags &= (int)value;
		return flags;
	}

	internal static GvmFlags.Locks ekl(GvmFlags.Locks value)
	{
		return (GvmFlags.Locks)(~(int)value);
	}

	/// <summary>
	/// Returns self. ekv, ekw, eld and ele below are empty and leave the flags unchanged.
	/// </summary>
	internal unsafe static GvmWindowFlags* ekn(GvmWindowFlags* self)
	{
		return self;
	}

	internal unsafe static void ekv(GvmWindowFlags* self, GvmFlags.Misc* m)
	{
	}

	internal unsafe static void ekw(GvmWindowFlags* self, GvmFlags.Locks* l)
	{
	}

	/// <summary>
	/// Reports false whatever m holds; elc does the same for Locks.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool elb(GvmWindowFlags* self, GvmFlags.Misc* m)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool elc(GvmWindowFlags* self, GvmFlags.Locks* l)
	{
		return false;
	}

	internal unsafe static void eld(GvmWindowFlags* self, GvmFlags.Misc* m)
	{
	}

	internal unsafe static void ele(GvmWindowFlags* self, GvmFlags.Locks* l)
	{
	}

	/// <summary>
	/// Default colour: stores -16777216, which read as unsigned is 0xFF000000. That sets every bit
	/// of the top byte and clears the lower three bytes.
	/// </summary>
	internal unsafe static DsColor* els(DsColor* self)
	{
		*(int*)self = -16777216;
		return self;
	}

	/// <summary>
	/// Copy constructor: copies the 32-bit colour value.
	/// </summary>
	[SpecialName]
	internal unsafe static DsColor* els(DsColor* self, DsColor* c)
	{
		*(int*)self = *(int*)c;
		return self;
	}

	/// <summary>
	/// Returns the byte at the colour's lowest address.
	/// </summary>
	internal unsafe static byte elt(DsColor* self)
	{
		return *(byte*)self;
	}

	/// <summary>
	/// Exposes the colour's four bytes for direct reading or writing in place.
	/// </summary>
	internal unsafe static byte* elx(DsColor* self)
	{
		return (byte*)self;
	}

	/// <summary>
	/// Assignment from another colour. The uint overload below stores the raw value, and elz
	/// repeats the colour copy.
	/// </summary>
	internal unsafe static DsColor* ely(DsColor* self, DsColor* color)
	{
		*(int*)self = *(int*)color;
		return self;
	}

	internal unsafe static DsColor* ely(DsColor* self, uint color)
	{
		*(int*)self = (int)color;
		return self;
	}

	internal unsafe static DsColor* elz(DsColor* self, DsColor* color)
	{
		*(int*)self = *(int*)color;
		return self;
	}

	/// <summary>
	/// Indexes the element list through the pointer-list call fyj; emd and emi are identical.
	/// </summary>
	internal unsafe static DlElem** emd(DlElemList* self, int index)
	{
		return (DlElem**)fyj((UtCPtrList*)self, index);
	}

	internal unsafe static DlElem** emi(DlElemList* self, int index)
	{
		return (DlElem**)fyj((UtCPtrList*)self, index);
	}

	/// <summary>
	/// Hands elem to fyk together with the list viewed as a pointer list.
	/// </summary>
	internal unsafe static void emk(DlElemList* self, DlElem* elem)
	{
		fyk((UtCPtrList*)self, elem);
	}

	internal unsafe static DlDraw* emn(DlDraw* self)
	{
		return self;
	}

	internal unsafe static DlArc* emx(DlArc* self)
	{
		return self;
	}

	internal unsafe static DlElem* ene(DlArc* source)
	{
		DlArc* copy = (DlArc*)@new(120uL);
		bool constructed = false;
		DlArc* result;
		try
		{
			if (copy != null)
			{
				result = emv(copy, source);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// Reached only when emv threw, so the block is handed back to delete without
				// running any destructor on the half-built object.
				delete(copy, 120uL);
			}
		}
		return (DlElem*)result;
	}

	internal unsafe static DlLine* enk(DlLine* self)
	{
		return self;
	}

	/// <summary>
	/// Same clone pattern for DlLine, using a 64-byte block and eni as the copy constructor. The
	/// size given to delete matches the size allocated.
	/// </summary>
	internal unsafe static DlElem* enr(DlLine* source)
	{
		DlLine* copy = (DlLine*)@new(64uL);
		bool constructed = false;
		DlLine* result;
		try
		{
			if (copy != null)
			{
				result = eni(copy, source);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(copy, 64uL);
			}
		}
		return (DlElem*)result;
	}

	internal unsafe static void env(std.lh* self)
	{
		esw((std.oo*)self);
	}

	/// <summary>
	/// Assignment that copies the one 64-bit field; eny does the same for its type.
	/// </summary>
	[SpecialName]
	internal unsafe static cutil.lj* enx(cutil.lj* self, cutil.lj* other)
	{
		*(long*)self = *(long*)other;
		return self;
	}

	[SpecialName]
	internal unsafe static cutil.lk* eny(cutil.lk* self, cutil.lk* other)
	{
		*(long*)self = *(long*)other;
		return self;
	}

	/// <summary>
	/// Selection filter that returns 0 to reject. It rejects only when the active scene is
	/// temporary and no object id is given; a non-null id, or a non-temporary scene, returns 1. The
	/// scene check runs first, and obId is tested only when a temporary scene is reported.
	/// </summary>
	internal unsafe static int ClearSelectionFunc(_ObObject* obId)
	{
		return (GvmWindowActSceneIsTempScene() != 0 && obId == null) ? 0 : 1;
	}

	/// <summary>
	/// Resets highlighting by calling gdo on the GetAcShow object with 1.
	/// </summary>
	internal static void ResetHighlight()
	{
		gdo(GetAcShow(), 1);
	}

	/// <summary>
	/// Callback body that ignores both self and args and runs eoh. fhk and fnl also end in eoh.
	/// </summary>
	internal unsafe static void eoj(j.__l2.ll* self, CallbackArgs* args)
	{
		eoh();
	}

	internal unsafe static void eol(std.lm* self)
	{
		faw((std.rr*)self);
	}

	/// <summary>
	/// Stores the interface pointer as the object's first field; eov does the same for its type.
	/// </summary>
	internal unsafe static o.__l2.di* eor(o.__l2.di* self, ArCalcMainInterface* _This)
	{
		*(long*)self = (long)_This;
		return self;
	}

	internal unsafe static ag.__l6.dj* eov(ag.__l6.dj* self, ArCalcMainInterface* _This)
	{
		*(long*)self = (long)_This;
		return self;
	}

	/// <summary>
	/// Dispatches a callback by the code fyu returns: 1 goes to epj as drag-enter, 2 to epk as
	/// drag-over, 3 to epn as drag-drop, and any other code is ignored. The same args pointer is
	/// recast to the matching argument type, so fyu's code decides which layout is read. fyu is
	/// called again for each branch tested, so a code of 3 costs three calls.
	/// </summary>
	internal unsafe static void epi(void* classPtr, CallbackArgs* args)
	{
		if (fyu(args) == 1)
		{
			epj((ArCalcMainInterface*)classPtr, (DragEnterCallbackArgs*)args);
		}
		else if (fyu(args) == 2)
		{
			epk((ArCalcMainInterface*)classPtr, (DragOverCallbackArgs*)args);
		}
		else if (fyu(args) == 3)
		{
			epn((ArCalcMainInterface*)classPtr, (DragDropCallbackArgs*)args);
		}
	}

	/// <summary>
	/// Checked unsigned 64-bit add. The test ulong.MaxValue - tLeft &lt; tRight finds overflow
	/// without computing the sum. With tLeft = ulong.MaxValue - 1 and tRight = 2, the left side is
	/// 1, so the error code is returned and *ptResult is left untouched.
	/// </summary>
	internal unsafe static int epo(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		if (ulong.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*(long*)ptResult = (long)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// Checked unsigned 64-bit multiply. tLeft = 0 is handled first, both because the product is 0
	/// and because the division below would otherwise divide by zero. After that, overflow exists
	/// exactly when ulong.MaxValue / tLeft &lt; tRight. For tLeft = 2 the limit is
	/// 9223372036854775807, so tRight = 9223372036854775808 is rejected.
	/// </summary>
	internal unsafe static int epp(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		if (tLeft == 0L)
		{
			*(long*)ptResult = 0L;
			return 0;
		}
		if (ulong.MaxValue / tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft * tRight;
		return 0;
	}

	/// <summary>
	/// Checked int add for sums that would pass int.MaxValue. With tLeft 2147483640 and tRight 8,
	/// the limit is 7, so the error code is returned and *ptResult is not written.
	/// </summary>
	internal unsafe static int epq(int* ptResult, int tLeft, int tRight)
	{
		if (int.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	/// <summary>
	/// Rounds n up to the next multiple of nAlign. nAlign must be a power of two for the mask to
	/// work. n = 13 with nAlign = 8 gives (13 + 7) &amp; ~7 = 16, and n = 16 stays 16.
	/// </summary>
	internal static int epr(int n, uint nAlign)
	{
		return (int)((ulong)(n + nAlign - 1) & (ulong)(~(nAlign - 1)));
	}

	/// <summary>
	/// Checked uint add using the same test as epo, on 32 bits. 4294967290 + 6 gives a limit of 5,
	/// which is less than 6, so the add fails.
	/// </summary>
	internal unsafe static int ept(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	/// <summary>
	/// Returns the pointer to the larger of the two pointed-to values, compared as unsigned; on a
	/// tie, _Left is returned.
	/// </summary>
	internal unsafe static ulong* epv(ulong* _Left, ulong* _Right)
	{
		ulong* result = (((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right)) ? _Right : _Left);
		return result;
	}

	internal unsafe static void epz(ATL.ly* self)
	{
		ewd(self);
	}

	internal unsafe static void esu(nw* self)
	{
		ezf(self);
	}

	internal unsafe static void esw(std.oo* self)
	{
		exe((std.ue*)self, (std.uy*)self);
	}

	internal unsafe static void etf(nq* self)
	{
		eza(self);
	}

	/// <summary>
	/// Returns the _ObObject** held in the object's first field.
	/// </summary>
	internal unsafe static _ObObject** etz(std.pk* self)
	{
		return *(_ObObject***)self;
	}

	internal unsafe static void eua(std.pk* self)
	{
		fae(self);
	}

	internal unsafe static void eui(nd* self)
	{
		eyx(self);
	}

	internal unsafe static void eun(std.ks* self)
	{
		faq((std.uj*)self);
	}

	internal unsafe static void euw(ms* self)
	{
		eyt(self);
	}

	internal unsafe static void eve(lr* self)
	{
		eyo(self);
	}

	internal unsafe static void evm(mn* self)
	{
		eyl(self);
	}

	/// <summary>
	/// Returns the managed ArCalcMain object that the GCHandle in self's first field refers to. evr
	/// must already have allocated that handle, and evq must not yet have freed it.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ArCalcDotNetDll.ArCalcMain evo(rp* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(long*)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (ArCalcDotNetDll.ArCalcMain)gCHandle.Target;
	}

	/// <summary>
	/// Points the existing handle at t without allocating a new one, so the object stays reachable
	/// through self.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static rp* evp(rp* self, ArCalcDotNetDll.ArCalcMain t)
	{
		System.IntPtr intPtr = new System.IntPtr(*(long*)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the field so the freed handle value is not kept. After this,
	/// evo or evp would be working with a zero handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void evq(rp* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(long*)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores its pointer value in self; evp sets the
	/// target object later.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static rp* evr(rp* self)
	{
		System.IntPtr intPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	internal unsafe static void evw(std.rr* self)
	{
		faw(self);
	}

	internal unsafe static void ewr(std.uh* self)
	{
		ezp((std.vg*)self);
	}

	internal unsafe static void eww(std.uo* self)
	{
	}

	internal unsafe static void ewx(std.us* self)
	{
	}

	/// <summary>
	/// Returns the pointer to the smaller value. _Right is returned only when its value is strictly
	/// smaller, so ties return _Left.
	/// </summary>
	internal unsafe static ulong* ewy(ulong* _Left, ulong* _Right)
	{
		ulong* result = (((ulong)(*(long*)_Right) < (ulong)(*(long*)_Left)) ? _Right : _Left);
		return result;
	}

	/// <summary>
	/// Returns _Arg unchanged. exl, exr, eya, eyc, eyi and the other one-line _Arg or _Val returns
	/// below behave the same way for their own types.
	/// </summary>
	internal unsafe static j.__l2.ll* ewz(j.__l2.ll* _Arg)
	{
		return _Arg;
	}

	internal unsafe static _ObObject** exl(_ObObject** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Null test on the stored pointer; the nullPointer argument is not read. fcg does the same for
	/// its type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool exp(std.ql* _Left, void* nullPointer)
	{
		return *(long*)_Left == 0L;
	}

	/// <summary>
	/// Reads the core.kx pointer held in the first field.
	/// </summary>
	internal unsafe static core.kx* exq(std.ql* self)
	{
		return *(core.kx**)self;
	}

	internal unsafe static std.ks* exr(std.ks* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.lm* eya(std.lm* _Arg)
	{
		return _Arg;
	}

	internal static ulong eyb(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static std.ut* eyc(std.ut* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* eyh(std.ut* _Al, ulong* _Count)
	{
		return fjw(_Al, *_Count);
	}

	internal unsafe static sbyte* eyi(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Iterator inequality: compares the node pointers held in the first fields.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ezi(std.dw* self, std.dw* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Stores the node pointer that fci finds for _Keyval into result and returns result.
	/// </summary>
	internal unsafe static std.dw* ezj(std.vg* self, std.dw* result, UtCString* _Keyval)
	{
		*(long*)result = (long)fci(self, _Keyval);
		return result;
	}

	/// <summary>
	/// Copies self's first field, the same word that ftj and fux pass to fvh, into the iterator
	/// result.
	/// </summary>
	internal unsafe static std.dw* ezn(std.vg* self, std.dw* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void ezp(std.vg* self)
	{
		fck((std.xn*)self, (std.zb*)self);
	}

	internal unsafe static std.uy* ezt(std.uy* self, std.uy* _Al)
	{
		return self;
	}

	/// <summary>
	/// Views the object as its std.ue part through a cast that keeps the address. jdm, ezv and jdn
	/// give the same address under other types.
	/// </summary>
	internal unsafe static std.ue* ezu(std.oo* self)
	{
		return (std.ue*)self;
	}

	internal unsafe static std.ue* jdm(std.oo* self)
	{
		return (std.ue*)self;
	}

	internal unsafe static std.uy* ezv(std.oo* self)
	{
		return (std.uy*)self;
	}

	internal unsafe static std.uy* jdn(std.oo* self)
	{
		return (std.uy*)self;
	}

	/// <summary>
	/// Copy assignment that delegates to fih, which handles the self-assignment case.
	/// </summary>
	internal unsafe static std.uh* fab(std.uh* self, std.uh* _Right)
	{
		fih((std.vg*)self, (std.vg*)_Right);
		return self;
	}

	internal unsafe static dh.FunctionWithId* fav(std.dg* self)
	{
		return *(dh.FunctionWithId**)self;
	}

	internal unsafe static void fbb(std.lm* self, std.lm* _Right)
	{
		fjj((std.rr*)self, (std.rr*)_Right);
	}

	internal unsafe static void fbc(std.us._Bxty* self)
	{
	}

	internal unsafe static std.ut* fbe(std.ut* self, std.ut* _Al)
	{
		return self;
	}

	internal unsafe static std.ut* fbf(std.jv* self)
	{
		return (std.ut*)self;
	}

	internal unsafe static std.ut* jdo(std.jv* self)
	{
		return (std.ut*)self;
	}

	internal unsafe static std.ut* fbl(std.ut* self)
	{
		return self;
	}

	/// <summary>
	/// Iterator constructor: stores the node pointer and does not keep the list pointer.
	/// </summary>
	internal unsafe static std.dw* fbp(std.dw* self, std.xm* node, std.xn* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// Assignment operators that copy nothing and return self; fbr, fbl and fbs follow the same
	/// pattern.
	/// </summary>
	[SpecialName]
	internal unsafe static std.qg* fbq(std.qg* self, std.qg* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.uu* fbr(std.uu* self, std.uu* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.ut* fbl(std.ut* self, std.ut* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.uy* fbs(std.uy* self, std.uy* other)
	{
		return self;
	}

	/// <summary>
	/// Returns true for any argument.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fbu(j.__l2.ll* _Arg)
	{
		return true;
	}

	/// <summary>
	/// Frees one 96-byte element, which is the per-element size fsz allocates.
	/// </summary>
	internal unsafe static void fbx(std.uy* _Al, std.ud* _Ptr)
	{
		delete(_Ptr, 96uL);
	}

	internal unsafe static std.uy* fby(std.uy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ut* fcd(std.ut* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Allocates one element more than *_Capacity asks for, then restores the count so the caller's
	/// value is unchanged. A capacity of 15 allocates 16 bytes and leaves *_Capacity at 15.
	/// </summary>
	internal unsafe static sbyte* fce(std.ut* _Al, ulong* _Capacity)
	{
		*(long*)_Capacity += 1L;
		ulong capacity = (ulong)(*(long*)_Capacity);
		sbyte* result = fjw(_Al, capacity);
		*(long*)_Capacity -= 1L;
		return result;
	}

	/// <summary>
	/// Copies the pointer held in *value into *_Obj. fcs, fmm, frd, fri and ftx perform the same
	/// copy for their pointer types.
	/// </summary>
	internal unsafe static void fcf(sbyte** _Obj, sbyte** value)
	{
		*(long*)_Obj = (long)(*(sbyte**)value);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fcg(std.vu* _Left, void* nullPointer)
	{
		return *(long*)_Left == 0L;
	}

	internal unsafe static core.tz* fch(std.vu* self)
	{
		return *(core.tz**)self;
	}

	internal unsafe static std.ue* fcl(std.ue* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ue* fcm(std.ue* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns long.MaxValue, which is 9223372036854775807.
	/// </summary>
	internal static long fcn()
	{
		return long.MaxValue;
	}

	internal unsafe static void fcp(_ObObject** _First, _ObObject** _Last, std.zf* _Al)
	{
	}

	internal unsafe static CallbackArgs** fcq(CallbackArgs** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.us* fcr(std.us* _Val)
	{
		return _Val;
	}

	internal unsafe static void fcs(sbyte** _Obj, sbyte** value)
	{
		*(long*)_Obj = (long)(*(sbyte**)value);
	}

	/// <summary>
	/// Destructor body for a 16-byte object that frees its own storage only when _Dealloc is true.
	/// </summary>
	internal unsafe static void fhh(std.ym* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(self, 16uL);
		}
	}

	internal unsafe static void fhk(std.ym* self, CallbackArgs** args)
	{
		eoh();
	}

	internal unsafe static core.zt* fhz(std.aca* self)
	{
		return *(core.zt**)self;
	}

	/// <summary>
	/// Builds an iterator from a node pointer; the list pointer is not stored.
	/// </summary>
	internal unsafe static std.fe* fib(std.fe* self, std.xm* _Pnode, std.xn* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Iterator equality on the stored node pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fic(std.dw* self, std.dw* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static void fid(std.xn* self, std.xm* _Ptr)
	{
	}

	internal unsafe static std.xn* fie(std.vg* self)
	{
		return (std.xn*)self;
	}

	internal unsafe static std.xn* jdy(std.vg* self)
	{
		return (std.xn*)self;
	}

	internal unsafe static std.zb* fif(std.vg* self)
	{
		return (std.zb*)self;
	}

	/// <summary>
	/// Assigns _Right's contents into self. The identity check comes first because ezk clears self
	/// before fnu copies; if self were also the source, clearing it would leave nothing to copy.
	/// </summary>
	internal unsafe static std.vg* fih(std.vg* self, std.vg* _Right)
	{
		if (self == _Right)
		{
			return self;
		}
		ezk(self);
		fnu(self, _Right);
		return self;
	}

	/// <summary>
	/// Stores the given pointer in self's first field and returns self. The same one-word store
	/// repeats in fik through fjf and in fnw through foi.
	/// </summary>
	internal unsafe static core.od* fij(core.od* self, core.zv* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.oc* fik(core.oc* self, core.zu* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static std.uy* fil(std.acd* self)
	{
		return (std.uy*)self;
	}

	internal unsafe static std.uy* jea(std.acd* self)
	{
		return (std.uy*)self;
	}

	internal unsafe static std.wa* fin(std.oo* self)
	{
		return (std.wa*)self;
	}

	/// <summary>
	/// Returns result without writing anything into it.
	/// </summary>
	internal unsafe static std.wa* fio(std.oo* self, std.wa* result)
	{
		return result;
	}

	internal unsafe static core.ou* fiq(core.ou* self, core.zx* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.ot* fir(core.ot* self, core.zw* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.ro* fis(core.ro* self, core.aai* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.rn* fit(core.rn* self, core.aah* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static std.zf* fiv(std.pk* self)
	{
		return (std.zf*)self;
	}

	internal unsafe static std.zf* fix(std.zf* self)
	{
		return self;
	}

	internal unsafe static core.qd* fiy(core.qd* self, core.aab* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.qc* fiz(core.qc* self, core.aaa* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	/// <summary>
	/// Reads the core.kx pointer held in the first field.
	/// </summary>
	internal unsafe static core.kx* fja(std.ui* self)
	{
		return *(core.kx**)self;
	}

	internal unsafe static core.qw* fjb(core.qw* self, core.aag* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.pc* fjd(core.pc* self, core.zt* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.qu* fje(core.qu* self, core.aaf* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static core.qt* fjf(core.qt* self, core.aae* i)
	{
		*(long*)self = (long)i;
		return self;
	}

	internal unsafe static std.ut* fjm(std.uo* self)
	{
		return (std.ut*)self;
	}

	internal unsafe static std.ut* jeb(std.uo* self)
	{
		return (std.ut*)self;
	}

	internal unsafe static void fjn(std.us._Bxty* self)
	{
	}

	internal unsafe static void fjo(std.us* self)
	{
	}

	internal unsafe static void fjr(std.jv* self, std.jv* _Right)
	{
	}

	/// <summary>
	/// Returns 9223372036854775807, which is long.MaxValue expressed as an unsigned value.
	/// </summary>
	internal unsafe static ulong fjt(std.jv* self)
	{
		return 9223372036854775807uL;
	}

	/// <summary>
	/// Copies one byte from _Right to _Left.
	/// </summary>
	internal unsafe static void fjv(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static sbyte* fjw(std.ut* self, ulong _Count)
	{
		void* ptr = ((_Count == 0L) ? null : ((_Count >= 4096) ? fsb(_Count) : @new(_Count)));
		return (sbyte*)ptr;
	}

	internal unsafe static std.abi* fjx(std.abi* self)
	{
		return self;
	}

	internal unsafe static bool* fmg(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange: writes *_New_val into *_Val and returns the previous *_Val. fnb, fnh and fsc
	/// follow the same pattern.
	/// </summary>
	internal unsafe static std.ud* fmh(std.ud** _Val, std.ud** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = (long)(*(std.ud**)_New_val);
		return (std.ud*)result;
	}

	internal unsafe static void fmj(std.ud** _Obj)
	{
	}

	internal unsafe static std.ud** fmk(std.ud** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ol* fml(std.ol* _Val)
	{
		return _Val;
	}

	internal unsafe static void fmm(std.ud** _Obj, std.ud** value)
	{
		*(long*)_Obj = (long)(*(std.ud**)value);
	}

	internal unsafe static std.wa* fmn(std.wa* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._One_then_variadic_args_t* fmo(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UtCString* fmt(UtCString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dw* fmw(std.dw* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* fmx(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two bytes by way of a temporary.
	/// </summary>
	internal unsafe static void fmy(sbyte* _Left, sbyte* _Right)
	{
		sbyte b = *_Left;
		*_Left = *_Right;
		*_Right = b;
	}

	internal unsafe static sbyte** fmz(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** fna(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.xm* fnb(std.xm** _Val, std.xm** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = (long)(*(std.xm**)_New_val);
		return (std.xm*)result;
	}

	/// <summary>
	/// Frees one 48-byte node, which is the size fur allocates per node.
	/// </summary>
	internal unsafe static void fnd(std.zb* _Al, std.xm* _Ptr)
	{
		delete(_Ptr, 48uL);
	}

	internal unsafe static std._Zero_then_variadic_args_t* fne(std._Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** fnf(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ud* fnh(std.ud** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = (long)(*(std.ud**)_New_val);
		return (std.ud*)result;
	}

	internal unsafe static j.__l2.ll* fnk(j.__l2.ll* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Ignores both arguments and runs eoh.
	/// </summary>
	internal unsafe static void fnl(j.__l2.ll* _Obj, CallbackArgs** _Arg1)
	{
		eoh();
	}

	internal unsafe static j.__l2.ll* fnm(j.__l2.ll* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.xn* fno(std.xn* _Val)
	{
		return _Val;
	}

	internal unsafe static std.xn* fnp(std.xn* _Val)
	{
		return _Val;
	}

	internal unsafe static std.fe* fnr(std.fe* _It)
	{
		return _It;
	}

	internal unsafe static std.vg* fns(std.vg* _Val)
	{
		return _Val;
	}

	internal unsafe static void fnt(std.zb* _Left, std.zb* _Right)
	{
	}

	internal unsafe static std.aby* fnw(std.aby* self, core.zv* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abz* fnx(std.abz* self, core.zu* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abw* fny(std.abw* self, core.zx* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abx* fnz(std.abx* self, core.zw* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abl* foa(std.abl* self, core.aai* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abm* fob(std.abm* self, core.aah* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abs* fod(std.abs* self, core.aab* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abt* foe(std.abt* self, core.aaa* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abn* fof(std.abn* self, core.aag* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.aca* fog(std.aca* self, core.zt* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abo* foh(std.abo* self, core.aaf* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.abp* foi(std.abp* self, core.aae* _Ptr)
	{
		*(long*)self = (long)_Ptr;
		return self;
	}

	internal unsafe static std.rr* foj(std.rr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fok(sbyte** _Obj)
	{
	}

	internal static ulong fol(ulong _Count)
	{
		return _Count;
	}

	internal unsafe static void* fom(ulong _Bytes)
	{
		if (_Bytes == 0L)
		{
			return null;
		}
		if (_Bytes >= 4096)
		{
			return fsb(_Bytes);
		}
		return @new(_Bytes);
	}

	internal unsafe static UtCString* fop(UtCString* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reinterprets self as the paired type without moving it; fpa through fpv repeat this cast for
	/// their own types.
	/// </summary>
	internal unsafe static std.aem* foy(std.ael* self)
	{
		return (std.aem*)self;
	}

	internal unsafe static std.aeo* fpa(std.aen* self)
	{
		return (std.aeo*)self;
	}

	internal unsafe static std.aeq* fpc(std.aep* self)
	{
		return (std.aeq*)self;
	}

	internal unsafe static std.aes* fpe(std.aer* self)
	{
		return (std.aes*)self;
	}

	internal unsafe static std.aeu* fpg(std.aet* self)
	{
		return (std.aeu*)self;
	}

	internal unsafe static std.afa* fpi(std.aez* self)
	{
		return (std.afa*)self;
	}

	internal unsafe static std.afc* fpk(std.afb* self)
	{
		return (std.afc*)self;
	}

	internal unsafe static std.afi* fpm(std.afh* self)
	{
		return (std.afi*)self;
	}

	internal unsafe static std.afk* fpo(std.afj* self)
	{
		return (std.afk*)self;
	}

	internal unsafe static std.afm* fpq(std.afl* self)
	{
		return (std.afm*)self;
	}

	internal unsafe static std.afo* fps(std.afn* self)
	{
		return (std.afo*)self;
	}

	/// <summary>
	/// Reads the core.tz pointer held in the first field.
	/// </summary>
	internal unsafe static core.tz* fpu(std.xq* self)
	{
		return *(core.tz**)self;
	}

	internal unsafe static std.afq* fpv(std.afp* self)
	{
		return (std.afq*)self;
	}

	internal unsafe static core.zt* fpw(std.aca* self)
	{
		return *(core.zt**)self;
	}

	internal unsafe static std.zb* fpy(std.afr* self)
	{
		return (std.zb*)self;
	}

	/// <summary>
	/// Moves the iterator on through fsp and returns the same iterator.
	/// </summary>
	internal unsafe static std.dw* fpz(std.dw* self)
	{
		fsp((std.fe*)self);
		return self;
	}

	/// <summary>
	/// Returns the UtCString located 32 bytes into the node the iterator points at. With the
	/// 16-byte string size that ftb frees, offset 32 plus 16 bytes fills the 48 bytes fur allocates
	/// per node.
	/// </summary>
	internal unsafe static UtCString* fqa(std.dw* self)
	{
		return (UtCString*)(*(long*)self + 32);
	}

	internal unsafe static std.zb* fqc(std.zb* self, std.zb* _Al)
	{
		return self;
	}

	internal unsafe static std.zb* jdz(std.vg* self)
	{
		return (std.zb*)self;
	}

	internal unsafe static std.acc* fqd(std.vg* self)
	{
		return (std.acc*)self;
	}

	internal unsafe static std.acc* jed(std.vg* self)
	{
		return (std.acc*)self;
	}

	/// <summary>
	/// Stores fsd's result, computed from the allocator view of self, in self's first field.
	/// </summary>
	internal unsafe static void fqe(std.vg* self)
	{
		*(long*)self = (long)fsd((std.zb*)self);
	}

	internal unsafe static UtCString* fqh(UtCString* _Val)
	{
		return _Val;
	}

	internal unsafe static std.wa* fqi(std.yt* self)
	{
		return (std.wa*)self;
	}

	internal unsafe static void fqj(std.ue* self, std.ud* _Ptr)
	{
	}

	internal unsafe static std.zf* fqn(std.vl* self)
	{
		return (std.zf*)self;
	}

	/// <summary>
	/// Ordering predicate that does not use the _Pred object; the answer comes from gdd on the two
	/// strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fqo(std.acc* _Pred, UtCString* _Left, UtCString* _Right)
	{
		return gdd(_Left, _Right);
	}

	/// <summary>
	/// Returns ulong.MaxValue whatever allocator is passed.
	/// </summary>
	internal unsafe static ulong fqq(std.ut* allocator)
	{
		return ulong.MaxValue;
	}

	internal unsafe static void fqr(std.agm* self)
	{
		fsi((std.aef*)self);
	}

	[SpecialName]
	internal unsafe static j.__l2.ll* fqt(j.__l2.ll* self, j.__l2.ll* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.zb* fqu(std.zb* self, std.zb* other)
	{
		return self;
	}

	internal unsafe static std.xm** fqx(std.xm** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ud** fqy(std.ud** _Val)
	{
		return _Val;
	}

	internal unsafe static std.ud** fqz(std.ud** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls fuw with the allocator view of self, the first field as a pointer-sized value, and
	/// _Val; fth is identical.
	/// </summary>
	internal unsafe static std.ud* fra(std.oo* self, std.ol* _Val)
	{
		return fuw((std.uy*)self, *(long*)self, _Val);
	}

	internal unsafe static UtCString* frb(UtCString* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Constructs a copy of _Val at _Ptr through gcz; the allocator argument is not used. fvm does
	/// the same.
	/// </summary>
	internal unsafe static void frc(std.zb* allocator, UtCString* _Ptr, UtCString* _Val)
	{
		gcz(_Ptr, _Val);
	}

	internal unsafe static void frd(std.xm** _Obj, std.xm** value)
	{
		*(long*)_Obj = (long)(*(std.xm**)value);
	}

	internal unsafe static std.xm** fre(std.xm** _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte* frf(sbyte* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Destroys the string at _Ptr through gda without freeing its storage, which fnd releases
	/// separately.
	/// </summary>
	internal unsafe static void frg(std.zb* allocator, UtCString* _Ptr)
	{
		gda(_Ptr);
	}

	internal unsafe static void frh(std.xm** _Obj)
	{
	}

	internal unsafe static void fri(std.ud** _Obj, std.ud** value)
	{
		*(long*)_Obj = (long)(*(std.ud**)value);
	}

	internal unsafe static j.__l2.ll* frj(j.__l2.ll* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void frk(std.fe* _First, std.fe* _Last)
	{
	}

	internal unsafe static std.acc* frm(std.acc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the pointer held in *value as self's first field. The tag argument only selects this
	/// overload and carries no data. fro through fsa repeat this for other types.
	/// </summary>
	internal unsafe static std.afl* frn(std.afl* self, std._Zero_then_variadic_args_t tag, core.zv** value)
	{
		*(long*)self = (long)(*(core.zv**)value);
		return self;
	}

	internal unsafe static std.afn* fro(std.afn* self, std._Zero_then_variadic_args_t tag, core.zu** value)
	{
		*(long*)self = (long)(*(core.zu**)value);
		return self;
	}

	internal unsafe static std.afh* frp(std.afh* self, std._Zero_then_variadic_args_t tag, core.zx** value)
	{
		*(long*)self = (long)(*(core.zx**)value);
		return self;
	}

	internal unsafe static std.afj* frq(std.afj* self, std._Zero_then_variadic_args_t tag, core.zw** value)
	{
		*(long*)self = (long)(*(core.zw**)value);
		return self;
	}

	internal unsafe static std.ael* frr(std.ael* self, std._Zero_then_variadic_args_t tag, core.aai** value)
	{
		*(long*)self = (long)(*(core.aai**)value);
		return self;
	}

	internal unsafe static std.aen* frs(std.aen* self, std._Zero_then_variadic_args_t tag, core.aah** value)
	{
		*(long*)self = (long)(*(core.aah**)value);
		return self;
	}

	internal unsafe static std.zb* frt(std.zb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.aez* frv(std.aez* self, std._Zero_then_variadic_args_t tag, core.aab** value)
	{
		*(long*)self = (long)(*(core.aab**)value);
		return self;
	}

	internal unsafe static std.afb* frw(std.afb* self, std._Zero_then_variadic_args_t tag, core.aaa** value)
	{
		*(long*)self = (long)(*(core.aaa**)value);
		return self;
	}

	internal unsafe static std.aep* frx(std.aep* self, std._Zero_then_variadic_args_t tag, core.aag** value)
	{
		*(long*)self = (long)(*(core.aag**)value);
		return self;
	}

	internal unsafe static std.afp* fry(std.afp* self, std._Zero_then_variadic_args_t tag, core.zt** value)
	{
		*(long*)self = (long)(*(core.zt**)value);
		return self;
	}

	internal unsafe static std.aer* frz(std.aer* self, std._Zero_then_variadic_args_t tag, core.aaf** value)
	{
		*(long*)self = (long)(*(core.aaf**)value);
		return self;
	}

	internal unsafe static std.aet* fsa(std.aet* self, std._Zero_then_variadic_args_t tag, core.aae** value)
	{
		*(long*)self = (long)(*(core.aae**)value);
		return self;
	}

	internal unsafe static std.xm* fsc(std.xm** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = (long)(*(void**)_New_val);
		return (std.xm*)result;
	}

	internal unsafe static std.acc* fsm(std.aee* self)
	{
		return (std.acc*)self;
	}

	internal unsafe static std.acc* jee(std.aee* self)
	{
		return (std.acc*)self;
	}

	internal unsafe static std.zb* jec(std.afr* self)
	{
		return (std.zb*)self;
	}

	/// <summary>
	/// Iterator inequality on the stored node pointer; fso below is the matching equality test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fsn(std.fe* self, std.fe* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fso(std.fe* self, std.fe* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Returns result without writing anything into it.
	/// </summary>
	internal unsafe static std.acc* fsv(std.vg* self, std.acc* result)
	{
		return result;
	}

	/// <summary>
	/// Returns 384307168202282325, which is ulong.MaxValue / 48 rounded down and the largest node
	/// count fur accepts.
	/// </summary>
	internal unsafe static ulong fsw(std.vg* self)
	{
		return 384307168202282325uL;
	}

	internal unsafe static std.ud* fsz(std.uy* self, ulong _Count)
	{
		if (_Count > 192153584101141162)
		{
			eik();
		}
		ulong bytes = _Count * 96;
		void* ptr = ((bytes == 0L) ? null : ((bytes >= 4096) ? fsb(bytes) : @new(bytes)));
		return (std.ud*)ptr;
	}

	/// <summary>
	/// Destroys the string with gda, then frees its 16 bytes when bit 0 of _Flags is set. In that
	/// case the returned pointer refers to freed storage and must not be read.
	/// </summary>
	internal unsafe static void* ftb(UtCString* self, uint _Flags)
	{
		gda(self);
		if ((_Flags & 1) != 0)
		{
			delete(self, 16uL);
		}
		return self;
	}

	/// <summary>
	/// Assignment that treats both notifications as UtCString and copies through gcz.
	/// </summary>
	[SpecialName]
	internal unsafe static PropertyChangeNotification* ftd(PropertyChangeNotification* self, PropertyChangeNotification* other)
	{
		gcz((UtCString*)self, (UtCString*)other);
		return self;
	}

	internal unsafe static std.ud* fth(std.oo* self, std.ol* _Val)
	{
		return fuw((std.uy*)self, *(long*)self, _Val);
	}

	internal unsafe static std.xm** fti(std.xm** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Calls fvh with the allocator view, the first field and the value; fux is the same.
	/// </summary>
	internal unsafe static std.xm* ftj(std.vg* self, UtCString* _Val)
	{
		return fvh((std.zb*)self, *(long*)self, _Val);
	}

	internal unsafe static core.zv** ftk(core.zv** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.zu** ftl(core.zu** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.zx** ftm(core.zx** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.zw** ftn(core.zw** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aai** fto(core.aai** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aah** ftp(core.aah** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.acc* ftq(std.acc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aab** ftr(core.aab** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aaa** fts(core.aaa** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aag** ftt(core.aag** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.zt** ftu(core.zt** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aaf** ftv(core.aaf** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.aae** ftw(core.aae** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ftx(std.xm** _Obj, std.xm** value)
	{
		*(long*)_Obj = (long)(*(std.xm**)value);
	}

	/// <summary>
	/// Byte size for _Count 96-byte elements, checking oversized counts through eik first; 3
	/// elements give 288 bytes.
	/// </summary>
	internal static ulong ftz(ulong _Count)
	{
		if (_Count > 192153584101141162)
		{
			eik();
		}
		return _Count * 96;
	}

	/// <summary>
	/// Largest node count for 48-byte nodes, the same constant that fsw returns.
	/// </summary>
	internal unsafe static ulong fuq(std.zb* allocator)
	{
		return 384307168202282325uL;
	}

	internal unsafe static std.xm* fur(std.zb* self, ulong _Count)
	{
		if (_Count > 384307168202282325)
		{
			eik();
		}
		ulong bytes = _Count * 48;
		void* ptr = ((bytes == 0L) ? null : ((bytes >= 4096) ? fsb(bytes) : @new(bytes)));
		return (std.xm*)ptr;
	}

	internal unsafe static std.zb* fqu(std.zb* self)
	{
		return self;
	}

	internal unsafe static std.ol* fuv(std.ol* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.xm* fux(std.vg* self, UtCString* value)
	{
		return fvh((std.zb*)self, *(long*)self, value);
	}

	internal unsafe static std.xm** fuy(std.xm** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Byte size for _Count 48-byte nodes with the same limit check; 5 nodes give 240 bytes.
	/// </summary>
	internal static ulong fva(ulong _Count)
	{
		if (_Count > 384307168202282325)
		{
			eik();
		}
		return _Count * 48;
	}

	internal unsafe static UtCString* fvg(UtCString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fvm(std.zb* allocator, UtCString* _Ptr, UtCString* _Val)
	{
		gcz(_Ptr, _Val);
	}

	/// <summary>
	/// Runs RawDllMain with reason 1, the DllMain process-attach value, when this object is
	/// constructed. fvy and fwa run it with reason 0, process-detach.
	/// </summary>
	internal unsafe static PostRawDllMain* fvx(PostRawDllMain* self)
	{
		RawDllMain(null, 1u, null);
		return self;
	}

	internal unsafe static void fvy(PostRawDllMain* self)
	{
		RawDllMain(null, 0u, null);
	}

	internal unsafe static void fwa()
	{
		RawDllMain(null, 0u, null);
	}

	/// <summary>
	/// Widens count to ulong and forwards to the ulong overload with the same constructor and
	/// destructor.
	/// </summary>
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void __ehvec_ctor(void* ptr, ulong size, int count, delegate*<void*, void> constructor, delegate*<void*, void> destructor)
	{
		__ehvec_ctor(ptr, size, (ulong)count, constructor, destructor);
	}

	/// <summary>
	/// Widens count to ulong and forwards to the ulong overload with the same destructor.
	/// </summary>
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Rebuilds the GCHandle from dzk and returns it boxed as a ValueType; while dzk is null the
	/// result is null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType fwc()
	{
		if ((nint)dzk != 0L)
		{
			System.IntPtr intPtr = new System.IntPtr(dzk);
			return (ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// Clears dzk before handing value to fwe, so fwc returns null afterwards unless fwe stores a
	/// new value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void fwd(object value)
	{
		dzk = null;
		fwe(value);
	}

	/// <summary>
	/// True when fwf returns a lock object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fwh()
	{
		return fwf() != null;
	}

	/// <summary>
	/// Takes a use of the lock object and creates it on first use. When none exists, a new object
	/// goes to fwd and the counter restarts at 0 before the increment, so the first call leaves dzl
	/// at 1.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void fwi()
	{
		if (!fwh())
		{
			fwd(new object());
			dzl = 0;
		}
		dzl++;
	}

	/// <summary>
	/// Gives back one use and runs fwg when dzl drops to 0. It pairs with fwi: after two fwi calls,
	/// the first fwj leaves 1 and the second reaches 0.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void fwj()
	{
		dzl--;
		if (dzl == 0)
		{
			fwg();
		}
	}

	/// <summary>
	/// Enters the monitor on the lock object. fwl exits it and has to run on the same thread.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void fwk()
	{
		System.Threading.Monitor.Enter(fwf());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void fwl()
	{
		System.Threading.Monitor.Exit(fwf());
	}

	/// <summary>
	/// Enters the monitor only when a lock object exists and reports whether it did. fwn is the
	/// matching conditional exit, so a true from fwm should be followed by fwn.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fwm()
	{
		bool result = false;
		if (fwh())
		{
			fwk();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fwn()
	{
		bool result = false;
		if (fwh())
		{
			fwl();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a use through fwi and reports whether the lock object now exists. Both _initatexit
	/// methods allocate their lists only when this returns true.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fwo()
	{
		fwi();
		return fwh();
	}

	/// <summary>
	/// Gives back a use that fwo took.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void fwp()
	{
		fwj();
	}

	/// <summary>
	/// Creates the module exit list when fwo succeeds. 256 bytes from AllocHGlobal hold 32 function
	/// pointers of 8 bytes. The start is kept only in encoded form, the end pointer starts equal to
	/// it, and dzj records 32 as the capacity. Returns 1 when the list was created and 0 otherwise.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (fwo() == flag)
		{
			System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			dzi = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			dzm = dzi;
			dzj = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the app-domain exit list, held in the __onexit..._app_domain fields. Unlike
	/// _initatexit_m, it returns 1 whether or not fwo succeeded.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (fwo() == flag)
		{
			System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Throws ModuleLoadExceptionHandlerException carrying both the exception that made loading
	/// fail and the one raised while cleaning up after it.
	/// </summary>
	internal static void fwq(System.Exception innerException, System.Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Throws ModuleLoadException with the given message; the overload below also attaches the
	/// cause.
	/// </summary>
	internal static void fwr(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void fwr(string errorMessage, System.Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the module's uninitializer list; fxo registers fxt this way.
	/// </summary>
	internal static void fws(System.EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reports whether managed code may run, given the native DllMain reason in progress. 0 and 1,
	/// process detach and attach, give false; every other value gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		return __scrt_native_dllmain_reason switch
		{
			0u => false, 
			1u => false, 
			_ => true, 
		};
	}

	/// <summary>
	/// Exit-callback stub: the cookie is not read and the result is 0.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int fww(void* cookie)
	{
		System.GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when fwx holds and ear is not set, or when fwy holds, eax is not set and native startup
	/// is still uninitialized. fxr clears both ear and eax, so after it runs the answer depends on
	/// fwx, fwy and the startup state.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[SecuritySafeCritical]
	internal static bool fwz()
	{
		return (fwx() && !ear) || (fwy() && !eax && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	/// <summary>
	/// Returns the current value of eap.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool fxa()
	{
		return eap;
	}

	/// <summary>
	/// The fxc through fxi group each reset one load-state field: eat and eak go to 0, eav to
	/// false, and the four Progress fields to Progress.Unloaded.
	/// </summary>
	internal static void fxc()
	{
		eat = 0;
	}

	internal static void fxd()
	{
		eak = 0;
	}

	internal static void fxe()
	{
		eav = false;
	}

	internal static void fxf()
	{
		eaw = Progress.Unloaded;
	}

	internal static void fxg()
	{
		eam = Progress.Unloaded;
	}

	internal static void fxh()
	{
		eay = Progress.Unloaded;
	}

	internal static void fxi()
	{
		eao = Progress.Unloaded;
	}

	/// <summary>
	/// Stores a stage-specific failure message in the atr handle, then runs fxb. When this runs
	/// inside fxx's try, a throw from fxb is reported with this message, because fxx reads the
	/// message back through fxy.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void fxk(LanguageSupport* self)
	{
		fxz((atr*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		fxb();
	}

	/// <summary>
	/// Sets the message for the unload-registration stage, then registers fxt as an uninitializer
	/// handler through fws.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void fxo(LanguageSupport* self)
	{
		fxz((atr*)self, "The C++ module failed to load during registration for the unload events.\n");
		fws(fxt);
	}

	/// <summary>
	/// Runs _app_exit_callback. fxt and fxu call it after taking the zero test on eas and before
	/// acting on that result.
	/// </summary>
	[SecurityCritical]
	internal static void fxq()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Exit callback. It runs _exit_callback and clears ear. Only if eau is set does it call
	/// _cexit, put the native startup state back to uninitialized and clear eau. eax is cleared
	/// last. The cookie is not read and 0 is returned.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int fxr(void* cookie)
	{
		_exit_callback();
		ear = false;
		if (eau)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			eau = false;
		}
		eax = false;
		return 0;
	}

	/// <summary>
	/// Unload event handler. It does work only when eat is non-zero and this is the first call,
	/// since Interlocked.Exchange on eak lets exactly one caller see 0. It then decrements eas,
	/// runs the exit callback, and calls fxs only if this decrement brought eas to 0. The zero test
	/// is taken before fxq, so it reflects this decrement alone.
	/// </summary>
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void fxt(object sender, System.EventArgs e)
	{
		if (eat != 0 && Interlocked.Exchange(ref eak, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref eas) == 0;
			fxq();
			if (flag)
			{
				fxs();
			}
		}
	}

	/// <summary>
	/// Undo path for a failed load: decrements eas, runs the exit callback, and calls fxs if the
	/// count reached 0. fwq wraps any exception raised here together with innerException, so the
	/// caller sees both failures. The bare catch covers throws that are not System.Exception and
	/// passes null as the nested exception.
	/// </summary>
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void fxu(LanguageSupport* self, System.Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref eas) == 0;
			fxq();
			if (flag)
			{
				fxs();
			}
		}
		catch (System.Exception nestedException)
		{
			fwq(innerException, nestedException);
		}
		catch
		{
			fwq(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* fxv(LanguageSupport* self)
	{
		fyb((atr*)self);
		return self;
	}

	[SecurityCritical]
	internal unsafe static void fxw(LanguageSupport* self)
	{
		fya((atr*)self);
	}

	/// <summary>
	/// Module load entry. The default failure message is set first. eas is then incremented inside
	/// the finally of an empty try, a constrained region where an asynchronous abort cannot
	/// separate the increment from setting counted. fxp then performs the load.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[SecurityCritical]
	internal unsafe static void fxx(LanguageSupport* self)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			fxz((atr*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// Keeping the count and the counted flag in step matters because both catch blocks
				// use counted to decide whether fxu must undo the increment.
				Interlocked.Increment(ref eas);
				counted = true;
			}
			fxp(self);
		}
		catch (System.Exception nestedException)
		{
			if (counted)
			{
				fxu(self, nestedException);
			}
			// The message is read through fxy at the moment of failure, so it is the latest one
			// any load stage stored with fxz.
			fwr(fxy((atr*)self), nestedException);
		}
		catch
		{
			if (counted)
			{
				fxu(self, null);
			}
			fwr(fxy((atr*)self), null);
		}
	}

	/// <summary>
	/// Reads the message string from the GCHandle in self's first field; fyb must already have
	/// allocated that handle.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string fxy(atr* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(long*)self);
		return (string)((System.Runtime.InteropServices.GCHandle)intPtr).Target;
	}

	/// <summary>
	/// Points the existing handle at t and returns self. Nothing is allocated, so repeated calls
	/// just replace the message.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static atr* fxz(atr* self, string t)
	{
		System.IntPtr intPtr = new System.IntPtr(*(long*)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the handle and zeroes the field; fxy and fxz must not run on self after this.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void fya(atr* self)
	{
		System.IntPtr intPtr = new System.IntPtr(*(long*)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores its pointer value. fxv calls this as the
	/// constructor, and fxw releases it through fya.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static atr* fyb(atr* self)
	{
		System.IntPtr intPtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	/// <summary>
	/// Handle of the module that defines ThisModule; fyd resolves method tokens against it.
	/// </summary>
	[DebuggerStepThrough]
	internal static System.ModuleHandle fyc()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, resolves it in this module, and returns
	/// the native-callable address of that method. A value that is not a valid method token in this
	/// module makes ResolveMethodHandle throw.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> fyd(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)fyc().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer()
			.ToPointer();
	}
}
