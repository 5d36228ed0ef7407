/*
 * Gathers small static interop helpers: constant getters, a fixed attribute-id membership test,
 * GCHandle slot management, and thin wrappers that pass native lists, trees and values to routines
 * defined elsewhere in Module1. The handle helpers keep a GCHandle as a 64-bit integer inside a
 * caller-owned slot: Alloc writes an empty handle, Set assigns its target, Get reads the target
 * back, and Free releases the handle and zeroes the slot. A slot must therefore be allocated
 * before Set or Get and must not be read after Free. The Delete* helpers run a per-type routine on
 * the object, release its block only when bit 0 of flags is set, and return the same pointer
 * either way. The remaining wrappers read, write, swap or move the 8-byte pointer stored at the
 * start of a wrapper struct.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using arDotNet.Provider.Cad;

internal partial class Module1
{
	/// <summary>
	/// Returns an int, not a bool: 1 for ids 6, 7, 8, 10, 18, 19, 27, 28, 31 and 41, and 0 for
	/// anything else. For example, 10 gives 1 and 9 gives 0.
	/// </summary>
	internal static int IsKnownAttributeId(uint attributeId)
	{
		int result;
		switch (attributeId)
		{
		case 6U:
		case 7U:
		case 8U:
		case 10U:
		case 18U:
		case 19U:
		case 27U:
		case 28U:
		case 31U:
		case 41U:
			result = 1;
			break;
		default:
			result = 0;
			break;
		}
		return result;
	}

	internal static uint GetUIntZero()
	{
		return 0U;
	}

	internal static uint GetUIntTen()
	{
		return 10U;
	}

	internal static uint GetUIntEight()
	{
		return 8U;
	}

	internal static uint GetUIntOne()
	{
		return 1U;
	}

	internal static uint GetUIntNine()
	{
		return 9U;
	}

	internal static uint GetUIntTwo()
	{
		return 2U;
	}

	internal static uint GetUIntThree()
	{
		return 3U;
	}

	internal static uint GetUIntFour()
	{
		return 4U;
	}

	internal static uint GetUIntFive()
	{
		return 5U;
	}

	internal static uint GetUIntSix()
	{
		return 6U;
	}

	internal static uint GetUIntSeven()
	{
		return 7U;
	}

	internal static uint GetUIntZeroAlt()
	{
		return 0U;
	}

	internal static uint GetUIntOneAlt()
	{
		return 1U;
	}

	internal static uint GetUIntTwoAlt()
	{
		return 2U;
	}

	internal static uint GetUIntThreeAlt()
	{
		return 3U;
	}

	internal static uint GetUIntFourAlt()
	{
		return 4U;
	}

	internal static uint GetUIntFiveAlt()
	{
		return 5U;
	}

	internal static uint GetUIntSixAlt()
	{
		return 6U;
	}

	internal static uint GetUIntSevenAlt()
	{
		return 7U;
	}

	internal static uint GetUIntEightAlt()
	{
		return 8U;
	}

	internal static uint GetUIntTenAlt()
	{
		return 10U;
	}

	internal static uint GetUIntEleven()
	{
		return 11U;
	}

	internal static uint GetUIntTwelve()
	{
		return 12U;
	}

	internal static uint GetUIntThirteen()
	{
		return 13U;
	}

	internal static uint GetUIntFourteen()
	{
		return 14U;
	}

	internal static uint GetUIntFifteen()
	{
		return 15U;
	}

	internal static uint GetUIntSixteen()
	{
		return 16U;
	}

	internal static uint GetUIntSeventeen()
	{
		return 17U;
	}

	internal static uint GetUIntEighteen()
	{
		return 18U;
	}

	internal static uint GetUIntNineteen()
	{
		return 19U;
	}

	internal static uint GetUIntTwenty()
	{
		return 20U;
	}

	internal static uint GetUIntTwentyOne()
	{
		return 21U;
	}

	internal static uint GetUIntTwentyTwo()
	{
		return 22U;
	}

	internal static uint GetUIntTwentyThree()
	{
		return 23U;
	}

	internal static ushort GetUShortZero()
	{
		return 0;
	}

	internal static ushort GetUShortSix()
	{
		return 6;
	}

	internal static ushort GetUShortSeven()
	{
		return 7;
	}

	internal static ushort GetUShortEight()
	{
		return 8;
	}

	internal static ushort GetUShortNine()
	{
		return 9;
	}

	internal static ushort GetUShortTen()
	{
		return 10;
	}

	internal static ushort GetUShortEleven()
	{
		return 11;
	}

	internal static ushort GetUShortTwelve()
	{
		return 12;
	}

	internal static ushort GetUShortThirteen()
	{
		return 13;
	}

	internal static ushort GetUShortFourteen()
	{
		return 14;
	}

	internal static ushort GetUShortFifteen()
	{
		return 15;
	}

	internal static ushort GetUShortSixteen()
	{
		return 16;
	}

	internal static ushort GetUShortSeventeen()
	{
		return 17;
	}

	internal static ushort GetUShortEighteen()
	{
		return 18;
	}

	internal static ushort GetUShortNineteen()
	{
		return 19;
	}

	internal static ushort GetUShortTwenty()
	{
		return 20;
	}

	internal static ushort GetUShortTwentyOne()
	{
		return 21;
	}

	internal static ushort GetUShortTwentyTwo()
	{
		return 22;
	}

	/// <summary>
	/// Declared between TwentyTwo and TwentyThree, but returns 55 as its name says.
	/// </summary>
	internal static ushort GetUShortFiftyFive()
	{
		return 55;
	}

	internal static ushort GetUShortTwentyThree()
	{
		return 23;
	}

	internal static ushort GetUShortTwentyFour()
	{
		return 24;
	}

	internal static ushort GetUShortTwentyFive()
	{
		return 25;
	}

	internal static ushort GetUShortTwentySix()
	{
		return 26;
	}

	internal static ushort GetUShortTwentySeven()
	{
		return 27;
	}

	internal static ushort GetUShortTwentyEight()
	{
		return 28;
	}

	internal static ushort GetUShortTwentyNine()
	{
		return 29;
	}

	internal static ushort GetUShortThirty()
	{
		return 30;
	}

	internal static ushort GetUShortThirtyOne()
	{
		return 31;
	}

	internal static ushort GetUShortThirtyTwo()
	{
		return 32;
	}

	internal static ushort GetUShortThirtyThree()
	{
		return 33;
	}

	/// <summary>
	/// Returns _Where unchanged and ignores size and tag, so no memory is allocated here and the
	/// caller owns the storage at _Where. The overloads differ only in their tag type, which picks
	/// the overload.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, am.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, bo.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reads the slot's 64 bits as the handle's IntPtr, frees that handle and then zeroes the slot.
	/// Converting a zero IntPtr to GCHandle throws InvalidOperationException, so a second Free on
	/// the same slot throws rather than releasing a stale handle value.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(GcHandleSlot* slot)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc(null) creates a normal handle with no target, and its IntPtr value is stored
	/// in the slot. Any handle already in the slot is overwritten, so it must be freed first or it
	/// stays allocated.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static GcHandleSlot* AllocGcHandle(GcHandleSlot* slot)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = (long)handlePointer.ToPointer();
		return slot;
	}

	/// <summary>
	/// Calls qyn on the node, then passes the node with size 144 to delete only when bit 0 of flags
	/// is set. With flags 1 or 3 the block is released; with 0 or 2 only qyn runs. The node pointer
	/// is returned in both cases.
	/// </summary>
	internal unsafe static void* DeleteCalcTreeNodeBase(AcCalcTreeNodeBase* node, uint flags)
	{
		Module1.qyn(node);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)node, 144UL);
		}
		return (void*)node;
	}

	/// <summary>
	/// Reinterprets the list as a UtCPtrList and returns ufk's result. The other *Count helpers in
	/// this file call the same routine.
	/// </summary>
	internal unsafe static int GetTreeNodeCommandCount(TreeNodeCommandList* list)
	{
		return Module1.ufk((UtCPtrList*)list);
	}

	/// <summary>
	/// Follows the same pattern as the other Delete helpers: uem runs first, and a 16-byte delete
	/// follows only when flags has bit 0 set.
	/// </summary>
	internal unsafe static void* DeleteCString(UtCString* text, uint flags)
	{
		Module1.uem(text);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)text, 16UL);
		}
		return (void*)text;
	}

	/// <summary>
	/// Passes the node as a UtCDisplayTreeItem to uqt and reinterprets the returned pointer as a
	/// structure node. The casts do not check types or adjust the address. B and C do the same with
	/// uqs and uqr.
	/// </summary>
	internal unsafe static AcCalcStructureTreeNode* ToStructureNodeA(AcCalcStructureTreeNode* node)
	{
		return (AcCalcStructureTreeNode*)Module1.uqt((UtCDisplayTreeItem*)node);
	}

	internal unsafe static AcCalcStructureTreeNode* ToStructureNodeB(AcCalcStructureTreeNode* node)
	{
		return (AcCalcStructureTreeNode*)Module1.uqs((UtCDisplayTreeItem*)node);
	}

	internal unsafe static AcCalcStructureTreeNode* ToStructureNodeC(AcCalcStructureTreeNode* node)
	{
		return (AcCalcStructureTreeNode*)Module1.uqr((UtCDisplayTreeItem*)node);
	}

	/// <summary>
	/// Calls rmy, then deletes 184 bytes only when bit 0 of flags is set, and returns node in both
	/// cases.
	/// </summary>
	internal unsafe static void* DeleteStructureTreeNode(AcCalcStructureTreeNode* node, uint flags)
	{
		Module1.rmy(node);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)node, 184UL);
		}
		return (void*)node;
	}

	/// <summary>
	/// Casts both trees to their node type so rbq handles the copy, then returns target so calls
	/// can be chained.
	/// </summary>
	internal unsafe static AcCalcStructureTree* AssignStructureTree(AcCalcStructureTree* target, AcCalcStructureTree* source)
	{
		Module1.rbq((AcCalcStructureTreeNode*)target, (AcCalcStructureTreeNode*)source);
		return target;
	}

	/// <summary>
	/// Uses the same 184 size as DeleteStructureTreeNode but calls rmt rather than rmy first.
	/// </summary>
	internal unsafe static void* DeleteStructureTree(AcCalcStructureTree* tree, uint flags)
	{
		Module1.rmt(tree);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)tree, 184UL);
		}
		return (void*)tree;
	}

	/// <summary>
	/// Calls ugb, while ClearStructureNodes calls ufl. These are different routines, so the two
	/// helpers are not aliases of each other.
	/// </summary>
	internal unsafe static void ClearStructureNodeList(StructureNodeList* list)
	{
		Module1.ugb((UtCPtrList*)list);
	}

	internal unsafe static void* DeleteStructureUpdate(AcDatabaseCalcMgrStructureUpdate* update, uint flags)
	{
		Module1.uqq(update);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)update, 56UL);
		}
		return (void*)update;
	}

	/// <summary>
	/// Returns the address of the element slot that ufm gives back, not the node itself. The caller
	/// dereferences once to get the node and can also write through the slot.
	/// </summary>
	internal unsafe static AcCalcStructureTreeNode** GetStructureNodeAt(StructureNodeList* list, int index)
	{
		return (AcCalcStructureTreeNode**)Module1.ufm((UtCPtrList*)list, index);
	}

	internal unsafe static void ClearStructureNodes(StructureNodeList* list)
	{
		Module1.ufl((UtCPtrList*)list);
	}

	/// <summary>
	/// Appends through uiu. The node pointer is stored as a void*, so only the address is kept in
	/// the list.
	/// </summary>
	internal unsafe static void AddStructureNode(StructureNodeList* list, AcCalcStructureTreeNode* node)
	{
		Module1.uiu((UtCPtrList*)list, (void*)node);
	}

	internal unsafe static int GetStructureNodeCount(StructureNodeList* list)
	{
		return Module1.ufk((UtCPtrList*)list);
	}

	internal unsafe static void ResetPq(pq* value)
	{
		Module1.rdt(value);
	}

	/// <summary>
	/// Moves the pointer from other into target through MoveAssignVf. This leaves other holding
	/// zero, and the pointer target held before is overwritten without being released here.
	/// </summary>
	internal unsafe static core.sf* AssignSf(core.sf* target, core.sf* other)
	{
		Module1.MoveAssignVf((NativeTypes.vf*)target, (NativeTypes.vf*)other);
		return target;
	}

	/// <summary>
	/// Identity forward: this helper and every other Forward* helper in this file return their
	/// argument as is.
	/// </summary>
	internal unsafe static NativeTypes.vf* ForwardVf(NativeTypes.vf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the source pointer, zeroes the source, then writes the target, in that order. The
	/// order keeps self-moves intact: with target and _Right both holding P, pointer is P, the slot
	/// is cleared, and then P is written back.
	/// </summary>
	internal unsafe static NativeTypes.vf* MoveAssignVf(NativeTypes.vf* target, NativeTypes.vf* _Right)
	{
		core.um* pointer = (core.um*)(*(long*)_Right);
		*(long*)_Right = 0L;
		*(long*)target = (long)pointer;
		return target;
	}

	/// <summary>
	/// Reads the stored pointer without clearing it, so the wrapper keeps its value. Compare
	/// TakeVfPointer, which zeroes it.
	/// </summary>
	internal unsafe static core.um* GetVfPointer(NativeTypes.vf* _Ptr)
	{
		return (core.um*)(*(long*)_Ptr);
	}

	/// <summary>
	/// Stores node as the wrapper's 8-byte value and returns target. ConstructSfFromPtr,
	/// ConstructVeFromPtr and AssignVfFromPtr do the same for their own types.
	/// </summary>
	internal unsafe static NativeBlock8Part78* ConstructSgFromPtr(NativeBlock8Part78* target, NativeBlock8Part30* node)
	{
		*(long*)target = (long)node;
		return target;
	}

	internal unsafe static core.sf* ConstructSfFromPtr(core.sf* target, core.um* node)
	{
		*(long*)target = (long)node;
		return target;
	}

	/// <summary>
	/// Returns target without reading _Right, so no data is copied by this call.
	/// </summary>
	internal unsafe static NativeTypes.ahu* AssignAhu(NativeTypes.ahu* target, NativeTypes.ahu* _Right)
	{
		return target;
	}

	internal unsafe static NativeTypes.wo* ForwardWo(NativeTypes.wo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Only the pointer read from _Ppr is stored. The tag and _Val1 are not read.
	/// </summary>
	internal unsafe static NativeTypes.wn* ConstructWnOneThen(NativeTypes.wn* target, NativeTypes._One_then_variadic_args_t tag, NativeTypes.wo* _Val1, core.um** _Ppr)
	{
		*(long*)target = *(long*)_Ppr;
		return target;
	}

	internal unsafe static NativeTypes.ve* ConstructVeFromPtr(NativeTypes.ve* target, NativeBlock8Part30* _Ptr)
	{
		*(long*)target = (long)_Ptr;
		return target;
	}

	internal unsafe static NativeTypes.vf* AssignVfFromPtr(NativeTypes.vf* target, core.um* _Ptr)
	{
		*(long*)target = (long)_Ptr;
		return target;
	}

	/// <summary>
	/// Reinterprets the pointer type only; the address is unchanged. The other Cast* helpers work
	/// the same way.
	/// </summary>
	internal unsafe static NativeTypes.wm* CastWlToWm(NativeTypes.wl* _Right)
	{
		return (NativeTypes.wm*)_Right;
	}

	internal unsafe static NativeTypes.wo* CastWnToWo(NativeTypes.wn* _Right)
	{
		return (NativeTypes.wo*)_Right;
	}

	/// <summary>
	/// Returns the stored pointer and zeroes the wrapper, so after the call the wrapper holds 0 and
	/// the returned pointer is the only copy held here.
	/// </summary>
	internal unsafe static core.um* TakeVfPointer(NativeTypes.vf* _Right)
	{
		long pointer = *(long*)_Right;
		*(long*)_Right = 0L;
		return (core.um*)pointer;
	}

	internal unsafe static NativeTypes.wo* CastVfToWo(NativeTypes.vf* _Left)
	{
		return (NativeTypes.wo*)_Left;
	}

	internal unsafe static core.um** ForwardUmPointerPtr(core.um** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer stored at _Ppr into target. The tag only selects the overload.
	/// </summary>
	internal unsafe static NativeTypes.wl* ConstructWlZeroThen(NativeTypes.wl* target, NativeTypes._Zero_then_variadic_args_t tag, NativeBlock8Part30** _Ppr)
	{
		*(long*)target = *(long*)_Ppr;
		return target;
	}

	internal unsafe static NativeTypes.wn* ConstructWnZeroThen(NativeTypes.wn* target, NativeTypes._Zero_then_variadic_args_t tag, core.um** _Ppr)
	{
		*(long*)target = *(long*)_Ppr;
		return target;
	}

	/// <summary>
	/// Returns the old value and stores the new one. With *_Val = A and *_New_val = B, the result
	/// is A and *_Val becomes B, while *_New_val still holds B.
	/// </summary>
	internal unsafe static core.um* ExchangePointer(core.um** _Val, void** _New_val)
	{
		long result = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (core.um*)result;
	}

	internal unsafe static NativeBlock8Part30** ForwardUnPointerPtr(NativeBlock8Part30** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.um** ForwardUmPtrPtr(core.um** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty partner of the matching PlacementNew overload, so nothing is released here.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, cl.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, cl.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static cutil.ahr* GetAgyPointer(NativeTypes.agy* holder)
	{
		return (cutil.ahr*)(*(long*)holder);
	}

	/// <summary>
	/// True exactly when the stored 8-byte pointer is nonzero. The int to byte to bool steps keep
	/// that mapping: 0 gives false and 1 gives true.
	/// </summary>
	internal unsafe static bool HasAgyPointer(NativeTypes.agy* holder)
	{
		int result;
		if (*(long*)holder == 0L)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Reinterprets the value as sw and passes it to rhj. AssignRq sends the same cast to rle.
	/// </summary>
	internal unsafe static void ResetRq(NativeTypes.rq* value)
	{
		Module1.rhj((NativeTypes.sw*)value);
	}

	internal unsafe static pq* ForwardPq(pq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeTypes.agy* ForwardAgy(NativeTypes.agy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.sf* ForwardSf(core.sf* _It)
	{
		return _It;
	}

	/// <summary>
	/// Reads the CoValue pointer stored at the start of the ahm. GetAhmValueAlt and GetAhmPointer
	/// do the same read.
	/// </summary>
	internal unsafe static CoValue* GetAhmValue(NativeTypes.ahm* _It)
	{
		return (CoValue*)(*(long*)_It);
	}

	internal unsafe static NativeTypes.rf* ForwardRf(NativeTypes.rf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CoValue* GetAhtValue(NativeTypes.aht* _Left)
	{
		return (CoValue*)(*(long*)_Left);
	}

	/// <summary>
	/// Copies the first 8 bytes of the aht into the ahm and returns the ahm.
	/// </summary>
	internal unsafe static NativeTypes.ahm* CopyAhtToAhm(NativeTypes.aht* _Left, NativeTypes.ahm* _Ptr)
	{
		*(long*)_Ptr = *(long*)_Left;
		return _Ptr;
	}

	/// <summary>
	/// Calls the rim overload that takes an aht pointer. FreeAiaPointer calls the ulong overload
	/// instead.
	/// </summary>
	internal unsafe static void ClearAht(NativeTypes.aht* _Al)
	{
		Module1.rim(_Al);
	}

	internal unsafe static NativeTypes.ahu* ForwardAhu(NativeTypes.ahu* _Right)
	{
		return _Right;
	}

	internal unsafe static cutil.ahr* GetAhaPointer(NativeTypes.aha* _Left)
	{
		return (cutil.ahr*)(*(long*)_Left);
	}

	/// <summary>
	/// Stores value as the ahm's pointer. The container argument is not read.
	/// </summary>
	internal unsafe static NativeTypes.ahm* ConstructAhmFromValue(NativeTypes.ahm* _Ptr, CoValue* value, NativeTypes._Container_base0* container)
	{
		*(long*)_Ptr = (long)value;
		return _Ptr;
	}

	internal unsafe static cutil.ahr* ForwardAhr(cutil.ahr* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty: the range is accepted and nothing is done with it, as in NoOpRangeAhm and
	/// NoOpAhtRange.
	/// </summary>
	internal unsafe static void NoOpRangeSf(core.sf* _First, core.sf* _Last)
	{
	}

	internal unsafe static core.sf* ForwardSfConst(core.sf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpRangeAhm(NativeTypes.ahm* _First, NativeTypes.ahm* _Last)
	{
	}

	internal unsafe static CoValue* GetAhmValueAlt(NativeTypes.ahm* _It)
	{
		return (CoValue*)(*(long*)_It);
	}

	internal unsafe static CoValue* ForwardCoValue(CoValue* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeTypes.ahx* ForwardAhx(NativeTypes.ahx* _Val)
	{
		return _Val;
	}

	internal unsafe static core.ll* GetLtPointer(NativeTypes.lt* _Sal)
	{
		return (core.ll*)(*(long*)_Sal);
	}

	internal unsafe static NativeBlock8Part30* GetVePointer(NativeTypes.ve* _Ptr)
	{
		return (NativeBlock8Part30*)(*(long*)_Ptr);
	}

	internal unsafe static NativeTypes.ahn* ConstructAhnFromValue(NativeTypes.ahn* _Ptr, CoValue* _Parg, NativeTypes._Container_base0* _Pvector)
	{
		*(long*)_Ptr = (long)_Parg;
		return _Ptr;
	}

	internal unsafe static CoValue* GetAhmPointer(NativeTypes.ahm* _Ptr)
	{
		return (CoValue*)(*(long*)_Ptr);
	}

	internal unsafe static NativeTypes.ahu* CastAhtToAhu(NativeTypes.aht* _Ptr)
	{
		return (NativeTypes.ahu*)_Ptr;
	}

	internal unsafe static void NoOpAhtRange(NativeTypes.aht* _Al, CoValue* _Ptr, CoValue* _Right)
	{
	}

	/// <summary>
	/// Reinterprets the pq as NativeBlock8Part06 and passes it, together with the ahr, to rkp.
	/// </summary>
	internal unsafe static void AttachAhrToPq(cutil.ahr* _Obj, pq* _Val)
	{
		Module1.rkp(_Obj, (NativeBlock8Part06*)_Val);
	}

	internal unsafe static NativeTypes.ahu* ForwardAhuArg(NativeTypes.ahu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.sf* ForwardSfArg(core.sf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.sf* ForwardSfIt(core.sf* _It)
	{
		return _It;
	}

	/// <summary>
	/// _Pred is not read; the result comes from urc(_Left, _Right).
	/// </summary>
	internal unsafe static bool CompareCoValues(NativeTypes.fm* _Pred, CoValue* _Left, CoValue* _Right)
	{
		return Module1.urc(_Left, _Right);
	}

	internal unsafe static CoValue* ForwardCoValueArg(CoValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignAhmFromPtr(NativeTypes.ahm* _It, CoValue** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static void AssignAhmFromPtrAlt(NativeTypes.ahm* _It, CoValue** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static CoValue* ForwardCoValuePtr(CoValue* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Calls uqa on _Ptr and does not read the allocator. DeleteCoValue calls the same uqa before
	/// its optional 64-byte delete.
	/// </summary>
	internal unsafe static void ReleaseAhuValue(NativeTypes.ahu* _Al, CoValue* _Ptr)
	{
		Module1.uqa(_Ptr);
	}

	internal unsafe static core.ll* GetLtPointerAlt(NativeTypes.lt* _Sal)
	{
		return (core.ll*)(*(long*)_Sal);
	}

	internal unsafe static NativeBlock8Part30* GetVePointerAlt(NativeTypes.ve* _Ptr)
	{
		return (NativeBlock8Part30*)(*(long*)_Ptr);
	}

	internal unsafe static NativeTypes.ahu* CastAhwToAhu(NativeTypes.ahw* _Right)
	{
		return (NativeTypes.ahu*)_Right;
	}

	/// <summary>
	/// Calls rim only when the stored value is nonzero, so an empty slot is skipped. The stored
	/// value is left in place after the call.
	/// </summary>
	internal unsafe static void FreeAiaPointer(NativeTypes.aia* _Cond)
	{
		ulong num = (ulong)(*(long*)_Cond);
		if (num != 0UL)
		{
			Module1.rim(num);
		}
	}

	internal unsafe static core.um* GetVfPointerAlt(NativeTypes.vf* _Ptr)
	{
		return (core.um*)(*(long*)_Ptr);
	}

	/// <summary>
	/// Compares the request with GetAhtMaxSize and calls rkm when it is larger, before rkn runs. A
	/// request of 288230376151711743 passes the check, while 288230376151711744 triggers rkm.
	/// </summary>
	internal unsafe static void ReserveAht(NativeTypes.aht* _Al, ulong _Newcapacity)
	{
		if (_Newcapacity > Module1.GetAhtMaxSize(_Al))
		{
			Module1.rkm();
		}
		Module1.rkn(_Al, _Newcapacity);
	}

	/// <summary>
	/// Calls uqa, deletes 64 bytes only when bit 0 of flags is set, and returns _Val. The 64
	/// matches the per-element size used in AllocateCoValues.
	/// </summary>
	internal unsafe static void* DeleteCoValue(CoValue* _Val, uint flags)
	{
		Module1.uqa(_Val);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)_Val, 64UL);
		}
		return (void*)_Val;
	}

	internal unsafe static CoValue** ForwardCoValuePtrPtr(CoValue** _Arg)
	{
		return _Arg;
	}

	internal unsafe static CoValue** ForwardCoValuePtrPtrAlt(CoValue** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignAhnValue(NativeTypes.ahn* _Ptr, CoValue* _Val)
	{
		*(long*)_Ptr = (long)_Val;
	}

	/// <summary>
	/// Returns the largest count whose product with 64 still fits in a ulong: 288230376151711743 *
	/// 64 = 18446744073709551552. One more would reach 2^64 and wrap to 0.
	/// </summary>
	internal unsafe static ulong GetAhtMaxSize(NativeTypes.aht* _Al)
	{
		return 288230376151711743UL;
	}

	/// <summary>
	/// Uses uqv, the same comparison that RotateThreeCoValues applies. The ahl argument is not
	/// read.
	/// </summary>
	internal unsafe static bool CompareAhlValues(NativeTypes.ahl* _Cf, CoValue* _Left, CoValue* _Right)
	{
		return Module1.uqv(_Left, _Right);
	}

	internal unsafe static void AssignRq(NativeTypes.rq* _Ptr, NativeTypes.rq* _Right)
	{
		Module1.rle((NativeTypes.sw*)_Ptr, (NativeTypes.sw*)_Right);
	}

	internal unsafe static CoValue* ForwardCoValueV(CoValue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Passes the destination and the source to uqc; the allocator is not read.
	/// </summary>
	internal unsafe static void ConstructAhuValue(NativeTypes.ahu* _Al, CoValue* _Ptr, CoValue* _Val)
	{
		Module1.uqc(_Ptr, _Val);
	}

	internal unsafe static CoValue* ForwardCoValueX(CoValue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Tests pairs with uqv and calls rke on a pair when uqv(later, earlier) is true. The order is
	/// (_Mid, _First), then (_Last, _Mid). The (_Mid, _First) test is repeated only after rke has
	/// run on (_Last, _Mid), because that is the only later step that touches _Mid. _Pred is not
	/// read.
	/// </summary>
	internal unsafe static void RotateThreeCoValues(CoValue* _First, CoValue* _Mid, CoValue* _Last, NativeTypes.ahl _Pred)
	{
		if (Module1.uqv(_Mid, _First))
		{
			Module1.rke(_Mid, _First);
		}
		if (Module1.uqv(_Last, _Mid))
		{
			Module1.rke(_Last, _Mid);
			if (Module1.uqv(_Mid, _First))
			{
				Module1.rke(_Mid, _First);
			}
		}
	}

	internal unsafe static CoValue* ForwardCoValueB(CoValue* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Reads the count as a 64-bit value and forwards it to AllocateCoValues with the same
	/// allocator.
	/// </summary>
	internal unsafe static CoValue* AllocateAhuCount(NativeTypes.ahu* allocator, ulong* count)
	{
		return Module1.AllocateCoValues(allocator, (ulong)(*(long*)count));
	}

	internal unsafe static ulong GetAhuMaxSize(NativeTypes.ahu* _Al)
	{
		return 288230376151711743UL;
	}

	internal unsafe static NativeTypes.ahu* CastAhtToAhuAlt(NativeTypes.aht* _Right)
	{
		return (NativeTypes.ahu*)_Right;
	}

	/// <summary>
	/// Three-step swap through a temporary. With A on the left and B on the right, the left ends
	/// with B and the right with A. If both arguments point to the same slot, its value is
	/// unchanged.
	/// </summary>
	internal unsafe static void SwapModelPointers(cutil.Model** _Left, cutil.Model** _Right)
	{
		cutil.Model* value = (cutil.Model*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)value;
	}

	internal unsafe static void SwapRefCountPointers(NativeTypes._Ref_count_base** _Left, NativeTypes._Ref_count_base** _Right)
	{
		NativeTypes._Ref_count_base* value = (NativeTypes._Ref_count_base*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)value;
	}

	internal unsafe static NativeTypes.ahu* CastAhwToAhuAlt(NativeTypes.ahw* _Right)
	{
		return (NativeTypes.ahu*)_Right;
	}

	internal unsafe static CoValue* AllocateCoValues(NativeTypes.ahu* _Al, ulong _Count)
	{
		// The limit is GetAhuMaxSize's value, so the multiplication below does not overflow once
		// the count is within it.
		bool flag = _Count > 288230376151711743UL;
		if (flag)
		{
			Module1.nyt();
		}
		// Each element takes 64 bytes. For example, a count of 10 needs 640 bytes.
		ulong size = _Count * 64UL;
		void* result;
		// A count of 0 allocates nothing and returns null.
		if (size == 0UL)
		{
			result = null;
		}
		else
		{
			// Requests of 4096 bytes or more go to nyu and smaller ones go to new. A count of 63
			// (4032 bytes) uses new, while 64 (4096 bytes) uses nyu.
			bool flag2 = size >= 4096UL;
			if (flag2)
			{
				result = Module1.nyu(size);
			}
			else
			{
				result = Module1.@new((ulong)(_Count * 64UL));
			}
		}
		return (CoValue*)result;
	}

	internal unsafe static cutil.Model** ForwardModelPtrPtr(cutil.Model** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeTypes._Ref_count_base** ForwardRefCountPtrPtr(NativeTypes._Ref_count_base** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Performs the same limit check as AllocateCoValues, then returns the byte count; for example,
	/// 3 gives 192.
	/// </summary>
	internal static ulong ComputeCoValueBytes(ulong _Count)
	{
		bool flag = _Count > 288230376151711743UL;
		if (flag)
		{
			Module1.nyt();
		}
		return _Count * 64UL;
	}

	/// <summary>
	/// Always returns null, and its arguments are not read.
	/// </summary>
	internal unsafe static void* NullRefCountAlloc(NativeTypes._Ref_count_base* _Left, type_info* _Description)
	{
		return null;
	}

	internal unsafe static void NoOpRefCount(NativeTypes._Ref_count_base* _Ptr)
	{
	}

	internal static ulong ForwardUlong(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static void delete(void* pointer, void* place, u.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, u.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* pointer, void* place, cv.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, cv.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Uses the same read, free and zero steps as FreeGcHandle, but for PlainHandle slots.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAiuHandle(PlainHandle* slot)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Uses the same steps as AllocGcHandle: any handle already in the slot must be freed first.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static PlainHandle* AllocAiuHandle(PlainHandle* slot)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = (long)handlePointer.ToPointer();
		return slot;
	}

	/// <summary>
	/// Replaces the target of the handle already in the slot, so the slot must hold a live handle
	/// from AllocGcHandle-style allocation. Returns the slot for chaining.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static MgrTargetHandle* SetAivTarget(MgrTargetHandle* slot, cadUIDll.MgrBase target)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = target;
		return slot;
	}

	internal unsafe static void delete(void* pointer, void* place, ai.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, ai.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reads the first 4 bytes of the search data as the node-type enum.
	/// </summary>
	internal unsafe static AcCalcStructureTreeNode.eTypes GetFindByIdNodeType(AcCalcStructureTree.TraverseTreeFindByIdData* _Val)
	{
		return (AcCalcStructureTreeNode.eTypes)(*(int*)_Val);
	}

	/// <summary>
	/// Returns the search data's own address reinterpreted as a UtCString, so the string sits at
	/// offset 0 of that data.
	/// </summary>
	internal unsafe static UtCString* GetFindByCadIdString(AcCalcStructureTree.TraverseTreeFindByCadIdData* _Val)
	{
		return (UtCString*)_Val;
	}

	internal unsafe static void NoOpSetFlag(AcCalcStructureTreeNode* _Ptr, int _Val)
	{
	}

	/// <summary>
	/// Calls rqk and deletes 120 bytes only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteModificationNodeData(AcCalcModificationTreeNodeData* data, uint flags)
	{
		Module1.rqk(data);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)data, 120UL);
		}
		return (void*)data;
	}

	/// <summary>
	/// Works like ToStructureNodeA but for modification nodes; B and C use uqs and uqr.
	/// </summary>
	internal unsafe static AcCalcModificationTreeNode* ToModificationNodeA(AcCalcModificationTreeNode* node)
	{
		return (AcCalcModificationTreeNode*)Module1.uqt((UtCDisplayTreeItem*)node);
	}

	internal unsafe static AcCalcModificationTreeNode* ToModificationNodeB(AcCalcModificationTreeNode* node)
	{
		return (AcCalcModificationTreeNode*)Module1.uqs((UtCDisplayTreeItem*)node);
	}

	internal unsafe static AcCalcModificationTreeNode* ToModificationNodeC(AcCalcModificationTreeNode* node)
	{
		return (AcCalcModificationTreeNode*)Module1.uqr((UtCDisplayTreeItem*)node);
	}

	/// <summary>
	/// Calls rqf, then deletes 208 bytes when flags has bit 0 set. DeleteModificationTree uses the
	/// same size but calls rqd.
	/// </summary>
	internal unsafe static void* DeleteModificationNode(AcCalcModificationTreeNode* node, uint flags)
	{
		Module1.rqf(node);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)node, 208UL);
		}
		return (void*)node;
	}

	/// <summary>
	/// Casts both trees to node pointers for rnv and returns target.
	/// </summary>
	internal unsafe static AcCalcModificationTree* AssignModificationTree(AcCalcModificationTree* target, AcCalcModificationTree* source)
	{
		Module1.rnv((AcCalcModificationTreeNode*)target, (AcCalcModificationTreeNode*)source);
		return target;
	}

	internal unsafe static void* DeleteModificationTree(AcCalcModificationTree* tree, uint flags)
	{
		Module1.rqd(tree);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)tree, 208UL);
		}
		return (void*)tree;
	}

	internal unsafe static void ClearModDataList(ModDataList* list)
	{
		Module1.ugb((UtCPtrList*)list);
	}

	/// <summary>
	/// Repeats a fresh uhp search after each rpe call instead of advancing an index, stopping when
	/// uhp gives a negative index. Returns how many entries were found and passed to rpe, or 0 if
	/// the first search finds nothing.
	/// </summary>
	internal unsafe static int RemoveAllModDataMatches(FreeModificationList* list, AcModData* item)
	{
		int num = 0;
		int num2 = Module1.uhp((UtCPtrList*)list, (void*)item);
		bool flag = num2 >= 0;
		if (flag)
		{
			do
			{
				Module1.rpe(list, num2);
				num++;
				num2 = Module1.uhp((UtCPtrList*)list, (void*)item);
			}
			while (num2 >= 0);
		}
		return num;
	}

	/// <summary>
	/// Follows the same loop as RemoveAllModDataMatches but calls uho for each found index. With
	/// [X, Y, X] and item X, the searches give 0 and then 1, and the method returns 2.
	/// </summary>
	internal unsafe static int RemoveAllModDataListMatches(ModDataList* list, AcModData* item)
	{
		int num = 0;
		int num2 = Module1.uhp((UtCPtrList*)list, (void*)item);
		bool flag = num2 >= 0;
		if (flag)
		{
			do
			{
				Module1.uho((UtCPtrList*)list, num2);
				num++;
				num2 = Module1.uhp((UtCPtrList*)list, (void*)item);
			}
			while (num2 >= 0);
		}
		return num;
	}

	internal unsafe static void ClearModDataListAlt(ModDataList* list)
	{
		Module1.ufl((UtCPtrList*)list);
	}

	internal unsafe static void RemoveModDataAt(ModDataList* list, int index)
	{
		Module1.uho((UtCPtrList*)list, index);
	}

	internal unsafe static void AddModDataItem(ModDataList* list, AcModData* item)
	{
		Module1.uiu((UtCPtrList*)list, (void*)item);
	}

	internal unsafe static AcModData** GetModDataItemAt(ModDataList* list, int index)
	{
		return (AcModData**)Module1.ufm((UtCPtrList*)list, index);
	}

	internal unsafe static int GetModDataCount(ModDataList* list)
	{
		return Module1.ufk((UtCPtrList*)list);
	}

	internal unsafe static void AddTreeNodeCommand(TreeNodeCommandList* list, AcCalcTreeNodeCommand* command)
	{
		Module1.uiu((UtCPtrList*)list, (void*)command);
	}

	internal unsafe static void AddModDataToCollection(FreeModificationList* list, AcModData* item)
	{
		Module1.uiu((UtCPtrList*)list, (void*)item);
	}

	internal unsafe static AcModData** GetModDataCollectionItemAt(FreeModificationList* list, int index)
	{
		return (AcModData**)Module1.ufm((UtCPtrList*)list, index);
	}

	internal unsafe static int GetModDataCollectionCount(FreeModificationList* list)
	{
		return Module1.ufk((UtCPtrList*)list);
	}

	internal unsafe static AcModDataAttrData** GetModDataAttrItemAt(ModDataAttrList* list, int index)
	{
		return (AcModDataAttrData**)Module1.ufm((UtCPtrList*)list, index);
	}

	internal unsafe static int GetModDataAttrCount(ModDataAttrList* list)
	{
		return Module1.ufk((UtCPtrList*)list);
	}

	/// <summary>
	/// Returns uhp's index. The removal loops treat a negative result as not found.
	/// </summary>
	internal unsafe static int FindModDataIndex(ModDataList* list, AcModData* item)
	{
		return Module1.uhp((UtCPtrList*)list, (void*)item);
	}

	internal unsafe static int FindModDataCollectionIndex(FreeModificationList* list, AcModData* item)
	{
		return Module1.uhp((UtCPtrList*)list, (void*)item);
	}

	internal unsafe static void delete(void* pointer, void* place, au.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, au.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Returns the address of the list slot from ufm, so the caller dereferences it to get the
	/// command.
	/// </summary>
	internal unsafe static AcCalcTreeNodeCommand** GetTreeNodeCommandAt(TreeNodeCommandList* list, int index)
	{
		return (AcCalcTreeNodeCommand**)Module1.ufm((UtCPtrList*)list, index);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeModHandle(ModHandle* slot)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)slot = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ModHandle* AllocModHandle(ModHandle* slot)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = (long)handlePointer.ToPointer();
		return slot;
	}

	internal unsafe static void NoOpModificationFlag(AcCalcModificationTreeNode* _Ptr, int _Val)
	{
	}

	/// <summary>
	/// Casts the handle's target to Hashtable, so a null target gives null and a target of another
	/// type throws InvalidCastException. The slot must already hold an allocated handle. The Alt
	/// version is identical.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Hashtable GetHashtableFromHandle(HashtableHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gchandle = (GCHandle)intPtr;
		return (Hashtable)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Hashtable GetHashtableFromHandleAlt(HashtableHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gchandle = (GCHandle)intPtr;
		return (Hashtable)gchandle.Target;
	}

	/// <summary>
	/// Sets the target of the existing handle and returns the slot; the handle itself is neither
	/// allocated nor freed here.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static HashtableHandle* SetHashtableHandle(HashtableHandle* slot, Hashtable table)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = table;
		return slot;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHashtableHandle(HashtableHandle* slot)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)slot = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static HashtableHandle* AllocHashtableHandle(HashtableHandle* slot)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = (long)handlePointer.ToPointer();
		return slot;
	}

	/// <summary>
	/// Works like GetHashtableFromHandle but casts to AcDatabaseCalc; the Alt version does the
	/// same.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static AcDatabaseCalc GetDatabaseCalcFromHandle(DatabaseCalcHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabaseCalc)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static AcDatabaseCalc GetDatabaseCalcFromHandleAlt(DatabaseCalcHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabaseCalc)gchandle.Target;
	}

	/// <summary>
	/// Replaces the target of the handle already in the slot, which must have been allocated by
	/// AllocDatabaseCalcHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static DatabaseCalcHandle* SetDatabaseCalcHandle(DatabaseCalcHandle* slot, AcDatabaseCalc calc)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = calc;
		return slot;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so a later Get on this slot throws rather than reading
	/// a freed handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeDatabaseCalcHandle(DatabaseCalcHandle* slot)
	{
		IntPtr handlePointer = new IntPtr(*(long*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(long*)slot = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static DatabaseCalcHandle* AllocDatabaseCalcHandle(DatabaseCalcHandle* slot)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = (long)handlePointer.ToPointer();
		return slot;
	}

	internal unsafe static void AddGeoPoly(GeoPolyList* list, GeoPoly* poly)
	{
		Module1.uiu((UtCPtrList*)list, (void*)poly);
	}

	internal unsafe static void delete(void* pointer, void* place, an.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, an.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the list as AcRuleList2 and passes it to qgp.
	/// </summary>
	internal unsafe static void ClearRuleList(AcRuleList* list)
	{
		Module1.qgp((AcRuleList2*)list);
	}

	internal unsafe static void delete(void* pointer, void* place, bv.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, bv.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reads the first 4 bytes of the cache item as an int.
	/// </summary>
	internal unsafe static int GetSubstCacheItemValue(AcRuleListObjectTypes.SubstCacheItem* _Obj)
	{
		return *(int*)_Obj;
	}

	/// <summary>
	/// Calls rwc, then deletes 240 bytes only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteRuleListObjectTypes(AcRuleListObjectTypes* types, uint flags)
	{
		Module1.rwc(types);
		if ((flags & 1U) != 0U)
		{
			Module1.delete((void*)types, 240UL);
		}
		return (void*)types;
	}

	/// <summary>
	/// Passes both lists as AcRuleListObjectTypes to rvg and returns target for chaining.
	/// </summary>
	internal unsafe static AcRuleListWallPlyTypes* AssignWallPlyTypes(AcRuleListWallPlyTypes* target, AcRuleListWallPlyTypes* source)
	{
		Module1.rvg((AcRuleListObjectTypes*)target, (AcRuleListObjectTypes*)source);
		return target;
	}
}
