/*
 * Declares a public class with no state whose only member, a parameterless constructor, does
 * nothing.
 */
using System.Windows.Controls;
using System.Windows.Forms;

namespace ObmeRen
{
    public class Core_IDS
    {
        public Core_IDS()
        {
        }
    }
}
