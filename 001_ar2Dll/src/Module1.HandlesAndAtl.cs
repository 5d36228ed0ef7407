/*
 * Low-level helpers that let managed code work with native-layout structures through raw pointers.
 * Typed wrappers cast specialised cache lists to one untyped pointer list. GCHandle slots follow a
 * fixed lifecycle: allocate with a null target, set or read the target, then free and zero the
 * slot; the standard-values form helpers depend on it. Factory methods allocate raw memory, run an
 * initialiser and release the block if that throws. The rest are overflow-checked arithmetic,
 * HRESULT conversion and handle, string, colour and COM helpers that mostly copy or move a
 * structure's first word.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using AcCalcSet;
using AcGlblConst;
using AcMgr;
using AcUtil;
using ATL;
using CAcCalc_TempConstrFw;
using Cm;
using cmm_module;
using cmm_subModule_1;
using CmmConstList;
using CmmRuleDef;
using CmmRuleListModify;
using CmmRuleListOutput;
using CmmRuleSetModify;
using CmmSelection;
using CmmToolDef;
using DSDATALib;
using NativeTypes;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Three-argument overload that forwards craftId twice, so the four-argument rwe gets the same
	/// id for both of its last two parameters.
	/// </summary>
	internal unsafe static void rwe(AcRuleListObjectTypes* self, uint valueKindId, uint craftId)
	{
		rwe(self, valueKindId, craftId, craftId);
	}

	/// <summary>
	/// Returns the address of the slot at index, not the item itself, so callers can read or
	/// overwrite the entry in place; the cast works because the cache list is used with the untyped
	/// pointer list layout.
	/// </summary>
	internal unsafe static AcRuleListObjectTypes.SubstCacheItem** rwm(ObjectSubstCacheList* list, int index)
	{
		return (AcRuleListObjectTypes.SubstCacheItem**)ufm((UtCPtrList*)list, index);
	}

	/// <summary>
	/// Hands the item pointer to the untyped list routine uiu; the list stores the pointer, so the
	/// caller must keep the item alive while it is listed.
	/// </summary>
	internal unsafe static void rwo(ObjectSubstCacheList* list, AcRuleListObjectTypes.SubstCacheItem* obj)
	{
		uiu((UtCPtrList*)list, (void*)obj);
	}

	/// <summary>
	/// Count of entries, taken from the untyped list routine ufk after the same cast as the other
	/// wrappers.
	/// </summary>
	internal unsafe static int rwp(ObjectSubstCacheList* list)
	{
		return ufk((UtCPtrList*)list);
	}

	/// <summary>
	/// Matching delete for the placement form below; it frees nothing because placement
	/// construction never allocated the storage.
	/// </summary>
	internal unsafe static void delete(void* memory, void* place, PlacementTagBd.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Placement allocation: no memory is reserved and the object is built at _Where, whatever size
	/// says.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagBd.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reads the first 32-bit field of the item directly from its start address.
	/// </summary>
	internal unsafe static int rwr(AcRuleListPlasterThickness.SubstCacheItem* item)
	{
		return *(int*)item;
	}

	/// <summary>
	/// Plaster-cache counterpart of rwo, with the same cast to the untyped pointer list.
	/// </summary>
	internal unsafe static void rxg(PlasterSubstCacheList* list, AcRuleListPlasterThickness.SubstCacheItem* obj)
	{
		uiu((UtCPtrList*)list, (void*)obj);
	}

	internal unsafe static AcRuleListPlasterThickness.SubstCacheItem** rxh(PlasterSubstCacheList* list, int index)
	{
		return (AcRuleListPlasterThickness.SubstCacheItem**)ufm((UtCPtrList*)list, index);
	}

	internal unsafe static int rxi(PlasterSubstCacheList* list)
	{
		return ufk((UtCPtrList*)list);
	}

	internal unsafe static void delete(void* memory, void* place, PlacementTagBa.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagBa.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* memory, void* place, PlacementTagAv.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagAv.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Puts a newly created standard-values form into the handle slot and shows it modally. The
	/// slot must already hold a GCHandle from rya, because rxy dereferences it; any exception,
	/// including one from the dialog, is logged and not rethrown.
	/// </summary>
	internal unsafe static void rxv(FormStandardValues* self)
	{
		try
		{
			rxy((StandardValueFormHandle*)self, new arDotNet.StandardValues.FormStandardValue());
			rxx((StandardValueFormHandle*)self).ShowDialog();
		}
		catch (Exception ex)
		{
			Cutil2dll.ExceptionHandler.Log(ex);
		}
	}

	/// <summary>
	/// Closes whatever form the slot currently references; a failure, such as a null target, is
	/// logged.
	/// </summary>
	internal unsafe static void rxw(FormStandardValues* self)
	{
		try
		{
			rxx((StandardValueFormHandle*)self).Close();
		}
		catch (Exception ex)
		{
			Cutil2dll.ExceptionHandler.Log(ex);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static arDotNet.StandardValues.FormStandardValue rxx(StandardValueFormHandle* self)
	{
		// The first 8 bytes of the native holder store the raw GCHandle value, which is converted
		// back into a handle here.
		IntPtr value = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)value;
		// The cast throws if the target is some other type; a null target yields null.
		return (arDotNet.StandardValues.FormStandardValue)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static StandardValueFormHandle* rxy(StandardValueFormHandle* self, arDotNet.StandardValues.FormStandardValue t)
	{
		IntPtr value = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)value;
		// Replaces the target in place; the handle itself is kept, so the slot's value stays the
		// same.
		gCHandle.Target = t;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void rxz(StandardValueFormHandle* self)
	{
		IntPtr value = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)value;
		// Freed handles must not be reused, so the slot is zeroed right after Free; calling this
		// twice would convert a zero value.
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static StandardValueFormHandle* rya(StandardValueFormHandle* self)
	{
		// The handle is allocated with no target so that a holder has a valid slot before any
		// object is set into it with rxy.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagCd.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static MgrHandlerProperty* ryi(MgrHandlerFactoryAr* self, CcmMgrAdmin* ccmMgrAdmin)
	{
		// Allocates 248 raw bytes and then runs sar on them. The result flag stays false only if
		// sar throws, and then finally releases the block with the same size; a null allocation
		// returns null without calling sar.
		MgrHandlerPropertyArEdit* ptr = (MgrHandlerPropertyArEdit*)@new(248uL);
		bool result = false;
		try
		{
			if (ptr != null)
			{
				MgrHandlerProperty* handler = (MgrHandlerProperty*)sar(ptr, ccmMgrAdmin);
				result = true;
				return handler;
			}
			result = true;
			return null;
		}
		finally
		{
			if (!result)
			{
				delete(ptr, 248uL);
			}
		}
	}

	internal unsafe static MgrHandlerAnalysisBase* ryj(MgrHandlerFactoryAr* self, CcmMgrAdmin* ccmMgrAdmin)
	{
		// Same allocate, initialise, release-on-throw pattern, with an 80-byte block initialised
		// by rlu.
		MgrHandlerAnalysisAcCalcStructure* ptr = (MgrHandlerAnalysisAcCalcStructure*)@new(80uL);
		bool result = false;
		try
		{
			if (ptr != null)
			{
				MgrHandlerAnalysisBase* handler = (MgrHandlerAnalysisBase*)rlu(ptr, ccmMgrAdmin);
				result = true;
				return handler;
			}
			result = true;
			return null;
		}
		finally
		{
			if (!result)
			{
				delete(ptr, 80uL);
			}
		}
	}

	internal unsafe static MgrHandlerAnalysisBase* ryk(MgrHandlerFactoryAr* self, CcmMgrAdmin* ccmMgrAdmin)
	{
		// Same pattern again, with an 80-byte block initialised by rpq.
		MgrHandlerAnalysisAcCalcModification* ptr = (MgrHandlerAnalysisAcCalcModification*)@new(80uL);
		bool result = false;
		try
		{
			if (ptr != null)
			{
				MgrHandlerAnalysisBase* handler = (MgrHandlerAnalysisBase*)rpq(ptr, ccmMgrAdmin);
				result = true;
				return handler;
			}
			result = true;
			return null;
		}
		finally
		{
			if (!result)
			{
				delete(ptr, 80uL);
			}
		}
	}

	internal unsafe static MgrHandlerProperty* ryl(MgrHandlerFactoryAr* self, CcmMgrAdmin* ccmMgrAdmin)
	{
		// Same pattern with a 256-byte block initialised by sbh; the size passed to delete must
		// match the one passed to @new.
		MgrHandlerPropertyModAssign* ptr = (MgrHandlerPropertyModAssign*)@new(256uL);
		bool result = false;
		try
		{
			if (ptr != null)
			{
				MgrHandlerProperty* handler = (MgrHandlerProperty*)sbh(ptr, ccmMgrAdmin);
				result = true;
				return handler;
			}
			result = true;
			return null;
		}
		finally
		{
			if (!result)
			{
				delete(ptr, 256uL);
			}
		}
	}

	internal unsafe static void delete(void* memory, void* place, PlacementTagBf.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagBf.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ryx(AkiHandleHolder* self)
	{
		// Frees the holder's GCHandle and zeroes the slot, as rxz does for the form handle.
		IntPtr value = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(long*)self = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static AkiHandleHolder* ryy(AkiHandleHolder* self)
	{
		// Gives the holder a fresh handle with a null target; pair each call with one ryx.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)intPtr.ToPointer();
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static cadUIDll.MgrProperty sad(MgrPropertyHandle* self)
	{
		// Reads the MgrProperty held by the slot; the slot must have been filled by an allocation
		// like rya's and not yet freed.
		IntPtr value = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)value;
		return (cadUIDll.MgrProperty)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static MgrPropertyHandle* sae(MgrPropertyHandle* self, cadUIDll.MgrProperty t)
	{
		// Points the existing handle at t without allocating a new one.
		IntPtr value = new IntPtr(*(long*)self);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return self;
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagAq.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Both iterator variants pass themselves to uty through the shared base pointer type.
	/// </summary>
	internal unsafe static void sam(MgrPropertySelectionIterAr* self)
	{
		uty((MgrPropertySelectionIter*)self);
	}

	internal unsafe static void sbc(MgrPropertySelectionIterModAssign* self)
	{
		uty((MgrPropertySelectionIter*)self);
	}

	/// <summary>
	/// Clears the out value first, so a lookup that finds nothing leaves null. Only a non-null
	/// result goes through AcUtil() and then uua, whose result replaces the value.
	/// </summary>
	internal unsafe static void sbl(MgrPropertySelectionIterAr* self, int patNr, _ObObject** patId)
	{
		*patId = null;
		uub((MgrPropertySelectionIter*)self, patNr, patId);
		if (*patId != null)
		{
			AcUtil();
			*patId = uua(*patId, null, 1);
		}
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, PlacementTagCq.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* memory, void* place, PlacementTagCq.__clr_placement_new_t tag)
	{
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		// Non-positive values, including 0 and any with the high bit set, pass through unchanged;
		// a positive code keeps its low 16 bits and gets the 0x80070000 prefix, so x = 5 gives
		// 0x80070005.
		uint num = (((int)x > 0) ? (x & 0xFFFF | 0x80070000) : x);
		return (int)num;
	}

	internal unsafe static int sbn(uint* piResult, uint iLeft, uint iRight)
	{
		// The product is formed in 64 bits so it cannot wrap: 65536 × 65536 = 4294967296 exceeds
		// uint.MaxValue, so the call returns -2147024362 and leaves *piResult untouched.
		ulong num = (ulong)iLeft * (ulong)iRight;
		if (num > uint.MaxValue)
		{
			return -2147024362;
		}
		*piResult = (uint)num;
		return 0;
	}

	/// <summary>
	/// Every AtlStringBuffer initialiser in this run ignores text and returns self unchanged.
	/// </summary>
	internal unsafe static AtlStringBufferAld* sbo(AtlStringBufferAld* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlf* sbp(AtlStringBufferAlf* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlh* sbq(AtlStringBufferAlh* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlj* sbr(AtlStringBufferAlj* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAll* sbs(AtlStringBufferAll* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAln* sbt(AtlStringBufferAln* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlp* sbu(AtlStringBufferAlp* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlr* sbv(AtlStringBufferAlr* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlt* sbw(AtlStringBufferAlt* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlv* sbx(AtlStringBufferAlv* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlx* sby(AtlStringBufferAlx* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAlz* sbz(AtlStringBufferAlz* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmb* sca(AtlStringBufferAmb* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmd* scb(AtlStringBufferAmd* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmf* scc(AtlStringBufferAmf* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmh* scd(AtlStringBufferAmh* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmj* sce(AtlStringBufferAmj* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAml* scf(AtlStringBufferAml* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmn* scg(AtlStringBufferAmn* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmp* sch(AtlStringBufferAmp* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmr* sci(AtlStringBufferAmr* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmt* scj(AtlStringBufferAmt* self, sbyte* text)
	{
		return self;
	}

	internal unsafe static AtlStringBufferAmv* sck(AtlStringBufferAmv* self, sbyte* text)
	{
		return self;
	}

	/// <summary>
	/// -2147024882 takes the memory-exception path; every other code, including success values,
	/// goes to AfxThrowOleException, so call this only with a failure.
	/// </summary>
	internal static void scl(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		else
		{
			AfxThrowOleException(hr);
		}
	}

	internal unsafe static void scn(CComCriticalSection* self)
	{
	}

	/// <summary>
	/// uug returning 0 marks failure; the last Win32 error is then converted with the same formula
	/// as HRESULT_FROM_WIN32. On success the result stays 0.
	/// </summary>
	internal unsafe static int sco(CComCriticalSection* self)
	{
		int result = 0;
		if (uug((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
		{
			uint num = GetLastError();
			uint num2 = (int)num > 0 ? (num & 0xFFFFu | 0x80070000u) : num;
			result = (int)num2;
		}
		return result;
	}

	internal unsafe static int scp(CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return 0;
	}

	/// <summary>
	/// Makes an independent copy of the BSTR. Using its byte length keeps the exact contents, not
	/// just the text up to the first null character; a null BSTR yields null without allocating.
	/// </summary>
	internal unsafe static char* sdc(CComBSTR* self)
	{
		ulong num = *(ulong*)self;
		if (num == 0)
		{
			return null;
		}
		return SysAllocStringByteLen((sbyte*)(*(long*)self), SysStringByteLen((char*)num));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool sdd(CComBSTR* self)
	{
		// A BSTR counts as empty only when its pointer is null; a zero-length string still gives
		// false.
		return *(long*)self == 0;
	}

	internal unsafe static int sel(CComVariant* self, tagVARIANT* pSrc)
	{
		// Returns VariantCopy's status code as is, so callers must check it.
		return VariantCopy((tagVARIANT*)self, pSrc);
	}

	internal unsafe static void sep(CNilStringData* self, IAtlStringMgr* pMgr)
	{
		*(long*)self = (long)pMgr;
	}

	[SpecialName]
	internal unsafe static CFileTimeSpan* seq(CFileTimeSpan* self, CFileTimeSpan* span)
	{
		*(long*)self = *(long*)span;
		return self;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	[SpecialName]
	internal unsafe static CDumpContext* ses(CDumpContext* self, CDumpContext* dcSrc)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static CHandle* seu(CHandle* self, CHandle* h)
	{
		// Moves ownership: the source is zeroed before the value lands in self, so only one
		// CHandle holds the native handle afterwards.
		long handle = *(long*)h;
		*(long*)h = 0L;
		*(long*)self = handle;
		return self;
	}

	/// <summary>
	/// Stores h directly; any handle self held before is overwritten.
	/// </summary>
	internal unsafe static void sev(CHandle* self, void* h)
	{
		*(long*)self = (long)h;
	}

	internal unsafe static void* sew(CHandle* self)
	{
		// Detaches the handle: returns it and zeroes self, so the caller now owns it.
		long handle = *(long*)self;
		*(long*)self = 0L;
		return (void*)handle;
	}

	internal unsafe static CAtlReleaseManagedClassFactories* sfg(CAtlReleaseManagedClassFactories* self)
	{
		return self;
	}

	internal unsafe static void sfi()
	{
		// Registers sfj to run at managed process exit.
		_atexit_m(&sfj);
	}

	internal unsafe static IAtlStringMgr* sfw(CAtlStringMgr* self)
	{
		return (IAtlStringMgr*)self;
	}

	internal unsafe static ATLImplementationDetails.CAtlStringMgrStaticInitializer* sga(ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
	{
		// Constructing the static initializer runs sfr; sgc runs the same routine without an
		// instance.
		sfr();
		return self;
	}

	internal unsafe static void* sgb(ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
	{
		return self;
	}

	internal unsafe static void sgc()
	{
		sfr();
	}

	internal unsafe static void sgg(exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	internal unsafe static void sgm(_Container_base0* self, _Container_base0* other)
	{
	}

	internal unsafe static _Iterator_base12* sgo(_Iterator_base12* self, _Iterator_base12* _Right)
	{
		*(long*)self = *(long*)_Right;
		return self;
	}

	[SpecialName]
	internal unsafe static DsColor* shk(DsColor* self, DsColor* c)
	{
		*(int*)self = *(int*)c;
		return self;
	}

	internal unsafe static byte* shl(DsColor* self)
	{
		// Gives byte-level access to the colour's four bytes, starting at its first byte.
		return (byte*)self;
	}

	internal unsafe static DsColor* shm(DsColor* self, DsColor* color)
	{
		*(int*)self = *(int*)color;
		return self;
	}

	internal unsafe static DsColor* shn(DsColor* self, DsColor* color)
	{
		*(int*)self = *(int*)color;
		return self;
	}

	internal unsafe static void sho(apu* self)
	{
		ReinterpretAsVectorBase((arj*)self);
	}

	internal unsafe static int skv(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// Checks the headroom before adding: tLeft = ulong.MaxValue and tRight = 1 give 0 < 1, so
		// -2147024362 is returned and *ptResult is not written.
		if (18446744073709551615uL - tLeft < tRight)
		{
			return -2147024362;
		}
		*(long*)ptResult = (long)(tLeft + tRight);
		return 0;
	}

	internal unsafe static int skw(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// Handles zero first, because the overflow test below divides by tLeft.
		if (tLeft == 0)
		{
			*(long*)ptResult = 0L;
			return 0;
		}
		// With tLeft = 2, the largest safe tRight is ulong.MaxValue / 2; anything larger returns
		// -2147024362 without writing the result.
		if (ulong.MaxValue / tLeft < tRight)
		{
			return -2147024362;
		}
		*(long*)ptResult = (long)(tLeft * tRight);
		return 0;
	}
}
