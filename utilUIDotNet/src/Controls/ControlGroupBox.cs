using System;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace utilUIDotNet.Controls
{
    /// <summary>
    /// A group box whose UserControlRadioButtons form one choice: the value is the Value of the
    /// checked button, and CheckedChanged tells of every change.
    /// </summary>
    public class ControlGroupBox : GroupBox
    {
        public event EventHandler CheckedChanged;

        /// <summary>Checks the radio button carrying the value (and unchecks the others).</summary>
        public void SetValue(short value)
        {
            foreach (Control control in Controls)
            {
                if (control is UserControlRadioButton radio && radio.Value == value)
                    radio.Checked = true;
            }
        }

        /// <summary>The Value of the checked radio button; false (and 0) when none is checked.</summary>
        public bool GetValue(out short value)
        {
            foreach (Control control in Controls)
            {
                if (control is UserControlRadioButton radio && radio.Checked)
                {
                    value = radio.Value;
                    return true;
                }
            }
            value = 0;
            return false;
        }

        /// <summary>Called by a radio button of the group that got checked.</summary>
        internal void OnRadioChecked(UserControlRadioButton checkedRadio)
        {
            foreach (Control control in Controls)
            {
                if (control is UserControlRadioButton radio && radio != checkedRadio)
                    radio.Checked = false;
            }
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
