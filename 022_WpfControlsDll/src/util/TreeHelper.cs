/*
 * Walks up the visual tree from an element to its nearest ancestor of a given type, counting the
 * element itself.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace WpfControlsDll.util
{
    internal class TreeHelper
    {
        public static V FindAnchestor<V>(DependencyObject current) where V : DependencyObject
        {
            if (current != null)
            {
                // A null start, or a non-visual element such as text content, returns null (the
                // default) without any search.
                if ((current is Visual3D) || (current is Visual))
                {
                    do
                    {
                        if (current is V)
                        {
                            return (V)current;
                        }

                        current = VisualTreeHelper.GetParent(current);

                    } while (current != null);
                }
            }

            return default(V);
        }
    }
}
