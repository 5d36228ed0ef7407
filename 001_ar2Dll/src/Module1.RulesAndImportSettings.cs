/*
 * Static helpers that connect native rule and settings structures to managed code. Typed wrappers
 * cast rule, parameter, cache-item, storey and craft lists to UtCPtrList and pass them to shared
 * list routines, and destroy helpers optionally free fixed-size blocks. A broker is created lazily
 * and kept in the static gvw; use EnsureBroker, then GetBroker or LoadCalcByNumberVariant, then
 * ReleaseBroker, which resets gvw so a later EnsureBroker allocates again. The IFC and IFC4 import
 * and export forms are managed objects reached through a GCHandle whose IntPtr sits at the start
 * of the native setting or handle struct; Alloc must fill that slot before Set or Get, and Free
 * comes last. The settings property accessors catch exceptions, log them through
 * ExceptionHandler.Log and return a fixed fallback value.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ArCalcCad;
using Cutil2dll;

unsafe internal partial class Module1
{
    /// <summary>
    /// Runs qgi on the footing, viewed as an AcRuleListPartition, then frees its 152 bytes only
    /// when bit 0 of flags is set. The pointer comes back either way, so after flags 1 or 3 it
    /// points at released memory, while flags 0 or 2 leave the storage with the caller.
    /// </summary>
    internal static void* DestroyRuleListPartitionFooting(AcRuleListPartitionFooting* footing, uint flags)
    {
        Module1.qgi((AcRuleListPartition*)footing);
        // Only the low bit is tested: 3 & 1 is 1 and frees the block, 2 & 1 is 0 and keeps it.
        if ((flags & 1U) != 0U)
        {
            Module1.delete((void*)footing, (ulong)152);
        }
        return (void*)footing;
    }

    /// <summary>
    /// Same pattern for a single parameter: rxk runs first, then bit 0 of flags decides whether the
    /// 48-byte block is deleted.
    /// </summary>
    internal static void* DestroyRuleParameter(AcRuleParameter* parameter, uint flags)
    {
        Module1.rxk(parameter);
        if ((flags & 1U) != 0U)
        {
            Module1.delete((void*)parameter, (ulong)48);
        }
        return (void*)parameter;
    }

    /// <summary>
    /// Same pattern for the parameter set: rxl runs first, then the 40-byte block is deleted only
    /// when bit 0 of flags is set.
    /// </summary>
    internal static void* DestroyRuleParameters(AcRuleParameters* parameters, uint flags)
    {
        Module1.rxl(parameters);
        if ((flags & 1U) != 0U)
        {
            Module1.delete((void*)parameters, (ulong)40);
        }
        return (void*)parameters;
    }

    /// <summary>
    /// Removes obj repeatedly until uhp no longer yields a non-negative index and returns how many
    /// removals happened. It returns 0 when the first uhp call is already negative, and the list is
    /// then left untouched.
    /// </summary>
    internal static int RemoveAllRules(AcRuleList2* rules, AcRule* obj)
    {
        int index = Module1.uhp((UtCPtrList*)rules, (void*)obj);
        int removed = 0;
        if (index >= 0)
        {
            // The index is fetched again after every qgm call because a removal can shift later
            // positions. If uhp returns 2, then 0, then -1, two removals happen and 2 is returned.
            do
            {
                Module1.qgm(rules, index);
                removed++;
                index = Module1.uhp((UtCPtrList*)rules, (void*)obj);
            }
            while (index >= 0);
        }
        return removed;
    }

    /// <summary>
    /// Passes list first and rules second to und, then hands rules to ufl. ufl therefore acts on
    /// rules only after und has received both lists, and swapping the two calls changes what und is
    /// given.
    /// </summary>
    internal static void TransferRules(AcRuleList2* rules, AcRuleList2* list)
    {
        Module1.und((UtCPtrList*)list, (UtCPtrList*)rules);
        Module1.ufl((UtCPtrList*)rules);
    }

    /// <summary>
    /// Parameter counterpart of RemoveAllRules: looks up obj with uhp, removes at that index with
    /// qgt, and repeats until the lookup is negative, returning the number of removals.
    /// </summary>
    internal static int RemoveAllParameters(AcRuleParameterList* parameters, AcRuleParameter* obj)
    {
        int index = Module1.uhp((UtCPtrList*)parameters, (void*)obj);
        int removed = 0;
        if (index >= 0)
        {
            do
            {
                // Each removal is followed by a fresh lookup, so the loop never removes at an
                // index taken before the previous removal shifted the list.
                Module1.qgt(parameters, index);
                removed++;
                index = Module1.uhp((UtCPtrList*)parameters, (void*)obj);
            }
            while (index >= 0);
        }
        return removed;
    }

    /// <summary>
    /// Same call order as TransferRules: und receives list and then parameters, and ufl runs on
    /// parameters afterwards.
    /// </summary>
    internal static void TransferParameters(AcRuleParameterList* parameters, AcRuleParameterList* list)
    {
        Module1.und((UtCPtrList*)list, (UtCPtrList*)parameters);
        Module1.ufl((UtCPtrList*)parameters);
    }

    /// <summary>
    /// Returns the address of the slot from ufm rather than the parameter itself, so a caller can
    /// read or overwrite the stored pointer in place. Index bounds are whatever ufm enforces.
    /// </summary>
    internal static AcRuleParameter** ParameterSlotAt(AcRuleParameterList* parameters, int index)
    {
        return (AcRuleParameter**)Module1.ufm((UtCPtrList*)parameters, index);
    }

    /// <summary>
    /// Makes the same ufm call as ParameterSlotAt and ParameterAt, so all three yield the same slot
    /// address for the same index.
    /// </summary>
    internal static AcRuleParameter** ParameterSlotLookup(AcRuleParameterList* parameters, int index)
    {
        return (AcRuleParameter**)Module1.ufm((UtCPtrList*)parameters, index);
    }

    /// <summary>
    /// Returns uhp's result unchanged. RemoveAllParameters treats any negative value as not found,
    /// and callers of this method can use the same test.
    /// </summary>
    internal static int IndexOfParameter(AcRuleParameterList* parameters, AcRuleParameter* obj)
    {
        return Module1.uhp((UtCPtrList*)parameters, (void*)obj);
    }

    /// <summary>
    /// Both indices go to unb as given, with no range checks here.
    /// </summary>
    internal static void SwapParameters(AcRuleParameterList* parameters, int index1, int index2)
    {
        Module1.unb((UtCPtrList*)parameters, index1, index2);
    }

    /// <summary>
    /// Calls una on the list. FreeParameters calls umz instead, so the two methods reach different
    /// routines.
    /// </summary>
    internal static void ClearParameters(AcRuleParameterList* parameters)
    {
        Module1.una((UtCPtrList*)parameters);
    }

    internal static void FreeParameters(AcRuleParameterList* parameters)
    {
        Module1.umz((UtCPtrList*)parameters);
    }

    /// <summary>
    /// Index and object go to unc unchanged; InsertParameterAtSlot makes the identical call.
    /// </summary>
    internal static void InsertParameterAt(AcRuleParameterList* parameters, int index, AcRuleParameter* obj)
    {
        Module1.unc((UtCPtrList*)parameters, index, (void*)obj);
    }

    internal static void InsertParameterAtSlot(AcRuleParameterList* parameters, int index, AcRuleParameter* obj)
    {
        Module1.unc((UtCPtrList*)parameters, index, (void*)obj);
    }

    /// <summary>
    /// FindParameterIndex uses umy and FindParameterLastIndex uses umx, while IndexOfParameter uses
    /// uhp, so three different routines answer index queries for the same list type.
    /// </summary>
    internal static int FindParameterIndex(AcRuleParameterList* parameters, AcRuleParameter* obj)
    {
        return Module1.umy((UtCPtrList*)parameters, (void*)obj);
    }

    internal static int FindParameterLastIndex(AcRuleParameterList* parameters, AcRuleParameter* obj)
    {
        return Module1.umx((UtCPtrList*)parameters, (void*)obj);
    }

    /// <summary>
    /// Forwards obj to uiu. The same routine backs AddSubstCacheItem and AddRule, since every list
    /// here is handled as a UtCPtrList.
    /// </summary>
    internal static void AddParameter(AcRuleParameterList* parameters, AcRuleParameter* obj)
    {
        Module1.uiu((UtCPtrList*)parameters, (void*)obj);
    }

    /// <summary>
    /// Passes the object itself, not an index, to umw; RemoveAllParameters removes by index through
    /// qgt instead.
    /// </summary>
    internal static void RemoveParameter(AcRuleParameterList* parameters, AcRuleParameter* obj)
    {
        Module1.umw((UtCPtrList*)parameters, (void*)obj);
    }

    internal static AcRuleParameter** ParameterAt(AcRuleParameterList* parameters, int index)
    {
        return (AcRuleParameter**)Module1.ufm((UtCPtrList*)parameters, index);
    }

    /// <summary>
    /// The count comes from ufk on the shared list view, the same call RuleCount and
    /// SubstCacheItemCount make.
    /// </summary>
    internal static int ParameterCount(AcRuleParameterList* parameters)
    {
        return Module1.ufk((UtCPtrList*)parameters);
    }

    /// <summary>
    /// Substitution cache items use the same pointer-list form as rules and parameters, so their
    /// slot, add and count helpers differ only in the element type they cast to.
    /// </summary>
    internal static AcRuleListPartition.SubstCacheItem** SubstCacheItemAt(SubstCacheItemList* items, int index)
    {
        return (AcRuleListPartition.SubstCacheItem**)Module1.ufm((UtCPtrList*)items, index);
    }

    internal static void AddSubstCacheItem(SubstCacheItemList* items, AcRuleListPartition.SubstCacheItem* obj)
    {
        Module1.uiu((UtCPtrList*)items, (void*)obj);
    }

    internal static int SubstCacheItemCount(SubstCacheItemList* items)
    {
        return Module1.ufk((UtCPtrList*)items);
    }

    /// <summary>
    /// Like ParameterSlotAt, returns the address of the stored rule pointer from ufm; RuleAtIndex
    /// and RuleAtPosition make the same call.
    /// </summary>
    internal static AcRule** RuleAt(AcRuleList2* rules, int index)
    {
        return (AcRule**)Module1.ufm((UtCPtrList*)rules, index);
    }

    internal static AcRule** RuleAtIndex(AcRuleList2* rules, int index)
    {
        return (AcRule**)Module1.ufm((UtCPtrList*)rules, index);
    }

    /// <summary>
    /// Returns uhp's index; RemoveAllRules uses the same lookup and stops on a negative result.
    /// </summary>
    internal static int IndexOfRule(AcRuleList2* rules, AcRule* obj)
    {
        return Module1.uhp((UtCPtrList*)rules, (void*)obj);
    }

    /// <summary>
    /// Swaps through unb with the indices unchecked here.
    /// </summary>
    internal static void SwapRules(AcRuleList2* rules, int index1, int index2)
    {
        Module1.unb((UtCPtrList*)rules, index1, index2);
    }

    /// <summary>
    /// Calls una on the rule list, while FreeRules goes to umz.
    /// </summary>
    internal static void ClearRules(AcRuleList2* rules)
    {
        Module1.una((UtCPtrList*)rules);
    }

    internal static void FreeRules(AcRuleList2* rules)
    {
        Module1.umz((UtCPtrList*)rules);
    }

    /// <summary>
    /// Index and rule go to unc as given; InsertRuleAtSlot makes the same call.
    /// </summary>
    internal static void InsertRuleAt(AcRuleList2* rules, int index, AcRule* obj)
    {
        Module1.unc((UtCPtrList*)rules, index, (void*)obj);
    }

    internal static void InsertRuleAtSlot(AcRuleList2* rules, int index, AcRule* obj)
    {
        Module1.unc((UtCPtrList*)rules, index, (void*)obj);
    }

    /// <summary>
    /// umy backs FindRuleIndex and umx backs FindRuleLastIndex, mirroring the parameter helpers.
    /// </summary>
    internal static int FindRuleIndex(AcRuleList2* rules, AcRule* obj)
    {
        return Module1.umy((UtCPtrList*)rules, (void*)obj);
    }

    internal static int FindRuleLastIndex(AcRuleList2* rules, AcRule* obj)
    {
        return Module1.umx((UtCPtrList*)rules, (void*)obj);
    }

    /// <summary>
    /// Adds through uiu, the same routine AddParameter uses.
    /// </summary>
    internal static void AddRule(AcRuleList2* rules, AcRule* obj)
    {
        Module1.uiu((UtCPtrList*)rules, (void*)obj);
    }

    /// <summary>
    /// Takes the rule object, not an index, and passes it to umw.
    /// </summary>
    internal static void RemoveRule(AcRuleList2* rules, AcRule* obj)
    {
        Module1.umw((UtCPtrList*)rules, (void*)obj);
    }

    internal static AcRule** RuleAtPosition(AcRuleList2* rules, int index)
    {
        return (AcRule**)Module1.ufm((UtCPtrList*)rules, index);
    }

    /// <summary>
    /// Rule count comes from ufk, as for parameters and cache items.
    /// </summary>
    internal static int RuleCount(AcRuleList2* rules)
    {
        return Module1.ufk((UtCPtrList*)rules);
    }

    /// <summary>
    /// Matching delete for placement new with the core tag. It does nothing because the memory at
    /// place belongs to the caller and was not allocated by PlacementNew.
    /// </summary>
    internal static void delete(void* memory, void* place, PlacementTagsCore.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Allocates nothing. size is not consulted and _Where is returned as is, so the object lives
    /// in storage the caller already owns.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, PlacementTagsCore.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The result comes from uoo applied to the two strings, and its sign convention is that of
    /// uoo.
    /// </summary>
    internal static int CompareStrings(UtCStringComparator* comparator, UtCString* strA, UtCString* strB)
    {
        return Module1.uoo(strA, strB);
    }

    /// <summary>
    /// Reads the substitution data revision from ArCalcCadConfig on each call, with nothing cached
    /// here.
    /// </summary>
    internal static int GetSubstDataRevision()
    {
        return ArCalcCadConfig.DataRevisionSubst.Version;
    }

    /// <summary>
    /// Reads the rule data revision the same way, from ArCalcCadConfig.DataRevisionRule.
    /// </summary>
    internal static int GetRuleDataRevision()
    {
        return ArCalcCadConfig.DataRevisionRule.Version;
    }

    /// <summary>
    /// Returns 0 when CadSubstValueBroker.ReadSubstValues completes. Otherwise it returns whatever
    /// ExceptionHandler.Log yields for the caught exception, so a failure becomes a status code
    /// rather than an exception passed to the caller.
    /// </summary>
    internal static int ReadSubstValuesSafe(ArCalcBroker* broker)
    {
        int result = 0;
        try
        {
            CadSubstValueBroker.ReadSubstValues();
        }
        catch (Exception ex)
        {
            result = ExceptionHandler.Log(ex);
        }
        return result;
    }

    /// <summary>
    /// Looks up the value with valueKindId cast to int, so 0x80000000 becomes int.MinValue, and
    /// writes *value only when a value object is found. Otherwise it returns 1005 and leaves *value
    /// as it was, so callers must check the status before reading.
    /// </summary>
    internal static int TryGetProjectValue(ArCalcBroker* broker, uint valueKindId, double* value)
    {
        CadProjectValueMod cadProjectValueMod = CadProjectValueBroker.GetValue((int)valueKindId);
        int result;
        if (cadProjectValueMod != null)
        {
            *value = cadProjectValueMod.Value;
            result = 0;
        }
        else
        {
            result = 1005;
        }
        return result;
    }

    /// <summary>
    /// Ensures the broker exists without a reload and returns the instance pointer unchanged; the
    /// status from EnsureBroker is not passed back.
    /// </summary>
    internal static ArCalcBrokerInstance* EnsureBrokerLoaded(ArCalcBrokerInstance* instance)
    {
        Module1.EnsureBroker(false);
        return instance;
    }

    /// <summary>
    /// Returns the static gvw rather than anything stored in instance. It holds what EnsureBroker
    /// last stored and is null after ReleaseBroker.
    /// </summary>
    internal static ArCalcBroker* GetBroker(ArCalcBrokerInstance* instance)
    {
        return Module1.gvw;
    }

    internal static int EnsureBroker([MarshalAs(UnmanagedType.U1)] bool reload)
    {
        if (Module1.gvw == null)
        {
            Module1.gvw = (ArCalcBroker*)Module1.@new(1UL);
        }
        return Module1.qiu(Module1.gvw, reload);
    }

    /// <summary>
    /// Calls qiv only after EnsureBroker(false) returns 0. A non-zero status from that step skips
    /// qiv and is returned as the result.
    /// </summary>
    internal static int LoadCalcByNumberVariant(UtCString* number, UtCString* variant, [MarshalAs(UnmanagedType.U1)] bool reload, [MarshalAs(UnmanagedType.U1)] bool applyProdMappings)
    {
        int num = Module1.EnsureBroker(false);
        if (num == 0)
        {
            num = Module1.qiv(Module1.gvw, number, variant, reload, applyProdMappings);
        }
        return num;
    }

    /// <summary>
    /// Deletes the 1-byte broker block and clears gvw so the next EnsureBroker allocates a new one.
    /// A pointer obtained earlier from GetBroker refers to released memory after this.
    /// </summary>
    internal static void ReleaseBroker()
    {
        Module1.delete((void*)Module1.gvw, (ulong)1);
        Module1.gvw = null;
    }

    /// <summary>
    /// Uses umx, the routine behind FindParameterLastIndex and FindRuleLastIndex, on the storey
    /// list.
    /// </summary>
    internal static int FindBuildingFullStoreyIndex(BuildingFullStoreyList* storeys, AcProjectOverride.BuildingFullStorey* obj)
    {
        return Module1.umx((UtCPtrList*)storeys, (void*)obj);
    }

    /// <summary>
    /// The craft lookup goes through umx as well.
    /// </summary>
    internal static int FindCraftIndex(CraftList* crafts, AcCraftConfig.Craft* obj)
    {
        return Module1.umx((UtCPtrList*)crafts, (void*)obj);
    }

    /// <summary>
    /// Empty placement delete for the extended tag, paired with the PlacementNew overload below
    /// that returns _Where unchanged.
    /// </summary>
    internal static void delete(void* memory, void* place, PlacementTagsExtended.__clr_placement_new_t tag)
    {
    }

    internal static void* PlacementNew(ulong size, void* _Where, PlacementTagsExtended.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Reads the first 16 bits at setting's address directly, not through a GCHandle as the import
    /// accessors do. An exception is logged and gives 0.
    /// </summary>
    internal static short ExportWallConnRepresentation(FormIfc4ExportSetting* setting)
    {
        short result;
        try
        {
            short value = *(short*)setting;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Writes wallConnRep into those same first 16 bits, which is what the getter above reads back.
    /// </summary>
    internal static void ExportWallConnRepresentation(FormIfc4ExportSetting* setting, short wallConnRep)
    {
        try
        {
            short* ptr = (short*)setting;
            *ptr = wallConnRep;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Reads the IntPtr at the start of handle, converts it back to a GCHandle and casts its Target
    /// to the export form. A zero slot, before AllocExportSettingHandle or after
    /// FreeExportSettingHandle, makes the GCHandle conversion throw InvalidOperationException, and
    /// a handle with no target yields null.
    /// </summary>
    [SecuritySafeCritical]
    internal static arDotNet.Ifc4.FormIfc4ExportSetting GetExportSetting(ExportFormHandle* handle)
    {
        return (arDotNet.Ifc4.FormIfc4ExportSetting)((GCHandle)(*(IntPtr*)handle)).Target;
    }

    /// <summary>
    /// GCHandle is a struct, but setting Target on this local copy updates the runtime handle the
    /// slot refers to, so later GetExportSetting calls return the new form.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ExportFormHandle* SetExportSetting(ExportFormHandle* handle, arDotNet.Ifc4.FormIfc4ExportSetting form)
    {
        GCHandle gcHandle = (GCHandle)(*(IntPtr*)handle);
        gcHandle.Target = form;
        return handle;
    }

    /// <summary>
    /// Frees the handle so it no longer keeps the form reachable, then zeroes the slot so a later
    /// Get or Set throws instead of converting a released handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeExportSettingHandle(ExportFormHandle* handle)
    {
        ((GCHandle)(*(IntPtr*)handle)).Free();
        *(IntPtr*)handle = default(IntPtr);
    }

    /// <summary>
    /// Stores a new normal GCHandle with no target. It must run before SetExportSetting, and
    /// GetExportSetting returns null until a form is assigned.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ExportFormHandle* AllocExportSettingHandle(ExportFormHandle* handle)
    {
        *(IntPtr*)handle = (IntPtr)GCHandle.Alloc(null);
        return handle;
    }

    /// <summary>
    /// Reinterprets the FormIfc4ImportSetting pointer as an ImportFormHandle, so its first
    /// pointer-sized field is read as the GCHandle. Exceptions from the lookup or the form are
    /// logged, and the method returns 0.
    /// </summary>
    internal static short ImportCodingLevel(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).CodingLevel;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Setter counterpart: a failure is logged, and no status reaches the caller.
    /// </summary>
    internal static void ImportCodingLevel(FormIfc4ImportSetting* setting, short codingLevel)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).CodingLevel = codingLevel;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// The int flag goes through ConvertVal.BOOL2Boolean before it is assigned to the form.
    /// </summary>
    internal static void ImportDisableLoadParam(FormIfc4ImportSetting* setting, int flag)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).DisableLoadParam = ConvertVal.BOOL2Boolean(flag);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Like ImportCodingLevel, returns 0 when the form cannot be reached.
    /// </summary>
    internal static short ImportLoadType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).LoadType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportLoadType(FormIfc4ImportSetting* setting, short loadType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).LoadType = loadType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Boolean properties cross the boundary as int: Boolean2BOOL converts the form's value for the
    /// caller, and a failure yields 0.
    /// </summary>
    internal static int ImportCalcGenerate(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).CalcGenerate);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The int from the caller goes through BOOL2Boolean before assignment; failures are only
    /// logged.
    /// </summary>
    internal static void ImportCalcGenerate(FormIfc4ImportSetting* setting, int calcGenerate)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).CalcGenerate = ConvertVal.BOOL2Boolean(calcGenerate);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Uses the same int-for-bool conversion and 0 fallback as ImportCalcGenerate.
    /// </summary>
    internal static int ImportObstatEnabled(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).ObstatEnabled);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportObstatEnabled(FormIfc4ImportSetting* setting, int obstatEnabled)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).ObstatEnabled = ConvertVal.BOOL2Boolean(obstatEnabled);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Uses the same conversion pattern, and a failed read gives 0.
    /// </summary>
    internal static int ImportObstatAutoFillOpen(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).ObstatAutoFillOpen);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportObstatAutoFillOpen(FormIfc4ImportSetting* setting, int obstatAutoFillOpen)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).ObstatAutoFillOpen = ConvertVal.BOOL2Boolean(obstatAutoFillOpen);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Unlike most getters here, a failure returns 2 rather than 0. Fallbacks differ per setting
    /// and must be kept when editing.
    /// </summary>
    internal static short ImportIfcPosition(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).IfcPosition;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 2;
        }
        return result;
    }

    internal static void ImportIfcPosition(FormIfc4ImportSetting* setting, short ifcPosition)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).IfcPosition = ifcPosition;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Also falls back to 2 when the form cannot be read.
    /// </summary>
    internal static short ImportElitePosition(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).ElitePosition;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 2;
        }
        return result;
    }

    internal static void ImportElitePosition(FormIfc4ImportSetting* setting, short elitePosition)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).ElitePosition = elitePosition;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Uses the int-for-bool conversion with a 0 fallback.
    /// </summary>
    internal static int ImportUseLoadBearing(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).UseLoadBearing);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportUseLoadBearing(FormIfc4ImportSetting* setting, int useLoadBearing)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).UseLoadBearing = ConvertVal.BOOL2Boolean(useLoadBearing);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Short-valued setting with a 0 fallback, like the other create-type getters that follow.
    /// </summary>
    internal static short ImportSpaceCreateType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).SpaceCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportSpaceCreateType(FormIfc4ImportSetting* setting, short spaceCreateType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).SpaceCreateType = spaceCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short ImportBeamCreateType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).BeamCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportBeamCreateType(FormIfc4ImportSetting* setting, short beamCreateType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).BeamCreateType = beamCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short ImportColumnCreateType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).ColumnCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportColumnCreateType(FormIfc4ImportSetting* setting, short columnCreateType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).ColumnCreateType = columnCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short ImportWallConnectType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).WallConnectType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportWallConnectType(FormIfc4ImportSetting* setting, short wallConnectType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).WallConnectType = wallConnectType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Converts through Boolean2BOOL and falls back to 0.
    /// </summary>
    internal static int ImportConnectWallsOfVaryingHeights(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).ConnectWallsOfVaryingHeights);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportConnectWallsOfVaryingHeights(FormIfc4ImportSetting* setting, int flag)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).ConnectWallsOfVaryingHeights = ConvertVal.BOOL2Boolean(flag);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// The fallback here is 1 rather than 0, the one int-valued getter in this group with a
    /// non-zero default.
    /// </summary>
    internal static int ImportConnectRoundWalls(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).ConnectRoundWalls);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 1;
        }
        return result;
    }

    internal static void ImportConnectRoundWalls(FormIfc4ImportSetting* setting, int flag)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).ConnectRoundWalls = ConvertVal.BOOL2Boolean(flag);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Falls back to 0 on failure.
    /// </summary>
    internal static short ImportWallClippingPlaneType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).WallClippingPlaneType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportWallClippingPlaneType(FormIfc4ImportSetting* setting, short wallClippingPlaneType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).WallClippingPlaneType = wallClippingPlaneType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short ImportDoorCreateType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).DoorCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportDoorCreateType(FormIfc4ImportSetting* setting, short doorCreateType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).DoorCreateType = doorCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short ImportWindowCreateType(FormIfc4ImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.GetImportForm((ImportFormHandle*)setting).WindowCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void ImportWindowCreateType(FormIfc4ImportSetting* setting, short windowCreateType)
    {
        try
        {
            Module1.GetImportForm((ImportFormHandle*)setting).WindowCreateType = windowCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Shows the form modally. ShowDialog blocks until the form closes, and only then is Result
    /// read through a second GetImportForm lookup and converted to an int. Any exception, including
    /// one raised while the dialog is open, yields 0.
    /// </summary>
    internal static int ShowImportDialog(FormIfc4ImportSetting* setting)
    {
        int result;
        try
        {
            ((System.Windows.Forms.Form)Module1.GetImportForm((ImportFormHandle*)setting)).ShowDialog();
            int value = ConvertVal.Boolean2BOOL(Module1.GetImportForm((ImportFormHandle*)setting).Result);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Uses the same GCHandle decoding as GetExportSetting, here for the IFC4 import form. Every
    /// Import accessor above goes through it.
    /// </summary>
    [SecuritySafeCritical]
    internal static arDotNet.Ifc4.FormIfc4ImportSetting GetImportForm(ImportFormHandle* handle)
    {
        return (arDotNet.Ifc4.FormIfc4ImportSetting)((GCHandle)(*(IntPtr*)handle)).Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle. AllocImportForm must have filled the slot first,
    /// or the conversion throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ImportFormHandle* SetImportForm(ImportFormHandle* handle, arDotNet.Ifc4.FormIfc4ImportSetting form)
    {
        GCHandle gcHandle = (GCHandle)(*(IntPtr*)handle);
        gcHandle.Target = form;
        return handle;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. After this the Import accessors take their exception
    /// path and return their fallbacks.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeImportForm(ImportFormHandle* handle)
    {
        ((GCHandle)(*(IntPtr*)handle)).Free();
        *(IntPtr*)handle = default(IntPtr);
    }

    /// <summary>
    /// Creates the empty handle that SetImportForm later fills.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ImportFormHandle* AllocImportForm(ImportFormHandle* handle)
    {
        *(IntPtr*)handle = (IntPtr)GCHandle.Alloc(null);
        return handle;
    }

    /// <summary>
    /// Legacy-tag placement new, returning _Where without allocating.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where, PlacementTagsLegacy.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same direct 16-bit read as ExportWallConnRepresentation, applied to FormIfcExportSetting.
    /// </summary>
    internal static short IfcExportWallConnRepresentation(FormIfcExportSetting* setting)
    {
        short result;
        try
        {
            short value = *(short*)setting;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Writes that same leading 16-bit field.
    /// </summary>
    internal static void IfcExportWallConnRepresentation(FormIfcExportSetting* setting, short wallConnRep)
    {
        try
        {
            short* ptr = (short*)setting;
            *ptr = wallConnRep;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// GCHandle decoding for the older IFC export form; the same Alloc, Set, Get, Free order
    /// applies.
    /// </summary>
    [SecuritySafeCritical]
    internal static arDotNet.Ifc.FormIfcExportSetting GetIfcExportForm(IfcExportFormHandle* handle)
    {
        return (arDotNet.Ifc.FormIfcExportSetting)((GCHandle)(*(IntPtr*)handle)).Target;
    }

    /// <summary>
    /// Setting Target through the copied struct updates the runtime handle, as in SetExportSetting.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static IfcExportFormHandle* SetIfcExportForm(IfcExportFormHandle* handle, arDotNet.Ifc.FormIfcExportSetting form)
    {
        GCHandle gcHandle = (GCHandle)(*(IntPtr*)handle);
        gcHandle.Target = form;
        return handle;
    }

    /// <summary>
    /// Frees and zeroes the slot, so later lookups throw rather than use the freed handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeIfcExportForm(IfcExportFormHandle* handle)
    {
        ((GCHandle)(*(IntPtr*)handle)).Free();
        *(IntPtr*)handle = default(IntPtr);
    }

    /// <summary>
    /// Allocates the empty handle that SetIfcExportForm fills.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static IfcExportFormHandle* AllocIfcExportForm(IfcExportFormHandle* handle)
    {
        *(IntPtr*)handle = (IntPtr)GCHandle.Alloc(null);
        return handle;
    }

    /// <summary>
    /// The older IFC import accessors reinterpret the setting pointer as an IfcImportFormHandle and
    /// reach the form through ResolveFormIfcImportSetting rather than GetImportForm. Failures are
    /// logged and return fallbacks the same way.
    /// </summary>
    internal static short IfcImportCodingLevel(FormIfcImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).CodingLevel;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportCodingLevel(FormIfcImportSetting* setting, short codingLevel)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).CodingLevel = codingLevel;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// The int flag goes through BOOL2Boolean before assignment.
    /// </summary>
    internal static void IfcImportDisableLoadParam(FormIfcImportSetting* setting, int flag)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).DisableLoadParam = ConvertVal.BOOL2Boolean(flag);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short IfcImportLoadType(FormIfcImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).LoadType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportLoadType(FormIfcImportSetting* setting, short loadType)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).LoadType = loadType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Uses the int-for-bool conversion with a 0 fallback.
    /// </summary>
    internal static int IfcImportCalcGenerate(FormIfcImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).CalcGenerate);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportCalcGenerate(FormIfcImportSetting* setting, int calcGenerate)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).CalcGenerate = ConvertVal.BOOL2Boolean(calcGenerate);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static int IfcImportObstatAutoFillOpen(FormIfcImportSetting* setting)
    {
        int result;
        try
        {
            int value = ConvertVal.Boolean2BOOL(Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).ObstatAutoFillOpen);
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportObstatAutoFillOpen(FormIfcImportSetting* setting, int obstatAutoFillOpen)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).ObstatAutoFillOpen = ConvertVal.BOOL2Boolean(obstatAutoFillOpen);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Short-valued getter returning 0 on failure.
    /// </summary>
    internal static short IfcImportBeamCreateType(FormIfcImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).BeamCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportBeamCreateType(FormIfcImportSetting* setting, short beamCreateType)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).BeamCreateType = beamCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short IfcImportColumnCreateType(FormIfcImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).ColumnCreateType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportColumnCreateType(FormIfcImportSetting* setting, short columnCreateType)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).ColumnCreateType = columnCreateType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    internal static short IfcImportWallConnectType(FormIfcImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).WallConnectType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }

    internal static void IfcImportWallConnectType(FormIfcImportSetting* setting, short wallConnectType)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).WallConnectType = wallConnectType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// The tolerance is the only double-valued setting here, and a failed read returns 0.05 instead
    /// of 0.
    /// </summary>
    internal static double IfcImportWallConnectTolerance(FormIfcImportSetting* setting)
    {
        double result;
        try
        {
            double wallConnectTolerance = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).WallConnectTolerance;
            return wallConnectTolerance;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0.05;
        }
        return result;
    }

    /// <summary>
    /// The parameter named wallConnectType carries the tolerance and is assigned to
    /// WallConnectTolerance as is.
    /// </summary>
    internal static void IfcImportWallConnectTolerance(FormIfcImportSetting* setting, double wallConnectType)
    {
        try
        {
            Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).WallConnectTolerance = wallConnectType;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
        }
    }

    /// <summary>
    /// Falls back to 0 when the form cannot be read.
    /// </summary>
    internal static short IfcImportWallLimitPlaneType(FormIfcImportSetting* setting)
    {
        short result;
        try
        {
            short value = Module1.ResolveFormIfcImportSetting((IfcImportFormHandle*)setting).WallLimitPlaneType;
            return value;
        }
        catch (Exception ex)
        {
            ExceptionHandler.Log(ex);
            result = 0;
        }
        return result;
    }
}
