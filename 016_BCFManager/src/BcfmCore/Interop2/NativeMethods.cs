/*
 * Declares the managed entry points into BCFMCore.dll for the IDS palette: containers, a string
 * map, property-change notification, the palette model and controller, querying, HTML output and
 * specification sets. Each extern takes native objects as HandleRef and hands new native objects
 * back as raw IntPtr. Before the first such call, the static constructor instantiates four nested
 * helpers. Their own static constructors give the DLL delegates for building managed strings and
 * for reporting errors. Reported errors are only parked in PendingExceptionState, a per-thread
 * slot plus a shared counter, until TakePendingException removes them. All delegates sit in static
 * fields, so the function pointers the DLL receives stay valid.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace BcfmCore.Interop2 {
    /// <summary>
    /// Every extern binds to an export of BCFMCore.dll through its EntryPoint string, not through
    /// the C# method name. A managed name can therefore be renamed freely, but the EntryPoint text
    /// must match the export exactly. A mismatch is not caught when the class loads; it surfaces as
    /// EntryPointNotFoundException on the first call to that method. Because the class has an
    /// explicit static constructor, that constructor runs before the first static member, extern or
    /// not, is used.
    /// </summary>
    internal class NativeMethods {
        /// <summary>
        /// These four fields are never read in this class. Assigning them in the static constructor
        /// is what creates one instance of each helper, and creating an instance runs that helper's
        /// static constructor. That static constructor is where the callbacks are handed to the
        /// DLL, so these assignments are the trigger for registration.
        /// </summary>
        protected static NativeMethods.ExceptionHelper swigExceptionHelper;
        protected static NativeMethods.StringCallback swigStringHelper;
        protected static NativeMethods.WStringCallback swigWStringHelper;
        protected static NativeMethods.WStringExceptionCallback swigWStringExceptionHelper;

        /// <summary>
        /// In the IDSModelIndices entries, p0 is the native container in every case except Repeat.
        /// Int arguments are positions or counts, while Size and Capacity come back as uint.
        /// Passing HandleRef rather than IntPtr keeps the managed wrapper reachable until the
        /// native call returns. That way a finalizer on the wrapper cannot release the native
        /// object while the call is still using it.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_Clear")]
        public static extern void IDSModelIndicesClear(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_Add")]
        public static extern void IDSModelIndicesAdd(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_size")]
        public static extern uint IDSModelIndicesSize(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_capacity")]
        public static extern uint IDSModelIndicesCapacity(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_reserve")]
        public static extern void IDSModelIndicesReserve(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSModelIndices__SWIG_0")]
        public static extern global::System.IntPtr IDSModelIndicesCreate();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSModelIndices__SWIG_1")]
        public static extern global::System.IntPtr IDSModelIndicesCreateFromCopy(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSModelIndices__SWIG_2")]
        public static extern global::System.IntPtr IDSModelIndicesCreateWithCapacity(int p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_getitemcopy")]
        public static extern global::System.IntPtr IDSModelIndicesGetItemCopy(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_getitem")]
        public static extern global::System.IntPtr IDSModelIndicesGetItem(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_setitem")]
        public static extern void IDSModelIndicesSetItem(global::System.Runtime.InteropServices.HandleRef p0, int p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_AddRange")]
        public static extern void IDSModelIndicesAddRange(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_GetRange")]
        public static extern global::System.IntPtr IDSModelIndicesGetRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, int p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_Insert")]
        public static extern void IDSModelIndicesInsert(global::System.Runtime.InteropServices.HandleRef p0, int p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_InsertRange")]
        public static extern void IDSModelIndicesInsertRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_RemoveAt")]
        public static extern void IDSModelIndicesRemoveAt(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_RemoveRange")]
        public static extern void IDSModelIndicesRemoveRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, int p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_Repeat")]
        public static extern global::System.IntPtr IDSModelIndicesRepeat(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_Reverse__SWIG_0")]
        public static extern void IDSModelIndicesReverse(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_Reverse__SWIG_1")]
        public static extern void IDSModelIndicesReverseRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, int p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndices_SetRange")]
        public static extern void IDSModelIndicesSetRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSModelIndices")]
        public static extern void DeleteIDSModelIndices(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Clear")]
        public static extern void WStringVectorClear(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Add")]
        public static extern void WStringVectorAdd(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_size")]
        public static extern uint WStringVectorSize(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_capacity")]
        public static extern uint WStringVectorCapacity(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_reserve")]
        public static extern void WStringVectorReserve(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_wstring_vector__SWIG_0")]
        public static extern global::System.IntPtr WStringVectorCreate();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_wstring_vector__SWIG_1")]
        public static extern global::System.IntPtr WStringVectorCreateFromCopy(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_wstring_vector__SWIG_2")]
        public static extern global::System.IntPtr WStringVectorCreateWithCapacity(int p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_getitemcopy")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string WStringVectorGetItemCopy(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_getitem")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string WStringVectorGetItem(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_setitem")]
        public static extern void WStringVectorSetItem(global::System.Runtime.InteropServices.HandleRef p0, int p1, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_AddRange")]
        public static extern void WStringVectorAddRange(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_GetRange")]
        public static extern global::System.IntPtr WStringVectorGetRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, int p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Insert")]
        public static extern void WStringVectorInsert(global::System.Runtime.InteropServices.HandleRef p0, int p1, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_InsertRange")]
        public static extern void WStringVectorInsertRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_RemoveAt")]
        public static extern void WStringVectorRemoveAt(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_RemoveRange")]
        public static extern void WStringVectorRemoveRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, int p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Repeat")]
        public static extern global::System.IntPtr WStringVectorRepeat([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Reverse__SWIG_0")]
        public static extern void WStringVectorReverse(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Reverse__SWIG_1")]
        public static extern void WStringVectorReverseRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, int p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_SetRange")]
        public static extern void WStringVectorSetRange(global::System.Runtime.InteropServices.HandleRef p0, int p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Contains")]
        public static extern bool WStringVectorContains(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_IndexOf")]
        public static extern int WStringVectorIndexOf(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_LastIndexOf")]
        public static extern int WStringVectorLastIndexOf(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_wstring_vector_Remove")]
        public static extern bool WStringVectorRemove(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_wstring_vector")]
        public static extern void DeleteWStringVector(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_LocalizationMap__SWIG_0")]
        public static extern global::System.IntPtr LocalizationMapCreate();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_LocalizationMap__SWIG_1")]
        public static extern global::System.IntPtr LocalizationMapCreateFromCopy(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_size")]
        public static extern uint LocalizationMapSize(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_empty")]
        public static extern bool LocalizationMapIsEmpty(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_Clear")]
        public static extern void LocalizationMapClear(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_getitem")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string LocalizationMapGetItem(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_setitem")]
        public static extern void LocalizationMapSetItem(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_ContainsKey")]
        public static extern bool LocalizationMapContainsKey(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_Add")]
        public static extern void LocalizationMapAdd(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_Remove")]
        public static extern bool LocalizationMapRemove(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_create_iterator_begin")]
        public static extern global::System.IntPtr LocalizationMapCreateIteratorBegin(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_get_next_key")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string LocalizationMapGetNextKey(global::System.Runtime.InteropServices.HandleRef p0, global::System.IntPtr p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_LocalizationMap_destroy_iterator")]
        public static extern void LocalizationMapDestroyIterator(global::System.Runtime.InteropServices.HandleRef p0, global::System.IntPtr p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_LocalizationMap")]
        public static extern void DeleteLocalizationMap(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_BindableModel")]
        public static extern global::System.IntPtr CreateBindableModel();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_BindableModel_Bind")]
        public static extern void BindableModelBind(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_BindableModel")]
        public static extern void DeleteBindableModel(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedArgs_PropertyChanged_set")]
        public static extern void SetChangedPropertyName(global::System.Runtime.InteropServices.HandleRef p0, string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedArgs_PropertyChanged_get")]
        public static extern string GetChangedPropertyName(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_PropertyChangedArgs")]
        public static extern global::System.IntPtr CreatePropertyChangedArgs();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_PropertyChangedArgs")]
        public static extern void DeletePropertyChangedArgs(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_PropertyChangedCallback")]
        public static extern void DeletePropertyChangedCallback(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedCallback_OnModelPropertyChanged")]
        public static extern void PropertyChangedCallbackOnModelPropertyChanged(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedCallback_OnModelPropertyChangedSwigExplicitPropertyChangedCallback")]
        public static extern void PropertyChangedCallbackOnModelPropertyChangedExplicit(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_PropertyChangedCallback")]
        public static extern global::System.IntPtr CreatePropertyChangedCallback();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedCallback_director_connect")]
        public static extern void PropertyChangedCallbackDirectorConnect(global::System.Runtime.InteropServices.HandleRef p0, PropertyChangedCallback.PropertyChangedHandler p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_PropertyChangedCaller")]
        public static extern global::System.IntPtr CreatePropertyChangedCaller();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_PropertyChangedCaller")]
        public static extern void DeletePropertyChangedCaller(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedCaller_ResetCallback")]
        public static extern void PropertyChangedCallerResetCallback(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedCaller_SetCallback")]
        public static extern void PropertyChangedCallerSetCallback(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_PropertyChangedCaller_NotifyPropertyChanged")]
        public static extern void PropertyChangedCallerNotifyPropertyChanged(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSPaletteModel__SWIG_0")]
        public static extern global::System.IntPtr CreateIDSPaletteModelFromCopy(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSPaletteModel__SWIG_1")]
        public static extern global::System.IntPtr CreateIDSPaletteModel();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_GeneratedHTML")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSPaletteModelGetGeneratedHtml(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_SetGeneratedHTML")]
        public static extern void IDSPaletteModelSetGeneratedHtml(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_IsConnected")]
        public static extern bool IDSPaletteModelIsConnected(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_SetIsConnected")]
        public static extern void IDSPaletteModelSetIsConnected(global::System.Runtime.InteropServices.HandleRef p0, bool p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_LoadIDSDataFrom")]
        public static extern void IDSPaletteModelLoadIdsDataFrom(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_ClearIDSData")]
        public static extern void IDSPaletteModelClearIdsData(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_GetSpecificationSetCount")]
        public static extern uint IDSPaletteModelGetSpecificationSetCount(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_GetSpecificationSetAt")]
        public static extern void IDSPaletteModelGetSpecificationSetAt(global::System.Runtime.InteropServices.HandleRef p0, uint p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_SelectedIDSSpecificationSetId")]
        public static extern long IDSPaletteModelGetSelectedSpecificationSetId(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_SetSelectedIDSSpecificationSetId")]
        public static extern void IDSPaletteModelSetSelectedSpecificationSetId(global::System.Runtime.InteropServices.HandleRef p0, long p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_GetTranslatedSpecificationSets")]
        public static extern global::System.IntPtr IDSPaletteModelGetTranslatedSpecificationSets(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSPaletteModel")]
        public static extern void DeleteIDSPaletteModel(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSPaletteController")]
        public static extern global::System.IntPtr CreateIDSPaletteController(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteController_GetQuerySystem")]
        public static extern global::System.IntPtr IDSPaletteControllerGetQuerySystem(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteController_ConnectedToProject")]
        public static extern void IDSPaletteControllerConnectedToProject(global::System.Runtime.InteropServices.HandleRef p0, bool p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteController_Synchronize")]
        public static extern void IDSPaletteControllerSynchronize(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteController_IDSSpecificationSetSelected")]
        public static extern void IDSPaletteControllerOnSpecificationSetSelected(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSPaletteController")]
        public static extern void DeleteIDSPaletteController(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndex_SetIndex_set")]
        public static extern void IDSModelIndexSetIndex(global::System.Runtime.InteropServices.HandleRef p0, int p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndex_SetIndex_get")]
        public static extern int IDSModelIndexGetIndex(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndex_SpecificationId_set")]
        public static extern void IDSModelIndexSetSpecificationId(global::System.Runtime.InteropServices.HandleRef p0, long p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndex_SpecificationId_get")]
        public static extern long IDSModelIndexGetSpecificationId(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSModelIndex__SWIG_0")]
        public static extern global::System.IntPtr CreateIDSModelIndex();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSModelIndex__SWIG_1")]
        public static extern global::System.IntPtr CreateIDSModelIndexWithValues(int p0, long p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSModelIndex_ToString")]
        public static extern string IDSModelIndexToString(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSModelIndex")]
        public static extern void DeleteIDSModelIndex(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_SetIdx_set")]
        public static extern void IDSQueryParameterSetIdx(global::System.Runtime.InteropServices.HandleRef p0, uint p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_SetIdx_get")]
        public static extern uint IDSQueryParameterGetIdx(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_IfcClassNames_set")]
        public static extern void IDSQueryParameterSetIfcClassNames(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_IfcClassNames_get")]
        public static extern global::System.IntPtr IDSQueryParameterGetIfcClassNames(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_SearchText_set")]
        public static extern void IDSQueryParameterSetSearchText(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_SearchText_get")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSQueryParameterGetSearchText(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQueryParameter_IsEmpty")]
        public static extern bool IDSQueryParameterIsEmpty(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSQueryParameter")]
        public static extern global::System.IntPtr CreateIDSQueryParameter();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSQueryParameter")]
        public static extern void DeleteIDSQueryParameter(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQuerySystem_InvalidSpecification_get")]
        public static extern global::System.IntPtr IDSQuerySystemGetInvalidSpecification();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSQuerySystem")]
        public static extern global::System.IntPtr CreateIDSQuerySystem();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQuerySystem_GetSpecificationCountOf")]
        public static extern uint IDSQuerySystemGetSpecificationCountOf(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1, uint p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQuerySystem_ByIndex")]
        public static extern global::System.IntPtr IDSQuerySystemByIndex(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQuerySystem_ByIfcClass")]
        public static extern global::System.IntPtr IDSQuerySystemByIfcClass(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1, global::System.Runtime.InteropServices.HandleRef p2, uint p3);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSQuerySystem_NotMatches")]
        public static extern global::System.IntPtr IDSQuerySystemNotMatches(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1, global::System.Runtime.InteropServices.HandleRef p2);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSQuerySystem")]
        public static extern void DeleteIDSQuerySystem(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSToHTMLGenerator__SWIG_0")]
        public static extern global::System.IntPtr CreateIDSToHtmlGenerator();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSToHTMLGenerator__SWIG_1")]
        public static extern global::System.IntPtr CreateIDSToHtmlGeneratorFromCopy(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetClassNameFor")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetClassNameFor(global::System.Runtime.InteropServices.HandleRef p0, global::System.Runtime.InteropServices.HandleRef p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetFilterStylesId")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetFilterStylesId(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetSelectionStylesId")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetSelectionStylesId(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetSelectionBgColor")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetSelectionBgColor(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetSelectionTextColor")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetSelectionTextColor(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetSelectionApplicabilityColor")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetSelectionApplicabilityColor(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetSelectionRequirementColor")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetSelectionRequirementColor(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetApplicabilityClassName")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetApplicabilityClassName(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GetRequirementClassName")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGetRequirementClassName(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSToHTMLGenerator_GenerateSimpleMessage")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSToHtmlGeneratorGenerateSimpleMessage(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSToHTMLGenerator")]
        public static extern void DeleteIDSToHtmlGenerator(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSSpecificationSet_Id_set")]
        public static extern void IDSSpecificationSetSetId(global::System.Runtime.InteropServices.HandleRef p0, long p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSSpecificationSet_Id_get")]
        public static extern long IDSSpecificationSetGetId(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSSpecificationSet_Name_set")]
        public static extern void IDSSpecificationSetSetName(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSSpecificationSet_Name_get")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSSpecificationSetGetName(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSSpecificationSet_Description_set")]
        public static extern void IDSSpecificationSetSetDescription(global::System.Runtime.InteropServices.HandleRef p0, [global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string p1);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSSpecificationSet_Description_get")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string IDSSpecificationSetGetDescription(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IDSSpecificationSet")]
        public static extern global::System.IntPtr CreateIDSSpecificationSet();
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IDSSpecificationSet")]
        public static extern void DeleteIDSSpecificationSet(global::System.Runtime.InteropServices.HandleRef p0);
        [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IDSPaletteModel_SWIGSmartPtrUpcast")]
        public static extern global::System.IntPtr IDSPaletteModelSmartPtrUpcast(global::System.IntPtr p0);

        /// <summary>
        /// Touching each helper type here runs its static constructor, which registers its
        /// callbacks with the DLL. All four registrations therefore finish before any extern on
        /// NativeMethods is first called. Removing one of these lines would leave that kind of
        /// callback unregistered.
        /// </summary>
        static NativeMethods() {
            swigExceptionHelper = new NativeMethods.ExceptionHelper();
            swigStringHelper = new NativeMethods.StringCallback();
            swigWStringHelper = new NativeMethods.WStringCallback();
            swigWStringExceptionHelper = new NativeMethods.WStringExceptionCallback();
        }

        /// <summary>
        /// Native code reports errors through the delegates below. Each one only records a managed
        /// exception as pending for the current thread and returns; nothing is thrown across the
        /// native frame. The exception stays parked in PendingExceptionState until
        /// TakePendingException removes it.
        /// </summary>
        protected class ExceptionHelper {
            /// <summary>
            /// These static fields keep every delegate reachable for the life of the process. A
            /// collected delegate would leave the DLL holding a dangling function pointer.
            /// </summary>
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
            private static ArgumentExceptionCallback argumentDelegate;
            private static ArgumentExceptionCallback argumentNullDelegate;
            private static ArgumentExceptionCallback argumentOutOfRangeDelegate;
            [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterExceptionCallbacks_Core_IDS")]
            public static extern void RegisterExceptionCallbacks(ExceptionCallback p0, ExceptionCallback p1, ExceptionCallback p2, ExceptionCallback p3, ExceptionCallback p4, ExceptionCallback p5, ExceptionCallback p6, ExceptionCallback p7, ExceptionCallback p8, ExceptionCallback p9, ExceptionCallback p10);
            [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_Core_IDS")]
            public static extern void RegisterArgumentExceptionCallbacks(ArgumentExceptionCallback p0, ArgumentExceptionCallback p1, ArgumentExceptionCallback p2);

            /// <summary>
            /// Each setter first takes any exception already pending on this thread and uses it as
            /// the new exception's InnerException. A second native error thus wraps the first
            /// instead of tripping SetPendingException's guard. Example: with an IOException
            /// pending, TakePendingException drops the counter by 1 and SetPendingException raises
            /// it by 1. The count ends where it began, with the ApplicationException wrapping the
            /// IOException.
            /// </summary>
            private static void SetPendingApplicationException(string message) {
              PendingExceptionState.SetPendingException(new global::System.ApplicationException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingArithmeticException(string message) {
              PendingExceptionState.SetPendingException(new global::System.ArithmeticException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingDivideByZeroException(string message) {
              PendingExceptionState.SetPendingException(new global::System.DivideByZeroException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingIndexOutOfRangeException(string message) {
              PendingExceptionState.SetPendingException(new global::System.IndexOutOfRangeException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingInvalidCastException(string message) {
              PendingExceptionState.SetPendingException(new global::System.InvalidCastException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingInvalidOperationException(string message) {
              PendingExceptionState.SetPendingException(new global::System.InvalidOperationException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingIOException(string message) {
              PendingExceptionState.SetPendingException(new global::System.IO.IOException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingNullReferenceException(string message) {
              PendingExceptionState.SetPendingException(new global::System.NullReferenceException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingOutOfMemoryException(string message) {
              PendingExceptionState.SetPendingException(new global::System.OutOfMemoryException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingOverflowException(string message) {
              PendingExceptionState.SetPendingException(new global::System.OverflowException(message, PendingExceptionState.TakePendingException()));
            }
            private static void SetPendingSystemException(string message) {
              PendingExceptionState.SetPendingException(new global::System.SystemException(message, PendingExceptionState.TakePendingException()));
            }
            /// <summary>
            /// ArgumentException's constructor takes message, paramName and inner, in that order.
            /// It is the only argument variant here that keeps the previous exception as a real
            /// InnerException.
            /// </summary>
            private static void SetPendingArgumentException(string message, string paramName) {
              PendingExceptionState.SetPendingException(new global::System.ArgumentException(message, paramName, PendingExceptionState.TakePendingException()));
            }
            /// <summary>
            /// ArgumentNullException takes paramName first and then message, and offers no
            /// inner-exception overload here. Any previous pending exception is therefore folded
            /// into the text instead. The message becomes message plus resource string 74492 plus
            /// the inner exception's Message, and the inner object itself is dropped.
            /// </summary>
            private static void SetPendingArgumentNullException(string message, string paramName) {
              global::System.Exception innerException = PendingExceptionState.TakePendingException();
              if (innerException != null) {
                message = string.Concat(message, GetResourceString(74492), innerException.Message);
              }
              PendingExceptionState.SetPendingException(new global::System.ArgumentNullException(paramName, message));
            }
            /// <summary>
            /// Same folding as the null case: ArgumentOutOfRangeException(paramName, message) gets
            /// the previous exception's Message appended after resource string 74492. No
            /// InnerException is set.
            /// </summary>
            private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
              global::System.Exception innerException = PendingExceptionState.TakePendingException();
              if (innerException != null) {
                message = string.Concat(message, GetResourceString(74492), innerException.Message);
              }
              PendingExceptionState.SetPendingException(new global::System.ArgumentOutOfRangeException(paramName, message));
            }
            /// <summary>
            /// The fourteen delegates are created once and stored before registration. The two
            /// register calls split them by delegate shape: eleven take only a message, and three
            /// also take a parameter name.
            /// </summary>
            static ExceptionHelper() {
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
              RegisterExceptionCallbacks(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
              RegisterArgumentExceptionCallbacks(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
            }
            /// <summary>
            /// Fetches text by numeric id through ResourceLookup.ResourceLookup.GetString and casts
            /// the result to string. PendingExceptionState has its own copy of this method.
            /// </summary>
            private static string GetResourceString(int id) {
              return (string)ResourceLookup.ResourceLookup.GetString(id);
            }
            /// <summary>
            /// The string parameters of these delegates carry no MarshalAs. The native message
            /// therefore arrives through default ANSI (LPStr) marshaling and is copied into a
            /// managed string before the method runs.
            /// </summary>
            public delegate void ExceptionCallback(string message);
            public delegate void ArgumentExceptionCallback(string message, string paramName);
        }
        /// <summary>
        /// Holds the exception that native callbacks record until TakePendingException removes it.
        /// The slot is per thread, but the counter is shared by all threads. A positive count alone
        /// therefore does not mean the current thread has anything pending.
        /// </summary>
        public class PendingExceptionState {
            /// <summary>
            /// ThreadStatic gives each thread its own slot, starting as null on every thread. A
            /// callback on one thread never overwrites an exception parked on another.
            /// </summary>
            [System.ThreadStatic]
            private static System.Exception pendingException;
            /// <summary>
            /// Changed only inside lock (exceptionsLock), so increments and decrements from
            /// different threads do not lose updates.
            /// </summary>
            private static int numExceptionsPending;
            private static object exceptionsLock;

            /// <summary>
            /// True only when the shared count is positive and this thread's own slot is non-null.
            /// Example: with one exception pending on another thread, the count is 1 but this
            /// thread's slot is null, so Pending is false here.
            /// </summary>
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
            /// <summary>
            /// Takes an object but casts it to Exception, so passing anything else throws
            /// InvalidCastException at the assignment. At most one exception can wait per thread. A
            /// second call before TakePendingException is rejected by the check below, and the
            /// first exception remains pending.
            /// </summary>
            public static void SetPendingException(object exception) {
              if (pendingException != null) {
                // The thrown ApplicationException's message is built from resource strings 74532
                // and 74712 around the already-pending exception's text. The rejected new
                // exception is attached as its InnerException. This throw happens inside whatever
                // callback called SetPendingException.
                throw new global::System.ApplicationException(string.Concat(GetResourceString(74532), pendingException.ToString(), GetResourceString(74712)), (global::System.Exception)exception);
              }
              pendingException = (global::System.Exception)exception;
              lock (exceptionsLock) {
                numExceptionsPending++;
              }
            }
            /// <summary>
            /// Returns null when nothing is pending on this thread. Otherwise it clears the slot
            /// and decrements the shared count, so each pending exception is handed out exactly
            /// once.
            /// </summary>
            public static System.Exception TakePendingException() {
              System.Exception exception = null;
              if (numExceptionsPending > 0) {
                if (pendingException != null) {
                  exception = pendingException;
                  pendingException = null;
                  lock (exceptionsLock) {
                    numExceptionsPending--;
                  }
                }
              }
              return exception;
            }
            /// <summary>
            /// The lock object is created in the static constructor, so it exists before
            /// SetPendingException or TakePendingException can lock on it.
            /// </summary>
            static PendingExceptionState() {
              exceptionsLock = new object();
            }
            private static string GetResourceString(int id) {
              return (string)ResourceLookup.ResourceLookup.GetString(id);
            }
        }
        /// <summary>
        /// Gives the DLL a way to build managed strings from native char text. CreateString just
        /// returns its argument; the conversion is done by the marshaler on both sides. The
        /// incoming ANSI text becomes a managed string, and the returned string is handed back to
        /// native code in a buffer the marshaler allocates with CoTaskMemAlloc.
        /// </summary>
        protected class StringCallback {
            private static StringDelegate stringDelegate;
            [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterStringCallback_Core_IDS")]
            public static extern void RegisterStringCallback(StringDelegate p0);
            private static string CreateString(string cString) {
              return cString;
            }
            static StringCallback() {
              // Stored in a static field before registration so the delegate outlives the function
              // pointer the DLL keeps.
              stringDelegate = new StringDelegate(CreateString);
              RegisterStringCallback(stringDelegate);
            }
            public delegate string StringDelegate(string message);
        }
        /// <summary>
        /// Gives the DLL two ways to turn wide-character buffers into managed strings: one for
        /// 2-byte UTF-16 units and one for 4-byte UTF-32 units. In both, length counts units, not
        /// bytes.
        /// </summary>
        protected class WStringCallback {
            private static WStringDelegate wstringUTF16Delegate;
            private static WStringDelegate wstringUTF32Delegate;
            [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterWStringCallback_Core_IDS")]
            public static extern void RegisterWStringCallback(WStringDelegate p0, WStringDelegate p1);
            /// <summary>
            /// PtrToStringUni with an explicit length reads exactly that many UTF-16 units and does
            /// not stop at an embedded zero. Example: length 5 reads 10 bytes. A length of 0 yields
            /// an empty string.
            /// </summary>
            public static string ConvertUtf16ToString([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] global::System.IntPtr cString, int length) {
              return Marshal.PtrToStringUni(cString, length);
            }
            /// <summary>
            /// Length counts 4-byte units, so the buffer holds length * 4 bytes: length 3 copies 12
            /// bytes. Encoding.UTF32 decodes them as little-endian UTF-32 and substitutes a
            /// replacement character for invalid code points. A length of 0 returns early without
            /// reading the pointer, while a negative length makes the byte array allocation throw
            /// OverflowException.
            /// </summary>
            public static string ConvertUtf32ToString([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] global::System.IntPtr cString, int length) {
              if (length == 0) {
                return string.Empty;
              }
              byte[] buffer = new byte[length * 4];
              Marshal.Copy(cString, buffer, 0, buffer.Length);
              return Encoding.UTF32.GetString(buffer);
            }
            static WStringCallback() {
              wstringUTF16Delegate = new WStringDelegate(ConvertUtf16ToString);
              wstringUTF32Delegate = new WStringDelegate(ConvertUtf32ToString);
              // The argument order is UTF-16 first and UTF-32 second. The DLL distinguishes the
              // two only by position.
              RegisterWStringCallback(wstringUTF16Delegate, wstringUTF32Delegate);
            }
            /// <summary>
            /// With an LPWStr return, the marshaler hands native code a newly allocated
            /// null-terminated UTF-16 copy of the managed string.
            /// </summary>
            [return: MarshalAs(UnmanagedType.LPWStr)]
            public delegate string WStringDelegate(IntPtr message, int length);
        }
        /// <summary>
        /// Lets the DLL report an application error whose message is a wide-character buffer with
        /// an explicit unit count. It feeds into the same pending-exception slot as
        /// ExceptionHelper.
        /// </summary>
        protected class WStringExceptionCallback {
            private static WStringExceptionDelegate applicationExceptionUTF16Delegate;
            private static WStringExceptionDelegate applicationExceptionUTF32Delegate;
            [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterWStringExceptionCallback_Core_IDS")]
            public static extern void RegisterWStringExceptionCallback(WStringExceptionDelegate p0, WStringExceptionDelegate p1);
            /// <summary>
            /// Decodes the same way as WStringCallback.ConvertUtf32ToString: length * 4 bytes as
            /// UTF-32, with an empty string for length 0.
            /// </summary>
            public static string ReadUtf32String([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] global::System.IntPtr cString, int length) {
              if (length == 0) {
                return string.Empty;
              }
              byte[] buffer = new byte[length * 4];
              Marshal.Copy(cString, buffer, 0, buffer.Length);
              return Encoding.UTF32.GetString(buffer);
            }
            /// <summary>
            /// Converts the UTF-16 buffer through WStringCallback.ConvertUtf16ToString and takes
            /// any exception already pending as the inner exception. It then parks the new
            /// ApplicationException, exactly as ExceptionHelper's setters do.
            /// </summary>
            private static void SetPendingApplicationExceptionUtf16([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] global::System.IntPtr cString, int length) {
              PendingExceptionState.SetPendingException(new global::System.ApplicationException(NativeMethods.WStringCallback.ConvertUtf16ToString(cString, length), PendingExceptionState.TakePendingException()));
            }
            /// <summary>
            /// Same chaining as the UTF-16 version, but the message is decoded as UTF-32 through
            /// WStringCallback.ConvertUtf32ToString. A zero length gives an ApplicationException
            /// with an empty message.
            /// </summary>
            private static void SetPendingApplicationExceptionUtf32([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] global::System.IntPtr cString, int length) {
              PendingExceptionState.SetPendingException(new global::System.ApplicationException(NativeMethods.WStringCallback.ConvertUtf32ToString(cString, length), PendingExceptionState.TakePendingException()));
            }
            /// <summary>
            /// Both delegates are stored before registration and passed UTF-16 first, UTF-32
            /// second. This matches the position order used by WStringCallback.
            /// </summary>
            static WStringExceptionCallback() {
              applicationExceptionUTF16Delegate = new WStringExceptionDelegate(SetPendingApplicationExceptionUtf16);
              applicationExceptionUTF32Delegate = new WStringExceptionDelegate(SetPendingApplicationExceptionUtf32);
              RegisterWStringExceptionCallback(applicationExceptionUTF16Delegate, applicationExceptionUTF32Delegate);
            }
            [return: MarshalAs(UnmanagedType.LPWStr)]
            public delegate void WStringExceptionDelegate(IntPtr message, int length);
        }
    }
}
