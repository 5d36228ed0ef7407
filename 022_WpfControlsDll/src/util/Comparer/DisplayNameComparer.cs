using System.Collections;
using System.Collections.Generic;
using WpfControlsDll.ViewModel;

namespace WpfControlsDll.util.Comparer
{
    /// <summary>
    /// Orders view models by their display names with the given string comparer (for
    /// <c>ListCollectionView.CustomSort</c>).
    /// </summary>
    public class DisplayNameComparer : IComparer
    {
        IComparer<string> nameComparer;

        public DisplayNameComparer(IComparer<string> nameComparer)
        {
            this.nameComparer = nameComparer;
        }

        public int Compare(object x, object y)
        {
            return nameComparer.Compare(((ViewModelBase)x).DisplayName, ((ViewModelBase)y).DisplayName);
        }
    }
}
