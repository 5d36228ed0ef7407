/*
 * Exposes a natively held list of IDSModelIndex values through a .NET list API. Each member passes
 * the shared swigCPtr handle to a NativeMethods entry point, and most of them then check
 * NativeMethods.PendingExceptionState and rethrow whatever the native call recorded. Dispose
 * deletes the native list only while the swigCMemOwn flag is set, and ReleaseOwnership hands the
 * handle on without deleting it. The indexer returns non-owning wrappers, while CopyTo and ToArray
 * use getitemcopy, whose results are wrapped as owned. The nested enumerator walks the list by
 * position and stops once the count differs from the count it saw at creation.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using BcfmCore.Interop2;

public partial class IDSModelIndices : IDisposable, IEnumerable, IEnumerable<IDSModelIndex> {
    /// <summary>
    /// Creates a new native list and owns it, so Dispose will delete it.
    /// </summary>
    public IDSModelIndices() : this(NativeMethods.IDSModelIndicesCreate(), true) {
    }

  /// <summary>
  /// A HandleRef keeps this wrapper reachable while the pointer is in a native call; it holds a
  /// zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while Dispose must delete the native list; false for borrowed lists or after
  /// ReleaseOwnership.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer, and cMemoryOwn decides whether Dispose deletes it; GetRange and
  /// Repeat pass true for the lists they receive.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal IDSModelIndices(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so range methods can pass a null list to native code without
  /// the cast failing.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static HandleRef GetHandle(object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((IDSModelIndices)obj).swigCPtr;
  }

  /// <summary>
  /// Hands the native list to another owner: the flag is cleared before Dispose, so Dispose only
  /// zeroes the handle and the original handle is returned. Throws if the wrapper does not own the
  /// memory, and leaves the wrapper unusable afterwards.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  internal static HandleRef ReleaseOwnership(object obj) {
    if (obj != null) {
      IDSModelIndices collection = (IDSModelIndices)obj;
      if (!collection.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = collection.swigCPtr;
      collection.swigCMemOwn = false;
      collection.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Releases the native list and tells the GC that no finalization is needed for this object.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  protected virtual void Dispose(bool disposing) {
    // Locking on this serializes concurrent Dispose calls, and the zero-handle check makes every
    // later call do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a re-entrant call sees the list as not
          // owned.
          swigCMemOwn = false;
          NativeMethods.DeleteIDSModelIndices(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later native calls through this wrapper
        // receive a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Appends each source element in order through Add; a null source throws after the empty native
  /// list has already been created.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public IDSModelIndices(IEnumerable<IDSModelIndex> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (IDSModelIndex element in c) {
      this.Add(element);
    }
  }

  public bool IsFixedSize {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  public IDSModelIndex this[int index] {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get {
      return getitem(index);
    }
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Rejects negative values and values below Count, e.g. Count 5 with value 3 throws, while value
  /// 10 reserves room for 10. The negative test must run first because (uint)-1 is 4294967295 and
  /// would pass the size test.
  /// </summary>
  public int Capacity {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get {
      return (int)capacity();
    }
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    set {
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void CopyTo(IDSModelIndex[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void CopyTo(IDSModelIndex[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every bound is checked before anything is written, so a rejected call leaves the array
  /// unchanged; e.g. Count 4, index 2, count 3 gives 5 &gt; 4 and throws. Elements come from
  /// getitemcopy, so each array entry owns its native object.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void CopyTo(int index, IDSModelIndex[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, so an empty list yields an empty
  /// array.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public IDSModelIndex[] ToArray() {
    IDSModelIndex[] array = new IDSModelIndex[this.Count];
    this.CopyTo(array);
    return array;
  }

  /// <summary>
  /// Both interface enumerators return the same enumerator as the public GetEnumerator, which
  /// foreach binds to directly.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  IEnumerator<IDSModelIndex> IEnumerable<IDSModelIndex>.GetEnumerator() {
    return new IDSModelIndicesEnumerator(this);
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  IEnumerator IEnumerable.GetEnumerator() {
    return new IDSModelIndicesEnumerator(this);
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public IDSModelIndicesEnumerator GetEnumerator() {
    return new IDSModelIndicesEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IDSModelIndicesEnumerator : IEnumerator, IEnumerator<IDSModelIndex>, IDisposable {
    /// <summary>
    /// currentSize records Count at creation; MoveNext and Reset compare against it to notice added
    /// or removed elements.
    /// </summary>
    private IDSModelIndices collectionRef;
    private int currentIndex;
    /// <summary>
    /// Null before the first move and after any failed move, which Current turns into an exception.
    /// </summary>
    private object currentObject;
    private int currentSize;

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public IDSModelIndicesEnumerator(IDSModelIndices collection) {
      collectionRef = collection;
      // -1 marks the position before the first element.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public IDSModelIndex Current {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        // The checks run in order: not started, past the end, then a null element. After MoveNext
        // returns false at the normal end, currentIndex stays on the last position, so this
        // reaches the null check.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (IDSModelIndex)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return Current;
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool MoveNext() {
      int size = collectionRef.Count;
      // A move succeeds only if a further element exists and the live native Count still equals
      // currentSize; e.g. with 3 elements the moves from -1, 0 and 1 succeed and the fourth
      // returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so the element is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void Reset() {
      // The position is rewound first, so it is reset even when the count check below throws.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void Dispose() {
        // Clears only the position; the collection is left alone.
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// Empties the native list; an enumerator made while the list held elements then fails its next
  /// MoveNext because the count changed.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void Clear() {
    NativeMethods.IDSModelIndicesClear(swigCPtr);
  }

  /// <summary>
  /// Forwards the element's handle, then rethrows any error the native call recorded.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void Add(IDSModelIndex x) {
    NativeMethods.IDSModelIndicesAdd(swigCPtr, IDSModelIndex.GetHandle(x));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// size, capacity and reserve are the unsigned native calls behind Count and Capacity, which cast
  /// to int.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private uint size() {
    uint ret = NativeMethods.IDSModelIndicesSize(swigCPtr);
    return ret;
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private uint capacity() {
    uint ret = NativeMethods.IDSModelIndicesCapacity(swigCPtr);
    return ret;
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private void reserve(uint n) {
    NativeMethods.IDSModelIndicesReserve(swigCPtr, n);
  }

  /// <summary>
  /// The result is wrapped as owned, so disposing it deletes its own native object; the
  /// pending-error check runs only after the wrapper is built.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private IDSModelIndex getitemcopy(int index) {
    IDSModelIndex ret = new IDSModelIndex(NativeMethods.IDSModelIndicesGetItemCopy(swigCPtr, index), true);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership, so disposing it never deletes the native element.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private IDSModelIndex getitem(int index) {
    IDSModelIndex ret = new IDSModelIndex(NativeMethods.IDSModelIndicesGetItem(swigCPtr, index), false);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  private void setitem(int index, IDSModelIndex val) {
    NativeMethods.IDSModelIndicesSetItem(swigCPtr, index, IDSModelIndex.GetHandle(val));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The other list's handle comes from GetHandle, so a null list reaches native code as a zero
  /// handle, and any failure surfaces through the pending-error check.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void AddRange(IDSModelIndices values) {
    NativeMethods.IDSModelIndicesAddRange(swigCPtr, IDSModelIndices.GetHandle(values));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Returns a new owned list, or null if native code returns a zero pointer.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public IDSModelIndices GetRange(int index, int count) {
    IntPtr cPtr = NativeMethods.IDSModelIndicesGetRange(swigCPtr, index, count);
    IDSModelIndices ret = (cPtr == IntPtr.Zero) ? null : new IDSModelIndices(cPtr, true);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Inserts before index; an out-of-range index surfaces as the pending native exception.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void Insert(int index, IDSModelIndex x) {
    NativeMethods.IDSModelIndicesInsert(swigCPtr, index, IDSModelIndex.GetHandle(x));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void InsertRange(int index, IDSModelIndices values) {
    NativeMethods.IDSModelIndicesInsertRange(swigCPtr, index, IDSModelIndices.GetHandle(values));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void RemoveAt(int index) {
    NativeMethods.IDSModelIndicesRemoveAt(swigCPtr, index);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void RemoveRange(int index, int count) {
    NativeMethods.IDSModelIndicesRemoveRange(swigCPtr, index, count);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Builds a new owned list holding count entries of value, with the same null-pointer rule as
  /// GetRange.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public static IDSModelIndices Repeat(IDSModelIndex value, int count) {
    IntPtr cPtr = NativeMethods.IDSModelIndicesRepeat(IDSModelIndex.GetHandle(value), count);
    IDSModelIndices ret = (cPtr == IntPtr.Zero) ? null : new IDSModelIndices(cPtr, true);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Reverses the whole list in place; the overload below limits this to count elements from index.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void Reverse() {
    NativeMethods.IDSModelIndicesReverse(swigCPtr);
  }

  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void Reverse(int index, int count) {
    NativeMethods.IDSModelIndicesReverseRange(swigCPtr, index, count);
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Overwrites elements from index with the entries of values, reporting native errors through the
  /// pending-error check.
  /// </summary>
  [MethodImplAttribute(MethodImplOptions.NoInlining)]
  public void SetRange(int index, IDSModelIndices values) {
    NativeMethods.IDSModelIndicesSetRange(swigCPtr, index, IDSModelIndices.GetHandle(values));
    if (NativeMethods.PendingExceptionState.Pending) throw NativeMethods.PendingExceptionState.TakePendingException();
  }

}
