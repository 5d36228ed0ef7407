using System.Collections.Generic;

using SortableItems;

namespace LabelComparison
{
    /// <summary>
    /// Compares two labeled items based on their Label.
    /// </summary>
    class LabelComparer : IComparer<LabeledItem>
    {
        /// <summary>
        /// Compares the two input items by label.
        /// </summary>
        /// <param name="a">The first item.</param>
        /// <param name="b">The second item.</param>
        /// <returns>Less than zero: a precedes b. Zero: a is equal to b. Greater than zero: a follows b.</returns>
        public int Compare(LabeledItem a, LabeledItem b)
        {
            // A null item or null label counts as an empty label, so nulls sort together with
            // empty labels and never throw here.
            return StringHelpersW.CompareUnderscoreAwareCI(a?.Label ?? string.Empty, b?.Label ?? string.Empty);
        }
    }
}
