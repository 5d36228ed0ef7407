/*
 * Exposes a native vector of unsigned indices as a .NET IList<uint>. Each operation passes the
 * held handle to a CoreNativeMethods entry point. After the calls that take an index, a range or
 * another vector, the wrapper checks the pending-exception manager and rethrows in managed code.
 * All members share the handle and an ownership flag: Dispose deletes the native vector only while
 * this object owns it, and DisownCPtr hands that duty to the caller. Enumeration uses a nested
 * enumerator that reads elements by index and stops once the element count differs from the count
 * it saw at creation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Runtime.InteropServices;
using BcfmCore.IssueFilterBindings;

public partial class IssueIndexVector : IDisposable, System.Collections.IEnumerable
    , System.Collections.Generic.IList<uint>
 {
    /// <summary>
    /// Creates an empty native vector and takes ownership of it, so Dispose deletes it.
    /// </summary>
    public IssueIndexVector() : this(CoreNativeMethods.CSharp_new_IssueIndexVector__SWIG_0(), true) {
    }

  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call runs; Dispose replaces it with a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native vector. It is false for
  /// borrowed pointers and after ownership has been released.
  /// </summary>
  protected bool swigCMemOwn;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal IssueIndexVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef GetCPtr(object obj) {
    // A null argument yields a zero handle, which AddRange, InsertRange and SetRange then pass on
    // unchanged. Any object that is not an IssueIndexVector fails the cast with
    // InvalidCastException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : ((IssueIndexVector) obj).swigCPtr;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static HandleRef DisownCPtr(object obj) {
    if (obj != null) {
      // Only an owning wrapper can give up ownership; a borrowed one throws.
      if (!((IssueIndexVector) obj).swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is saved before Dispose because Dispose replaces it with a zero handle.
      // Clearing the flag first makes Dispose skip the native delete, so the caller receives a
      // live pointer that it now owns.
      HandleRef ptr = ((IssueIndexVector) obj).swigCPtr;
      ((IssueIndexVector) obj).swigCMemOwn = false;
      ((IssueIndexVector) obj).Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Dispose() {
    Dispose(true);
    // Disposal is already complete, so the finalizer is not needed for this object.
    GC.SuppressFinalize(this);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected virtual void Dispose(bool disposing) {
    // The lock means concurrent Dispose calls delete the native vector at most once; a later call
    // finds the zero handle and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CoreNativeMethods.CSharp_delete_IssueIndexVector(swigCPtr);
        }
        // Borrowed handles reach this line too, so after Dispose every wrapper holds a zero
        // handle, whether or not it deleted anything.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public IssueIndexVector(System.Collections.Generic.IEnumerable<uint> c) : this() {
    // The empty native vector from this() already exists when null is rejected. Otherwise the
    // elements are appended one Add at a time, so {4, 7} gives Count 2 in that order.
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (uint issueidx in c) {
      this.Add(issueidx);
    }
  }

  public bool IsFixedSize {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  public uint this[int index]  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return getitem(index);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return (int)capacity();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set {
      // value < 0 is tested first because the uint cast turns a negative value into a huge one: -1
      // would become 4294967295 and pass the size test. Shrinking below the current count is
      // refused, so with Count 5 a value of 3 throws.
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void CopyTo(uint[] array) {
    // Copies the whole vector to the start of array.
    CopyTo(0, array, 0, this.Count);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void CopyTo(uint[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void CopyTo(int index, uint[] array, int arrayIndex, int count) {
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
    // Both ranges must fit before anything is copied. For example, with Count 5, index 3 and count
    // 3 gives 3+3 = 6 > 5, so the call throws.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public uint[] ToArray() {
    // The array is sized to Count before copying, so an empty vector yields an empty array.
    uint[] array = new uint[this.Count];
    this.CopyTo(array);
    return array;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  System.Collections.Generic.IEnumerator<uint> System.Collections.Generic.IEnumerable<uint>.GetEnumerator() {
    return new IssueIndexVectorEnumerator(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new IssueIndexVectorEnumerator(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public IssueIndexVectorEnumerator GetEnumerator() {
    return new IssueIndexVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IssueIndexVectorEnumerator : System.Collections.IEnumerator
    , System.Collections.Generic.IEnumerator<uint>
  {
    private IssueIndexVector collectionRef;
    /// <summary>
    /// -1 before the first MoveNext; afterwards the index of the element last read.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Boxed copy of the current element, with null meaning there is no valid element to return.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count seen at construction; MoveNext compares the live count with it to detect added or
    /// removed elements.
    /// </summary>
    private int currentSize;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IssueIndexVectorEnumerator(IssueIndexVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public uint Current {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // After MoveNext returns false, currentObject is null, so Current throws one of these
        // exceptions instead of returning a stale value.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (uint)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Current;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool MoveNext() {
      int size = collectionRef.Count;
      // The enumerator advances only while a next element exists and the count still matches the
      // snapshot. For example, with a snapshot of 3, one Add makes the size 4 and every later
      // MoveNext returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // The read goes through the indexer, so a native error for this index is rethrown from
        // MoveNext.
        currentObject = collectionRef[currentIndex];
      } else {
        // Clearing the value makes Current throw after any failed move.
        currentObject = null;
      }
      return moveOkay;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reset() {
      // State is cleared before the check, so even when Reset throws, the enumerator is back
      // before the first element.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose() {
        // Only the position is reset; the collection itself stays undisposed and usable.
        currentIndex = -1;
        currentObject = null;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Clear() {
    CoreNativeMethods.CSharp_IssueIndexVector_Clear(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Add(uint x) {
    // No pending-exception check follows this call, unlike the indexed operations below.
    CoreNativeMethods.CSharp_IssueIndexVector_Add(swigCPtr, x);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private uint size() {
    return CoreNativeMethods.CSharp_IssueIndexVector_size(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private uint capacity() {
    return CoreNativeMethods.CSharp_IssueIndexVector_capacity(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void reserve(uint n) {
    CoreNativeMethods.CSharp_IssueIndexVector_reserve(swigCPtr, n);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private uint getitemcopy(int index) {
    uint ret = CoreNativeMethods.CSharp_IssueIndexVector_getitemcopy(swigCPtr, index);
    // If the native call left a pending exception, it is taken and rethrown here, so ret is
    // returned only when nothing is pending.
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private uint getitem(int index) {
    uint ret = CoreNativeMethods.CSharp_IssueIndexVector_getitem(swigCPtr, index);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void setitem(int index, uint val) {
    CoreNativeMethods.CSharp_IssueIndexVector_setitem(swigCPtr, index, val);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void AddRange(IssueIndexVector values) {
    // values goes through GetCPtr, so null is sent to the native side as a zero handle.
    CoreNativeMethods.CSharp_IssueIndexVector_AddRange(swigCPtr, IssueIndexVector.GetCPtr(values));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public IssueIndexVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = CoreNativeMethods.CSharp_IssueIndexVector_GetRange(swigCPtr, index, count);
    // A zero pointer yields null; otherwise the new wrapper owns the returned vector, and
    // disposing it frees the native memory.
    IssueIndexVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IssueIndexVector(cPtr, true);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Insert(int index, uint x) {
    CoreNativeMethods.CSharp_IssueIndexVector_Insert(swigCPtr, index, x);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void InsertRange(int index, IssueIndexVector values) {
    CoreNativeMethods.CSharp_IssueIndexVector_InsertRange(swigCPtr, index, IssueIndexVector.GetCPtr(values));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void RemoveAt(int index) {
    CoreNativeMethods.CSharp_IssueIndexVector_RemoveAt(swigCPtr, index);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void RemoveRange(int index, int count) {
    CoreNativeMethods.CSharp_IssueIndexVector_RemoveRange(swigCPtr, index, count);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static IssueIndexVector Repeat(uint value, int count) {
    global::System.IntPtr cPtr = CoreNativeMethods.CSharp_IssueIndexVector_Repeat(value, count);
    // Like GetRange, the result owns its native vector, or is null when the native call returns a
    // zero pointer.
    IssueIndexVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IssueIndexVector(cPtr, true);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Reverse() {
    // The whole-vector overload has no pending-exception check, unlike the ranged one below.
    CoreNativeMethods.CSharp_IssueIndexVector_Reverse__SWIG_0(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void Reverse(int index, int count) {
    CoreNativeMethods.CSharp_IssueIndexVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void SetRange(int index, IssueIndexVector values) {
    CoreNativeMethods.CSharp_IssueIndexVector_SetRange(swigCPtr, index, IssueIndexVector.GetCPtr(values));
    if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public bool Contains(uint value) {
    // Contains, IndexOf, LastIndexOf and Remove return the native result directly, with no
    // pending-exception check.
    bool ret = CoreNativeMethods.CSharp_IssueIndexVector_Contains(swigCPtr, value);
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public int IndexOf(uint value) {
    int ret = CoreNativeMethods.CSharp_IssueIndexVector_IndexOf(swigCPtr, value);
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public int LastIndexOf(uint value) {
    int ret = CoreNativeMethods.CSharp_IssueIndexVector_LastIndexOf(swigCPtr, value);
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public bool Remove(uint value) {
    bool ret = CoreNativeMethods.CSharp_IssueIndexVector_Remove(swigCPtr, value);
    return ret;
  }
}
