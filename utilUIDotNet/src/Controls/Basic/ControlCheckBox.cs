/*
 * Gives the standard check box the theme's foreground colour, and lets a container own it when one
 * is given.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>A check box in the theme colours.</summary>
    public class ControlCheckBox : CheckBox
    {
        public ControlCheckBox()
        {
            ForeColor = utilUI.Colors.ActiveControlForeColor();
        }

        public ControlCheckBox(IContainer container) : this()
        {
            container?.Add(this);
        }
    }
}
