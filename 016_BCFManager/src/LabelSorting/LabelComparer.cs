/*
 * Orders label entries through StringHelpersW.CompareUnderscoreAwareCI, treating a null entry or
 * null label as an empty string.
 */
using System.Collections.Generic;
using FieldValues;

namespace LabelSorting
{
    internal class LabelComparer : IComparer<LabelEntry>
    {
        public int Compare(LabelEntry v1, LabelEntry v2)
        {
            return StringHelpersW.CompareUnderscoreAwareCI(((v1 != null) ? v1.Label : null) ?? string.Empty, ((v2 != null) ? v2.Label : null) ?? string.Empty);
        }
    }
}
