internal partial class Module1
{
    /// <summary>
    /// Overflow is detected before adding, by comparing the headroom int.MaxValue - tLeft with
    /// tRight. For example, with tLeft 2147483000 and tRight 1000, the headroom is 647, which is
    /// less than 1000, so the method returns -2147024362 and *ptResult keeps its old value. When
    /// the check passes, the sum is written and 0 is returned. Callers must test the return value
    /// before they read *ptResult. The reasoning here holds for non-negative operands.
    /// </summary>
    internal static unsafe int TryAddInt32(int* ptResult, int tLeft, int tRight)
        {
            if (int.MaxValue - tLeft < tRight) return -2147024362;

            *ptResult = tLeft + tRight;
            return 0;
        }

    /// <summary>
    /// C# binds + and - tighter than &amp;, so this computes (n + nAlign - 1) &amp; ~(nAlign - 1).
    /// That rounds n up to the next multiple of nAlign when nAlign is a power of two. With nAlign
    /// 8, n 13 gives 20 &amp; ~7 = 16, n 16 gives 23 &amp; ~7 = 16, and n 0 gives 0.
    /// </summary>
    internal static int AlignUpToMultiple(int n, uint nAlign) => n + (int)nAlign - 1 & ~((int)nAlign - 1);

    /// <summary>
    /// This is the unsigned counterpart of TryAddInt32. If uint.MaxValue - tLeft is less than
    /// tRight, the sum would wrap, so the method returns -2147024362 without writing. For example,
    /// tLeft 4294967000 leaves a headroom of 295, so tRight 400 fails.
    /// </summary>
    internal static unsafe int TryAddUInt32(uint* ptResult, uint tLeft, uint tRight)
        {
            // On success the sum is stored through an int-typed view of the same four bytes. The
            // bit pattern is identical, so the caller still reads the correct uint.
            if (uint.MaxValue - tLeft < tRight) return -2147024362;

            *(int*)ptResult = (int)(tLeft + tRight);
            return 0;
        }

    /// <summary>
    /// These three wrappers each pass their argument straight to a single helper call.
    /// ReinterpretAsVectorBase hands the same address to smh under two different pointer types.
    /// </summary>
    internal static unsafe void ResetAtlBuffer(ATL.aqb* a) => slx(a);

    internal static unsafe void ReinterpretAsVectorBase(NativeTypes.arj* a) => smh((NativeTypes.avf*)a, (NativeTypes.avs*)a);

    internal static unsafe void ReleaseAqzBuffer(aqz* a) => sms(a);

    internal static unsafe void DisposeAjhBuffer(NativeTypes.ajh* a)
    {
    }

    internal static unsafe void DisposeAjgBuffer(NativeTypes.ajg* a)
    {
    }

    /// <summary>
    /// Forward-style helpers like this one return their argument unchanged and allocate or copy
    /// nothing.
    /// </summary>
    internal static unsafe NativeTypes.aji* ForwardAllocatorPointer(NativeTypes.aji* _Arg) => _Arg;

    /// <summary>
    /// The count is read as a signed 64-bit value and converted back to ulong, which keeps the same
    /// bits. It is then passed to AllocateByteBlock, so the zero and 4096-byte rules of that method
    /// apply here too.
    /// </summary>
    internal static unsafe sbyte* AllocateBytesFromCount(NativeTypes.aji* _Al, ulong* _Count) => AllocateByteBlock(_Al, (ulong)(*(long*)_Count));

    internal static unsafe sbyte* ForwardBytePointer(sbyte* _Ptr) => _Ptr;

    internal static unsafe NativeTypes.avs* ForwardAvsPointer(NativeTypes.avs* a, NativeTypes.avs* _Al) => a;

    internal static unsafe NativeTypes.avf* CastToAvfPointer(NativeTypes.arj* a) => (NativeTypes.avf*)a;

    internal static unsafe NativeTypes.avf* CastToAvfPointerAlt(NativeTypes.arj* a) => (NativeTypes.avf*)a;

    internal static unsafe NativeTypes.avs* CastToAvsPointer(NativeTypes.arj* a) => (NativeTypes.avs*)a;

    internal static unsafe NativeTypes.avs* CastToAvsPointerAlt(NativeTypes.arj* a) => (NativeTypes.avs*)a;

    internal static unsafe void DisposeBxtyBuffer(NativeTypes.ajg._Bxty* a)
    {
    }

    internal static unsafe NativeTypes.aji* ForwardAllocatorPair(NativeTypes.aji* a, NativeTypes.aji* _Al) => a;

    internal static unsafe NativeTypes.aji* CastToAjiPointer(NativeTypes.NativeBlock32* a) => (NativeTypes.aji*)a;

    internal static unsafe NativeTypes.aji* CastToAjiPointerAlt(NativeTypes.NativeBlock32* a) => (NativeTypes.aji*)a;

    /// <summary>
    /// The two pointed-to values are compared as unsigned 64-bit numbers, and the method returns
    /// the pointer, not the value. On a tie it returns _Left; for example, 7 and 7 yield _Left,
    /// while 3 and 9 yield _Right.
    /// </summary>
    internal static unsafe ulong* SelectLargerULong(ulong* _Left, ulong* _Right) => (ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right) ? _Left : _Right;

    /// <summary>
    /// These assignment helpers return the destination a without reading A_0, so no field is copied
    /// from the source.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeTypes.avp* CopyAvpAssign(NativeTypes.avp* a, NativeTypes.avp* A_0) => a;

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeTypes.aji* CopyAjiAssign(NativeTypes.aji* a, NativeTypes.aji* A_0) => a;

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeTypes.avs* CopyAvsAssign(NativeTypes.avs* a, NativeTypes.avs* A_0) => a;

    /// <summary>
    /// The block is released with the fixed size 96, which is the per-element size that
    /// AllocateAveArray multiplies by. The allocator argument _Al is not used.
    /// </summary>
    internal static unsafe void DeallocateAveNodes(NativeTypes.avs* _Al, NativeTypes.ave* _Ptr) => delete((void*)_Ptr, 96ul);

    internal static unsafe NativeTypes.avs* ForwardAvsArg(NativeTypes.avs* _Arg) => _Arg;

    internal static unsafe NativeTypes.aji* ForwardAjiArg(NativeTypes.aji* _Arg) => _Arg;

