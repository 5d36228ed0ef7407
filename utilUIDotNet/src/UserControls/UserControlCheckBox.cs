using System;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet.Controls;

namespace utilUIDotNet.UserControls
{
    /// <summary>A check box with a translated caption.</summary>
    public class UserControlCheckBox : UserControl
    {
        private readonly CheckBox checkBox = new CheckBox();
        private string caption;

        public event EventHandler CheckedChanged;

        public UserControlCheckBox()
        {
            checkBox.Dock = DockStyle.Fill;
            checkBox.AutoEllipsis = true;
            checkBox.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
            Controls.Add(checkBox);
            Height = checkBox.PreferredSize.Height;
        }

        /// <summary>The caption; a "GROUP#id#text" caption is translated.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                checkBox.Text = TrtMsg.TranslateText(value);
            }
        }

        public bool Checked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }
    }

    /// <summary>
    /// A radio button with a translated caption and a value; the radio buttons of one
    /// ControlGroupBox (or one parent) form one choice.
    /// </summary>
    public class UserControlRadioButton : UserControl
    {
        private readonly RadioButton radioButton = new RadioButton();
        private string label;

        public UserControlRadioButton()
        {
            radioButton.Dock = DockStyle.Fill;
            radioButton.AutoEllipsis = true;
            radioButton.AutoCheck = false;
            // Mono toggles the inner button on a click even without AutoCheck, so the click starts
            // from unchecked and the other buttons of the choice are cleared as well.
            radioButton.Click += (s, e) => { radioButton.Checked = false; Checked = true; };
            Controls.Add(radioButton);
            Height = radioButton.PreferredSize.Height;
        }

        public string Label
        {
            get { return label; }
            set
            {
                label = value;
                radioButton.Text = TrtMsg.TranslateText(value);
            }
        }

        /// <summary>The value the choice has while this button is checked.</summary>
        public short Value { get; set; }

        public bool Checked
        {
            get { return radioButton.Checked; }
            set
            {
                if (radioButton.Checked == value)
                    return;
                radioButton.Checked = value;
                if (!value)
                    return;
                if (Parent is ControlGroupBox groupBox)
                {
                    groupBox.OnRadioChecked(this);
                    return;
                }
                if (Parent == null)
                    return;
                foreach (Control sibling in Parent.Controls)
                {
                    if (sibling is UserControlRadioButton other && other != this)
                        other.Checked = false;
                }
            }
        }
    }
}
