/*
 * Orders strings so that runs of digits compare by numeric value, putting "file2" before "file10".
 * Each string is split once into alternating text and digit pieces, and the pieces are cached in a
 * dictionary shared by later comparisons. The first differing piece decides the order, and the
 * sort direction flips the sign of every result.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WpfControlsDll.util.Comparer
{
    class NaturalComparer : IComparer<string>, IDisposable
    {
        public enum Direction
        {
            Ascending,
            Descending
        }

        Dictionary<string, string[]> table;
        Direction sortOrder;

        public NaturalComparer()
        :this(Direction.Ascending)
        {
        }

        public NaturalComparer(Direction sortOrder)
        {
            table = new Dictionary<string, string[]>();
            this.sortOrder = sortOrder;
        }

        ~NaturalComparer()
        {
            Dispose();
        }

        public void Dispose()
        {
            table?.Clear();
            table = null;
        }

        private int GetResult(int result)
        {
            if (sortOrder == Direction.Descending)
            {
                return result * -1;
            }

            return result;
        }

        public int Compare(string a, string b)
        {
            if (a == b)
            {
                return 0;
            }

            string[] aPieces, bPieces;

            if (!table.TryGetValue(a, out aPieces))
            {
                // The capturing group keeps the digit runs in the split output, so "a12b" yields
                // "a", "12", "b"; spaces are dropped first, so "a 1" and "a1" compare equal.
                aPieces = Regex.Split(a.Replace(" ", ""), "([0-9]+)");
                table.Add(a, aPieces);
            }

            if (!table.TryGetValue(b, out bPieces))
            {
                bPieces = Regex.Split(b.Replace(" ", ""), "([0-9]+)");
                table.Add(b, bPieces);
            }

            for (int i = 0; i < aPieces.Length && i < bPieces.Length; i++)
            {
                if (aPieces[i] != bPieces[i])
                {
                    return GetResult(PartCompare(aPieces[i], bPieces[i]));
                }
            }

            // When every shared piece matches, the string with more pieces sorts after.
            if (bPieces.Length > aPieces.Length)
            {
                return GetResult(-1);
            }
            else if (aPieces.Length > bPieces.Length)
            {
                return GetResult(1);
            }
            else
            {
                return GetResult(0);
            }
        }

        private static int PartCompare(string left, string right)
        {
            // Numeric comparison happens only when both pieces parse as int; a digit run too large
            // for int falls back to text comparison.
            if (!int.TryParse(left, out int x))
            {
                return left.CompareTo(right);
            }

            if (!int.TryParse(right, out int y))
            {
                return left.CompareTo(right);
            }

            return x.CompareTo(y);
        }
    }
}
