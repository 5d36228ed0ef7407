using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Util;
using utilUIDotNet.Forms;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// Base of the product's user controls: theme back colour, deferred work on the idle ticks, and
    /// callbacks that reach the host through the form the control sits on (sender: the control).
    /// </summary>
    public class UserControlBase : UserControl
    {
        private bool useWhiteBackground;

        public UserControlBase() : this(false)
        {
        }

        public UserControlBase(bool useWhiteBackground)
        {
            UseWhiteBackground = useWhiteBackground;
            ForeColor = utilUI.Colors.ActiveControlForeColor();
            IdleHandler.Idle += OnIdle;
        }

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                BackColor = utilUI.Colors.ActiveControlBackColor(value);
            }
        }

        /// <summary>The DPI-scaled size of a tool button.</summary>
        public Size ToolButtonSize => utilUI.DpiScale.ScaledSize(utilUI.ToolButtonSize);

        /// <summary>Called on each idle tick while the control exists.</summary>
        protected virtual void OnIdle()
        {
        }

        /// <summary>Raises the callback to the host; answers whether a listener handled it.</summary>
        public virtual bool Callback(DotNetCallbackArgs args)
        {
            return FormBase.RaiseCallback(this, args);
        }

        protected override void Dispose(bool disposing)
        {
            IdleHandler.Idle -= OnIdle;
            base.Dispose(disposing);
        }
    }

    /// <summary>A callback raised by an element (tree, table, data filter, ...).</summary>
    public class ElementCallbackArgs : DotNetCallbackArgs
    {
        public ElementCallbackArgs(UserControlElement element)
        {
            Element = element;
        }

        public UserControlElement Element { get; set; }
    }
}