    /// <summary>
    /// *_Capacity is raised by one, that many bytes are allocated, and then *_Capacity is lowered
    /// back. The caller therefore sees its original value, while the block holds one byte more. For
    /// example, a capacity of 15 allocates 16 bytes and leaves *_Capacity at 15.
    /// </summary>
    internal static unsafe sbyte* AllocateWithTempCount(NativeTypes.aji* _Al, ulong* _Capacity)
        {
            ulong _Count = (ulong)(*(long*)_Capacity + 1L); *(long*)_Capacity = (long)_Count;
            sbyte* result = (AllocateByteBlock(_Al, _Count));
            *(long*)_Capacity -= 1L;
            
            return result;
        }

    /// <summary>
    /// The 8-byte pointer stored at *a is copied into *_Obj. Only the pointer is copied; the bytes
    /// it points to are not duplicated.
    /// </summary>
    internal static unsafe void AssignBytePointer(sbyte** _Obj, sbyte** a) => *(long*)_Obj = *(long*)a;

    internal static unsafe NativeTypes.avf* ForwardAvfValue(NativeTypes.avf* _Val) => _Val;

    internal static unsafe NativeTypes.avf* ForwardAvfValueAlt(NativeTypes.avf* _Val) => _Val;

    internal static unsafe NativeTypes.ajg* ForwardAjgValue(NativeTypes.ajg* _Val) => _Val;
    
    internal static unsafe void AssignBytePointerAlt(sbyte** _Obj, sbyte** a) => *(long*)_Obj = *(long*)a;

    internal static unsafe NativeTypes.avs* CastToAvsFromAzd(NativeTypes.azd* a) => (NativeTypes.avs*)a;

    internal static unsafe NativeTypes.avs* CastToAvsFromAzdAlt(NativeTypes.azd* a) => (NativeTypes.avs*)a;

    internal static unsafe NativeTypes.awi* CastToAwiPointer(NativeTypes.arj* a) => (NativeTypes.awi*)a;

    /// <summary>
    /// The arj argument is ignored, and b comes back unchanged.
    /// </summary>
    internal static unsafe NativeTypes.awi* ForwardAwiPointer(NativeTypes.arj* a, NativeTypes.awi* b) => b;

    /// <summary>
    /// These store helpers write the pointer i into the first 8 bytes of a and return a, so a acts
    /// as a one-pointer wrapper whose value is i.
    /// </summary>
    internal static unsafe core.NativeBlock8Part81* StoreArpValue(core.NativeBlock8Part81* a, core.NativeBlock8Part33* i)
        {
            *(long*)a = (long)i;            
            return a;
        }

    internal static unsafe core.aro* StoreAroValue(core.aro* a, core.ayh* i)
        {
            *(long*)a = (long)i;
            return a;
        }

    internal static unsafe NativeTypes.aji* CastToAjiFromAjh(NativeTypes.ajh* a) => (NativeTypes.aji*)a;

    internal static unsafe NativeTypes.aji* CastToAjiFromAjhAlt(NativeTypes.ajh* a) => (NativeTypes.aji*)a;

    internal static unsafe void DisposeBxtyNode(NativeTypes.ajg._Bxty* a)
    {
    }

    internal static unsafe void DisposeAjgNode(NativeTypes.ajg* a)
    {
    }

    internal static unsafe void CopyAjjAssign(NativeTypes.NativeBlock32* a, NativeTypes.NativeBlock32* _Right)
    {
    }

    /// <summary>
    /// The result is long.MaxValue and does not depend on a. Note that GetMaxByteCount below
    /// reports ulong.MaxValue instead.
    /// </summary>
    internal static unsafe ulong GetMaxAllocationSize(NativeTypes.NativeBlock32* a) => 9223372036854775807L;

