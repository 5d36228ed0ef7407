/*
 * Holds a display label with a numeric index and an optional GUID string that default to empty,
 * fixed at construction; sorting and ToString use the label alone, so entries with equal labels
 * compare as equal whatever their index.
 */
using System;

namespace FieldValues
{
    internal class LabelEntry : IComparable<LabelEntry>
    {
        private string m_label;

        private uint m_index;

        private string m_sGUID;

        public LabelEntry(string label, uint index, string guid = "")
        {
            this.m_label = label;
            this.m_index = index;
            this.m_sGUID = guid;
        }

        public string Label
        {
            get
            {
                return this.m_label;
            }
        }

        public uint Index
        {
            get
            {
                return this.m_index;
            }
        }

        public string GUID
        {
            get
            {
                return this.m_sGUID;
            }
        }

        public int CompareTo(LabelEntry other)
        {
            // Culture-sensitive string comparison; throws if this entry's label is null or if
            // other is null.
            return this.m_label.CompareTo(other.m_label);
        }

        public override string ToString()
        {
            return this.m_label;
        }
    }
}
