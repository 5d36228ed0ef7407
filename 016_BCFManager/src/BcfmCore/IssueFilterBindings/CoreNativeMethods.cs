/*
 * Declares the managed entry points into BCFMCore.dll for issue filtering: exception and
 * dropdown-pair objects, an index vector, an id-to-text map, filter rules, saved filters, the
 * presenter and controller, filter values, and callback objects. It also installs the callbacks
 * that native code uses to hand strings and errors back to managed code. The class has an explicit
 * static constructor, so the first use of any member, including an extern method, runs it. That
 * constructor creates one instance of each nested callback class, and their own static
 * constructors build delegates and register them with the library before any native work happens.
 * A native error comes back through those delegates as a managed exception parked per thread in
 * PendingExceptionManager, chained onto any earlier one, until TakePendingException hands it out.
 */
namespace BcfmCore.IssueFilterBindings {
using System;
using System.Runtime.InteropServices;

internal partial class CoreNativeMethods {
  internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
  /// <summary>
  /// Each of these four fields holds an instance created in the static constructor. The instances
  /// carry no state of their own. Creating them forces the nested classes' static constructors to
  /// run, and those constructors do the native registration.
  /// </summary>
  protected static ExceptionCallbacks swigExceptionHelper = null;
  protected static StringCallbacks swigStringHelper = null;
  protected static WStringCallbacks swigWStringHelper = null;
  protected static WStringExceptionCallbacks swigWStringExceptionHelper = null;

  #region DllImports
  /// <summary>
  /// Native constructors, destructors and accessors are exported under unique flat names, so
  /// overloads of one native constructor are told apart by the _SWIG_0, _SWIG_1 suffixes. Functions
  /// named new_ return the raw pointer of a new native object as IntPtr; the caller wraps it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_CoreException__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_CoreException__SWIG_0();

  /// <summary>
  /// Unlike most string parameters in this class, jarg2 has no MarshalAs attribute. It is
  /// marshalled with the default character set rather than as a UTF-16 LPWStr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_CoreException__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_CoreException__SWIG_1(int jarg1, string jarg2);