    /// <summary>
    /// Exactly one byte is copied from *_Right to *_Left.
    /// </summary>
    internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right) => *(sbyte*)_Left = *(sbyte*)_Right;

    internal static unsafe sbyte* AllocateByteBlock(NativeTypes.aji* a, ulong _Count)
        {
            void* result; if (_Count == 0uL) { result = null; } else if (_Count >= 4096uL) { result = nyu(_Count); } else { result = @new(_Count); }

            return (sbyte*)result;
        }

    /// <summary>
    /// The old pointer is read first, then the new one is stored, and the old one is returned so
    /// the caller can dispose of it. These are plain reads and writes with no interlocked
    /// operation.
    /// </summary>
    internal static unsafe NativeTypes.ave* ExchangeAvePointer(NativeTypes.ave** _Val, NativeTypes.ave** _New_val)
        {
            long previous = *(long*)_Val;
            *(long*)_Val = *(long*)_New_val;
            return (NativeTypes.ave*)previous;
        }

    internal static unsafe void DisposeAvePointer(NativeTypes.ave** _Obj)
        {
        }

    internal static unsafe NativeTypes.ave** ForwardAvePointerArg(NativeTypes.ave** _Arg) => _Arg;

    internal static unsafe NativeTypes.arh* ForwardArhValue(NativeTypes.arh* _Val) => _Val;

    /// <summary>
    /// The pointer value in *a is copied into *_Obj, so both slots end up referring to the same
    /// ave.
    /// </summary>
    internal static unsafe void AssignAvePointer(NativeTypes.ave** _Obj, NativeTypes.ave** a) => *(long*)_Obj = *(long*)a;

    internal static unsafe NativeTypes.awi* ForwardAwiArg(NativeTypes.awi* _Arg) => _Arg;

    internal static unsafe sbyte** ForwardBytePointerPointer(sbyte** _Val) => _Val;

    internal static unsafe sbyte** ForwardBytePointerPointerAlt(sbyte** _Arg) => _Arg;

    internal static unsafe sbyte** ForwardBytePointerPointerAlt2(sbyte** _Arg) => _Arg;

    /// <summary>
    /// This is the same exchange as ExchangeAvePointer, except the new value comes through an
    /// untyped void** slot.
    /// </summary>
    internal static unsafe NativeTypes.ave* ExchangeAveWithVoid(NativeTypes.ave** _Val, void** _New_val)
        {
            long previous = *(long*)_Val;
            *(long*)_Val = *(long*)_New_val;
            return (NativeTypes.ave*)previous;
        }

    /// <summary>
    /// As with StoreArpValue, the given pointer is written into the first 8 bytes of a, and a is
    /// returned.
    /// </summary>
    internal static unsafe NativeTypes.aza* StoreAzaValue(NativeTypes.aza* a, core.NativeBlock8Part33* _Ptr)
        {
            *(long*)a = (long)_Ptr;
            return a;
        }

    internal static unsafe NativeTypes.azb* StoreAzbValue(NativeTypes.azb* a, core.ayh* _Ptr)
        {
            *(long*)a = (long)_Ptr;
            return a;
        }

    internal static unsafe void DisposeBytePointer(sbyte** _Obj)
    {
    }

    internal static ulong ForwardCount(ulong _Count) => _Count;

    internal static unsafe NativeTypes.bak* CastToBakPointer(NativeTypes.baj* a) => (NativeTypes.bak*)a;

    internal static unsafe NativeTypes.bam* CastToBamPointer(NativeTypes.bal* a) => (NativeTypes.bam*)a;

    internal static unsafe NativeTypes.awi* CastToAwiFromAxt(NativeTypes.axt* a) => (NativeTypes.awi*)a;

    internal static unsafe void NoOpAvfRelease(NativeTypes.avf* a, NativeTypes.ave* _Ptr)
    {
    }

    /// <summary>
    /// The result is ulong.MaxValue whatever A_0 is.
    /// </summary>
    internal static unsafe ulong GetMaxByteCount(NativeTypes.aji* A_0) => ulong.MaxValue;

    internal static unsafe NativeTypes.ave** ForwardAvePointerValue(NativeTypes.ave** _Val) => _Val;

    internal static unsafe NativeTypes.ave** ForwardAvePointerValueAlt(NativeTypes.ave** _Arg) => _Arg;

    /// <summary>
    /// sth receives a viewed as avs*, the pointer stored in the first 8 bytes of a, and _Val.
    /// AllocateAveFromArhAlt further down makes the identical call.
    /// </summary>
    internal static unsafe NativeTypes.ave* AllocateAveFromArh(NativeTypes.arj* a, NativeTypes.arh* _Val) => sth((NativeTypes.avs*)a, *(long*)a, _Val);

    internal static unsafe void AssignAvePointerAlt(NativeTypes.ave** _Obj, NativeTypes.ave** a) => *(long*)_Obj = *(long*)a;

    /// <summary>
    /// Unlike StoreArpValue, this copies the pointer that b points to, not the address b itself.
    /// The tag argument exists only to select this overload.
    /// </summary>
    internal static unsafe NativeTypes.baj* InitBajFromArpPointer(NativeTypes.baj* a, NativeTypes._Zero_then_variadic_args_t __unnamed000, core.NativeBlock8Part33** b)
        {
            *(long*)a = *(long*)b;
            return a;
        }

    internal static unsafe NativeTypes.bal* InitBalFromAroPointer(NativeTypes.bal* a, NativeTypes._Zero_then_variadic_args_t __unnamed000, core.ayh** b)
        {
            *(long*)a = *(long*)b;
            return a;
        }

    /// <summary>
    /// 192153584101141162 is the largest count whose product with 96 still fits in 64 bits, which
    /// is ulong.MaxValue / 96 rounded down. Larger counts reach nyt before the multiplication can
    /// wrap.
    /// </summary>
    internal static unsafe NativeTypes.ave* AllocateAveArray(NativeTypes.avs* a, ulong _Count)
        {
            if (_Count > 192153584101141162ul) { nyt(); }

            // The byte total follows the same three-way split as AllocateByteBlock. For example,
            // 10 elements make 960 bytes and use @new, 50 elements make 4800 bytes and use nyu,
            // and 0 elements give null.
            ulong _Bytes_to_alloc = (ulong)(_Count * 96); void* result; if (_Bytes_to_alloc == 0uL) { result = null; } else if (_Bytes_to_alloc >= 4096uL) { result = nyu(_Bytes_to_alloc); } else { result = @new(_Bytes_to_alloc); }

            return (NativeTypes.ave*)result;
        }

    /// <summary>
    /// Both notifications are handed to uds as UtCString pointers, so the copy is whatever uds does
    /// to those leading string fields. The destination a is returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe PropertyChangeNotification* CopyPropertyChangeNotification(PropertyChangeNotification* a, PropertyChangeNotification* A_0)
        {
            uds((UtCString*)a, (UtCString*)A_0);
            return a;
        }

    internal static unsafe NativeTypes.ave* AllocateAveFromArhAlt(NativeTypes.arj* a, NativeTypes.arh* _Val) => sth((NativeTypes.avs*)a, *(long*)a, _Val);

    internal static unsafe core.NativeBlock8Part33** ForwardAyiPointerPointer(core.NativeBlock8Part33** _Arg) => _Arg;

    internal static unsafe core.ayh** ForwardAyhPointerPointer(core.ayh** _Arg) => _Arg;

    internal static unsafe NativeTypes.arh* ForwardArhArg(NativeTypes.arh* _Arg) => _Arg;

    /// <summary>
    /// svh always runs on a first. The 120-byte block is freed only when bit 0 of A_0 is set: A_0 1
    /// or 3 frees it, while A_0 0 or 2 only cleans up. a is returned in both cases, so after a
    /// freeing call the returned pointer must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeletePropertyArAttrDefTree(PropertyArAttrDefTree* a, uint A_0)
        {
            svh(a);
            if ((A_0 & 1) != 0U)
            {
                delete((void*)a, 120ul);
            }

            return a;
        }

    /// <summary>
    /// A bil is disposed by treating its address as a bio and running the bio cleanup.
    /// </summary>
    internal static unsafe void DisposeBilNode(NativeTypes.bil* a)
        {
            DisposeBioNode((NativeTypes.bio*)a);
        }

    /// <summary>
    /// This follows the same pattern as DeletePropertyArAttrDefTree: unn runs, and then 24 bytes
    /// are freed only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteDsAttrFormat(DsAttrFormat* a, uint A_0)
        {
            unn(a);
            if ((A_0 & 1) != 0U)
            {
                delete((void*)a, 24ul);
            }

            return a;
        }

    /// <summary>
    /// svq is given one address under two pointer types, biu and biy.
    /// </summary>
    internal static unsafe void DisposeBioNode(NativeTypes.bio* a) => svq((NativeTypes.biu*)a, (NativeTypes.biy*)a);

    /// <summary>
    /// The element count is read by treating bij as a UtCPtrList and asking ufk.
    /// </summary>
    internal static unsafe int GetBijCount(bij* a) => ufk((UtCPtrList*)a);

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe cutil.GridSelectionModelEventArgs* CopyGridSelectionEventArgs(cutil.GridSelectionModelEventArgs* a, cutil.GridSelectionModelEventArgs* A_0)
        {
            // svp copies the GridRange view of the source into the destination, and the
            // destination is returned.
            svp((cutil.GridRange*)a, (cutil.GridRange*)A_0);
            return a;
        }

    internal static unsafe NativeTypes.biu* CastToBiuPointer(NativeTypes.bio* a) => (NativeTypes.biu*)a;

    internal static unsafe NativeTypes.biy* CastToBiyPointer(NativeTypes.bio* a) => (NativeTypes.biy*)a;

    /// <summary>
    /// The fixed size 32 matches the per-element size used by AllocateBitArray and
    /// GetBitArrayByteSize. The allocator argument is unused.
    /// </summary>
    internal static unsafe void DeallocateBitNodes(NativeTypes.biy* _Al, NativeTypes.bit* _Ptr)
        {
            delete((void*)_Ptr, 32ul); 
        }

    internal static unsafe NativeTypes.biu* ForwardBiuValue(NativeTypes.biu* _Val) => _Val;

    internal static unsafe NativeTypes.biy* CastToBiyFromBjn(NativeTypes.bjn* a) => (NativeTypes.biy*)a;

    internal static unsafe NativeTypes.biy* ForwardBiyPair(NativeTypes.biy* a, NativeTypes.biy* _Al) => a;

    internal static unsafe NativeTypes.biy* CastToBiyFromBioAlt(NativeTypes.bio* a) => (NativeTypes.biy*)a;

    internal static unsafe NativeTypes.bjb* CastToBjbPointer(NativeTypes.bio* a) => (NativeTypes.bjb*)a;

    internal static unsafe NativeTypes.bjb* ForwardBjbPointer(NativeTypes.bio* a, NativeTypes.bjb* b) => b;

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeTypes.biy* CopyBiyAssign(NativeTypes.biy* a, NativeTypes.biy* A_0) => a;

    internal static unsafe NativeTypes.bit** ForwardBitPointerPointer(NativeTypes.bit** _Arg) => _Arg;

    internal static unsafe int* ForwardIntPointer(int* _Val) => _Val;

    internal static unsafe void AssignBitPointer(NativeTypes.bit** _Obj, NativeTypes.bit** a) => *(long*)_Obj = *(long*)a;

    /// <summary>
    /// The old bit pointer is read, replaced with *_New_val, and returned, so the caller gets the
    /// previous node back.
    /// </summary>
    internal static unsafe NativeTypes.bit* ExchangeBitPointer(NativeTypes.bit** _Val, NativeTypes.bit** _New_val)
        {
            long previous = *(long*)_Val;
            *(long*)_Val = *(long*)_New_val;
            return (NativeTypes.bit*)previous;
        }

    internal static unsafe void DeallocateBitNodesAlt(NativeTypes.biy* _Al, NativeTypes.bit* _Ptr)
        {
            delete((void*)_Ptr, 32ul);
        }

    internal static unsafe void DisposeBitPointer(NativeTypes.bit** _Obj)
        {
        }

    internal static unsafe NativeTypes.bjb* ForwardBjbArg(NativeTypes.bjb* _Arg) => _Arg;

    internal static unsafe NativeTypes.biy* ForwardBiyArg(NativeTypes.biy* _Arg) => _Arg;

    /// <summary>
    /// This has the same exchange order as ExchangeBitPointer, with the new value taken from an
    /// untyped slot.
    /// </summary>
    internal static unsafe NativeTypes.bit* ExchangeBitWithVoid(NativeTypes.bit** _Val, void** _New_val)
        {
            long previous = *(long*)_Val;
            *(long*)_Val = *(long*)_New_val;
            return (NativeTypes.bit*)previous;
        }

    internal static unsafe void NoOpBiyIntRelease(NativeTypes.biy* __unnamed000, int* _Ptr)
        {
        }

    internal static unsafe NativeTypes.bjb* CastToBjbFromBji(NativeTypes.bji* a) => (NativeTypes.bjb*)a;

    internal static unsafe NativeTypes.biy* CastToBiyFromBjnAlt(NativeTypes.bjn* a) => (NativeTypes.biy*)a;

    internal static unsafe void NoOpBiuBitRelease(NativeTypes.biu* a, NativeTypes.bit* _Ptr)
        {
        }

    internal static unsafe NativeTypes.biu* CastToBiuFromBioAlt(NativeTypes.bio* a) => (NativeTypes.biu*)a;

    internal static unsafe NativeTypes.bit** ForwardBitPointerPointerAlt(NativeTypes.bit** _Val) => _Val;

    /// <summary>
    /// sxr is given the biy view of a, the pointer held in the first 8 bytes of a, and the key
    /// address _Val. FindBitByIntAlt further down makes the same call.
    /// </summary>
    internal static unsafe NativeTypes.bit* FindBitByInt(NativeTypes.bio* a, int* _Val) => sxr((NativeTypes.biy*)a, *(long*)a, _Val);

    internal static unsafe void AssignBitPointerAlt(NativeTypes.bit** _Obj, NativeTypes.bit** a) => *(long*)_Obj = *(long*)a;

    internal static unsafe NativeTypes.biu* ForwardBiuValueAlt(NativeTypes.biu* _Val) => _Val;

    /// <summary>
    /// 576460752303423487 is ulong.MaxValue / 32 rounded down, the largest element count whose
    /// 32-byte product cannot wrap. Larger counts reach nyt first.
    /// </summary>
    internal static unsafe NativeTypes.bit* AllocateBitArray(NativeTypes.biy* a, ulong _Count)
        {
            if (_Count > 576460752303423487ul)
            {
                nyt();
            }
            // This multiplication cannot overflow once the guard above has passed.
            ulong num = _Count * 32uL;
            void* result;
            // The null, 4096-and-up, and below-4096 split matches AllocateByteBlock. For example,
            // 100 elements make 3200 bytes and use @new, and 128 elements make exactly 4096 bytes
            // and use nyu.
            if (num == 0uL)
            {
                result = null;
            }
            else if (num >= 4096uL)
            {
                result = nyu(num);
            }
            else
            {
                result = @new(num);
            }

            return (NativeTypes.bit*)result;
        }

    internal static unsafe NativeTypes.bit* FindBitByIntAlt(NativeTypes.bio* a, int* _Val) => sxr((NativeTypes.biy*)a, *(long*)a, _Val);

    internal static unsafe NativeTypes.bit** ForwardBitPointerArg(NativeTypes.bit** _Arg) => _Arg;

    internal static unsafe int* ForwardIntArg(int* _Arg) => _Arg;

    /// <summary>
    /// The int value is copied from *a into *_Ptr, and the biy argument is ignored.
    /// </summary>
    internal static unsafe void AssignIntThroughPointer(NativeTypes.biy* __unnamed000, int* _Ptr, int* a)
        {
            *_Ptr = *a;
        }

    /// <summary>
    /// This applies the same guard as AllocateBitArray but only returns the byte size, for example
    /// 3 elements give 96 bytes. A caller can size a block this way without allocating it.
    /// </summary>
    internal static ulong GetBitArrayByteSize(ulong _Count)
        {
            if (_Count > 576460752303423487L) { nyt(); }
            return _Count * 32;
        }

    internal static unsafe NativeTypes.aji* ForwardAjiValue(NativeTypes.aji* a) => a;

    /// <summary>
    /// This PlacementNew overload and the others like it allocate nothing. They hand back _Where,
    /// and the tag type only picks which overload is called.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, l.__clr_placement_new_t __unnamed002) => _Where;

    /// <summary>
    /// Two iterators are equal exactly when the pointers in their first 8 bytes are equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreBjyEqual(NativeTypes.bjy* a, NativeTypes.bjy* _Right) => *(long*)a == *(long*)_Right;

    /// <summary>
    /// The stored node pointer is read and 16 bytes are added to it. For example, a node at 4096
    /// yields 4112. The bkg value lives at that offset inside the node.
    /// </summary>
    internal static unsafe NativeTypes.bkg* GetBjyNodeAddress(NativeTypes.bjy* a) => (NativeTypes.bkg*)(*(long*)a + 16L);

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bw.__clr_placement_new_t __unnamed002) => _Where;

    internal static unsafe void ReleasePropertyParamChangeInfo(PropertyParamChangeInfo* a) => tcy((bmc*)a);

    internal static unsafe void ReleaseGearingExtContur(GearingExtContur* a) => ujp((GeExtContur*)a);

    /// <summary>
    /// Only the first 4 bytes are copied, and any later fields of the peak are left as they were.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DsDimOp.CPeak* CopyDsDimOpPeak(DsDimOp.CPeak* a, DsDimOp.CPeak* A_0)
        {
            *(int*)a = *(int*)A_0;
            return a;
        }

    /// <summary>
    /// The comparison returns false if either node is null or either node's uhk result is null. uhk
    /// is called again below to fetch the params, so it runs twice per node.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareObParamTreeNodes(ObParamTreeNodeCompare* a, UtCTreeNode* p1, UtCTreeNode* p2)
        {
            if (p1 == null || p2 == null || uhk((ObParamTreeNode*)p1) == null || uhk((ObParamTreeNode*)p2) == null)
            {
                return false;
            }

            ObParam* first = uhk((ObParamTreeNode*)p1);
            ObParam* second = uhk((ObParamTreeNode*)p2);
            // A first param with uhh 11 is never placed before a second param that is not 11.
            if (uhh(first) == 11 && uhh(second) != 11)
            {
                return false;
            }

            // A non-11 param placed before an 11 param returns true. When both or neither are 11,
            // the result falls to uyo of the two uwb values being negative. In effect, kind-11
            // params sort after all others, and within each group uyo decides the order.
            return uhh(first) != 11 && uhh(second) == 11 || uyo(uwb(first), uwb(second)) < 0;
        }

    internal static unsafe void ClearAktList(akt* a) => ugb((UtCPtrList*)a);

    /// <summary>
    /// uen receives the 8-byte value stored at the start of pe, not the pe address itself.
    /// </summary>
    internal static unsafe void ReleasePeHandle(pe* a) => uen(*(long*)a);

    /// <summary>
    /// TPtrHelper holds a bmo pointer in its first 8 bytes. The count is the uint at offset 8 of
    /// that bmo, and GetTPtrHelperValue returns the bmo address itself viewed as the value slot.
    /// </summary>
    internal static unsafe uint* GetTPtrHelperCount(cutil.bmo.TPtrHelper* a) => (uint*)(*(long*)a + 8L);

    internal static unsafe _ObObject*** GetTPtrHelperValue(cutil.bmo.TPtrHelper* a) => (_ObObject***)(*(long*)a);

    /// <summary>
    /// The bmo address a is written into the helper b, and b is returned. InitTPtrHelperFromBmo
    /// does the same with its arguments in the other order.
    /// </summary>
    internal static unsafe cutil.bmo.TPtrHelper* InitTPtrHelper(cutil.bmo* a, cutil.bmo.TPtrHelper* b)
        {
            *(long*)b = (long)a;
            return b;
        }

    internal static unsafe _ObObject** GetBmoValue(cutil.bmo* a) => (_ObObject**)(*(long*)a);

    internal static unsafe void AddObParamTreeNode(akt* a, ObParamTreeNode* obj) => uiu((UtCPtrList*)a, (void*)obj);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreBnmNotEqual(NativeTypes.bnm* a, NativeTypes.bnm* _Right) => *(long*)a != *(long*)_Right;

    /// <summary>
    /// The iterator moves by 56 bytes. That is the same size DeleteCcPropertyDefEntry frees, so the
    /// iterator walks a contiguous run of CcPropertyDefEntry records; for example, a position of
    /// 560 advances to 616.
    /// </summary>
    internal static unsafe NativeTypes.bnn* AdvanceBnnPointer(NativeTypes.bnn* a)
        {
            *(long*)a = *(long*)a + 56L;
            return a;
        }

    /// <summary>
    /// The iterator's stored pointer is the current entry itself.
    /// </summary>
    internal static unsafe CcPropertyDefEntry* GetCcPropertyDefEntry(NativeTypes.bnn* a) => (CcPropertyDefEntry*)(*(long*)a);

    internal static unsafe NativeTypes.bnn* CopyBnoToBnn(NativeTypes.bno* a, NativeTypes.bnn* b)
        {
            *(long*)b = *(long*)a;
            return b;
        }

    internal static unsafe void ClearBno(NativeTypes.bno* a) => tet(a);

    internal static unsafe _ObObject** GetBnrValue(NativeTypes.bnr* a) => (_ObObject**)(*(long*)a);

    internal static unsafe void ClearBnr(NativeTypes.bnr* a) => tev(a);

    /// <summary>
    /// teg runs first, and then 72 bytes are freed only when bit 0 of A_0 is set. a is returned
    /// either way.
    /// </summary>
    internal static unsafe void* DeletePropertyParamInfo(PropertyParamChangeInfo.ParamInfo* a, uint A_0)
        {
            teg(a);
            if ((A_0 & 1) != 0U)
            {
                delete((void*)a, 72ul);
            }

            return a;
        }

    internal static unsafe cutil.bns* ForwardBnsValue(cutil.bns* a) => a;

    /// <summary>
    /// Only the entry pointer is stored, and the container argument A_1 is ignored.
    /// InitBnmFromEntry behaves the same way.
    /// </summary>
    internal static unsafe NativeTypes.bnn* InitBnnFromEntry(NativeTypes.bnn* a, CcPropertyDefEntry* A_0, NativeTypes._Container_base0* A_1)
        {
            *(long*)a = (long)A_0;
            return a;
        }

    internal static unsafe NativeTypes.bnx* ForwardBnxValue(NativeTypes.bnx* _Val) => _Val;

    internal static unsafe _ObObject** ForwardObObjectPointer(_ObObject** _Ptr) => _Ptr;

    internal static unsafe cutil.bmo.TPtrHelper* InitTPtrHelperFromBmo(cutil.bmo.TPtrHelper* a, cutil.bmo* content)
        {
            *(long*)a = (long)content;
            return a;
        }

    internal static unsafe _ObObject*** CastToObObjectPointer(cutil.bmo* a) => (_ObObject***)a;

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreBnmEqual(NativeTypes.bnm* a, NativeTypes.bnm* _Right) => *(long*)a == *(long*)_Right;

    internal static unsafe NativeTypes.bnm* AdvanceBnmPointer(NativeTypes.bnm* a)
        {
            *(long*)a = *(long*)a + 56L;
            return a;
        }

    internal static unsafe NativeTypes.bnm* InitBnmFromEntry(NativeTypes.bnm* a, CcPropertyDefEntry* _Parg, NativeTypes._Container_base0* _Pvector)
        {
            *(long*)a = (long)_Parg;
            return a;
        }

    internal static unsafe int GetBmcCount(bmc* a) => ufk((UtCPtrList*)a);

    internal static unsafe NativeTypes.bod* ForwardBodValue(NativeTypes.bod* a) => a;

    internal static unsafe void NoOpObObjectRange(_ObObject** _First, _ObObject** _Last, NativeTypes.bod* _Al)
        {
        }

    internal static unsafe void NoOpBnmAssign(NativeTypes.bnm* a, NativeTypes.bnm* _Right)
        {
        }

    internal static unsafe NativeTypes.boj* CastToBojFromBno(NativeTypes.bno* a) => (NativeTypes.boj*)a;

    internal static unsafe NativeTypes.boj* ForwardBojValue(NativeTypes.boj* a) => a;

    internal static unsafe int GetBnqCount(bnq* a) => ufk((UtCPtrList*)a);

    internal static unsafe NativeTypes.bod* CastToBodFromBnr(NativeTypes.bnr* a) => (NativeTypes.bod*)a;

    internal static unsafe CcPropertyDefEntry* ForwardCcPropertyDefEntry(CcPropertyDefEntry* _Ptr) => _Ptr;

    /// <summary>
    /// This runs the same uwq cleanup as DeleteCcPropertyDefEntry but frees no memory. It therefore
    /// suits entries whose storage belongs to someone else.
    /// </summary>
    internal static unsafe void ReleaseCcPropertyDefEntry(NativeTypes.boj* __unnamed000, CcPropertyDefEntry* _Ptr) => uwq(_Ptr);

    internal static unsafe NativeTypes.boj* CastToBojFromBny(NativeTypes.bny* a) => (NativeTypes.boj*)a;

    internal static unsafe NativeTypes.bod* CastToBodFromBpo(NativeTypes.bpo* a) => (NativeTypes.bod*)a;

    /// <summary>
    /// uwq always runs. The 56-byte free happens only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteCcPropertyDefEntry(CcPropertyDefEntry* a, uint A_0)
        {
            uwq(a);
            if ((A_0 & 1) != 0U)
            {
                delete((void*)a, 56ul);
            }

            return a;
        }

    /// <summary>
    /// This tagged delete overload has no body, so nothing is released for memory obtained through
    /// the matching PlacementNew.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, ci.__clr_placement_new_t A_2)
        {
        }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ci.__clr_placement_new_t __unnamed002) => _Where;

    internal static unsafe UtCString* CastToUtCString(PropertyParamChangeInfo.ParamInfo* a) => (UtCString*)a;

    internal static unsafe bmc* CastToBmcPointer(PropertyParamChangeInfo* a) => (bmc*)a;

    internal static unsafe int FindObParamTreeNode(akt* a, ObParamTreeNode* obj) => uhp((UtCPtrList*)a, (void*)obj);

    internal static unsafe _ObObject** GetObObjectAtIndex(pe* a, int index) => zur(a, index);

    internal static unsafe void ReleaseBtd(NativeTypes.btd* a) => tjc(a);

    internal static unsafe void delete(void* A_0, void* A_1, dg.__clr_placement_new_t A_2)
        {
        }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, dg.__clr_placement_new_t __unnamed002) => _Where;

    internal static unsafe void delete(void* A_0, void* A_1, ap.__clr_placement_new_t A_2)
        {
        }

    /// <summary>
    /// uzx is given the CiContext view of a together with the int stored in its first 4 bytes.
    /// </summary>
    internal static unsafe void ReleaseCiuAutoCont2(CiuAutoCont* a) => uzx((CiContext*)a, *(int*)a);

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ap.__clr_placement_new_t __unnamed002) => _Where;

    internal static unsafe CoValue* ForwardCoValue2(CoValue* _Arg) => _Arg;

    /// <summary>
    /// rkp receives _Obj, a viewed as NativeBlock8Part06, and the value b.
    /// </summary>
    internal static unsafe void SetCoValueOnAhr(cutil.ahr* _Obj, pq* a, CoValue* b) => rkp(_Obj, (core.NativeBlock8Part06*)a, b);

    internal static unsafe void delete(void* A_0, void* A_1, bc.__clr_placement_new_t A_2)
        {
        }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bc.__clr_placement_new_t __unnamed002) => _Where;

    internal static unsafe void ClearBzrList(bzr* a) => ugb((UtCPtrList*)a);

    /// <summary>
    /// The returned address is the list slot, not the stored element, so writing through it
    /// replaces that list entry.
    /// </summary>
    internal static unsafe DsAttrTreeCollection** GetDsAttrTreeCollectionAt(bzr* a, int index) => (DsAttrTreeCollection**)ufm((UtCPtrList*)a, index);

    internal static unsafe void AddDsAttrTreeCollection(bzr* a, DsAttrTreeCollection* obj) => uiu((UtCPtrList*)a, (void*)obj);

    internal static unsafe int GetBzrCount(bzr* a) => ufk((UtCPtrList*)a);

    internal static unsafe NativeTypes.ve* ForwardVeValue(NativeTypes.ve* _Arg) => _Arg;

    /// <summary>
    /// The source pointer is read before the source slot is cleared, and only then stored in a.
    /// After the call only a holds the object. Clearing the source before reading it would lose the
    /// pointer.
    /// </summary>
    internal static unsafe NativeTypes.vf* MoveVeIntoVf(NativeTypes.vf* a, NativeTypes.ve* _Right)
        {
            core.NativeBlock8Part30* value = (core.NativeBlock8Part30*)(*(long*)_Right);
            *(long*)_Right = 0L;
            *(long*)a = (long)value;
            return a;
        }

    /// <summary>
    /// The sf is initialised by move-assigning into its vf view, using MoveAssignVf.
    /// </summary>
    internal static unsafe core.sf* InitSfFromVf(core.sf* a, NativeTypes.vf* other)
        {
            MoveAssignVf((NativeTypes.vf*)a, other);
            return a;
        }

    internal static unsafe NativeTypes.wm* ForwardWmValue(NativeTypes.wm* _Arg) => _Arg;

    /// <summary>
    /// The pointer that b points to is copied into a. The tag and _Val1 arguments are not read.
    /// </summary>
    internal static unsafe NativeTypes.wn* InitWnFromUn(NativeTypes.wn* a, NativeTypes._One_then_variadic_args_t __unnamed000, NativeTypes.wm* _Val1, core.NativeBlock8Part30** b)
        {
            *(long*)a = *(long*)b;
            return a;
        }

    /// <summary>
    /// The source slot is cleared and its old pointer is returned, which transfers ownership to the
    /// caller.
    /// </summary>
    internal static unsafe core.NativeBlock8Part30* TakeUnFromVe(NativeTypes.ve* a)
        {
            long value = *(long*)a;
            *(long*)a = 0L;
            return (core.NativeBlock8Part30*)value;
        }

    internal static unsafe NativeTypes.wm* CastToWmFromVe(NativeTypes.ve* a) => (NativeTypes.wm*)a;

    internal static unsafe NativeTypes.wo* ForwardWoValue(NativeTypes.wo* a, NativeTypes.wm* A_0) => a;

    internal static unsafe core.NativeBlock8Part30** ForwardUnPointerPointer(core.NativeBlock8Part30** _Arg) => _Arg;

    /// <summary>
    /// The previous pointer is returned after the slot is overwritten from the untyped source.
    /// </summary>
    internal static unsafe core.NativeBlock8Part30* ExchangeUnWithVoid(core.NativeBlock8Part30** _Val, void** _New_val)
        {
            long previous = *(long*)_Val;
            *(long*)_Val = *(long*)_New_val;
            return (core.NativeBlock8Part30*)previous;
        }

    /// <summary>
    /// vap runs, and then the 88-byte node is freed only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteDsAttrTreeNode(DsAttrTreeNode* a, uint A_0)
        {
            vap(a);
            if ((A_0 & 1) != 0U)
            {
                delete((void*)a, 88ul);
            }

            return a;
        }

    internal static unsafe void AddPropertyModificationItem(ks* a, PropertyModification.Item* obj) => uiu((UtCPtrList*)a, (void*)obj);

    internal static unsafe void delete(void* A_0, void* A_1, be.__clr_placement_new_t A_2)
        {
        }

    /// <summary>
    /// memmove is used because it copies correctly even when the two ranges overlap. The
    /// destination _First1 is returned.
    /// </summary>
    internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
        {
            memmove((void*)_First1, (void*)_First2, _Count);
            return _First1;
        }

    internal static unsafe NativeTypes.NativeBlock32* ForwardAjjValue(NativeTypes.NativeBlock32* _Arg) => _Arg;

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, be.__clr_placement_new_t __unnamed002) => _Where;

    /// <summary>
    /// The action is stored as an int in the first 4 bytes of the item. GetItemAction reads the
    /// same 4 bytes back.
    /// </summary>
    internal static unsafe PropertyParamChangeInfo.Item* SetItemAction(PropertyParamChangeInfo.Item* a, PropertyParamChangeInfo.eAction action)
        {
            *(int*)a = (int)action;
            return a;
        }

    internal static unsafe PropertyParamChangeInfo.eAction GetItemAction(PropertyParamChangeInfo.Item* a) => (PropertyParamChangeInfo.eAction)(*(int*)a);

    /// <summary>
    /// The count is read again on every pass. Each entry's pointer plus 16 is treated as a
    /// UtCString and compared with attrName through udw.
    /// </summary>
    internal static unsafe int RemoveParamByAttrName(PropertyParamChangeInfo* a, UtCString* attrName)
        {
            for (int index = 0; index < ufk((UtCPtrList*)a); index++)
            {
                if (udw((UtCString*)(*(long*)ufm((UtCPtrList*)a, index) + 16L), attrName))
                {
                    // The first match is removed via tpo, and the break stops the scan, so a later
                    // entry with the same name stays in the list. The method returns 0 whether or
                    // not anything was found.
                    tpo((bmc*)a, index);
                    break;
                }
            }

            return 0;
        }

    internal static unsafe PropertyParamChangeInfo.ParamInfo** GetParamInfoAt(bmc* a, int index) => (PropertyParamChangeInfo.ParamInfo**)ufm((UtCPtrList*)a, index);

    internal static unsafe void AddParamInfo(bmc* a, PropertyParamChangeInfo.ParamInfo* obj) => uiu((UtCPtrList*)a, (void*)obj);

    internal static unsafe PropertyParamChangeInfo.Item** GetItemAt(bnq* a, int index) => (PropertyParamChangeInfo.Item**)ufm((UtCPtrList*)a, index);

    internal static unsafe void AddItem(bnq* a, PropertyParamChangeInfo.Item* obj) => uiu((UtCPtrList*)a, (void*)obj);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryFindKeyValue(bke* a, sbyte** key, int* value) => tqc(a, key, value);

    /// <summary>
    /// tsf fills b, which is returned so the call can be chained or its result read.
    /// </summary>
    internal static unsafe NativeTypes.bkk* InsertBkjIntoBkk(NativeTypes.bkh* a, NativeTypes.bkk* b, NativeTypes.bkj* _Val)
        {
            tsf((NativeTypes.bki*)a, b, _Val);
            return b;
        }

    internal static unsafe core.bkr* GetBkrFromBkt(NativeTypes.bkt* a) => (core.bkr*)(*(long*)a);

    internal static unsafe void ClearBkl(NativeTypes.bkl* a) => tsp(a);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreBjyNotEqual(NativeTypes.bjy* a, NativeTypes.bjy* _Right) => *(long*)a != *(long*)_Right;

    internal static unsafe NativeTypes.bkg* GetBkgNodeAddress(NativeTypes.bjy* a) => (NativeTypes.bkg*)(*(long*)a + 16L);

    internal static unsafe void ClearBkm(NativeTypes.bkm* a) => ReleaseBkmNodes(a);

    /// <summary>
    /// The result comes straight from trz, which is given the key slot _Keyval.
    /// </summary>
    internal static unsafe ulong GetBkiKeyHash(NativeTypes.bki* a, sbyte** _Keyval) => trz(a, _Keyval);

    internal static unsafe NativeTypes.bkk* InsertBkgIntoBkk(NativeTypes.bki* a, NativeTypes.bkk* b, NativeTypes.bkg* _Val)
        {
            tsj(a, b, _Val);
            return b;
        }

    internal static unsafe sbyte** ForwardSbytePointerPointer(sbyte** _Arg) => _Arg;

    internal static unsafe int* ForwardIntPointerAlt(int* _Arg) => _Arg;

    internal static unsafe NativeTypes.bkj* ForwardBkjValue(NativeTypes.bkj* _Arg) => _Arg;

    internal static unsafe NativeTypes.bjz* GetBjzFromIterator(NativeTypes.bjz** _It) => *_It;

    internal static unsafe NativeTypes.bkg* ForwardBkgValue(NativeTypes.bkg* _Val) => _Val;

    internal static unsafe NativeTypes.blg* CastToBlgPointer(NativeTypes.blf* a) => (NativeTypes.blg*)a;

    internal static unsafe core.bkr* GetBkrFromBktAlt(NativeTypes.bkt* a) => (core.bkr*)(*(long*)a);

    /// <summary>
    /// ttp receives the stored pointer before its 32-byte block is freed, so that block is still
    /// valid for the whole call. The field in a is not cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseBkmNodes(NativeTypes.bkm* a)
        {
            ttp((NativeTypes.bky*)a, *(long*)a);
            delete((void*)(*(long*)a), 32ul);
        }

    /// <summary>
    /// The position _Where is stored into b, and the container argument a is ignored.
    /// </summary>
    internal static unsafe NativeTypes.bjy* SetBjyWhere(NativeTypes.bkm* a, NativeTypes.bjy* b, NativeTypes.bkp* _Where)
        {
            *(long*)b = (long)_Where;
            return b;
        }

    /// <summary>
    /// b is set to the pointer held in the first 8 bytes of a.
    /// </summary>
    internal static unsafe NativeTypes.bjy* CopyBkmToBjy(NativeTypes.bkm* a, NativeTypes.bjy* b)
        {
            *(long*)b = *(long*)a;
            return b;
        }

    internal static unsafe NativeTypes.cab* ForwardCabValue(NativeTypes.cab* a) => a;

    /// <summary>
    /// The bkr pointer i is written into a, and a is returned.
    /// </summary>
    internal static unsafe core.bkf* StoreBkrInBkf(core.bkf* a, core.bkr* i)
        {
            *(long*)a = (long)i;
            return a;
        }

    internal static unsafe NativeTypes.bjy* InitBjyFromBkp(NativeTypes.bjy* a, NativeTypes.bkp* A_0, NativeTypes.bku* A_1)
        {
            *(long*)a = (long)A_0;
            return a;
        }

    /// <summary>
    /// The key sits at the very start of the bkg value, so a bkg address can be read directly as
    /// the key slot.
    /// </summary>
    internal static unsafe sbyte** CastToSbytePointerPointer(NativeTypes.bkg* _Val) => (sbyte**)_Val;

    internal static unsafe void NoOpBjzRange(NativeTypes.bjz** _First, NativeTypes.bjz** _Last)
    {
    }

    internal static unsafe NativeTypes.bkg* ForwardBkgArg(NativeTypes.bkg* _Arg) => _Arg;

    /// <summary>
    /// Unlike InitBajFromArpPointer, this stores the address b itself, not the pointer that b
    /// holds.
    /// </summary>
    internal static unsafe NativeTypes.bla* InitBlaFromBytePointer(NativeTypes.bla* a, sbyte** b)
        {
            *(long*)a = (long)b;
            return a;
        }

    internal static unsafe NativeTypes.bkg* ForwardBkgValueAlt(NativeTypes.bkg* _Val) => _Val;

    /// <summary>
    /// This has no body, so the range from _First to _Last is left untouched.
    /// </summary>
    internal static unsafe void NoOpBjzPairRange(NativeTypes.bjz* _First, NativeTypes.bjz* _Last)
        {
        }
    }
