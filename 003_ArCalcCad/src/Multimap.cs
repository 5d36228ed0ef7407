/*
 * Maps each key, kept in sorted key order, to a list of values, creating the list on the first
 * add. SortedValues returns a fresh list of one key's values ordered by their sort keys.
 */
using System.Collections.Generic;
using CutilDotNet.Util;

namespace ArCalcCad
{
    public class Multimap<K,V> : SortedDictionary<K, List<V>>
    {
        public SortedList<string, V> SortedValues(K key)
        {
            SortedList<string, V> rList = new SortedList<string, V>(new NatComparer());
            if (ContainsKey(key))
            {
                foreach (var val in this[key])
                {
                    // CadObjectMod values sort by SortKey(), others by ToString(), compared
                    // through NatComparer.
                    var sortKey = val is CadObjectMod mod ? mod.SortKey() : val.ToString();

                    try // throws exceptions on duplicate key
                    {
                        rList.Add(sortKey, val);
                    }
                    catch (System.Exception e)
                    {
                        // On a duplicate sort key the later value is dropped and only a warning is
                        // logged.
                        AppLogging.LogWarning(e.Message);
                    }
                }
            }

            return rList;
        }

        public void AddValue(K key, V value)
        {
            if (ContainsKey(key))
            {
                this[key].Add(value);
            }
            else
            {
                Add(key, new List<V>() { value });
            }
        }

        public bool RemoveValue(K key, V value)
        {
            if (ContainsKey(key))
            {
                // Removes the first equal value only; a list emptied this way stays under its key,
                // so ContainsKey still returns true.
                return this[key].Remove(value);
            }

            return false;
        }

        public bool ContainsValue(K key, V value)
        {
            return ContainsKey(key) && this[key].Contains(value);
        }
    }
}
