/*
 * Extension helpers: a comparer-aware value lookup on SortedList<int, string>, and SortForPrint
 * overloads that rebuild a dictionary from its entries ordered by each value's PrintCompare. A
 * null or empty input gives a new empty dictionary rather than null, and the input itself is never
 * changed.
 */
using System.Collections.Generic;
using System.Linq;

namespace ArCalcCad
{
        public static class CollectionExtension
        {
            public static int IndexOfValue(this SortedList<int, string> list, string value, System.StringComparer comparer)
            {
                // A null comparer falls back to SortedList.IndexOfValue. Otherwise a linear scan
                // returns the first matching index; for example, with
                // StringComparer.OrdinalIgnoreCase, "abc" in the values {"x","ABC"} gives 1, and
                // no match gives -1.
                if (null == comparer)
                    return list.IndexOfValue(value);
                for (int i = 0; i < list.Count; ++i)
                    if (comparer.Equals(value, list.Values[i]))
                        return i;
                return -1;
            }

            public static bool ContainsValue(this SortedList<int, string> list, string value, System.StringComparer comparer)
            {
                // Index 0 counts as found, so the test is 0 or above rather than above 0.
                return 0 <= list.IndexOfValue(value, comparer);
            }

            public static Dictionary<int, CadObjectMod> SortForPrint(this Dictionary<int, CadObjectMod> dict)
            {
                // OrderBy is stable, so entries with equal PrintCompare keep the source order, and
                // the keys cannot clash in ToDictionary because they come from a dictionary.
                return null == dict || 0 == dict.Count ? new Dictionary<int, CadObjectMod>() : dict.OrderBy(kv => { var kvVbl = kv; return kvVbl.Value.PrintCompare; }).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            public static Dictionary<string, CadObjectValueMod> SortForPrint(this Dictionary<string, CadObjectValueMod> dict)
            {
                return null == dict || 0 == dict.Count ? new Dictionary<string, CadObjectValueMod>() : dict.OrderBy(kv => { var kvVbl = kv; return kvVbl.Value.PrintCompare; }).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            public static Dictionary<int, CadObjectAttributeMod> SortForPrint(this Dictionary<int, CadObjectAttributeMod> dict)
            {
                return null == dict || 0 == dict.Count ? new Dictionary<int, CadObjectAttributeMod>() : dict.OrderBy(kv => { var kvVbl = kv; return kvVbl.Value.PrintCompare; }).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            public static Dictionary<string, CadObjectFormulaMod> SortForPrint(this Dictionary<string, CadObjectFormulaMod> dict)
            {
                return null == dict || 0 == dict.Count ? new Dictionary<string, CadObjectFormulaMod>() : dict.OrderBy(kv => { var kvVbl = kv; return kvVbl.Value.PrintCompare; }).ToDictionary(kv => kv.Key, kv => kv.Value);
            }

            public static Dictionary<int, CadSubstValueMod> SortForPrint(this Dictionary<int, CadSubstValueMod> dict)
            {
                return null == dict || 0 == dict.Count ? new Dictionary<int, CadSubstValueMod>() : dict.OrderBy(kv => { var kvVbl = kv; return kvVbl.Value.PrintCompare; }).ToDictionary(kv => kv.Key, kv => kv.Value);
            }
        }
}
