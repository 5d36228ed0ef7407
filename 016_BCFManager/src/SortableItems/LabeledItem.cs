/*
 * Holds a display label with a numeric index and an optional GUID string, defaulting to empty.
 * Items sort by culture-sensitive comparison of their labels alone.
 */
using System;

namespace SortableItems
{
    class LabeledItem : IComparable<LabeledItem>
    {
        private string m_label;
        private UInt32 m_index;
        private string m_sGUID;
        public LabeledItem(string p_label, UInt32 p_index, string p_sGUID = "")
        {
            m_label = p_label;
            m_index = p_index;
            m_sGUID = p_sGUID;
        }
        public string Label { get { return m_label; } }
        public UInt32 Index { get { return m_index; }}
        public string GUID { get { return m_sGUID; } }
        /// <summary>
        /// A null argument, or a null label on either side, throws because the label is read
        /// directly.
        /// </summary>
        public int CompareTo(LabeledItem p_cmp)
        {
            return m_label.CompareTo(p_cmp.m_label);
        }
    }
}
