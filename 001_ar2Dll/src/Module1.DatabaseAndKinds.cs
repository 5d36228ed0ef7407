/*
 * Static helpers that bridge native callers to managed import-settings, database and object-kind
 * services. Managed objects such as the IFC import form, databases, previews, updates and
 * standard-value converters are reached through GCHandles stored in the first pointer-sized slot
 * of a native struct, following an Alloc, Store, Resolve and Free sequence. Managed calls are
 * wrapped in try/catch so exceptions are logged and turned into a default or an error code rather
 * than crossing into native code. Connection info is a lazily created 128-byte native block held
 * in the shared static pointer hfn. The rest are fixed lookup tables over numeric object-kind,
 * value-kind and attribute ids.
 */
using System;
using arDotNet.Ifc;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Cutil2dll;
using arDotNet.StandardValues;
using ArCalcCad;
using arDotNet.Provider.Cad;
using arDotNet;
using ArCalc;
using CadUIDll;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;

internal partial class Module1
{
    /// <summary>
    /// Native release taking both the block pointer and its byte size; this file calls it with 128
    /// for connection-info blocks and 56 for database-logging blocks.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe extern static void delete(void* p0, ulong p1);

    /// <summary>
    /// Native rounding helper; RoundToValueKindPrecision passes the negated decimal-place count of
    /// a value kind as the second argument.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe extern static double UtRoundR(double p0, short p1);

    /// <summary>
    /// Native rounding used to turn database properties stored as doubles into integers before they
    /// are compared or returned.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe extern static double round(double p0);

	internal unsafe static void SetWallLimitPlaneType(FormIfcImportSetting* a, short wallLimitPlaneType)
	{
		// Any failure while resolving the form or setting the value is logged and swallowed, so
		// the native caller cannot tell whether the setter took effect.
		try
		{
            ResolveFormIfcImportSetting((IfcImportFormHandle*)a).WallLimitPlaneType = wallLimitPlaneType;
		}
		catch (Exception ex)
		{
            ExceptionHandler.Log(ex);
		}
	}

