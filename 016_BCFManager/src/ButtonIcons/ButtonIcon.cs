/*
 * Holds a Button together with an icon name string; as a struct, each copy still refers to the
 * same Button.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ButtonIcons
{
    internal struct ButtonIcon
    {
        public string iconName;
        public Button control;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonIcon(Button c, string e)
        {
            iconName = e;
            control = c;
        }
    }
}
