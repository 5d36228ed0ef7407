/*
 * Wraps a ControlComboBox docked to fill a UserControlBase and forwards the common members to it.
 * SelectedIndexChanged is raised again with this control as sender, and ComboBox gives access to
 * anything not forwarded.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;

namespace utilUIDotNet.UserControls
{
    /// <summary>A framed ControlComboBox filling a user control; ComboBox gives the box itself.</summary>
    public class UserControlComboBox : UserControlBase
    {
        private readonly ControlComboBox comboBox = new ControlComboBox();

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Unlike UserControlBase, this control defaults to a white background.
        /// </summary>
        public UserControlComboBox() : this(true)
        {
        }

        public UserControlComboBox(bool useWhiteBackground) : base(useWhiteBackground)
        {
            comboBox.Dock = DockStyle.Fill;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.UseWhiteBackground = useWhiteBackground;
            comboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            Controls.Add(comboBox);
            // The control takes the inner box's preferred height, so the box is not stretched.
            Height = comboBox.PreferredHeight;
        }

        public ControlComboBox ComboBox => comboBox;

        public ComboBox.ObjectCollection Items => comboBox.Items;

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value; }
        }

        public bool ReadOnly
        {
            get { return comboBox.ReadOnly; }
            set { comboBox.ReadOnly = value; }
        }

        public int DropDownHeight
        {
            get { return comboBox.DropDownHeight; }
            set { comboBox.DropDownHeight = value; }
        }
    }
}