	internal unsafe static short GetDoorCreateType(FormIfcImportSetting* a)
	{
		try
		{
			// The form property is narrowed to short for the native side; on an exception the
			// method falls through to return 0, which cannot be told apart from a stored 0.
			return (short)ResolveFormIfcImportSetting((IfcImportFormHandle*)a).DoorCreateType;
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
		return 0;
	}

	internal unsafe static void SetDoorCreateType(FormIfcImportSetting* a, short doorCreateType)
	{
		try
		{
			ResolveFormIfcImportSetting((IfcImportFormHandle*)a).DoorCreateType = doorCreateType;
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
	}

	internal unsafe static short GetWindowCreateType(FormIfcImportSetting* a)
	{
		try
		{
			return (short)ResolveFormIfcImportSetting((IfcImportFormHandle*)a).WindowCreateType;
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
		return 0;
	}

	internal unsafe static void SetWindowCreateType(FormIfcImportSetting* a, short windowCreateType)
	{
		try
		{
			ResolveFormIfcImportSetting((IfcImportFormHandle*)a).WindowCreateType = windowCreateType;
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
	}

	/// <summary>
	/// Blocks in a modal dialog, then resolves the handle a second time to read the form's Result
	/// and converts it to a native BOOL; an exception during either step is logged and yields 0.
	/// </summary>
	internal unsafe static int ShowSettingsDialog(FormIfcImportSetting* a)
	{
		try
		{
			ResolveFormIfcImportSetting((IfcImportFormHandle*)a).ShowDialog();
			return ConvertVal.Boolean2BOOL(ResolveFormIfcImportSetting((IfcImportFormHandle*)a).Result);
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
		return 0;
	}

	/// <summary>
	/// Reads the GCHandle that AllocFormIfcImportSettingHandle wrote into the first slot of the
	/// native struct and returns its target; the handle must be allocated and a form stored before
	/// this is used.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static FormIfcImportSetting ResolveFormIfcImportSetting(IfcImportFormHandle* a)
	{
		// After FreeFormIfcImportSettingHandle the slot holds zero, and converting a zero IntPtr
		// to GCHandle throws InvalidOperationException, so callers must not resolve after freeing.
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (FormIfcImportSetting)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static IfcImportFormHandle* StoreFormIfcImportSetting(IfcImportFormHandle* a, FormIfcImportSetting t)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		// Replaces the target of the existing handle instead of allocating a new one, so repeated
		// stores reuse one handle slot.
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeFormIfcImportSettingHandle(IfcImportFormHandle* a)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		// Freeing releases the handle, then the slot is zeroed as a 64-bit value so a later read
		// sees an empty slot rather than a dangling handle.
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static IfcImportFormHandle* AllocFormIfcImportSettingHandle(IfcImportFormHandle* a)
	{
		// The handle starts with a null target; StoreFormIfcImportSetting must run before Resolve
		// returns anything usable.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = value.ToPointer();
		return a;
	}

	/// <summary>
	/// Returns its first argument unchanged and ignores the second.
	/// </summary>
	internal unsafe static AcConnectInfoInstance* PassConnectInfoInstance(AcConnectInfoInstance* a, AcConnectInfoInstance* A_0)
	{
		return a;
	}

	internal unsafe static AcConnectInfoInstance* IdentityConnectInfoInstance(AcConnectInfoInstance* a, AcConnectInfoInstance* A_0)
	{
		return a;
	}

	/// <summary>
	/// Zeroes the first 32-bit field of the struct and sets the shared static hfo to 1.
	/// </summary>
	internal unsafe static void ResetConnectInfo(AcConnectInfo* a)
	{
		*(int*)a = 0;
		hfo = 1;
	}

	/// <summary>
	/// Creates the shared connection-info block on first use and calls qpr on it every time; the
	/// returned pointer is just the argument.
	/// </summary>
	internal unsafe static AcConnectInfoInstance* EnsureConnectInfoInstance(AcConnectInfoInstance* a)
	{
		if (hfn == null)
		{
			AcConnectInfo* ptr = (AcConnectInfo*)Module1.@new(128UL);
			// The flag stays false if qpp throws, so the finally block frees the fresh 128-byte
			// allocation before the exception propagates, leaving hfn null for the next attempt.
			bool flag = false;
			AcConnectInfo* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.qpp(ptr);
				}
				else
				{
					ptr2 = null;
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)ptr, 128UL);
				}
			}
			// Published only after construction succeeded, so hfn never points at a block whose
			// qpp call failed.
			hfn = ptr2;
		}
		Module1.qpr(hfn);
		return a;
	}

	/// <summary>
	/// Ignores its argument and returns the shared block, which is null until
	/// EnsureConnectInfoInstance has run or after FreeConnectInfo.
	/// </summary>
	internal unsafe static AcConnectInfo* GetConnectInfo(AcConnectInfoInstance* a)
	{
		return hfn;
	}

	/// <summary>
	/// Runs qpn on the shared block, releases its 128 bytes and clears hfn; a second call finds hfn
	/// null and only writes null again.
	/// </summary>
	internal unsafe static void FreeConnectInfo()
	{
		AcConnectInfo* ptr = hfn;
		if (hfn != null)
		{
			Module1.qpn(hfn);
			Module1.delete((void*)ptr, 128UL);
		}
		hfn = null;
	}

	/// <summary>
	/// Always runs qpn, but releases memory only when bit 0 of A_0 is set; with A_0 = 0 the block
	/// stays allocated for its owner. The same pointer is returned either way.
	/// </summary>
	internal unsafe static void* DisposeConnectInfo(AcConnectInfo* a, uint A_0)
	{
		Module1.qpn(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 128UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Ignores the handler and returns a fixed code: 10^3 is 1000, times 64 is 64000, plus 11 gives
	/// 64011.
	/// </summary>
	internal unsafe static int GetDatabaseFormatCode(AcDatabaseHandler* a)
	{
		return (int)(Math.Pow(10.0, 3.0) * 64.0 + 11.0);
	}

	/// <summary>
	/// Same pattern as DisposeConnectInfo: qbb always runs, and the 56-byte block is released only
	/// when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* DisposeDatabaseLogging(AcDatabaseLogging* a, uint A_0)
	{
		Module1.qbb(a);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)a, 56UL);
		}
		return (void*)a;
	}

	/// <summary>
	/// Returns 0 on success or the code produced by ExceptionHandler.Log; the native int ext is
	/// converted to a Boolean before being passed on.
	/// </summary>
	internal unsafe static int SetDatabaseVersion(AcDatabaseHandler* a, int ext, int majorVersion, int minorVersion)
	{
		int result = 0;
		try
		{
			DB.Get().SetDbVersion(ConvertVal.BOOL2Boolean(ext), majorVersion, minorVersion);
		}
		catch (Exception ex)
		{
			result = ExceptionHandler.Log(ex);
		}
		return result;
	}

	/// <summary>
	/// The property is stored as a double, so it is rounded before comparison; a stored 0.9999
	/// rounds to 1 and yields 1, while a missing property or any other rounded value yields 0.
	/// </summary>
	internal unsafe static int GetUpdateRelationsFlag(AcDatabaseHandler* a)
	{
		try
		{
			double num = 0.0;
			string text = "UPDATE_RELATIONS";
			if (DB.Get().GetDbProperty(text, out num) && (int)Module1.round(num) == 1)
			{
				return 1;
			}
			return 0;
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
		return 0;
	}

	internal unsafe static int SetUpdateRelationsFlag(AcDatabaseHandler* a, int updateRelations)
	{
		int result = 0;
		try
		{
			double value;
			// Any nonzero input is stored as 1.0 and zero as 0.0, matching the rounded comparison
			// to 1 in GetUpdateRelationsFlag.
			if (updateRelations != 0)
			{
				value = 1.0;
			}
			else
			{
				value = 0.0;
			}
			string text = "UPDATE_RELATIONS";
			DB.Get().SetDbProperty(text, value);
		}
		catch (Exception ex)
		{
			result = ExceptionHandler.Log(ex);
		}
		return result;
	}

	/// <summary>
	/// Returns the stored version rounded to an int, or 0 when the property is absent or reading
	/// throws; a stored 3.0 yields 3.
	/// </summary>
	internal unsafe static int GetPreviewVersion(AcDatabaseHandler* a)
	{
		try
		{
			double num = 0.0;
			string text = "PREVIEW_VERSION";
			int result;
			if (DB.Get().GetDbProperty(text, out num))
			{
				result = (int)Module1.round(num);
			}
			else
			{
				result = 0;
			}
			return result;
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
		return 0;
	}

	internal unsafe static int SetPreviewVersion(AcDatabaseHandler* a, int version)
	{
		int result = 0;
		try
		{
			string text = "PREVIEW_VERSION";
			// The int version is stored as a double; GetPreviewVersion rounds it back.
			DB.Get().SetDbProperty(text, Convert.ToDouble(version));
		}
		catch (Exception ex)
		{
			result = ExceptionHandler.Log(ex);
		}
		return result;
	}

	/// <summary>
	/// Returns -1 on an exception so the caller can tell failure apart from a real time value.
	/// </summary>
	internal unsafe static long GetMaxCadTime(AcDatabaseHandler* a)
	{
		try
		{
			return CadVariantBroker.MaxCadTime();
		}
		catch (Exception ex)
		{
			ExceptionHandler.Log(ex);
		}
		return -1L;
	}

	/// <summary>
	/// Returns 0 on success or the logged exception code.
	/// </summary>
	internal unsafe static int ResetDatabaseIdCache(AcDatabaseHandler* a)
	{
		int result = 0;
		try
		{
			DB.Get().ResetIdCache();
		}
		catch (Exception ex)
		{
			result = ExceptionHandler.Log(ex);
		}
		return result;
	}

	/// <summary>
	/// Looks up the value kind by id and, when found, rounds with the negated decimal places; a
	/// kind with DecimalPlaces 2 passes -2. An unknown id returns the value unchanged.
	/// </summary>
	internal static double RoundToValueKindPrecision(double value, uint valueKindId)
	{
		CadValueKindTypeMod cadValueKindTypeMod = CadValueKindTypeBroker.GetById((int)valueKindId);
		double result;
		if (cadValueKindTypeMod != null)
		{
			result = Module1.UtRoundR(value, (short)(-cadValueKindTypeMod.DecimalPlaces));
		}
		else
		{
			result = value;
		}
		return result;
	}

	[SecuritySafeCritical]
	internal unsafe static AcDatabase ResolveAcDatabase(agc* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabase)gchandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static agc* StoreAcDatabase(agc* a, AcDatabase t)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAcDatabaseHandle(agc* a)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static agc* AllocAcDatabaseHandle(agc* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = value.ToPointer();
		return a;
	}

	[SecuritySafeCritical]
	internal unsafe static AcDatabasePreview ResolveAcDatabasePreview(agp* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabasePreview)gchandle.Target;
	}

	/// <summary>
	/// Identical to ResolveAcDatabasePreview: it reads the same slot and casts to the same type.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static AcDatabasePreview ResolveAcDatabasePreviewTarget(agp* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabasePreview)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static agp* StoreAcDatabasePreview(agp* a, AcDatabasePreview t)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAcDatabasePreviewHandle(agp* a)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static agp* AllocAcDatabasePreviewHandle(agp* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = value.ToPointer();
		return a;
	}

	/// <summary>
	/// Returns 2360 without attempting anything when qsv reports 0; otherwise the result of qsu is
	/// returned, and qqk runs with 1 only when that result is 0.
	/// </summary>
	internal unsafe static int ApplyDatabaseUpdate(AcDatabaseUpdateHandler* a)
	{
		if (Module1.qsv(a) == 0)
		{
			return 2360;
		}
		int num = 0;
		try
		{
			num = Module1.qsu(a, 64, 0, false);
			if (num == 0)
			{
				// The update handler pointer is reinterpreted as a database handler, so this
				// relies on both native types sharing a layout at this address.
				Module1.qqk((AcDatabaseHandler*)a, 1);
			}
		}
		catch (Exception ex)
		{
			// An exception from qsu or qqk becomes the logged error code returned to the caller.
			num = ExceptionHandler.Log(ex);
		}
		return num;
	}

	/// <summary>
	/// Calls qth six times for one kind with a fixed id sequence; ApplyObjectKindHierarchyUpdates
	/// relies on this running before its own qtg calls for the main and part kinds.
	/// </summary>
	internal unsafe static void ApplyObjectKindUpdates(AcDatabaseUpdateHandler* a, ushort objectKindId)
	{
		Module1.qth(a, objectKindId, 71U);
		Module1.qth(a, objectKindId, 70U);
		Module1.qth(a, objectKindId, 11U);
		Module1.qth(a, objectKindId, 29U);
		Module1.qth(a, objectKindId, 103U);
		Module1.qth(a, objectKindId, 102U);
	}

	internal unsafe static void ApplyObjectKindHierarchyUpdates(AcDatabaseUpdateHandler* a, ushort objectKindId, ushort objectKindIdPart, ushort objectKindIdConst, ushort objectKindIdConstNS, ushort objectKindIdSubConst, ushort objectKindIdSheathing)
	{
		int num;
		// Kinds 32, 34, 90 and 15 set the flag that suppresses the qtg calls with 103 and 110 for
		// the main kind and every related kind below.
		if (objectKindId == 32 || objectKindId == 34 || objectKindId == 90 || objectKindId == 15)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		// Kind 32 skips the qth batch but still receives the common qtg calls; for example kind 34
		// gets the qth batch but, being flagged, not 103 or 110.
		if (objectKindId != 32)
		{
			Module1.ApplyObjectKindUpdates(a, objectKindId);
		}
		Module1.qtg(a, objectKindId, 24U);
		Module1.qtg(a, objectKindId, 121U);
		Module1.qtg(a, objectKindId, 109U);
		Module1.qtg(a, objectKindId, 111U);
		if (num == 0)
		{
			Module1.qtg(a, objectKindId, 103U);
			Module1.qtg(a, objectKindId, 110U);
		}
		// Each related kind id is optional, and 0 means absent. The part kind additionally gets
		// the qth batch and a qtg call with 31, while the const, NS, sub-const and sheathing kinds
		// each get a single extra qth call with 24.
		if (objectKindIdPart != 0)
		{
			Module1.ApplyObjectKindUpdates(a, objectKindIdPart);
			Module1.qtg(a, objectKindIdPart, 24U);
			Module1.qtg(a, objectKindIdPart, 121U);
			Module1.qtg(a, objectKindIdPart, 31U);
			Module1.qtg(a, objectKindIdPart, 109U);
			Module1.qtg(a, objectKindIdPart, 111U);
			if (num == 0)
			{
				Module1.qtg(a, objectKindIdPart, 103U);
				Module1.qtg(a, objectKindIdPart, 110U);
			}
		}
		if (objectKindIdConst != 0)
		{
			Module1.qtg(a, objectKindIdConst, 24U);
			Module1.qtg(a, objectKindIdConst, 121U);
			Module1.qtg(a, objectKindIdConst, 109U);
			Module1.qtg(a, objectKindIdConst, 111U);
			Module1.qth(a, objectKindIdConst, 24U);
			if (num == 0)
			{
				Module1.qtg(a, objectKindIdConst, 103U);
				Module1.qtg(a, objectKindIdConst, 110U);
			}
		}
		if (objectKindIdConstNS != 0)
		{
			Module1.qtg(a, objectKindIdConstNS, 24U);
			Module1.qtg(a, objectKindIdConstNS, 121U);
			Module1.qtg(a, objectKindIdConstNS, 109U);
			Module1.qtg(a, objectKindIdConstNS, 111U);
			Module1.qth(a, objectKindIdConstNS, 24U);
			if (num == 0)
			{
				Module1.qtg(a, objectKindIdConstNS, 103U);
				Module1.qtg(a, objectKindIdConstNS, 110U);
			}
		}
		if (objectKindIdSubConst != 0)
		{
			Module1.qtg(a, objectKindIdSubConst, 24U);
			Module1.qtg(a, objectKindIdSubConst, 121U);
			Module1.qtg(a, objectKindIdSubConst, 109U);
			Module1.qtg(a, objectKindIdSubConst, 111U);
			Module1.qth(a, objectKindIdSubConst, 24U);
			if (num == 0)
			{
				Module1.qtg(a, objectKindIdSubConst, 103U);
				Module1.qtg(a, objectKindIdSubConst, 110U);
			}
		}
		if (objectKindIdSheathing != 0)
		{
			Module1.qtg(a, objectKindIdSheathing, 24U);
			Module1.qtg(a, objectKindIdSheathing, 121U);
			Module1.qtg(a, objectKindIdSheathing, 109U);
			Module1.qtg(a, objectKindIdSheathing, 111U);
			Module1.qth(a, objectKindIdSheathing, 24U);
			if (num == 0)
			{
				Module1.qtg(a, objectKindIdSheathing, 103U);
				Module1.qtg(a, objectKindIdSheathing, 110U);
			}
		}
	}

	/// <summary>
	/// Calls qtg once per attribute id in a fixed list for the given kind; the calls are
	/// independent here, but their order is kept as written.
	/// </summary>
	internal unsafe static void ApplyObjectKindAttributeUpdates(AcDatabaseUpdateHandler* a, uint objectKindId)
	{
		Module1.qtg(a, objectKindId, 191U);
		Module1.qtg(a, objectKindId, 192U);
		Module1.qtg(a, objectKindId, 24U);
		Module1.qtg(a, objectKindId, 120U);
		Module1.qtg(a, objectKindId, 133U);
		Module1.qtg(a, objectKindId, 152U);
		Module1.qtg(a, objectKindId, 219U);
		Module1.qtg(a, objectKindId, 246U);
		Module1.qtg(a, objectKindId, 131U);
		Module1.qtg(a, objectKindId, 130U);
		Module1.qtg(a, objectKindId, 132U);
		Module1.qtg(a, objectKindId, 266U);
		Module1.qtg(a, objectKindId, 136U);
		Module1.qtg(a, objectKindId, 153U);
		Module1.qtg(a, objectKindId, 155U);
		Module1.qtg(a, objectKindId, 229U);
		Module1.qtg(a, objectKindId, 230U);
		Module1.qtg(a, objectKindId, 271U);
		Module1.qtg(a, objectKindId, 165U);
		Module1.qtg(a, objectKindId, 187U);
		Module1.qtg(a, objectKindId, 189U);
		Module1.qtg(a, objectKindId, 235U);
		Module1.qtg(a, objectKindId, 236U);
		Module1.qtg(a, objectKindId, 307U);
		Module1.qtg(a, objectKindId, 256U);
		Module1.qtg(a, objectKindId, 128U);
		Module1.qtg(a, objectKindId, 150U);
		Module1.qtg(a, objectKindId, 161U);
		Module1.qtg(a, objectKindId, 163U);
		Module1.qtg(a, objectKindId, 135U);
		Module1.qtg(a, objectKindId, 19U);
		Module1.qtg(a, objectKindId, 125U);
		Module1.qtg(a, objectKindId, 140U);
		Module1.qtg(a, objectKindId, 247U);
		Module1.qtg(a, objectKindId, 306U);
		Module1.qtg(a, objectKindId, 137U);
		Module1.qtg(a, objectKindId, 20U);
		Module1.qtg(a, objectKindId, 138U);
		Module1.qtg(a, objectKindId, 249U);
		Module1.qtg(a, objectKindId, 250U);
		Module1.qtg(a, objectKindId, 251U);
		Module1.qtg(a, objectKindId, 252U);
		Module1.qtg(a, objectKindId, 269U);
		Module1.qtg(a, objectKindId, 244U);
		Module1.qtg(a, objectKindId, 245U);
		Module1.qtg(a, objectKindId, 129U);
		Module1.qtg(a, objectKindId, 141U);
		Module1.qtg(a, objectKindId, 142U);
		Module1.qtg(a, objectKindId, 143U);
		Module1.qtg(a, objectKindId, 144U);
		Module1.qtg(a, objectKindId, 145U);
		Module1.qtg(a, objectKindId, 146U);
		Module1.qtg(a, objectKindId, 147U);
		Module1.qtg(a, objectKindId, 157U);
		Module1.qtg(a, objectKindId, 158U);
		Module1.qtg(a, objectKindId, 21U);
		Module1.qtg(a, objectKindId, 139U);
		Module1.qtg(a, objectKindId, 154U);
		Module1.qtg(a, objectKindId, 156U);
		Module1.qtg(a, objectKindId, 253U);
		Module1.qtg(a, objectKindId, 254U);
		Module1.qtg(a, objectKindId, 22U);
		Module1.qtg(a, objectKindId, 267U);
		Module1.qtg(a, objectKindId, 241U);
		Module1.qtg(a, objectKindId, 242U);
		Module1.qtg(a, objectKindId, 243U);
		Module1.qtg(a, objectKindId, 231U);
		Module1.qtg(a, objectKindId, 232U);
		Module1.qtg(a, objectKindId, 38U);
		Module1.qtg(a, objectKindId, 126U);
		Module1.qtg(a, objectKindId, 148U);
		Module1.qtg(a, objectKindId, 272U);
		Module1.qtg(a, objectKindId, 166U);
		Module1.qtg(a, objectKindId, 188U);
		Module1.qtg(a, objectKindId, 190U);
		Module1.qtg(a, objectKindId, 237U);
		Module1.qtg(a, objectKindId, 238U);
		Module1.qtg(a, objectKindId, 268U);
		Module1.qtg(a, objectKindId, 257U);
		Module1.qtg(a, objectKindId, 258U);
		Module1.qtg(a, objectKindId, 259U);
		Module1.qtg(a, objectKindId, 260U);
		Module1.qtg(a, objectKindId, 261U);
		Module1.qtg(a, objectKindId, 270U);
		Module1.qtg(a, objectKindId, 151U);
		Module1.qtg(a, objectKindId, 162U);
		Module1.qtg(a, objectKindId, 164U);
		Module1.qtg(a, objectKindId, 239U);
		Module1.qtg(a, objectKindId, 240U);
		Module1.qtg(a, objectKindId, 248U);
		Module1.qtg(a, objectKindId, 255U);
		Module1.qtg(a, objectKindId, 127U);
		Module1.qtg(a, objectKindId, 149U);
		Module1.qtg(a, objectKindId, 159U);
		Module1.qtg(a, objectKindId, 160U);
		Module1.qtg(a, objectKindId, 233U);
		Module1.qtg(a, objectKindId, 234U);
		Module1.qtg(a, objectKindId, 274U);
		Module1.qtg(a, objectKindId, 275U);
		Module1.qtg(a, objectKindId, 273U);
	}

	[SecuritySafeCritical]
	internal unsafe static AcDatabaseUpdate ResolveAcDatabaseUpdate(agr* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabaseUpdate)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static AcDatabaseUpdate ResolveAcDatabaseUpdateTarget(agr* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (AcDatabaseUpdate)gchandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static agr* StoreAcDatabaseUpdate(agr* a, AcDatabaseUpdate t)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAcDatabaseUpdateHandle(agr* a)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static agr* AllocAcDatabaseUpdateHandle(agr* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = value.ToPointer();
		return a;
	}

	/// <summary>
	/// Same handle pattern as the form and database helpers, here for a standard-values converter
	/// held in an agv slot.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ArStdValuesConverter ResolveStdValuesConverter(agv* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (ArStdValuesConverter)gchandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static ArStdValuesConverter ResolveStdValuesConverterTarget(agv* a)
	{
		IntPtr intPtr = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)intPtr;
		return (ArStdValuesConverter)gchandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static agv* StoreStdValuesConverter(agv* a, ArStdValuesConverter t)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Target = t;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStdValuesConverterHandle(agv* a)
	{
		IntPtr value = new IntPtr(*(void**)a);
		GCHandle gchandle = (GCHandle)value;
		gchandle.Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static agv* AllocStdValuesConverterHandle(agv* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = value.ToPointer();
		return a;
	}

	/// <summary>
	/// Returns 1 for kinds 10, 21, 33, 73, 78 and 81. For example, 33 passes the first range check
	/// and falls through to 1, while 81 misses 73 and 78 and is then caught by the explicit check.
	/// </summary>
	internal static int IsCategoryOneKind(ushort objectKindId)
	{
		if (objectKindId <= 33)
		{
			if (objectKindId != 10 && objectKindId != 21 && objectKindId != 33)
			{
				return 0;
			}
		}
		else
		{
			if (objectKindId == 73 || objectKindId == 78)
			{
				return 1;
			}
			if (objectKindId != 81)
			{
				return 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 only for kinds 66, 69, 71 and 74.
	/// </summary>
	internal static int IsCategoryTwoKind(ushort objectKindId)
	{
		if (objectKindId != 66 && objectKindId != 69 && objectKindId != 71 && objectKindId != 74)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 only for kinds 44, 47, 50, 53, 63, 67, 70, 72 and 75.
	/// </summary>
	internal static int IsCategoryThreeKind(ushort objectKindId)
	{
		if (objectKindId != 44 && objectKindId != 47 && objectKindId != 50 && objectKindId != 53 && objectKindId != 63 && objectKindId != 67 && objectKindId != 70 && objectKindId != 72 && objectKindId != 75)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 for kinds 12, 22, 37, 46, 49, 52 and 55 in the lower range and for 64, 68 and 76
	/// above 55.
	/// </summary>
	internal static int IsCategoryFourKind(ushort objectKindId)
	{
		if (objectKindId <= 55)
		{
			if (objectKindId != 12 && objectKindId != 22 && objectKindId != 37 && objectKindId != 46 && objectKindId != 49 && objectKindId != 52 && objectKindId != 55)
			{
				return 0;
			}
		}
		else if (objectKindId != 64 && objectKindId != 68 && objectKindId != 76)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Combines categories one to four, with category two's ids checked inline rather than through
	/// IsCategoryTwoKind; kinds found only in categories five or six return 0.
	/// </summary>
	internal static int IsKindInAnyCategory(ushort objectKindId)
	{
		if (Module1.IsCategoryOneKind(objectKindId) != 0 || objectKindId == 66 || objectKindId == 69 || objectKindId == 71 || objectKindId == 74 || Module1.IsCategoryThreeKind(objectKindId) != 0 || Module1.IsCategoryFourKind(objectKindId) != 0)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Returns 1 only for kinds 36, 41, 42, 45, 48, 51, 54, 62 and 77.
	/// </summary>
	internal static int IsCategoryFiveKind(ushort objectKindId)
	{
		if (objectKindId != 36 && objectKindId != 41 && objectKindId != 42 && objectKindId != 45 && objectKindId != 48 && objectKindId != 51 && objectKindId != 54 && objectKindId != 62 && objectKindId != 77)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 for 2, 9, 11, 15, 20, 32, 34 and 40 at or below 40, and for 43, 61 and 80 above
	/// it.
	/// </summary>
	internal static int IsCategorySixKind(ushort objectKindId)
	{
		if (objectKindId <= 40)
		{
			if (objectKindId != 2 && objectKindId != 9 && objectKindId != 11 && objectKindId != 15 && objectKindId != 20 && objectKindId != 32 && objectKindId != 34 && objectKindId != 40)
			{
				return 0;
			}
		}
		else
		{
			if (objectKindId == 43 || objectKindId == 61 || objectKindId == 80)
			{
				return 1;
			}
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 for attribute ids 8, 27, 31, 36, 41, 42, 52, 53, 54, 58, 59, 60, 61, 62 and 69;
	/// for example 45 lands in the middle range, matches none of its ids and returns 0.
	/// </summary>
	internal static int IsSupportedAttribute(uint attributeId)
	{
		if (attributeId <= 42U)
		{
			if (attributeId != 8U && attributeId != 27U && attributeId != 31U && attributeId != 36U && attributeId != 41U && attributeId != 42U)
			{
				return 0;
			}
		}
		else if (attributeId <= 58U)
		{
			if (attributeId != 52U && attributeId != 53U && attributeId != 54U && attributeId != 58U)
			{
				return 0;
			}
		}
		else if (attributeId != 59U && attributeId != 60U && attributeId != 61U && attributeId != 62U && attributeId != 69U)
		{
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// The output is cleared first, so an unmatched kind or value kind leaves it 0 and returns 0.
	/// Only value kind 92 maps for the first group, while 92, 101 and 102 map for the others; for
	/// example kind 41 with 101 sets 9 and returns 1, but kind 21 with 101 returns 0.
	/// </summary>
	internal unsafe static int GetParentKindForValue(ushort objectKindId, uint valueKindId, ushort* parentKindId)
	{
		*parentKindId = 0;
		int num;
		switch (objectKindId)
		{
		case 21:
		case 22:
		case 42:
		case 66:
		case 67:
		case 68:
			if (valueKindId == 92U)
			{
				*parentKindId = 20;
			}
			break;
		case 10:
		case 12:
		case 41:
		case 69:
		case 70:
			if (valueKindId == 92U)
			{
				*parentKindId = 9;
			}
			else if (valueKindId == 101U)
			{
				*parentKindId = 9;
			}
			else if (valueKindId == 102U)
			{
				*parentKindId = 9;
			}
			break;
		case 62:
		case 63:
		case 64:
			if (valueKindId == 92U)
			{
				*parentKindId = 61;
			}
			else if (valueKindId == 101U)
			{
				*parentKindId = 61;
			}
			else if (valueKindId == 102U)
			{
				*parentKindId = 61;
			}
			break;
		case 73:
		case 74:
		case 75:
		case 76:
		case 77:
			if (valueKindId == 92U)
			{
				*parentKindId = 40;
			}
			else if (valueKindId == 101U)
			{
				*parentKindId = 40;
			}
			else if (valueKindId == 102U)
			{
				*parentKindId = 40;
			}
			break;
		}
		if (*parentKindId != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Both outputs are cleared first, and the result is 1 when either is set. For example kind 36
	/// with attribute 31 sets parent 32 and alternate 15, kind 78 with 8 sets only 15, and kind 29
	/// maps only attribute 8, to 28.
	/// </summary>
	internal unsafe static int GetParentKindForAttribute(ushort objectKindId, uint attributeId, ushort* parentKindId, ushort* altParentKindId)
	{
		*parentKindId = 0;
		*altParentKindId = 0;
		int num;
		switch (objectKindId)
		{
		case 21:
		case 22:
		case 42:
		case 66:
		case 67:
		case 68:
			if (attributeId == 31U)
			{
				*parentKindId = 20;
			}
			break;
		case 10:
		case 12:
		case 41:
		case 69:
		case 70:
			if (attributeId == 31U)
			{
				*parentKindId = 9;
			}
			else if (attributeId == 8U)
			{
				*parentKindId = 9;
			}
			break;
		case 62:
		case 63:
		case 64:
			if (attributeId == 31U)
			{
				*parentKindId = 61;
			}
			else if (attributeId == 8U)
			{
				*parentKindId = 61;
			}
			break;
		case 73:
		case 74:
		case 75:
		case 76:
		case 77:
			if (attributeId == 31U)
			{
				*parentKindId = 40;
			}
			else if (attributeId == 8U)
			{
				*parentKindId = 40;
			}
			else if (attributeId == 7U)
			{
				*parentKindId = 40;
			}
			break;
		case 33:
		case 36:
		case 37:
		case 71:
		case 72:
			if (attributeId == 31U)
			{
				*parentKindId = 32;
			}
			else if (attributeId == 8U)
			{
				*parentKindId = 32;
			}
			else if (attributeId == 41U)
			{
				*parentKindId = 32;
			}
			// Within its group only kind 36 also fills the alternate parent, and only for
			// attributes 31 and 8; attribute 41 on kind 36 sets parent 32 alone.
			if (objectKindId == 36)
			{
				if (attributeId == 31U)
				{
					*altParentKindId = 15;
				}
				else if (attributeId == 8U)
				{
					*altParentKindId = 15;
				}
			}
			break;
		case 78:
			if (attributeId == 31U)
			{
				*parentKindId = 15;
			}
			else if (attributeId == 8U)
			{
				*parentKindId = 15;
			}
			break;
		case 29:
			if (attributeId == 8U)
			{
				*parentKindId = 28;
			}
			break;
		}
		if (*parentKindId != 0 || *altParentKindId != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num;
	}
}
