/*
 * Orders mapping sources by ascending Priority, then by Name with the culture-sensitive
 * string.Compare.
 */
using System.Collections.Generic;

namespace ArCalcCad
{
    public class MatProdMappingSource : List<CadMatProdMappingSourceMod>
    {
        public void Sort()
        {
            Sort((t1, t2) =>
            {
                var prefsort = t1.Priority - t2.Priority;
                if (prefsort != 0)
                {
                    return prefsort;
                }

                return string.Compare(t1.Name, t2.Name);
            });
        }
    }
}
