using System;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// Typed view of a combo box's item list (ImagedComboBox.Items): it reads and writes the box's
    /// own list, ItemsBase, and reports each change through UpdateItems.
    /// </summary>
    public class ComboCollection<T>
    {
        public ComboBox.ObjectCollection ItemsBase { get; set; }

        public event EventHandler UpdateItems;

        public int Count => ItemsBase.Count;

        public T this[int index] => (T)ItemsBase[index];

        public int Add(T item)
        {
            int index = ItemsBase.Add(item);
            UpdateItems?.Invoke(this, EventArgs.Empty);
            return index;
        }

        public void Clear()
        {
            ItemsBase.Clear();
            UpdateItems?.Invoke(this, EventArgs.Empty);
        }
    }
}
