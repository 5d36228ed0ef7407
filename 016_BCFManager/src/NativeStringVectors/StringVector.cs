/*
 * Presents a native vector of strings, reached only through a pointer handle, as a managed
 * IList<string> with the usual enumerable interfaces. Each operation passes the handle and its
 * arguments to a JaltaTraNativeMethods entry point. Most operations then check
 * PendingExceptionHolder and rethrow any exception the native side recorded, so that check must
 * come directly after the call. A wrapper either owns its native vector, and Dispose then deletes
 * it, or borrows a pointer that something else frees. The nested Enumerator2 walks the vector by
 * index and stops once the element count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace NativeStringVectors {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The class keeps no managed copy of the elements, so every read crosses into native code and sees
/// any change made through the same pointer.
/// </summary>
internal class StringVector : IDisposable, IEnumerable, IList<string>
, System.Collections.Generic.ICollection<string>, System.Collections.Generic.IEnumerable<string> {
  /// <summary>
  /// Native vector address, wrapped in a HandleRef so the wrapper stays reachable for the length of
  /// each native call that receives it; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose clears it before deleting, so a
  /// second Dispose does not delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores cPtr unchanged; with cMemoryOwn true the vector is deleted on Dispose, with false it is
  /// left for its owner. GetRange and Repeat pass true for the vectors they receive.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle so another wrapper can be passed to a native call; a null argument
  /// yields a zero handle, and an object that is not a StringVector raises InvalidCastException at
  /// the cast.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static HandleRef GetNativeHandle(object obj) {
    if (obj != null)
      return ((StringVector) obj).swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Runs under a lock on the instance so two threads cannot both see a nonzero handle and both
  /// delete. A borrowed pointer (swigCMemOwn false) is dropped but not deleted. After the first
  /// call the handle is zero, so later calls go straight to SuppressFinalize.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public virtual void Dispose() {
    lock(this)
      {
        if (swigCPtr.Handle != IntPtr.Zero)
        {
          if (swigCMemOwn)
          {
            swigCMemOwn = false;
            JaltaTraInterop.JaltaTraNativeMethods.CSharp_delete_WStringVector(swigCPtr);
          }
          // The handle is zeroed for owned and borrowed vectors alike, so any call made after
          // Dispose passes a zero pointer to native code.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
  }

  public bool IsFixedSize {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  /// <summary>
  /// No index check happens here; reads go through getitem and writes through setitem, which
  /// rethrow any exception the native call recorded.
  /// </summary>
  public string this[int index] {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      return getitem(index);
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Capacity is read from the native vector and cast from uint to int.
  /// </summary>
  public int Capacity {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      return (int) Getcapacity();
    }
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    set {
      // Both sides are widened to long, so a negative value compares below the size and throws
      // before the uint cast could turn it into a huge request. With 5 elements, a value of 3 or
      // -1 throws, while 8 reserves room for 8.
      if ((long) value < (long) size())
        throw new ArgumentOutOfRangeException(GetResourceString(178));
      Reservelocal((uint) value);
    }
  }

  /// <summary>
  /// The native size is unsigned and is cast to int here; the bounds checks in CopyRange and the
  /// enumerator all read this value.
  /// </summary>
  public int Count {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      return (int) size();
    }
  }

  public bool IsSynchronized {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies every element into array starting at position 0, the same as CopyTo(array, 0).
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void CopyTo2(string[] array)
  {
    CopyRange(0, array, 0, this.Count);
  }

  /// <summary>
  /// Whole-vector copy starting at arrayIndex, validated by CopyRange, so array needs room for
  /// Count elements after arrayIndex.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void CopyTo(string[] array, int arrayIndex)
  {
    CopyRange(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies count elements, starting at vector position index, into array starting at arrayIndex.
  /// Every argument is checked before the first copy, so a failed check leaves array untouched.
  /// Each element is fetched separately through getitemcopy, one native call per element.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void CopyRange(int index, string[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException(GetResourceString(198));
    if (index < 0)
      throw new ArgumentOutOfRangeException(GetResourceString(212), GetResourceString(226));
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException(GetResourceString(276), GetResourceString(226));
    if (count < 0)
      throw new ArgumentOutOfRangeException(GetResourceString(300), GetResourceString(226));
    if (array.Rank > 1)
      throw new ArgumentException(GetResourceString(314), GetResourceString(198));
    // With 4 elements, index 1 and count 3 end at position 4 and pass; count 4 would end at 5 and
    // throw.
    if (index + count > this.Count)
      throw new ArgumentException(GetResourceString(366));
    // The same bound applies to the destination: a 10-slot array with arrayIndex 8 takes at most 2
    // elements.
    if (arrayIndex + count > array.Length)
      throw new ArgumentException(GetResourceString(366));
    // If getitemcopy throws partway through, the elements copied before it stay written in array.
    for (int i = 0; i < count; i++)
      array.SetValue(getitemcopy(index + i), arrayIndex + i);
  }

  /// <summary>
  /// The generic and non-generic enumerators and CreateEnumerator all hand out an Enumerator2,
  /// which records Count when it is created.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
  {
    return (IEnumerator<string>) new StringVector.Enumerator2(this);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  IEnumerator IEnumerable.GetEnumerator() {
    return (IEnumerator) new StringVector.Enumerator2(this);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Enumerator2 CreateEnumerator() {
    return new Enumerator2(this);
  }

  /// <summary>
  /// Empties the native vector in one call; unlike most operations it does not check for a pending
  /// native exception.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Clear() {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Clear(this.swigCPtr);
  }

  /// <summary>
  /// Appends through the native vector. An exception recorded by the native call is rethrown only
  /// by the check that follows it, so a native call added here needs its own check right after it.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Add(string x)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Add(this.swigCPtr, x);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  /// <summary>
  /// size, Getcapacity and Reservelocal call native code without the pending-exception check that
  /// most public operations use.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private uint size() {
    return JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_size(this.swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private uint Getcapacity() {
    return JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_capacity(this.swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void Reservelocal(uint n) {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_reserve(this.swigCPtr, n);
  }

  /// <summary>
  /// CopyRange reads through this, while the indexer uses getitem; both rethrow a recorded native
  /// exception instead of returning the string.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private string getitemcopy(int index)
  {
    string str = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_getitemcopy(this.swigCPtr, index);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return str;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private string getitem(int index)
  {
    string str = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_getitem(this.swigCPtr, index);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return str;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private void setitem(int index, string val)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_setitem(this.swigCPtr, index, val);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  /// <summary>
  /// Appends all of values; a null values goes through GetNativeHandle as a zero handle, and native
  /// code decides what happens then.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void AddRange(StringVector values)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_AddRange(this.swigCPtr, StringVector.GetNativeHandle(values));
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  /// <summary>
  /// A zero pointer from native code becomes null; otherwise the new wrapper owns its vector, so
  /// the caller is responsible for Dispose. The wrapper is built before the pending check, and a
  /// pending exception wins over returning it.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public StringVector GetRange(int index, int count)
  {
    IntPtr num = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_GetRange(this.swigCPtr, index, count);
    StringVector stringVector = !(num == IntPtr.Zero) ? new StringVector(num, true) : (StringVector) null;
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return stringVector;
  }

  /// <summary>
  /// Insert, InsertRange, RemoveAt and RemoveRange do no managed validation; index and count go
  /// straight to native code, and any exception it records is rethrown.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Insert(int index, string x)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Insert(this.swigCPtr, index, x);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void InsertRange(int index, StringVector values)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_InsertRange(this.swigCPtr, index, StringVector.GetNativeHandle(values));
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void RemoveAt(int index)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_RemoveAt(this.swigCPtr, index);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void RemoveRange(int index, int count)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_RemoveRange(this.swigCPtr, index, count);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  /// <summary>
  /// value is cast to string, so a non-string argument throws InvalidCastException before any
  /// native call. The result is handled as in GetRange: a zero pointer gives null, otherwise an
  /// owning wrapper that the caller must Dispose.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static StringVector Repeat(object value, int count)
  {
    IntPtr num = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Repeat((string) value, count);
    StringVector stringVector = !(num == IntPtr.Zero) ? new StringVector(num, true) : (StringVector) null;
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return stringVector;
  }

  /// <summary>
  /// Reverses the whole vector; the ranged overload below checks for a pending native exception,
  /// but this one does not.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void Reverse()
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Reverse__SWIG_0(this.swigCPtr);
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void ReverseRange(int index, int count)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Reverse__SWIG_1(this.swigCPtr, index, count);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  /// <summary>
  /// Overwrites elements starting at index with the contents of values; bounds are left to native
  /// code.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public void SetRange(int index, StringVector values)
  {
    JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_SetRange(this.swigCPtr, index, StringVector.GetNativeHandle(values));
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove search natively and return the result only when no
  /// native exception is pending.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool Contains(string value)
  {
    bool flag = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Contains(this.swigCPtr, value);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return flag;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public int IndexOf(string value)
  {
    int num = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_IndexOf(this.swigCPtr, value);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return num;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public int LastIndexOf(string value)
  {
    int num = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_LastIndexOf(this.swigCPtr, value);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return num;
  }

  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public bool Remove(string value)
  {
    bool flag = JaltaTraInterop.JaltaTraNativeMethods.CSharp_WStringVector_Remove(this.swigCPtr, value);
    if (JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.Pending)
      throw (System.Exception) JaltaTraInterop.JaltaTraNativeMethods.PendingExceptionHolder.TakePendingExceptionValue();
    else
      return flag;
  }

  /// <summary>
  /// Looks up a message by numeric id through ResourceLookup; every exception message in this class
  /// comes from here.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static string GetResourceString(int id)
  {
    return (string) global::ResourceLookup.ResourceLookup.GetString(id);
  }

  /// <summary>
  /// Holds a reference to the vector, not a copy, and each MoveNext fetches the next element
  /// through the indexer, one native call per step.
  /// </summary>
  public sealed class Enumerator2 : IEnumerator, IEnumerator<string>, IDisposable
  {
    private StringVector collectionRef;
    /// <summary>
    /// A value of -1 means before the first element, or after Reset or Dispose.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// The last fetched element; null once enumeration has ended or been reset, which Current
    /// treats as having no element.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count recorded at creation; MoveNext compares against it to detect a changed vector.
    /// </summary>
    private int currentSize;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Enumerator2(StringVector collection) {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = (object) null;
      this.currentSize = this.collectionRef.Count;
    }

    /// <summary>
    /// Throws before the first MoveNext, past the end, and whenever no element is held, for example
    /// after MoveNext has returned false.
    /// </summary>
    public string Current {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        if (this.currentIndex == -1)
          throw new InvalidOperationException(GetResourceString(74718));
        if (this.currentIndex > this.currentSize - 1)
          throw new InvalidOperationException(GetResourceString(74770));
        if (this.currentObject == null)
          throw new InvalidOperationException(GetResourceString(74816));
        return (string) this.currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return (object) this.Current;
      }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool MoveNext() {
      int size = this.collectionRef.Count;
      // Advancing needs a further element and an unchanged count. Created over 3 elements, it
      // yields indices 0, 1, 2 and then false; if an Add raises the count to 4 midway, the next
      // MoveNext returns false instead of throwing.
      bool moveOkay = this.currentIndex + 1 < size && size == this.currentSize;
      if (moveOkay)
      {
        ++this.currentIndex;
        this.currentObject = this.collectionRef[this.currentIndex];
        return moveOkay;
      }
      // Clearing the held element makes Current throw once enumeration has stopped.
      this.currentObject = (object) null;
      return moveOkay;
    }

    /// <summary>
    /// Rewinds to before the first element, then throws if the count has changed since creation; by
    /// the time it throws, the rewind has already happened.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Reset()
    {
      this.currentIndex = -1;
      this.currentObject = (object) null;
      if (this.collectionRef.Count != this.currentSize)
        throw new InvalidOperationException(GetResourceString(74816));
    }

    /// <summary>
    /// Drops only the held element and position; the vector itself is neither disposed nor changed.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      this.currentIndex = -1;
      this.currentObject = (object) null;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetResourceString(int id)
    {
      return (string) global::ResourceLookup.ResourceLookup.GetString(id);
    }
  }
}

}
