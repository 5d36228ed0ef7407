/*
 * Builds native calculation items and forwards many small list, iterator, allocator and partition
 * operations to native routines. CreateCalcItem picks a concrete item type from the object kind,
 * allocates raw bytes for it and runs that type's initializer on them. If the initializer throws,
 * it frees those bytes again. Most other members reinterpret one native pointer type as another
 * and pass it to a shared pointer-list or string routine, or they read or write the first 64-bit
 * field of a small iterator or holder. Destroy-style members that take a flags value run their
 * teardown call first and free the object's bytes only when bit 1 is set.
 */
using NativeTypes;
using ca;
using core;
using cs;
using dh;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns a newly built item for objectKind, or null when the allocation returns null. Kinds
	/// are tested in a fixed order: 28/29, 4, 15, 5, 38, 32, 7, 6, 9/61, 40, 14, 79, 19, 27, 20,
	/// 23/24 and 83/84 each map to one item type. Any other kind gets a 768-byte generic object
	/// when both category checks return 0, and the 48-byte base item otherwise. Example: kind 38
	/// allocates 1400 bytes and runs pgu on them.
	/// </summary>
	internal unsafe static AcCalcGenerateItem* CreateCalcItem(AcCalcGenerateUtilImpl* util, ushort objectKind)
	{
		switch (objectKind)
		{
		case 28:
		case 29:
		{
			// The byte count given to @new is this item type's size and must match the size passed
			// to delete in the finally block; every branch below keeps the same pairing.
			AcCalcGenerateStairs* stairsMemory = (AcCalcGenerateStairs*)@new(1104uL);
			AcCalcGenerateStairs* stairs;
			// failed stays true until the initializer returns, so the finally block frees the raw
			// bytes only when pft throws. On success the caller owns the item through the returned
			// pointer.
			bool failed = true;
			try
			{
				// When @new returns null the initializer is skipped and null is returned, so
				// callers must handle a null item.
				stairs = (stairsMemory != null) ? pft(stairsMemory, objectKind) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(stairsMemory, 1104uL);
				}
			}
			return (AcCalcGenerateItem*)stairs;
		}
		}
		// In this and each later single-kind branch, the literal passed to the initializer equals
		// objectKind.
		if (objectKind == 4)
		{
			AcCalcGenerateColumn* columnMemory = (AcCalcGenerateColumn*)@new(968uL);
			AcCalcGenerateColumn* column;
			bool failed = true;
			try
			{
				column = (columnMemory != null) ? oja(columnMemory, 4) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(columnMemory, 968uL);
				}
			}
			return (AcCalcGenerateItem*)column;
		}
		if (objectKind == 15)
		{
			AcCalcGenerateGirder* girderMemory = (AcCalcGenerateGirder*)@new(1208uL);
			AcCalcGenerateGirder* girder;
			bool failed = true;
			try
			{
				girder = (girderMemory != null) ? omi(girderMemory, 15) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(girderMemory, 1208uL);
				}
			}
			return (AcCalcGenerateItem*)girder;
		}
		if (objectKind == 5)
		{
			AcCalcGenerateDoor* doorMemory = (AcCalcGenerateDoor*)@new(1064uL);
			AcCalcGenerateDoor* door;
			bool failed = true;
			try
			{
				door = (doorMemory != null) ? ojo(doorMemory, 5) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(doorMemory, 1064uL);
				}
			}
			return (AcCalcGenerateItem*)door;
		}
		if (objectKind == 38)
		{
			AcCalcGenerateWindow* windowMemory = (AcCalcGenerateWindow*)@new(1400uL);
			AcCalcGenerateWindow* window;
			bool failed = true;
			try
			{
				window = (windowMemory != null) ? pgu(windowMemory, 38) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(windowMemory, 1400uL);
				}
			}
			return (AcCalcGenerateItem*)window;
		}
		if (objectKind == 32)
		{
			AcCalcGenerateWall* wallMemory = (AcCalcGenerateWall*)@new(1256uL);
			AcCalcGenerateWall* wall;
			bool failed = true;
			try
			{
				wall = (wallMemory != null) ? pgn(wallMemory, 32) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(wallMemory, 1256uL);
				}
			}
			return (AcCalcGenerateItem*)wall;
		}
		if (objectKind == 7)
		{
			AcCalcGenerateFitting* fittingMemory = (AcCalcGenerateFitting*)@new(816uL);
			AcCalcGenerateFitting* fitting;
			bool failed = true;
			try
			{
				fitting = (fittingMemory != null) ? olp(fittingMemory, 7) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(fittingMemory, 816uL);
				}
			}
			return (AcCalcGenerateItem*)fitting;
		}
		if (objectKind == 6)
		{
			AcCalcGenerateEquipment* equipmentMemory = (AcCalcGenerateEquipment*)@new(1128uL);
			AcCalcGenerateEquipment* equipment;
			bool failed = true;
			try
			{
				equipment = (equipmentMemory != null) ? olc(equipmentMemory, 6) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(equipmentMemory, 1128uL);
				}
			}
			return (AcCalcGenerateItem*)equipment;
		}
		// Kinds 9 and 61 share the plies type. Kinds 40 and 20 reach the same type through
		// separate branches further down, each allocating 1160 bytes and calling omb.
		switch (objectKind)
		{
		case 9:
		case 61:
		{
			AcCalcGeneratePlies* pliesMemory = (AcCalcGeneratePlies*)@new(1160uL);
			AcCalcGeneratePlies* plies;
			bool failed = true;
			try
			{
				plies = (pliesMemory != null) ? omb(pliesMemory, objectKind) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(pliesMemory, 1160uL);
				}
			}
			return (AcCalcGenerateItem*)plies;
		}
		}
		if (objectKind == 40)
		{
			AcCalcGeneratePlies* pliesMemory = (AcCalcGeneratePlies*)@new(1160uL);
			AcCalcGeneratePlies* plies;
			bool failed = true;
			try
			{
				plies = (pliesMemory != null) ? omb(pliesMemory, 40) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(pliesMemory, 1160uL);
				}
			}
			return (AcCalcGenerateItem*)plies;
		}
		if (objectKind == 14)
		{
			AcCalcGenerateFreeObject* freeObjectMemory = (AcCalcGenerateFreeObject*)@new(1016uL);
			AcCalcGenerateFreeObject* freeObject;
			bool failed = true;
			try
			{
				freeObject = (freeObjectMemory != null) ? okv(freeObjectMemory, 14) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(freeObjectMemory, 1016uL);
				}
			}
			return (AcCalcGenerateItem*)freeObject;
		}
		if (objectKind == 79)
		{
			AcCalcGenerateProxy* proxyMemory = (AcCalcGenerateProxy*)@new(1016uL);
			AcCalcGenerateProxy* proxy;
			bool failed = true;
			try
			{
				proxy = (proxyMemory != null) ? oko(proxyMemory, 79) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(proxyMemory, 1016uL);
				}
			}
			return (AcCalcGenerateItem*)proxy;
		}
		if (objectKind == 19)
		{
			AcCalcGenerateRailing* railingMemory = (AcCalcGenerateRailing*)@new(816uL);
			AcCalcGenerateRailing* railing;
			bool failed = true;
			try
			{
				railing = (railingMemory != null) ? ozv(railingMemory, 19) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(railingMemory, 816uL);
				}
			}
			return (AcCalcGenerateItem*)railing;
		}
		if (objectKind == 27)
		{
			AcCalcGenerateSewer* sewerMemory = (AcCalcGenerateSewer*)@new(816uL);
			AcCalcGenerateSewer* sewer;
			bool failed = true;
			try
			{
				sewer = (sewerMemory != null) ? pda(sewerMemory, 27) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(sewerMemory, 816uL);
				}
			}
			return (AcCalcGenerateItem*)sewer;
		}
		if (objectKind == 20)
		{
			AcCalcGeneratePlies* pliesMemory = (AcCalcGeneratePlies*)@new(1160uL);
			AcCalcGeneratePlies* plies;
			bool failed = true;
			try
			{
				plies = (pliesMemory != null) ? omb(pliesMemory, 20) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(pliesMemory, 1160uL);
				}
			}
			return (AcCalcGenerateItem*)plies;
		}
		switch (objectKind)
		{
		case 23:
		case 24:
		{
			// Roof kinds 23 and 24 pass objectKind itself to pcr, so the initializer can tell the
			// two apart; the storey-volume case below does the same with pge.
			AcCalcGenerateRoofStruct* roofMemory = (AcCalcGenerateRoofStruct*)@new(1032uL);
			AcCalcGenerateRoofStruct* roof;
			bool failed = true;
			try
			{
				roof = (roofMemory != null) ? pcr(roofMemory, objectKind) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(roofMemory, 1032uL);
				}
			}
			return (AcCalcGenerateItem*)roof;
		}
		case 83:
		case 84:
		{
			AcCalcGenerateStoreyVolume* storeyMemory = (AcCalcGenerateStoreyVolume*)@new(864uL);
			AcCalcGenerateStoreyVolume* storey;
			bool failed = true;
			try
			{
				storey = (storeyMemory != null) ? pge(storeyMemory, objectKind) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(storeyMemory, 864uL);
				}
			}
			return (AcCalcGenerateItem*)storey;
		}
		}
		// Reached only by kinds not matched above. Both checks must return 0 for the generic
		// object; a non-zero result from either one sends the kind to the base item at the end.
		// Example: a kind for which IsKindInAnyCategory returns 0 and IsCategoryFiveKind returns 1
		// ends up as a 48-byte item built by obi.
		if (IsKindInAnyCategory(objectKind) == 0 && IsCategoryFiveKind(objectKind) == 0)
		{
			AcCalcGenerateObject* objectMemory = (AcCalcGenerateObject*)@new(768uL);
			AcCalcGenerateObject* generateObject;
			bool failed = true;
			try
			{
				generateObject = (objectMemory != null) ? oin(objectMemory, objectKind) : null;
				failed = false;
			}
			finally
			{
				if (failed)
				{
					delete(objectMemory, 768uL);
				}
			}
			return (AcCalcGenerateItem*)generateObject;
		}
		// Fallback base item: 48 bytes initialized by obi, guarded the same way so the bytes are
		// freed only if obi throws.
		AcCalcGenerateItem* itemMemory = (AcCalcGenerateItem*)@new(48uL);
		AcCalcGenerateItem* result;
		bool itemFailed = true;
		try
		{
			result = (itemMemory != null) ? obi(itemMemory, objectKind) : null;
			itemFailed = false;
		}
		finally
		{
			if (itemFailed)
			{
				delete(itemMemory, 48uL);
			}
		}
		return result;
	}

	/// <summary>
	/// Treats the first 4 bytes of the container as an int and returns them.
	/// </summary>
	internal unsafe static int ReadCountValue(CiuAutoCont* autoCont)
	{
		return *(int*)autoCont;
	}

	/// <summary>
	/// Passes the container to uke together with the int in its first 4 bytes, so that field must
	/// still hold its value when release is called.
	/// </summary>
	internal unsafe static void ReleaseCiuAutoCont(CiuAutoCont* autoCont)
	{
		uke((CiContext*)autoCont, *(int*)autoCont);
	}

	/// <summary>
	/// Returns the address it is given, so an object is built in place in memory the caller already
	/// holds and nothing is allocated here. The ca and dh overloads below behave the same way.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, cs.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// The result is 0 for every object and run number.
	/// </summary>
	internal unsafe static int GetZeroRunNumber(AcCalcObject* calcObject, ushort runNr)
	{
		return 0;
	}

	/// <summary>
	/// Forwards to DestroyAbzList, which passes the same address to pqo as both its acg and aci
	/// views.
	/// </summary>
	internal unsafe static void DestroyStdAat(NativeTypes.aat* list)
	{
		DestroyAbzList((NativeTypes.abz*)list);
	}

	/// <summary>
	/// ClearCalcObjectList and ClearAavList both reach ugb by viewing the list as a UtCPtrList; the
	/// list types in this class are handled through that layout throughout.
	/// </summary>
	internal unsafe static void ClearCalcObjectList(AcCalcObjectList* list)
	{
		ugb((UtCPtrList*)list);
	}

	internal unsafe static void ClearAavList(aav* list)
	{
		ugb((UtCPtrList*)list);
	}

	/// <summary>
	/// Returns true when the two iterators hold different 64-bit node values and false when they
	/// hold the same one. IsEqualAbe below gives the opposite result for the same inputs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqualAbeIterator(NativeTypes.abe* iterator, NativeTypes.abe* _Right)
	{
		return !(*(long*)iterator == *(long*)_Right);
	}

	/// <summary>
	/// Reads the node address stored in the iterator and returns that address plus 16 bytes,
	/// treated as the slot holding an AcRoomHandle pointer. Example: a node at 0x1000 yields
	/// 0x1010. GetAbeNodePointer does the same for abe iterators.
	/// </summary>
	internal unsafe static AcRoomHandle** GetFirstNodePointer(NativeTypes.abf* iterator)
	{
		return (AcRoomHandle**)(*(long*)iterator + 16L);
	}

	/// <summary>
	/// Returns the address of the slot at index rather than the object; callers dereference it to
	/// get the AcCalcObject pointer.
	/// </summary>
	internal unsafe static AcCalcObject** GetObjectAt(aav* list, int index)
	{
		return (AcCalcObject**)ufm((UtCPtrList*)list, index);
	}

	internal unsafe static void RemoveAavAt(aav* list, int index)
	{
		uho((UtCPtrList*)list, index);
	}

	/// <summary>
	/// Appends obj through uiu. AddValueItem and AddTreeNode use the same call for their list
	/// types.
	/// </summary>
	internal unsafe static void AddCalcObject(aav* list, AcCalcObject* obj)
	{
		uiu((UtCPtrList*)list, (void*)obj);
	}

	/// <summary>
	/// Returns ufk on the list viewed as a UtCPtrList. GetAaqCount, GetTreeNodeCount and
	/// GetValueItemCount use the same call.
	/// </summary>
	internal unsafe static int GetAavCount(aav* list)
	{
		return ufk((UtCPtrList*)list);
	}

	internal unsafe static void DestroyAbzList(NativeTypes.abz* list)
	{
		pqo((NativeTypes.acg*)list, (NativeTypes.aci*)list);
	}

	/// <summary>
	/// Copies only the first 64-bit field, the node pointer, from source into target and returns
	/// target.
	/// </summary>
	internal unsafe static NativeTypes.abf* CopyAcaToAbf(NativeTypes.aca* source, NativeTypes.abf* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal unsafe static void DestroyAca(NativeTypes.aca* list)
	{
		FreeAcaBuffer(list);
	}

	/// <summary>
	/// Stores node as the iterator's 64-bit value and returns the iterator; only node is stored.
	/// InitAbeNode does the same for abe iterators.
	/// </summary>
	internal unsafe static NativeTypes.abf* InitAbfNode(NativeTypes.abf* iterator, NativeTypes.ace* node, NativeTypes.acf* owner)
	{
		*(long*)iterator = (long)node;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEqualAbe(NativeTypes.abe* iterator, NativeTypes.abe* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static AcRoomHandle** GetAbeNodePointer(NativeTypes.abe* iterator)
	{
		return (AcRoomHandle**)(*(long*)iterator + 16L);
	}

	internal unsafe static NativeTypes.abe* InitAbeNode(NativeTypes.abe* iterator, NativeTypes.ace* _Pnode, NativeTypes.acf* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	/// <summary>
	/// Identity and cast helpers such as this return their pointer argument, reinterpreted where
	/// the types differ. This lets callers view one native block through several types without
	/// copying it.
	/// </summary>
	internal unsafe static NativeTypes.aci* ReturnAciSelf(NativeTypes.aci* allocator, NativeTypes.aci* _Al)
	{
		return allocator;
	}

	internal unsafe static NativeTypes.acg* CastAbzToAcg(NativeTypes.abz* list)
	{
		return (NativeTypes.acg*)list;
	}

	internal unsafe static NativeTypes.aci* CastAbzToAci(NativeTypes.abz* list)
	{
		return (NativeTypes.aci*)list;
	}

	internal unsafe static NativeTypes.aci* CastAbzToAciAlias(NativeTypes.abz* list)
	{
		return (NativeTypes.aci*)list;
	}

	/// <summary>
	/// Reads the list's first 64-bit field as an ace node and hands list and node to pro, then
	/// frees that node's 24 bytes. pro must run first, because delete releases the very node that
	/// pro receives.
	/// </summary>
	internal unsafe static void FreeAcaBuffer(NativeTypes.aca* list)
	{
		pro((NativeTypes.aco*)list, (NativeTypes.ace*)(*(long*)list));
		delete((void*)(*(long*)list), 24uL);
	}

	internal unsafe static void ReleaseAcl(NativeTypes.acl* list)
	{
		psl(list);
	}

	/// <summary>
	/// Returns _Al without copying anything from other.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeTypes.aci* AssignAci(NativeTypes.aci* _Al, NativeTypes.aci* other)
	{
		return _Al;
	}

	/// <summary>
	/// Frees a 56-byte acm block; the size matches the element size used by AllocateAcmArray.
	/// </summary>
	internal unsafe static void FreeAcmBuffer(NativeTypes.aci* _Al, NativeTypes.acm* _Ptr)
	{
		delete((void*)_Ptr, 56uL);
	}

	internal unsafe static NativeTypes.aci* IdentityAci(NativeTypes.aci* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeTypes.acg* IdentityAcg(NativeTypes.acg* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the 64-bit pointer held in _UpNode into _Obj. AssignAcmPointer and
	/// AssignAcmPointerAlt do the same for acm slots.
	/// </summary>
	internal unsafe static void AssignAcePointer(NativeTypes.ace** _Obj, NativeTypes.ace** _UpNode)
	{
		*(long*)_Obj = *(long*)_UpNode;
	}

	internal unsafe static void FreeAceBuffer(NativeTypes.aco* _Al, NativeTypes.ace* _Ptr)
	{
		delete((void*)_Ptr, 24uL);
	}

	/// <summary>
	/// Allocates room for _Count ace elements of 24 bytes each. Counts above 768614336404564650
	/// first call nyt; that bound times 24 is 18446744073709551600, the largest multiple of 24 that
	/// fits in an unsigned 64-bit value.
	/// </summary>
	internal unsafe static NativeTypes.ace* AllocateAceArray(NativeTypes.aco* allocator, ulong _Count)
	{
		if (_Count > 768614336404564650L)
		{
			nyt();
		}
		// checked raises OverflowException if the product does not fit in 64 bits, so a wrapped
		// size never reaches the allocator.
		ulong num = checked(_Count * 24);
		void* ptr;
		// A count of 0 gives null without allocating. Products of 4096 bytes or more go through
		// nyu and smaller ones through @new. Example: 200 elements need 4800 bytes and take the
		// nyu path, while 100 elements need 2400 bytes and use @new.
		if (num == 0L)
		{
			ptr = null;
		}
		else if (num >= 4096)
		{
			ptr = nyu(num);
		}
		else
		{
			ptr = @new(num);
		}
		return (NativeTypes.ace*)ptr;
	}

	internal unsafe static NativeTypes.aco* IdentityAco(NativeTypes.aco* allocator)
	{
		return allocator;
	}

	internal unsafe static NativeTypes.aci* CastAcwToAci(NativeTypes.acw* value)
	{
		return (NativeTypes.aci*)value;
	}

	internal unsafe static NativeTypes.aci* CastAcwToAciAlias(NativeTypes.acw* value)
	{
		return (NativeTypes.aci*)value;
	}

	internal unsafe static NativeTypes.hu* ReturnHuPointer(NativeTypes.abz* list, NativeTypes.hu* value)
	{
		return value;
	}

	internal unsafe static NativeTypes.aco* CastAcaToAco(NativeTypes.aca* list)
	{
		return (NativeTypes.aco*)list;
	}

	internal unsafe static int GetAaqCount(aaq* list)
	{
		return ufk((UtCPtrList*)list);
	}

	/// <summary>
	/// Stores the pointer from _New_val into _Val and returns the value _Val held before, so the
	/// caller keeps the old pointer. ExchangeAcmPointerAlt works the same way with a void** source.
	/// </summary>
	internal unsafe static NativeTypes.acm* ExchangeAcmPointer(NativeTypes.acm** _Val, NativeTypes.acm** _New_val)
	{
		NativeTypes.acm* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static void NoOpAcmPointer(NativeTypes.acm** _Obj)
	{
	}

	internal unsafe static NativeTypes.hu* IdentityHu(NativeTypes.hu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeTypes.ace** IdentityAcePointer(NativeTypes.ace** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeTypes.ace** IdentityAcePointerArg(NativeTypes.ace** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void FreeAceBufferAlt(NativeTypes.aco* _Al, NativeTypes.ace* _Ptr)
	{
		delete((void*)_Ptr, 24uL);
	}

	internal unsafe static void NoOpAcePointer(NativeTypes.ace** _Obj)
	{
	}

	internal unsafe static NativeTypes.aco* CastAcjToAco(NativeTypes.acj* value)
	{
		return (NativeTypes.aco*)value;
	}

	internal unsafe static NativeTypes.acg* CastAbzToAcgAlias(NativeTypes.abz* list)
	{
		return (NativeTypes.acg*)list;
	}

	internal unsafe static NativeTypes.hu* CastAbzToHu(NativeTypes.abz* list)
	{
		return (NativeTypes.hu*)list;
	}

	internal unsafe static NativeTypes.acy* IdentityAcy(NativeTypes.acy* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Releases the string's contents through uem but leaves its 24-byte holder in place.
	/// DeleteAcyString also frees the holder when its flags ask for it.
	/// </summary>
	internal unsafe static void ReleaseAcyString(NativeTypes.aci* allocator, NativeTypes.acy* _Ptr)
	{
		uem((UtCString*)_Ptr);
	}

	/// <summary>
	/// Takes the list's first 64-bit field as the acm node, passes it to puk with the list and the
	/// value, and returns puk's result. InsertAcyAlt is identical.
	/// </summary>
	internal unsafe static NativeTypes.acm* InsertAcyAtAbz(NativeTypes.abz* list, NativeTypes.acy* _Val)
	{
		return puk((NativeTypes.aci*)list, (NativeTypes.acm*)(*(long*)list), _Val);
	}

	internal unsafe static AcRoomHandle** IdentityRoomHandle(AcRoomHandle** _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpRoomHandle(NativeTypes.aco* allocator, AcRoomHandle** _Ptr)
	{
	}

	internal unsafe static void AssignAcmPointer(NativeTypes.acm** _Obj, NativeTypes.acm** _UpNode)
	{
		*(long*)_Obj = *(long*)_UpNode;
	}

	internal unsafe static NativeTypes.acg* IdentityAcgAlt(NativeTypes.acg* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeTypes.hu* CastAcnToHu(NativeTypes.acn* value)
	{
		return (NativeTypes.hu*)value;
	}

	/// <summary>
	/// Uses the same scheme as AllocateAceArray with 56-byte elements. The bound 329406144173384850
	/// times 56 is 18446744073709551600, so any larger count calls nyt. Example: 100 elements need
	/// 5600 bytes and go through nyu.
	/// </summary>
	internal unsafe static NativeTypes.acm* AllocateAcmArray(NativeTypes.aci* allocator, ulong _Count)
	{
		if (_Count > 329406144173384850L)
		{
			nyt();
		}
		ulong num = checked(_Count * 56);
		void* ptr;
		if (num == 0L)
		{
			ptr = null;
		}
		else if (num >= 4096)
		{
			ptr = nyu(num);
		}
		else
		{
			ptr = @new(num);
		}
		return (NativeTypes.acm*)ptr;
	}

	/// <summary>
	/// Always runs uem on the string. The 24 bytes are freed only when bit 1 of flags is set, so
	/// flags 0 leaves the memory with its owner. The pointer is returned in both cases, whether
	/// freed or not.
	/// </summary>
	internal unsafe static void* DeleteAcyString(NativeTypes.acy* value, uint flags)
	{
		uem((UtCString*)value);
		if ((flags & 1) != 0)
		{
			delete((void*)value, 24uL);
		}
		return value;
	}

	internal unsafe static void ReleaseAcyStringAlt(NativeTypes.acy* value)
	{
		uem((UtCString*)value);
	}

	internal unsafe static NativeTypes.acm* InsertAcyAlt(NativeTypes.abz* list, NativeTypes.acy* value)
	{
		return puk((NativeTypes.aci*)list, (NativeTypes.acm*)(*(long*)list), value);
	}

	internal unsafe static NativeTypes.acm** IdentityAcmPointer(NativeTypes.acm** _Val)
	{
		return _Val;
	}

	internal unsafe static NativeTypes.acm** IdentityAcmPointerArg(NativeTypes.acm** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the byte size for _Count acm elements at 56 each, with the same bound and checked
	/// multiplication as AllocateAcmArray. Example: 3 elements give 168.
	/// </summary>
	internal static ulong GetAcmAllocationSize(ulong _Count)
	{
		if (_Count > 329406144173384850L)
		{
			nyt();
		}
		return checked(_Count * 56L);
	}

	internal unsafe static NativeTypes.acy* IdentityAcyAlt(NativeTypes.acy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpAcg(NativeTypes.acg* allocator, NativeTypes.acm* _Ptr)
	{
	}

	internal unsafe static void AssignAcmPointerAlt(NativeTypes.acm** _Obj, NativeTypes.acm** _UpNode)
	{
		*(long*)_Obj = *(long*)_UpNode;
	}

	internal unsafe static NativeTypes.acm** IdentityAcmPointerAlt(NativeTypes.acm** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeTypes.acm* ExchangeAcmPointerAlt(NativeTypes.acm** _Val, void** _New_val)
	{
		NativeTypes.acm* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Returns the byte size for _Count ace elements at 24 each, with the same bound as
	/// AllocateAceArray. Example: 10 elements give 240.
	/// </summary>
	internal static ulong GetAceAllocationSize(ulong _Count)
	{
		if (_Count > 768614336404564650L)
		{
			nyt();
		}
		return checked(_Count * 24);
	}

	internal unsafe static NativeTypes._One_then_variadic_args_t* IdentityOneThenVariadic(NativeTypes._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static uint ReturnZeroUnsigned()
	{
		return 0u;
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, ca.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// If the slot at index is not null, runs pxn on that node and then frees its 136 bytes. uho is
	/// called on the index in either case, so a null slot is passed to it as well.
	/// </summary>
	internal unsafe static void DestroyTreeNodeAt(aeg* list, int index)
	{
		AcDatabaseCalcValueTree.TreeNode* ptr = *(AcDatabaseCalcValueTree.TreeNode**)ufm((UtCPtrList*)list, index);
		if (ptr != null)
		{
			pxn(ptr);
			delete(ptr, 136uL);
		}
		uho((UtCPtrList*)list, index);
	}

	/// <summary>
	/// Searches for obj with uhp and calls pyg on each index found, repeating until uhp returns a
	/// negative index. Returns the number of pyg calls, which is 0 when obj is not found at first.
	/// The loop ends only once pyg has changed the list so that uhp no longer finds obj.
	/// </summary>
	internal unsafe static int RemoveAllTreeNode(aeg* list, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		int num = uhp((UtCPtrList*)list, (void*)obj);
		int num2 = 0;
		if (num >= 0)
		{
			do
			{
				pyg(list, num);
				num2++;
				num = uhp((UtCPtrList*)list, (void*)obj);
			}
			while (num >= 0);
		}
		return num2;
	}

	/// <summary>
	/// The count is re-read from ufk on each pass. Every non-null node gets pxn and has its 136
	/// bytes freed before ufl is called on the list, so each slot is read while its pointer is
	/// still present.
	/// </summary>
	internal unsafe static void ClearTreeNodes(aeg* list)
	{
		int num = 0;
		if (num < ufk((UtCPtrList*)list))
		{
			do
			{
				AcDatabaseCalcValueTree.TreeNode* ptr = *(AcDatabaseCalcValueTree.TreeNode**)ufm((UtCPtrList*)list, num);
				if (ptr != null)
				{
					pxn(ptr);
					delete(ptr, 136uL);
				}
				num++;
			}
			while (num < ufk((UtCPtrList*)list));
		}
		ufl((UtCPtrList*)list);
	}

	/// <summary>
	/// und receives target first and list second. ufl runs on list only after und, so list's
	/// contents are read before that call.
	/// </summary>
	internal unsafe static void MoveTreeNodes(aeg* list, aeg* target)
	{
		und((UtCPtrList*)target, (UtCPtrList*)list);
		ufl((UtCPtrList*)list);
	}

	internal unsafe static void AddValueItem(aef* list, AcDatabaseCalcValueTree.ValueItem* obj)
	{
		uiu((UtCPtrList*)list, (void*)obj);
	}

	/// <summary>
	/// Returns the address of the slot at index. GetTreeNodeSlotAlt and GetTreeNodeSlotThird do the
	/// same.
	/// </summary>
	internal unsafe static AcDatabaseCalcValueTree.TreeNode** GetTreeNodeSlot(aeg* list, int index)
	{
		return (AcDatabaseCalcValueTree.TreeNode**)ufm((UtCPtrList*)list, index);
	}

	internal unsafe static AcDatabaseCalcValueTree.TreeNode** GetTreeNodeSlotAlt(aeg* list, int index)
	{
		return (AcDatabaseCalcValueTree.TreeNode**)ufm((UtCPtrList*)list, index);
	}

	internal unsafe static int IndexOfTreeNode(aeg* list, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		return uhp((UtCPtrList*)list, (void*)obj);
	}

	internal unsafe static void SwapTreeNodes(aeg* list, int index1, int index2)
	{
		unb((UtCPtrList*)list, index1, index2);
	}

	internal unsafe static void ReverseTreeNodes(aeg* list)
	{
		una((UtCPtrList*)list);
	}

	internal unsafe static void SortTreeNodes(aeg* list)
	{
		umz((UtCPtrList*)list);
	}

	/// <summary>
	/// Passes index and then obj to unc. InsertTreeNodeAtAlias is identical.
	/// </summary>
	internal unsafe static void InsertTreeNodeAt(aeg* list, int index, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		unc((UtCPtrList*)list, index, (void*)obj);
	}

	internal unsafe static void InsertTreeNodeAtAlias(aeg* list, int index, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		unc((UtCPtrList*)list, index, (void*)obj);
	}

	internal unsafe static int LastIndexOfTreeNode(aeg* list, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		return umy((UtCPtrList*)list, (void*)obj);
	}

	internal unsafe static int FindTreeNodeIndex(aeg* list, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		return umx((UtCPtrList*)list, (void*)obj);
	}

	internal unsafe static void AddTreeNode(aeg* list, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		uiu((UtCPtrList*)list, (void*)obj);
	}

	internal unsafe static void RemoveTreeNodeValue(aeg* list, AcDatabaseCalcValueTree.TreeNode* obj)
	{
		umw((UtCPtrList*)list, (void*)obj);
	}

	internal unsafe static AcDatabaseCalcValueTree.TreeNode** GetTreeNodeSlotThird(aeg* list, int index)
	{
		return (AcDatabaseCalcValueTree.TreeNode**)ufm((UtCPtrList*)list, index);
	}

	internal unsafe static int GetTreeNodeCount(aeg* list)
	{
		return ufk((UtCPtrList*)list);
	}

	internal unsafe static void ReleasePr(pr* value)
	{
		qab(value);
	}

	/// <summary>
	/// Runs pxn on the node, then frees its 136 bytes only when bit 1 of flags is set. The node
	/// pointer is returned in both cases. The rule, rule-list and partition deleters below follow
	/// the same pattern with their own sizes.
	/// </summary>
	internal unsafe static void* DeleteTreeNode(AcDatabaseCalcValueTree.TreeNode* node, uint flags)
	{
		pxn(node);
		if ((flags & 1) != 0)
		{
			delete(node, 136uL);
		}
		return node;
	}

	/// <summary>
	/// Stores the address i itself into target's first 64 bits. InitWpFromUl and the other
	/// variadic-tag forms instead copy the pointer that i points to.
	/// </summary>
	internal unsafe static core.NativeBlock8Part91* InitSeFromUl(core.NativeBlock8Part91* target, core.NativeBlock8Part43* i)
	{
		*(long*)target = (long)i;
		return target;
	}

	internal unsafe static core.sd* InitSdFromUk(core.sd* target, core.uk* i)
	{
		*(long*)target = (long)i;
		return target;
	}

	internal unsafe static int GetValueItemCount(aef* list)
	{
		return ufk((UtCPtrList*)list);
	}

	internal unsafe static NativeTypes.vg* InitVgFromUl(NativeTypes.vg* target, core.NativeBlock8Part43* _Ptr)
	{
		*(long*)target = (long)_Ptr;
		return target;
	}

	internal unsafe static NativeTypes.vh* InitVhFromUk(NativeTypes.vh* target, core.uk* _Ptr)
	{
		*(long*)target = (long)_Ptr;
		return target;
	}

	internal unsafe static NativeTypes.wq* CastWpToWq(NativeTypes.wp* value)
	{
		return (NativeTypes.wq*)value;
	}

	internal unsafe static NativeTypes.ws* CastWrToWs(NativeTypes.wr* value)
	{
		return (NativeTypes.ws*)value;
	}

	/// <summary>
	/// Copies the 64-bit value read from *i, not the address i, into target and returns target.
	/// </summary>
	internal unsafe static NativeTypes.wp* InitWpFromUl(NativeTypes.wp* target, NativeTypes._Zero_then_variadic_args_t tag, core.NativeBlock8Part43** i)
	{
		*(long*)target = *(long*)i;
		return target;
	}

	internal unsafe static NativeTypes.wr* InitWrFromUk(NativeTypes.wr* target, NativeTypes._Zero_then_variadic_args_t tag, core.uk** i)
	{
		*(long*)target = *(long*)i;
		return target;
	}

	internal unsafe static core.NativeBlock8Part43** IdentityUlPointer(core.NativeBlock8Part43** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.uk** IdentityUkPointer(core.uk** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the string manager from AfxGetStringManager unchanged.
	/// </summary>
	internal unsafe static ATL.IAtlStringMgr* GetStringManager()
	{
		return AfxGetStringManager();
	}

	internal unsafe static void delete(void* _Ptr, void* place, dh.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, dh.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void ReleaseAaw(aaw* value)
	{
		qcj(value);
	}

	/// <summary>
	/// Stores i's address as target's first 64-bit field and returns target. InitAcbFromAcp,
	/// InitAcuFromAcq and InitAcvFromAcp do the same.
	/// </summary>
	internal unsafe static core.NativeBlock8Part88* InitAccFromAcq(core.NativeBlock8Part88* target, core.NativeBlock8Part40* i)
	{
		*(long*)target = (long)i;
		return target;
	}

	internal unsafe static core.acb* InitAcbFromAcp(core.acb* target, core.acp* i)
	{
		*(long*)target = (long)i;
		return target;
	}

	internal unsafe static NativeTypes.acu* InitAcuFromAcq(NativeTypes.acu* target, core.NativeBlock8Part40* _Ptr)
	{
		*(long*)target = (long)_Ptr;
		return target;
	}

	internal unsafe static NativeTypes.acv* InitAcvFromAcp(NativeTypes.acv* target, core.acp* _Ptr)
	{
		*(long*)target = (long)_Ptr;
		return target;
	}

	internal unsafe static NativeTypes.ade* CastAdcToAde(NativeTypes.adc* value)
	{
		return (NativeTypes.ade*)value;
	}

	internal unsafe static NativeTypes.adg* CastAdfToAdg(NativeTypes.adf* value)
	{
		return (NativeTypes.adg*)value;
	}

	/// <summary>
	/// Like InitWpFromUl, copies the pointer held at *i rather than i itself; InitAdfFromAcp does
	/// the same for acp.
	/// </summary>
	internal unsafe static NativeTypes.adc* InitAdcFromAcq(NativeTypes.adc* target, NativeTypes._Zero_then_variadic_args_t tag, core.NativeBlock8Part40** i)
	{
		*(long*)target = *(long*)i;
		return target;
	}

	internal unsafe static NativeTypes.adf* InitAdfFromAcp(NativeTypes.adf* target, NativeTypes._Zero_then_variadic_args_t tag, core.acp** i)
	{
		*(long*)target = *(long*)i;
		return target;
	}

	internal unsafe static core.NativeBlock8Part40** IdentityAcqPointer(core.NativeBlock8Part40** _Arg)
	{
		return _Arg;
	}

	internal unsafe static core.acp** IdentityAcpPointer(core.acp** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// rur runs first, then bit 1 of flags decides whether the rule's 24 bytes are freed.
	/// </summary>
	internal unsafe static void* DeleteAcRule(AcRule* rule, uint flags)
	{
		rur(rule);
		if ((flags & 1) != 0)
		{
			delete(rule, 24uL);
		}
		return rule;
	}

	/// <summary>
	/// rus tears down the list, and its 88 bytes are freed only when bit 1 of flags is set.
	/// </summary>
	internal unsafe static void* DeleteAcRuleList(AcRuleList* ruleList, uint flags)
	{
		rus(ruleList);
		if ((flags & 1) != 0)
		{
			delete(ruleList, 88uL);
		}
		return ruleList;
	}

	/// <summary>
	/// Returns the first 4 bytes of the cache item as an int.
	/// </summary>
	internal unsafe static int ReadSubstCacheItemValue(AcRuleListPartition.SubstCacheItem* item)
	{
		return *(int*)item;
	}

	/// <summary>
	/// qgi tears down the partition, and its 152 bytes are freed only when bit 1 of flags is set.
	/// The wall, floor, roof and room-floor deleters view their partition as AcRuleListPartition
	/// and free the same size.
	/// </summary>
	internal unsafe static void* DeleteAcRuleListPartition(AcRuleListPartition* partition, uint flags)
	{
		qgi(partition);
		if ((flags & 1) != 0)
		{
			delete(partition, 152uL);
		}
		return partition;
	}

	/// <summary>
	/// Runs qgi on the wall partition through its AcRuleListPartition view and frees no memory. The
	/// floor, roof, room-floor and footing release methods do the same.
	/// </summary>
	internal unsafe static void ReleaseWallPartition(AcRuleListPartitionWall* partition)
	{
		qgi((AcRuleListPartition*)partition);
	}

	/// <summary>
	/// Passes both partitions to qeo as AcRuleListPartition, partition first, and returns partition
	/// so calls can be chained. Every Assign partition method below works the same way.
	/// </summary>
	internal unsafe static AcRuleListPartitionWall* AssignWallPartition(AcRuleListPartitionWall* partition, AcRuleListPartitionWall* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	internal unsafe static AcRuleListPartitionWall* AssignWallPartitionAlias(AcRuleListPartitionWall* partition, AcRuleListPartitionWall* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	/// <summary>
	/// Tears down through the base view with qgi; bit 1 of flags then frees the 152 bytes.
	/// </summary>
	internal unsafe static void* DeleteWallPartition(AcRuleListPartitionWall* partition, uint flags)
	{
		qgi((AcRuleListPartition*)partition);
		if ((flags & 1) != 0)
		{
			delete(partition, 152uL);
		}
		return partition;
	}

	internal unsafe static void ReleaseFloorPartition(AcRuleListPartitionFloor* partition)
	{
		qgi((AcRuleListPartition*)partition);
	}

	internal unsafe static AcRuleListPartitionFloor* AssignFloorPartition(AcRuleListPartitionFloor* partition, AcRuleListPartitionFloor* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	internal unsafe static AcRuleListPartitionFloor* AssignFloorPartitionAlias(AcRuleListPartitionFloor* partition, AcRuleListPartitionFloor* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	/// <summary>
	/// Uses the same teardown-then-free order as the wall deleter, with the same 152-byte size.
	/// </summary>
	internal unsafe static void* DeleteFloorPartition(AcRuleListPartitionFloor* partition, uint flags)
	{
		qgi((AcRuleListPartition*)partition);
		if ((flags & 1) != 0)
		{
			delete(partition, 152uL);
		}
		return partition;
	}

	internal unsafe static void ReleaseRoofPartition(AcRuleListPartitionRoof* partition)
	{
		qgi((AcRuleListPartition*)partition);
	}

	internal unsafe static AcRuleListPartitionRoof* AssignRoofPartition(AcRuleListPartitionRoof* partition, AcRuleListPartitionRoof* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	internal unsafe static AcRuleListPartitionRoof* AssignRoofPartitionAlias(AcRuleListPartitionRoof* partition, AcRuleListPartitionRoof* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	/// <summary>
	/// Roof partition deleter: qgi first, then the 152 bytes are freed only when bit 1 of flags is
	/// set.
	/// </summary>
	internal unsafe static void* DeleteRoofPartition(AcRuleListPartitionRoof* partition, uint flags)
	{
		qgi((AcRuleListPartition*)partition);
		if ((flags & 1) != 0)
		{
			delete(partition, 152uL);
		}
		return partition;
	}

	internal unsafe static void ReleaseRoomFloorPartition(AcRuleListPartitionRoomFloor* partition)
	{
		qgi((AcRuleListPartition*)partition);
	}

	internal unsafe static AcRuleListPartitionRoomFloor* AssignRoomFloorPartition(AcRuleListPartitionRoomFloor* partition, AcRuleListPartitionRoomFloor* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	internal unsafe static AcRuleListPartitionRoomFloor* AssignRoomFloorPartitionAlias(AcRuleListPartitionRoomFloor* partition, AcRuleListPartitionRoomFloor* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	/// <summary>
	/// Room-floor partition deleter that follows the same qgi-then-conditional-free order with 152
	/// bytes.
	/// </summary>
	internal unsafe static void* DeleteRoomFloorPartition(AcRuleListPartitionRoomFloor* partition, uint flags)
	{
		qgi((AcRuleListPartition*)partition);
		if ((flags & 1) != 0)
		{
			delete(partition, 152uL);
		}
		return partition;
	}

	internal unsafe static void ReleaseFootingPartition(AcRuleListPartitionFooting* partition)
	{
		qgi((AcRuleListPartition*)partition);
	}

	internal unsafe static AcRuleListPartitionFooting* AssignFootingPartition(AcRuleListPartitionFooting* partition, AcRuleListPartitionFooting* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}

	internal unsafe static AcRuleListPartitionFooting* AssignFootingPartitionAlias(AcRuleListPartitionFooting* partition, AcRuleListPartitionFooting* other)
	{
		qeo((AcRuleListPartition*)partition, (AcRuleListPartition*)other);
		return partition;
	}
}