  /// <summary>
  /// HandleRef pairs the native pointer with its managed wrapper and keeps the wrapper reachable
  /// until the call returns. A finalizer therefore cannot release the native object while this call
  /// is still using it. Every delete_ function in this class takes its object this way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_CoreException")]
  public static extern void CSharp_delete_CoreException(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A string return value is copied into a managed string by the interop marshaller, which then
  /// frees the native buffer with CoTaskMemFree. The native side must therefore return memory that
  /// may be released that way. This result uses the default character set rather than LPWStr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_CoreException_what")]
  public static extern string CSharp_CoreException_what(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the numeric code held by the native exception object as a plain int; no mapping to a
  /// managed enum happens here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_CoreException_GetErrorCode")]
  public static extern int CSharp_CoreException_GetErrorCode(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// DropdownItemPair pairs a uint id (first) with a UTF-16 text (second). It has three
  /// constructors: an empty one, one from an id and a text, and a copy constructor that takes
  /// another pair's handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_DropdownItemPair__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_DropdownItemPair__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_DropdownItemPair__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_DropdownItemPair__SWIG_1(uint jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_DropdownItemPair__SWIG_2")]
  public static extern global::System.IntPtr CSharp_new_DropdownItemPair__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Setters and getters for the pair's two fields go straight through to the native object. The
  /// uint id is passed by value, so any 32-bit unsigned value crosses unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_DropdownItemPair_first_set")]
  public static extern void CSharp_DropdownItemPair_first_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_DropdownItemPair_first_get")]
  public static extern uint CSharp_DropdownItemPair_first_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_DropdownItemPair_second_set")]
  public static extern void CSharp_DropdownItemPair_second_set(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The [return: MarshalAs(LPWStr)] attribute makes the marshaller read the result as UTF-16 and
  /// free the returned buffer after copying it into a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_DropdownItemPair_second_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_DropdownItemPair_second_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Destroys the native pair behind the handle; after this call the wrapper's pointer must not be
  /// used again.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_DropdownItemPair")]
  public static extern void CSharp_delete_DropdownItemPair(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// IssueIndexVector holds uint elements behind a list-style surface. Counts returned by size and
  /// capacity are uint, while positions passed to item and range functions are int, so callers
  /// convert between the two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Clear")]
  public static extern void CSharp_IssueIndexVector_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Add")]
  public static extern void CSharp_IssueIndexVector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// size and capacity are separate queries, so capacity can exceed size after reserve. Only size
  /// tells how many elements getitem and setitem may address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_size")]
  public static extern uint CSharp_IssueIndexVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_capacity")]
  public static extern uint CSharp_IssueIndexVector_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// reserve takes a uint element count; like a list capacity hint, it changes capacity, not the
  /// element count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_reserve")]
  public static extern void CSharp_IssueIndexVector_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Three constructors: empty, a copy of another vector given by handle, and one taking an int
  /// count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueIndexVector__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_IssueIndexVector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueIndexVector__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_IssueIndexVector__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueIndexVector__SWIG_2")]
  public static extern global::System.IntPtr CSharp_new_IssueIndexVector__SWIG_2(int jarg1);

  /// <summary>
  /// getitemcopy and getitem both take an int position and return the uint element by value;
  /// positions run from 0 to size minus 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_getitemcopy")]
  public static extern uint CSharp_IssueIndexVector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_getitem")]
  public static extern uint CSharp_IssueIndexVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// setitem overwrites the element at the int position with the uint value; it does not insert.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_setitem")]
  public static extern void CSharp_IssueIndexVector_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// AddRange appends every element of the second vector, given by handle, to the first. GetRange
  /// returns a pointer to a separate native vector built from a start position and a count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_AddRange")]
  public static extern void CSharp_IssueIndexVector_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_GetRange")]
  public static extern global::System.IntPtr CSharp_IssueIndexVector_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Insert places one uint value at an int position and shifts later elements up. InsertRange does
  /// the same with the contents of another vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Insert")]
  public static extern void CSharp_IssueIndexVector_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_InsertRange")]
  public static extern void CSharp_IssueIndexVector_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// RemoveAt drops one element by position; RemoveRange drops count elements starting at index.
  /// For example, RemoveRange(v, 2, 3) on a vector of 6 leaves elements 0, 1 and 5.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_RemoveAt")]
  public static extern void CSharp_IssueIndexVector_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_RemoveRange")]
  public static extern void CSharp_IssueIndexVector_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes no vector handle: it builds a new native vector from a uint value and an int
  /// count and returns its pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Repeat")]
  public static extern global::System.IntPtr CSharp_IssueIndexVector_Repeat(uint jarg1, int jarg2);

  /// <summary>
  /// The first Reverse overload flips the whole vector; the second flips only the run given by its
  /// two int arguments, position and count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Reverse__SWIG_0")]
  public static extern void CSharp_IssueIndexVector_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Reverse__SWIG_1")]
  public static extern void CSharp_IssueIndexVector_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// SetRange overwrites elements starting at an int position with the contents of a second vector,
  /// without changing the element count for positions already present.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_SetRange")]
  public static extern void CSharp_IssueIndexVector_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Contains, IndexOf and LastIndexOf search by uint value; the two index searches return an int
  /// position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Contains")]
  public static extern bool CSharp_IssueIndexVector_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_IndexOf")]
  public static extern int CSharp_IssueIndexVector_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_LastIndexOf")]
  public static extern int CSharp_IssueIndexVector_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Remove takes a value, not a position, and reports through its bool result whether an element
  /// was removed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueIndexVector_Remove")]
  public static extern bool CSharp_IssueIndexVector_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueIndexVector")]
  public static extern void CSharp_delete_IssueIndexVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// ValuesById maps uint keys to UTF-16 texts. It has an empty constructor and a copy constructor
  /// taking another map's handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_ValuesById__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_ValuesById__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_ValuesById__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_ValuesById__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// size returns the entry count as uint; empty is a separate bool query.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_size")]
  public static extern uint CSharp_ValuesById_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_empty")]
  public static extern bool CSharp_ValuesById_empty(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_Clear")]
  public static extern void CSharp_ValuesById_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getitem reads the text stored under a uint key. setitem writes the text under that key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_getitem")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_ValuesById_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_setitem")]
  public static extern void CSharp_ValuesById_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// ContainsKey tests for a key, Add inserts a key and text, and Remove deletes by key and reports
  /// through its bool whether it did.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_ContainsKey")]
  public static extern bool CSharp_ValuesById_ContainsKey(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_Add")]
  public static extern void CSharp_ValuesById_Add(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_Remove")]
  public static extern bool CSharp_ValuesById_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Iteration is done through an opaque native iterator. create_iterator_begin returns its
  /// pointer, get_next_key takes the map handle and that pointer and yields one uint key, and
  /// destroy_iterator receives the same pair to release it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_create_iterator_begin")]
  public static extern global::System.IntPtr CSharp_ValuesById_create_iterator_begin(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_get_next_key")]
  public static extern uint CSharp_ValuesById_get_next_key(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ValuesById_destroy_iterator")]
  public static extern void CSharp_ValuesById_destroy_iterator(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_ValuesById")]
  public static extern void CSharp_delete_ValuesById(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// RuleValue pairs a uint id with a UTF-16 value text; the setters and getters go straight to the
  /// native fields.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_RuleValue_id_set")]
  public static extern void CSharp_RuleValue_id_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_RuleValue_id_get")]
  public static extern uint CSharp_RuleValue_id_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_RuleValue_value_set")]
  public static extern void CSharp_RuleValue_value_set(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_RuleValue_value_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_RuleValue_value_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The only RuleValue constructor takes both fields at once, so an instance is never created
  /// empty through this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_RuleValue")]
  public static extern global::System.IntPtr CSharp_new_RuleValue(uint jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_RuleValue")]
  public static extern void CSharp_delete_RuleValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// ICommonRule has no constructor here, only a destructor and queries. GetRuleType, GetValueType
  /// and GetOperator return plain ints that the wrapper side interprets.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_ICommonRule")]
  public static extern void CSharp_delete_ICommonRule(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ICommonRule_GetRuleType")]
  public static extern int CSharp_ICommonRule_GetRuleType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ICommonRule_GetValueType")]
  public static extern int CSharp_ICommonRule_GetValueType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// GetValues returns a raw pointer, and GetValueById takes a uint id and also returns a pointer.
  /// Neither call says who owns the object behind it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ICommonRule_GetValues")]
  public static extern global::System.IntPtr CSharp_ICommonRule_GetValues(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ICommonRule_GetValueById")]
  public static extern global::System.IntPtr CSharp_ICommonRule_GetValueById(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// GetIdByValue takes a UTF-16 value and a third object handle and returns a bool result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ICommonRule_GetIdByValue")]
  public static extern bool CSharp_ICommonRule_GetIdByValue(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_ICommonRule_GetOperator")]
  public static extern int CSharp_ICommonRule_GetOperator(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// SavedFilterEntry holds two UTF-16 texts, guid and name, each with a setter and getter; its
  /// constructor takes both.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SavedFilterEntry_guid_set")]
  public static extern void CSharp_SavedFilterEntry_guid_set(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SavedFilterEntry_guid_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_SavedFilterEntry_guid_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SavedFilterEntry_name_set")]
  public static extern void CSharp_SavedFilterEntry_name_set(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SavedFilterEntry_name_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_SavedFilterEntry_name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_SavedFilterEntry")]
  public static extern global::System.IntPtr CSharp_new_SavedFilterEntry([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_SavedFilterEntry")]
  public static extern void CSharp_delete_SavedFilterEntry(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The presenter is built from two UTF-16 strings and is thereafter addressed only through the
  /// handle returned here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueFilterPresenter")]
  public static extern global::System.IntPtr CSharp_new_IssueFilterPresenter([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueFilterPresenter")]
  public static extern void CSharp_delete_IssueFilterPresenter(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// These calls hand the presenter other native objects by handle: the list of project filters,
  /// the filter to select, or the values to select. Ownership after the call is not stated by these
  /// declarations.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SetAvailableProjectFilters")]
  public static extern void CSharp_IssueFilterPresenter_SetAvailableProjectFilters(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SelectProjectFilter")]
  public static extern void CSharp_IssueFilterPresenter_SelectProjectFilter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SelectFilterValues")]
  public static extern void CSharp_IssueFilterPresenter_SelectFilterValues(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// UnselectSelectedFilter, UpdateProjectFilter and UpdateView change or refresh presenter state;
  /// only UpdateProjectFilter takes a second object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_UnselectSelectedFilter")]
  public static extern void CSharp_IssueFilterPresenter_UnselectSelectedFilter(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_UpdateProjectFilter")]
  public static extern void CSharp_IssueFilterPresenter_UpdateProjectFilter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_UpdateView")]
  public static extern void CSharp_IssueFilterPresenter_UpdateView(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// SetCustomSelectLabels passes two UTF-16 label texts that the presenter receives for its own
  /// use; as with any LPWStr argument, they are only valid during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SetCustomSelectLabels")]
  public static extern void CSharp_IssueFilterPresenter_SetCustomSelectLabels(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// The four label getters each return a fresh managed copy of UTF-16 text, so repeated calls give
  /// separate string objects with the same content.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDeleteButtonLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetDeleteButtonLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetResetButtonLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetResetButtonLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetSaveButtonLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetSaveButtonLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetOKButtonLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetOKButtonLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The enabled-state queries for the delete, reset, save and OK buttons return bool and take no
  /// arguments besides the presenter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsDeleteButtonEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsDeleteButtonEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsResetButtonEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsResetButtonEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsSaveButtonEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsSaveButtonEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsOKButtonEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsOKButtonEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Deadline label text and enabled state follow the same getter pattern as the buttons.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDeadlineLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetDeadlineLabel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsDeadlineEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsDeadlineEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The deadline is exchanged as an unsigned count of days, so it has no negative values and zero
  /// is its lowest value. ClearDeadline removes it without passing a value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SetDeadlineInDaysSinceEpoch")]
  public static extern void CSharp_IssueFilterPresenter_SetDeadlineInDaysSinceEpoch(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDeadlineInDaysSinceEpoch")]
  public static extern uint CSharp_IssueFilterPresenter_GetDeadlineInDaysSinceEpoch(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_ClearDeadline")]
  public static extern void CSharp_IssueFilterPresenter_ClearDeadline(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Saved filters are read by position: the count comes back as uint, and the guid and name
  /// getters take a uint position from 0 to count minus 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetAvailableSavedFilterCount")]
  public static extern uint CSharp_IssueFilterPresenter_GetAvailableSavedFilterCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetAvailableSavedFilterGuidAt")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetAvailableSavedFilterGuidAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetAvailableSavedFilterNameAt")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetAvailableSavedFilterNameAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Returns the guid text of the currently selected saved filter, read the same way as the guids
  /// listed by position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetSelectedSavedFilterGuid")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetSelectedSavedFilterGuid(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Dropdown calls take a uint that picks which dropdown is meant. GetDropdownItemAt adds a second
  /// uint for the item position, from 0 to GetDropdownItemsCount minus 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDropdownLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetDropdownLabel(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsDropdownEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsDropdownEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDropdownItemsCount")]
  public static extern uint CSharp_IssueFilterPresenter_GetDropdownItemsCount(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Dropdown items come back as raw pointers, either by position or by matching a UTF-16 value
  /// text; no ownership is stated for these results.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDropdownItemAt")]
  public static extern global::System.IntPtr CSharp_IssueFilterPresenter_GetDropdownItemAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDropdownItemByValue")]
  public static extern global::System.IntPtr CSharp_IssueFilterPresenter_GetDropdownItemByValue(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Selection is readable as a uint id or as value text, and settable by id only, through
  /// SetDropdownSelectedId's third argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDropdownSelectedId")]
  public static extern uint CSharp_IssueFilterPresenter_GetDropdownSelectedId(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetDropdownSelectedValue")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetDropdownSelectedValue(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SetDropdownSelectedId")]
  public static extern void CSharp_IssueFilterPresenter_SetDropdownSelectedId(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// Checkboxes are addressed by a uint checkbox number like the dropdowns; SetCheckBoxChecked
  /// takes the new state as its bool third argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetCheckBoxLabel")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetCheckBoxLabel(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsCheckBoxEnabled")]
  public static extern bool CSharp_IssueFilterPresenter_IsCheckBoxEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_IsCheckBoxChecked")]
  public static extern bool CSharp_IssueFilterPresenter_IsCheckBoxChecked(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SetCheckBoxChecked")]
  public static extern void CSharp_IssueFilterPresenter_SetCheckBoxChecked(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3);

  /// <summary>
  /// These three getters are static in the native library, so they take no presenter handle. Their
  /// uint ids are the same for every presenter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetIdDropdownItemAll")]
  public static extern uint CSharp_IssueFilterPresenter_GetIdDropdownItemAll();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetIdDropdownItemUnassigned")]
  public static extern uint CSharp_IssueFilterPresenter_GetIdDropdownItemUnassigned();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetIdDropdownItemNoSelection")]
  public static extern uint CSharp_IssueFilterPresenter_GetIdDropdownItemNoSelection();

  /// <summary>
  /// GetEventCaller returns a pointer to the presenter's caller object. SetEventCallback installs a
  /// callback object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetEventCaller")]
  public static extern global::System.IntPtr CSharp_IssueFilterPresenter_GetEventCaller(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_SetEventCallback")]
  public static extern void CSharp_IssueFilterPresenter_SetEventCallback(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// TrackAnalyticsEvent forwards an int event code to the presenter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_TrackAnalyticsEvent")]
  public static extern void CSharp_IssueFilterPresenter_TrackAnalyticsEvent(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// GetGuiStringAll and GetGuiStringUnassigned return UTF-16 texts for display.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetGuiStringAll")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetGuiStringAll(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterPresenter_GetGuiStringUnassigned")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterPresenter_GetGuiStringUnassigned(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The controller takes the presenter's handle plus three strings marshalled with the default
  /// character set, not LPWStr like the presenter's own constructor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueFilterController")]
  public static extern global::System.IntPtr CSharp_new_IssueFilterController(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueFilterController")]
  public static extern void CSharp_delete_IssueFilterController(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// InitializeView takes an int argument; UpdateView takes only the controller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_InitializeView")]
  public static extern void CSharp_IssueFilterController_InitializeView(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_UpdateView")]
  public static extern void CSharp_IssueFilterController_UpdateView(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A filter is selected either by a UTF-16 project key or by a filter-values object given by
  /// handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_SelectFilterForProject")]
  public static extern void CSharp_IssueFilterController_SelectFilterForProject(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_SelectFilterForFilterValues")]
  public static extern void CSharp_IssueFilterController_SelectFilterForFilterValues(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// DeleteProjectFilter takes a UTF-16 key, ResetProjectFilterToDefaults takes nothing, and
  /// SaveFilterProject takes a UTF-16 text and a bool flag.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_DeleteProjectFilter")]
  public static extern void CSharp_IssueFilterController_DeleteProjectFilter(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_ResetProjectFilterToDefaults")]
  public static extern void CSharp_IssueFilterController_ResetProjectFilterToDefaults(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_SaveFilterProject")]
  public static extern void CSharp_IssueFilterController_SaveFilterProject(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, bool jarg3);

  /// <summary>
  /// Returns the controller's current filter values as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_GetSelectedIssueFilterValues")]
  public static extern global::System.IntPtr CSharp_IssueFilterController_GetSelectedIssueFilterValues(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// This FilterIssues is static in the native library: it takes an int first and two object
  /// handles, and no controller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterController_FilterIssues")]
  public static extern void CSharp_IssueFilterController_FilterIssues(int jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Event-argument objects for panel refresh and analytics each expose one uint field with a
  /// setter and getter, plus a parameterless constructor and a destructor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_RefreshIssueFilterPanelEventArgs__refreshHint_set")]
  public static extern void CSharp_RefreshIssueFilterPanelEventArgs__refreshHint_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_RefreshIssueFilterPanelEventArgs__refreshHint_get")]
  public static extern uint CSharp_RefreshIssueFilterPanelEventArgs__refreshHint_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_RefreshIssueFilterPanelEventArgs")]
  public static extern global::System.IntPtr CSharp_new_RefreshIssueFilterPanelEventArgs();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_RefreshIssueFilterPanelEventArgs")]
  public static extern void CSharp_delete_RefreshIssueFilterPanelEventArgs(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_TrackIssueFilterAnalyticsEventArgs__analyticEvent_set")]
  public static extern void CSharp_TrackIssueFilterAnalyticsEventArgs__analyticEvent_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_TrackIssueFilterAnalyticsEventArgs__analyticEvent_get")]
  public static extern uint CSharp_TrackIssueFilterAnalyticsEventArgs__analyticEvent_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_TrackIssueFilterAnalyticsEventArgs")]
  public static extern global::System.IntPtr CSharp_new_TrackIssueFilterAnalyticsEventArgs();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_TrackIssueFilterAnalyticsEventArgs")]
  public static extern void CSharp_delete_TrackIssueFilterAnalyticsEventArgs(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// SelectedIssueFilterRules has an empty constructor and a copy constructor taking another
  /// instance's handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_SelectedIssueFilterRules__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_SelectedIssueFilterRules__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_SelectedIssueFilterRules__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_SelectedIssueFilterRules__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_SelectedIssueFilterRules")]
  public static extern void CSharp_delete_SelectedIssueFilterRules(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// GetFilterRules returns the whole rule collection as a pointer; GetFilterRule picks one rule by
  /// int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetFilterRules")]
  public static extern global::System.IntPtr CSharp_SelectedIssueFilterRules_GetFilterRules(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetFilterRule")]
  public static extern global::System.IntPtr CSharp_SelectedIssueFilterRules_GetFilterRule(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// CreateFilterRule takes three ints and returns the new rule's pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_CreateFilterRule")]
  public static extern global::System.IntPtr CSharp_SelectedIssueFilterRules_CreateFilterRule(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The three GetFilterValue overloads differ by value type (bool, double, UTF-16 string). In
  /// each, the third argument has the same type as the result, and the suffix selects the native
  /// overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_0")]
  public static extern bool CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// Each SetFilterValue overload stores a value of its type for the rule picked by the int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_0")]
  public static extern void CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_1")]
  public static extern double CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_1")]
  public static extern void CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, double jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_2")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_SelectedIssueFilterRules_GetFilterValue__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_2")]
  public static extern void CSharp_SelectedIssueFilterRules_SetFilterValue__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// GetFilterValueId takes a rule int, a UTF-16 value and a uint, and returns a uint id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetFilterValueId")]
  public static extern uint CSharp_SelectedIssueFilterRules_GetFilterValueId(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, uint jarg4);

  /// <summary>
  /// GetRuleValueById is the reverse lookup: it takes a rule int and a uint id and returns the
  /// matching UTF-16 text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_GetRuleValueById")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_SelectedIssueFilterRules_GetRuleValueById(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// ConvertFromFilterValues and ConvertToFilterValues move data between the rules object and other
  /// native objects passed by handle: three extra handles in one direction, two in the other.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_ConvertFromFilterValues")]
  public static extern void CSharp_SelectedIssueFilterRules_ConvertFromFilterValues(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_SelectedIssueFilterRules_ConvertToFilterValues")]
  public static extern void CSharp_SelectedIssueFilterRules_ConvertToFilterValues(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// IssueFilterValues has only a parameterless constructor; every field is then set through the
  /// accessors below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueFilterValues")]
  public static extern global::System.IntPtr CSharp_new_IssueFilterValues();

  /// <summary>
  /// The favorite set is exchanged as a uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetFavoriteSet")]
  public static extern uint CSharp_IssueFilterValues_GetFavoriteSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetFavoriteSet")]
  public static extern void CSharp_IssueFilterValues_SetFavoriteSet(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Search text is UTF-16 in both directions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetSearchText")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterValues_GetSearchText(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetSearchText")]
  public static extern void CSharp_IssueFilterValues_SetSearchText(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Each bool flag has an Is getter and a Set setter that go straight to the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsSearchComments")]
  public static extern bool CSharp_IssueFilterValues_IsSearchComments(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetSearchComments")]
  public static extern void CSharp_IssueFilterValues_SetSearchComments(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsShowActive")]
  public static extern bool CSharp_IssueFilterValues_IsShowActive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetShowActive")]
  public static extern void CSharp_IssueFilterValues_SetShowActive(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsShowResolved")]
  public static extern bool CSharp_IssueFilterValues_IsShowResolved(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetShowResolved")]
  public static extern void CSharp_IssueFilterValues_SetShowResolved(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsShowClosed")]
  public static extern bool CSharp_IssueFilterValues_IsShowClosed(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetShowClosed")]
  public static extern void CSharp_IssueFilterValues_SetShowClosed(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsShowToApprove")]
  public static extern bool CSharp_IssueFilterValues_IsShowToApprove(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetShowToApprove")]
  public static extern void CSharp_IssueFilterValues_SetShowToApprove(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsHideInvisibleForAll")]
  public static extern bool CSharp_IssueFilterValues_IsHideInvisibleForAll(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetHideInvisibleForAll")]
  public static extern void CSharp_IssueFilterValues_SetHideInvisibleForAll(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Area, milestone, label, type, the two custom fields and priority are stored as int indexes,
  /// each with its own getter and setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetAreaIndex")]
  public static extern int CSharp_IssueFilterValues_GetAreaIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetAreaIndex")]
  public static extern void CSharp_IssueFilterValues_SetAreaIndex(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetMilestoneIndex")]
  public static extern int CSharp_IssueFilterValues_GetMilestoneIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetMilestoneIndex")]
  public static extern void CSharp_IssueFilterValues_SetMilestoneIndex(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetLabelIndex")]
  public static extern int CSharp_IssueFilterValues_GetLabelIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetLabelIndex")]
  public static extern void CSharp_IssueFilterValues_SetLabelIndex(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetTypeIndex")]
  public static extern int CSharp_IssueFilterValues_GetTypeIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetTypeIndex")]
  public static extern void CSharp_IssueFilterValues_SetTypeIndex(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetCustom1Index")]
  public static extern int CSharp_IssueFilterValues_GetCustom1Index(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetCustom1Index")]
  public static extern void CSharp_IssueFilterValues_SetCustom1Index(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetCustom2Index")]
  public static extern int CSharp_IssueFilterValues_GetCustom2Index(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetCustom2Index")]
  public static extern void CSharp_IssueFilterValues_SetCustom2Index(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetPriorityIndex")]
  public static extern int CSharp_IssueFilterValues_GetPriorityIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetPriorityIndex")]
  public static extern void CSharp_IssueFilterValues_SetPriorityIndex(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// The priority and deadline operators are exchanged as ints alongside their values; the deadline
  /// value itself is a uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetPriorityOperator")]
  public static extern int CSharp_IssueFilterValues_GetPriorityOperator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetPriorityOperator")]
  public static extern void CSharp_IssueFilterValues_SetPriorityOperator(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetDeadline")]
  public static extern uint CSharp_IssueFilterValues_GetDeadline(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetDeadline")]
  public static extern void CSharp_IssueFilterValues_SetDeadline(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetDeadlineOperator")]
  public static extern int CSharp_IssueFilterValues_GetDeadlineOperator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetDeadlineOperator")]
  public static extern void CSharp_IssueFilterValues_SetDeadlineOperator(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Approval, assigned-to and created-by emails are UTF-16 texts with getters and setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetApprovalEmail")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterValues_GetApprovalEmail(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetApprovalEmail")]
  public static extern void CSharp_IssueFilterValues_SetApprovalEmail(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetAssignedToEmail")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterValues_GetAssignedToEmail(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetAssignedToEmail")]
  public static extern void CSharp_IssueFilterValues_SetAssignedToEmail(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_GetCreatedByEmail")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CSharp_IssueFilterValues_GetCreatedByEmail(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_SetCreatedByEmail")]
  public static extern void CSharp_IssueFilterValues_SetCreatedByEmail(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// IsDifferentThan compares the first values object with the second, given by handle, and returns
  /// a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterValues_IsDifferentThan")]
  public static extern bool CSharp_IssueFilterValues_IsDifferentThan(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueFilterValues")]
  public static extern void CSharp_delete_IssueFilterValues(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// IssueFiltering is exposed only through its destructor and an instance FilterIssues taking two
  /// more object handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueFiltering")]
  public static extern void CSharp_delete_IssueFiltering(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFiltering_FilterIssues")]
  public static extern void CSharp_IssueFiltering_FilterIssues(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// IssueFilterCallback has Run and TrackAnalyticsEvent, each paired with an entry point carrying
  /// the SwigExplicitIssueFilterCallback suffix; all four take two handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueFilterCallback")]
  public static extern void CSharp_delete_IssueFilterCallback(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCallback_Run")]
  public static extern void CSharp_IssueFilterCallback_Run(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCallback_RunSwigExplicitIssueFilterCallback")]
  public static extern void CSharp_IssueFilterCallback_RunSwigExplicitIssueFilterCallback(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCallback_TrackAnalyticsEvent")]
  public static extern void CSharp_IssueFilterCallback_TrackAnalyticsEvent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCallback_TrackAnalyticsEventSwigExplicitIssueFilterCallback")]
  public static extern void CSharp_IssueFilterCallback_TrackAnalyticsEventSwigExplicitIssueFilterCallback(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueFilterCallback")]
  public static extern global::System.IntPtr CSharp_new_IssueFilterCallback();

  /// <summary>
  /// director_connect passes two managed delegates to native code as function pointers. Whatever
  /// holds those delegates must keep them reachable for as long as native code may call them,
  /// because a collected delegate leaves a dangling pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCallback_director_connect")]
  public static extern void CSharp_IssueFilterCallback_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IssueFilterCallback.SwigDelegateIssueFilterCallback_0 delegate0, IssueFilterCallback.SwigDelegateIssueFilterCallback_1 delegate1);

  /// <summary>
  /// IssueFilterCaller holds a callback set by handle and cleared by ResetCallback or
  /// DeleteCallback.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_new_IssueFilterCaller")]
  public static extern global::System.IntPtr CSharp_new_IssueFilterCaller();

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_delete_IssueFilterCaller")]
  public static extern void CSharp_delete_IssueFilterCaller(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCaller_DeleteCallback")]
  public static extern void CSharp_IssueFilterCaller_DeleteCallback(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCaller_SetCallback")]
  public static extern void CSharp_IssueFilterCaller_SetCallback(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCaller_ResetCallback")]
  public static extern void CSharp_IssueFilterCaller_ResetCallback(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Both Call overloads take the caller and one object handle; the suffix selects the native
  /// overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCaller_Call__SWIG_0")]
  public static extern void CSharp_IssueFilterCaller_Call__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_IssueFilterCaller_Call__SWIG_1")]
  public static extern void CSharp_IssueFilterCaller_Call__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// A static string comparison: both arguments are UTF-16 and the int result comes back directly,
  /// with no object handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="CSharp_StringHelpersW_CompareUnderscoreAwareCI")]
  public static extern int CSharp_StringHelpersW_CompareUnderscoreAwareCI([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);
  #endregion

  /// <summary>
  /// NoInlining keeps this constructor a distinct method. The runtime runs it before the first use
  /// of any static member, extern ones included, so callback registration always precedes the first
  /// native call.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static CoreNativeMethods() {
    // Runs the shared bootstrap before any nested helper is created, so everything after it can
    // rely on it.
    EnsureRuntimeLoaded();
    // Creating an ExceptionCallbacks instance forces its static constructor, which registers the
    // exception delegates; the same holds for the three string helpers that follow.
    swigExceptionHelper = new ExceptionCallbacks();
    swigStringHelper = new StringCallbacks();
    swigWStringHelper = new WStringCallbacks();
    swigWStringExceptionHelper = new WStringExceptionCallbacks();
  }

  /// <summary>
  /// An instance constructor exists, but all members used here are static, so creating instances
  /// adds no state.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public CoreNativeMethods() {
    EnsureRuntimeLoaded();
    InitializeInstance(this);
  }

  /// <summary>
  /// The same bootstrap wrapper appears in every nested class, so each static constructor can call
  /// it without reaching out to another type.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsureRuntimeLoaded() {
    global::RuntimeSupport.Bootstrapper.Initialize();
  }

  protected partial class ExceptionCallbacks {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

    /// <summary>
    /// Registers eleven message-only exception delegates in one call; the order of the parameters
    /// must match the native registration function's order exactly.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterExceptionCallbacks_Core_IssueFilter")]
    public static extern void SWIGRegisterExceptionCallbacks_Core_IssueFilter(ExceptionMessageCallback applicationDelegate, ExceptionMessageCallback arithmeticDelegate, ExceptionMessageCallback divideByZeroDelegate, ExceptionMessageCallback indexOutOfRangeDelegate, ExceptionMessageCallback invalidCastDelegate, ExceptionMessageCallback invalidOperationDelegate, ExceptionMessageCallback ioDelegate, ExceptionMessageCallback nullReferenceDelegate, ExceptionMessageCallback outOfMemoryDelegate, ExceptionMessageCallback overflowDelegate, ExceptionMessageCallback systemDelegate);

    /// <summary>
    /// Registers the three delegates that receive both a message and a parameter name.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_Core_IssueFilter")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_Core_IssueFilter(ArgumentExceptionCallback argumentDelegate, ArgumentExceptionCallback argumentNullDelegate, ArgumentExceptionCallback argumentOutOfRangeDelegate);

    /// <summary>
    /// Static fields keep each delegate reachable for the life of the process. Native code keeps
    /// only the function pointers, so without these references the garbage collector could reclaim
    /// a delegate and a later error report would call freed code.
    /// </summary>
    private static ExceptionMessageCallback applicationDelegate;
    private static ExceptionMessageCallback arithmeticDelegate;
    private static ExceptionMessageCallback divideByZeroDelegate;
    private static ExceptionMessageCallback indexOutOfRangeDelegate;
    private static ExceptionMessageCallback invalidCastDelegate;
    private static ExceptionMessageCallback invalidOperationDelegate;
    private static ExceptionMessageCallback ioDelegate;
    private static ExceptionMessageCallback nullReferenceDelegate;
    private static ExceptionMessageCallback outOfMemoryDelegate;
    private static ExceptionMessageCallback overflowDelegate;
    private static ExceptionMessageCallback systemDelegate;
    private static ArgumentExceptionCallback argumentDelegate;
    private static ArgumentExceptionCallback argumentNullDelegate;
    private static ArgumentExceptionCallback argumentOutOfRangeDelegate;

    /// <summary>
    /// Each SetPending handler follows one pattern: cast the native message to string, take any
    /// exception already pending on this thread as the inner exception, and park the new one. For
    /// example, two reports in one native call, first an I/O error and then this, end as one
    /// ApplicationException whose InnerException is the IOException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingApplicationException(object message) {
      SetPendingException(new global::System.ApplicationException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Arithmetic failures become ArithmeticException, chaining any earlier pending exception as
    /// inner.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArithmeticException(object message) {
      SetPendingException(new global::System.ArithmeticException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Same pattern for division by zero; the inner exception is null when nothing was pending.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingDivideByZeroException(object message) {
      SetPendingException(new global::System.DivideByZeroException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Native index errors become the managed IndexOutOfRangeException, which differs from the
    /// ArgumentOutOfRangeException path below.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingIndexOutOfRangeException(object message) {
      SetPendingException(new global::System.IndexOutOfRangeException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Same chaining pattern for failed casts.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingInvalidCastException(object message) {
      SetPendingException(new global::System.InvalidCastException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Same chaining pattern for invalid-operation reports.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingInvalidOperationException(object message) {
      SetPendingException(new global::System.InvalidOperationException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// The exception type comes from System.IO and is fully qualified here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingIOException(object message) {
      SetPendingException(new global::System.IO.IOException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// A native null-reference report becomes a managed NullReferenceException carrying the native
    /// message text.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingNullReferenceException(object message) {
      SetPendingException(new global::System.NullReferenceException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Same chaining pattern for out-of-memory reports.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingOutOfMemoryException(object message) {
      SetPendingException(new global::System.OutOfMemoryException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Same chaining pattern for overflow reports.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingOverflowException(object message) {
      SetPendingException(new global::System.OverflowException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// SystemException is the fallback type the native side can pick for errors not mapped to one
    /// of the narrower types above.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingSystemException(object message) {
      SetPendingException(new global::System.SystemException((string)message, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// ArgumentException takes message, parameter name and inner exception in that order, so the
    /// pending exception chains as usual.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentException(object message, object paramName) {
      SetPendingException(new global::System.ArgumentException((string)message, (string)paramName, (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// ArgumentNullException has no constructor taking paramName, message and an inner exception,
    /// so the earlier pending exception cannot be chained. Its message is folded into the text
    /// instead.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentNullException(object message, object paramName) {
      // GetPendingException also clears the pending slot, so the earlier exception is consumed
      // here even though only its message survives.
      global::System.Exception inner = (global::System.Exception)GetPendingException();
      if (inner != null) {
        // Builds message + separator + inner message. For example, with "bad value" and an inner
        // message "read failed", the result is "bad value", then the resource text, then "read
        // failed".
        message = ConcatStrings(message, GetResourceString(74492), GetExceptionMessage(inner));
      }
      // This constructor takes paramName first and message second, the reverse of
      // ArgumentException's order.
      SetPendingException(new global::System.ArgumentNullException((string)paramName, (string)message));
    }

    /// <summary>
    /// Same handling as the null-argument case: ArgumentOutOfRangeException offers no (paramName,
    /// message, inner) constructor either, so the earlier message is appended.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingArgumentOutOfRangeException(object message, object paramName) {
      global::System.Exception inner = (global::System.Exception)GetPendingException();
      if (inner != null) {
        message = ConcatStrings(message, GetResourceString(74492), GetExceptionMessage(inner));
      }
      SetPendingException(new global::System.ArgumentOutOfRangeException((string)paramName, (string)message));
    }

    /// <summary>
    /// Builds one delegate per handler, then registers them in two native calls. The delegates must
    /// be stored in the static fields before registration so they stay alive afterwards.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ExceptionCallbacks() {
      EnsureRuntimeLoaded();
      applicationDelegate = new ExceptionMessageCallback(SetPendingApplicationException);
      arithmeticDelegate = new ExceptionMessageCallback(SetPendingArithmeticException);
      divideByZeroDelegate = new ExceptionMessageCallback(SetPendingDivideByZeroException);
      indexOutOfRangeDelegate = new ExceptionMessageCallback(SetPendingIndexOutOfRangeException);
      invalidCastDelegate = new ExceptionMessageCallback(SetPendingInvalidCastException);
      invalidOperationDelegate = new ExceptionMessageCallback(SetPendingInvalidOperationException);
      ioDelegate = new ExceptionMessageCallback(SetPendingIOException);
      nullReferenceDelegate = new ExceptionMessageCallback(SetPendingNullReferenceException);
      outOfMemoryDelegate = new ExceptionMessageCallback(SetPendingOutOfMemoryException);
      overflowDelegate = new ExceptionMessageCallback(SetPendingOverflowException);
      systemDelegate = new ExceptionMessageCallback(SetPendingSystemException);
      argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
      argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
      argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
      // Registration happens once per process, because a static constructor runs only once.
      SWIGRegisterExceptionCallbacks_Core_IssueFilter(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      SWIGRegisterExceptionArgumentCallbacks_Core_IssueFilter(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }

    /// <summary>
    /// Instances exist only to trigger the static constructor from CoreNativeMethods; they hold
    /// nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ExceptionCallbacks() {
      EnsureRuntimeLoaded();
      InitializeInstance(this);
    }

    /// <summary>
    /// Taking rather than peeking means the chained exception leaves the pending slot as it becomes
    /// the new exception's inner, so the slot is free for SetPendingException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetPendingException() {
      return CoreNativeMethods.PendingExceptionManager.TakePendingException();
    }

    /// <summary>
    /// Delegates to the shared per-thread slot; it throws if this thread already has a pending
    /// exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPendingException(object exception) {
      CoreNativeMethods.PendingExceptionManager.SetPendingException(exception);
    }

    /// <summary>
    /// The id selects resource text from ResourceLookup; the result is returned as object and cast
    /// by the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceString(int id) {
      return global::ResourceLookup.ResourceLookup.GetString(id);
    }

    /// <summary>
    /// Reads Message from an object that must be an Exception; any other type fails the cast.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object exception) {
      return ((global::System.Exception)exception).Message;
    }

    /// <summary>
    /// string.Concat treats a null part as empty, so a missing inner message still yields a string.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object first, object second, object third) {
      return string.Concat((string)first, (string)second, (string)third);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureRuntimeLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    /// <summary>
    /// Delegate shapes the native registration functions expect: a message alone, or a message plus
    /// a parameter name, both marshalled as strings.
    /// </summary>
    public delegate void ExceptionMessageCallback(string message);
    public delegate void ArgumentExceptionCallback(string message, string paramName);
  }

  public partial class PendingExceptionManager {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
    /// <summary>
    /// ThreadStatic gives each thread its own pending exception, so an error raised during one
    /// thread's native call cannot surface on another thread.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// This counter is shared by all threads, unlike the slot above; it counts threads that
    /// currently have an exception parked.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Created in the static constructor so the lock object exists before any increment or
    /// decrement.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// Pending is true only when the shared count is above zero and this thread's own slot is
    /// non-null. A count held by another thread alone gives false.
    /// </summary>
    public static bool Pending {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
    /// A thread may hold only one pending exception. If one is already parked, the method throws at
    /// once: the message is two resource texts around the old exception's text, and the newly
    /// reported exception is the inner one.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetPendingException(object exception) {
      if (pendingException != null) {
        throw new global::System.ApplicationException((string)ConcatStrings(GetResourceString(74532), pendingException.ToString(), GetResourceString(74712)), (global::System.Exception)exception);
      }
      // The slot is set before the count is incremented, so from another thread's view Pending can
      // briefly see the count lag the slot, never the reverse.
      pendingException = (global::System.Exception)exception;
      lock (exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's exception, or null when none is parked. It decrements the
    /// shared count only when something was taken, so an empty take never drives the count below
    /// zero.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::System.Exception TakePendingException() {
      global::System.Exception exception = null;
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
    /// Runs once before any member is used and creates the lock object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PendingExceptionManager() {
      EnsureRuntimeLoaded();
      exceptionsLock = new object();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PendingExceptionManager() {
      EnsureRuntimeLoaded();
      InitializeInstance(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceString(int id) {
      return global::ResourceLookup.ResourceLookup.GetString(id);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object first, object second, object third) {
      return string.Concat((string)first, (string)second, (string)third);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureRuntimeLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }
  }

  protected partial class StringCallbacks {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

    /// <summary>
    /// Registers one delegate through which native code turns its text into a managed string and
    /// receives it back.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterStringCallback_Core_IssueFilter")]
    public static extern void SWIGRegisterStringCallback_Core_IssueFilter(StringCallback stringDelegate);

    /// <summary>
    /// Kept in a static field so the delegate stays reachable while native code holds its function
    /// pointer.
    /// </summary>
    private static StringCallback stringDelegate;

    /// <summary>
    /// Returns its argument unchanged: the interop layer converts the native text on the way in and
    /// marshals the returned string back out per the delegate signature.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string CreateString(object message) {
      return (string)message;
    }

    /// <summary>
    /// Builds the delegate before registering it, so native code never receives a pointer to an
    /// object that is not yet stored.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static StringCallbacks() {
      EnsureRuntimeLoaded();
      stringDelegate = new StringCallback(CreateString);
      SWIGRegisterStringCallback_Core_IssueFilter(stringDelegate);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StringCallbacks() {
      EnsureRuntimeLoaded();
      InitializeInstance(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureRuntimeLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    /// <summary>
    /// The parameter and return value use default string marshalling, not the UTF-16 form used by
    /// the wide-string callbacks below.
    /// </summary>
    public delegate string StringCallback(string message);
  }

  protected partial class WStringCallbacks {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

    /// <summary>
    /// Native code gets two readers: one for UTF-16 buffers and one for UTF-32 buffers; it chooses
    /// which to call based on its wide-character size.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterWStringCallback_Core_IssueFilter")]
    public static extern void SWIGRegisterWStringCallback_Core_IssueFilter(WStringCallback wstringUTF16Delegate, WStringCallback wstringUTF32Delegate);

    /// <summary>
    /// Both delegates are held statically for the same lifetime reason as the other callback
    /// fields.
    /// </summary>
    private static WStringCallback wstringUTF16Delegate;
    private static WStringCallback wstringUTF32Delegate;

    /// <summary>
    /// Reads exactly length UTF-16 code units from the pointer, regardless of embedded nulls. For
    /// example, length 5 reads 10 bytes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string ReadUtf16String([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr message, int length) {
      return (string)PtrToStringUni(message, length);
    }

    /// <summary>
    /// Here length counts UTF-32 code units of 4 bytes each. For example, length 3 copies 12 bytes
    /// and decodes them with Encoding.UTF32, which is little-endian.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string ReadUtf32String([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr message, int length) {
      // A zero length returns at once without touching the pointer, so a null pointer with length
      // 0 is accepted.
      if (length == 0) {
        return string.Empty;
      }
      // Allocates length times 4 bytes, one UTF-32 code unit per 4 bytes.
      byte[] buffer = new byte[length * 4];
      CopyBytes(message, buffer, 0, buffer.Length);
      return (string)GetEncodedString(GetUtf32Encoding(), buffer);
    }

    /// <summary>
    /// Registers both readers with native code once, when the class is first used.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static WStringCallbacks() {
      EnsureRuntimeLoaded();
      wstringUTF16Delegate = new WStringCallback(ReadUtf16String);
      wstringUTF32Delegate = new WStringCallback(ReadUtf32String);
      SWIGRegisterWStringCallback_Core_IssueFilter(wstringUTF16Delegate, wstringUTF32Delegate);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public WStringCallbacks() {
      EnsureRuntimeLoaded();
      InitializeInstance(this);
    }

    /// <summary>
    /// Marshal.PtrToStringUni with an explicit length copies exactly that many characters into a
    /// new managed string.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object PtrToStringUni(global::System.IntPtr pointer, int length) {
      return System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer, length);
    }

    /// <summary>
    /// Marshal.Copy copies length bytes from unmanaged memory into the array starting at
    /// startIndex; the source must hold at least that many readable bytes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CopyBytes(global::System.IntPtr source, object destination, int startIndex, int length) {
      System.Runtime.InteropServices.Marshal.Copy(source, (byte[])destination, startIndex, length);
    }

    /// <summary>
    /// Encoding.UTF32 is the little-endian UTF-32 encoding, so native buffers must use that byte
    /// order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetUtf32Encoding() {
      return System.Text.Encoding.UTF32;
    }

    /// <summary>
    /// Decodes the whole byte array; a trailing partial code unit would be handled by the
    /// encoding's replacement behaviour.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEncodedString(object encoding, object bytes) {
      return ((System.Text.Encoding)encoding).GetString((byte[])bytes);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureRuntimeLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    /// <summary>
    /// The string a reader returns is marshalled back to native code as a UTF-16 buffer, so native
    /// code receives UTF-16 text whichever reader it called.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
    public delegate string WStringCallback(global::System.IntPtr message, int length);
  }

  protected partial class WStringExceptionCallbacks {
    internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

    /// <summary>
    /// Registers two delegates through which native code raises an ApplicationException from a
    /// wide-character message in UTF-16 or UTF-32 form.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("BCFMCore.dll", EntryPoint="SWIGRegisterWStringExceptionCallback_Core_IssueFilter")]
    public static extern void SWIGRegisterWStringExceptionCallback_Core_IssueFilter(WStringExceptionCallback applicationExceptionUTF16Delegate, WStringExceptionCallback applicationExceptionUTF32Delegate);

    /// <summary>
    /// Stored statically so native code's function pointers stay valid for the life of the process.
    /// </summary>
    private static WStringExceptionCallback applicationExceptionUTF16Delegate;
    private static WStringExceptionCallback applicationExceptionUTF32Delegate;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string ReadUtf16String([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr message, int length) {
      return (string)PtrToStringUni(message, length);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string ReadUtf32String([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr message, int length) {
      if (length == 0) {
        return string.Empty;
      }
      byte[] buffer = new byte[length * 4];
      System.Runtime.InteropServices.Marshal.Copy(message, buffer, 0, buffer.Length);
      return (string)GetEncodedString(GetUtf32Encoding(), buffer);
    }

    /// <summary>
    /// Decodes the UTF-16 message with WStringCallbacks' reader, chains any pending exception as
    /// inner, and parks the new ApplicationException.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingApplicationExceptionUtf16([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr message, int length) {
      SetPendingException(new global::System.ApplicationException(CoreNativeMethods.WStringCallbacks.ReadUtf16String(message, length), (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Same as the UTF-16 handler, but reads a UTF-32 buffer of length times 4 bytes through
    /// WStringCallbacks.ReadUtf32String.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetPendingApplicationExceptionUtf32([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.IntPtr message, int length) {
      SetPendingException(new global::System.ApplicationException(CoreNativeMethods.WStringCallbacks.ReadUtf32String(message, length), (global::System.Exception)GetPendingException()));
    }

    /// <summary>
    /// Builds and registers both handlers once, in the same order as the native registration
    /// parameters.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static WStringExceptionCallbacks() {
      EnsureRuntimeLoaded();
      applicationExceptionUTF16Delegate = new WStringExceptionCallback(SetPendingApplicationExceptionUtf16);
      applicationExceptionUTF32Delegate = new WStringExceptionCallback(SetPendingApplicationExceptionUtf32);
      SWIGRegisterWStringExceptionCallback_Core_IssueFilter(applicationExceptionUTF16Delegate, applicationExceptionUTF32Delegate);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public WStringExceptionCallbacks() {
      EnsureRuntimeLoaded();
      InitializeInstance(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object PtrToStringUni(global::System.IntPtr pointer, int length) {
      return System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer, length);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetUtf32Encoding() {
      return System.Text.Encoding.UTF32;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEncodedString(object encoding, object bytes) {
      return ((System.Text.Encoding)encoding).GetString((byte[])bytes);
    }

    /// <summary>
    /// Takes and clears this thread's pending exception, exactly as in ExceptionCallbacks, so both
    /// callback families share one chain.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetPendingException() {
      return CoreNativeMethods.PendingExceptionManager.TakePendingException();
    }

    /// <summary>
    /// Parks the exception in the shared per-thread slot; a second report on this thread before a
    /// take throws.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPendingException(object exception) {
      CoreNativeMethods.PendingExceptionManager.SetPendingException(exception);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureRuntimeLoaded() {
      global::RuntimeSupport.Bootstrapper.Initialize();
    }

    /// <summary>
    /// The message arrives as a raw pointer plus a length, so the handler decodes it rather than
    /// relying on automatic string marshalling.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
    public delegate void WStringExceptionCallback(global::System.IntPtr message, int length);
  }
}
}
