/*
 * Exposes a native map from uint keys to strings as an IDictionary<uint, string>, forwarding each
 * operation to CoreNativeMethods with the held handle. The ownership flag decides whether Dispose
 * deletes the native map, and TakeHandle passes that duty to the caller. Native calls that can
 * fail leave a pending exception, which is checked right after the call and rethrown as a managed
 * one. Enumeration copies the keys through a native iterator and then reads each value by key, and
 * it stops if Count changes between steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BcfmCore.IssueFilterBindings;

#pragma warning disable 1591

public class ValuesById : IDisposable, IDictionary<uint, string> {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable while a
  /// native call that receives the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native map. TakeHandle and the first Dispose clear it, so the
  /// native delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  [MethodImpl(MethodImplOptions.NoInlining)]internal ValuesById(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle. Ownership is left unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal static HandleRef GetHandle(ValuesById obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before Dispose so the native map is not deleted, and the old handle is
  /// returned to the caller, who now owns it. This throws when this wrapper never owned the memory.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal static HandleRef TakeHandle(ValuesById obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException(@"Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]protected virtual void Dispose(bool disposing) {
    // The lock keeps two Dispose calls from both reaching the native delete. The handle is zeroed
    // even when not owned, so any later call passes a zero pointer to the native side.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CoreNativeMethods.CSharp_delete_ValuesById(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]private UInt32 Count_impl() {
    return CoreNativeMethods.CSharp_ValuesById_size(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public bool empty() {
    return CoreNativeMethods.CSharp_ValuesById_empty(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public void Clear() {
    CoreNativeMethods.CSharp_ValuesById_Clear(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]private string geti_impl(uint key) {
	string ret = CoreNativeMethods.CSharp_ValuesById_getitem(swigCPtr, key);
// The native side records an error instead of throwing across the boundary. Checking it here makes
// the failure surface as a managed exception instead of returning ret.
if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
    return ret;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]private void seti(uint key, string val) {
    CoreNativeMethods.CSharp_ValuesById_setitem(swigCPtr, key, val);
if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public bool ContainsKey(uint key) {
    return CoreNativeMethods.CSharp_ValuesById_ContainsKey(swigCPtr, key);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public void Add(uint key, string value) {
    CoreNativeMethods.CSharp_ValuesById_Add(swigCPtr, key, value);
if (CoreNativeMethods.PendingExceptionManager.Pending) throw CoreNativeMethods.PendingExceptionManager.TakePendingException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public bool Remove(uint key) {
    return CoreNativeMethods.CSharp_ValuesById_Remove(swigCPtr, key);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]private IntPtr createIteratorBegin() {
    return CoreNativeMethods.CSharp_ValuesById_create_iterator_begin(swigCPtr);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]private UInt32 getNextKey(IntPtr iter) {
    return CoreNativeMethods.CSharp_ValuesById_get_next_key(swigCPtr, iter);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]private void destroyIterator(IntPtr iter) {
    CoreNativeMethods.CSharp_ValuesById_destroy_iterator(swigCPtr, iter);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public ValuesByIdEnumerator GetEnumerator() {
    return new ValuesByIdEnumerator(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]IEnumerator<KeyValuePair<uint, string>> IEnumerable<KeyValuePair<uint, string>>.GetEnumerator() {
    return new ValuesByIdEnumerator(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]IEnumerator IEnumerable.GetEnumerator() {
    return new ValuesByIdEnumerator(this);
  }

  public string this[uint key] {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return geti_impl(key);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    set {
      seti(key, value);
    }
  }

  /// <summary>
  /// This makes two native calls, a lookup and then a read. A missing key yields null and false.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public bool TryGetValue(uint key, out string value) {
    if (this.ContainsKey(key)) {
      value = this[key];
      return true;
    } else {
      value = null;
      return false;
    }
  }

  public int Count {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return (int)Count_impl();
    }
  }

  public bool IsReadOnly {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      return false;
    }
  }

  /// <summary>
  /// The native iterator is advanced exactly Count times and then destroyed. For an empty map no
  /// iterator is created at all.
  /// </summary>
  public ICollection<uint> Keys {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      ICollection<uint> keys = new List<uint>();
      int capacity = this.Count;
      if (capacity > 0) {
        IntPtr iter = createIteratorBegin();
        for (int i = 0; i < capacity; i++) {
          keys.Add(getNextKey(iter));
        }
        destroyIterator(iter);
      }
      return keys;
    }
  }

  public ICollection<string> Values {
    [MethodImpl(MethodImplOptions.NoInlining)]
    get {
      ICollection<string> vals = new List<string>();
      // Enumerating rebuilds the key list through Keys and then reads each value by key, so this
      // costs one native lookup per entry.
      foreach (KeyValuePair<uint, string> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public void Add(KeyValuePair<uint, string> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// The entry is removed only when the stored string equals item.Value by value equality. A key
  /// with a different value is left in place, and false is returned.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public bool Remove(KeyValuePair<uint, string> item) {
    if (this.Contains(item)) {
      return Remove(item.Key);
    } else {
      return false;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public bool Contains(KeyValuePair<uint, string> item) {
    string storedValue;
    if (TryGetValue(item.Key, out storedValue) && storedValue == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public void CopyTo(KeyValuePair<uint, string>[] array) {
    CopyTo(array, 0);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]public void CopyTo(KeyValuePair<uint, string>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // For example, with Length 5, arrayIndex 3 and Count 3, the check is 3 + 3 = 6 > 5, so it
    // throws before anything is written.
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // The keys are copied first, then each value is fetched by key. Slots follow the native
    // iteration order, starting at arrayIndex.
    IList<uint> keyList = new List<uint>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      uint currentKey = keyList[i];
      array.SetValue(new KeyValuePair<uint, string>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  /// <summary>
  /// The constructor takes a fixed copy of the keys and records the count. Later steps compare only
  /// the count against that record, and values are read live at each step.
  /// </summary>
  public sealed class ValuesByIdEnumerator : IEnumerator, IEnumerator<KeyValuePair<uint, string>> {
    ValuesById collectionRef;
    IList<uint> keyCollection;
    int currentIndex;
    object currentObject;
    int currentSize;

    [MethodImpl(MethodImplOptions.NoInlining)]public ValuesByIdEnumerator(ValuesById collection) {
      collectionRef = collection;
      keyCollection = new List<uint>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public KeyValuePair<uint, string> Current {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // The checks run in this order: not started, past the end, then no valid current element.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // MoveNext sets currentObject to null whenever it fails, so Current throws after any
        // unsuccessful move.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<uint, string>)currentObject;
      }
    }

    object IEnumerator.Current {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return Current;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]public bool MoveNext() {
      int size = collectionRef.Count;
      // Only the size is compared. For example, with a recorded size of 3, the third call sets
      // index 2, and the fourth fails because 3 < 3 is false. Changes that keep the count, such as
      // replacing a value or a remove followed by an add, are not noticed here.
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        uint currentKey = keyCollection[currentIndex];
        currentObject = new KeyValuePair<uint, string>(currentKey, collectionRef[currentKey]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The position is cleared before the count check, so a Reset that throws still leaves the
    /// enumerator unstarted. The copied keys are not refreshed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// No native iterator is held by the enumerator, so Dispose only clears the position.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

}
#pragma warning restore 1591
