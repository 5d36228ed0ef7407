/*
 * Holds the state behind an option property control: the option strings, a selected index, and
 * free text used when no option is selected. Changes to the option list set OptionChanged, which
 * stays set until a caller resets it. Setting a selection or non-empty text marks the data Valid.
 * The drop-down style is passed to the generated UserControlPropertyOption and is part of its
 * control-type key.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    public class UserControlPropertyOptionData : UserControlPropertyBaseData
    {
        public List<string> propertyOptionList;
        private string selectedText;
        private int selectedIndex;
        private bool specialItemActivated;
        private int specialItemIndex;
        private bool optionChanged;
        private ComboBoxStyle dropDownStyle;
        public bool hasTypeControl;

        /// <summary>
        /// Setting pads the list with empty strings or trims it at the end. Padding leaves the
        /// selection alone.
        /// </summary>
        public int OptionCount
        {
            get
            {
                return this.propertyOptionList.Count;
            }
            set
            {
                if (this.propertyOptionList.Count != value)
                    this.optionChanged = true;
                while (this.propertyOptionList.Count < value)
                    this.propertyOptionList.Add("");
                if (this.propertyOptionList.Count <= value)
                    return;
                // From 5 options with selectedIndex 3, setting 2 removes 3 entries starting at
                // index 2. Index 3 is now past the end, so it becomes 0.
                int count = this.propertyOptionList.Count - value;
                this.propertyOptionList.RemoveRange(this.propertyOptionList.Count - count, count);
                // After trimming, a selection past the new end falls back to 0, or to -1 when the
                // list is now empty.
                if (this.selectedIndex < value)
                    return;
                this.selectedIndex = value > 0 ? 0 : -1;
            }
        }

        public bool OptionChanged
        {
            get
            {
                return this.optionChanged;
            }
            set
            {
                this.optionChanged = value;
            }
        }

        /// <summary>
        /// An index past the end appends one empty slot and writes there, returning that index.
        /// With 3 options, SetOption(7, "x") writes at 3 and returns 3. OptionChanged is raised
        /// only when the text actually differs.
        /// </summary>
        public int SetOption(int index, string text)
        {
            if (index >= this.propertyOptionList.Count)
            {
                index = this.propertyOptionList.Count;
                this.propertyOptionList.Add("");
            }
            if (this.propertyOptionList[index] != text)
            {
                this.propertyOptionList[index] = text;
                this.optionChanged = true;
            }
            return index;
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                // Values at or past the list's end become -1. Setting -1 leaves Valid unchanged
                // and does not touch the stored free text.
                if (value == this.selectedIndex)
                    return;
                if (value >= this.propertyOptionList.Count)
                    value = -1;
                if (value != -1)
                    this.Valid = true;
                this.selectedIndex = value;
            }
        }

        public bool SpecialItemActivated
        {
            get
            {
                return this.specialItemActivated;
            }
            set
            {
                this.specialItemActivated = value;
            }
        }

        public int SpecialItemIndex
        {
            get
            {
                return this.specialItemIndex;
            }
            set
            {
                this.specialItemIndex = value;
            }
        }

        public string Text
        {
            get
            {
                // An index of -1 means no option is chosen, so the free text is returned instead.
                if (this.selectedIndex != -1)
                    return this.propertyOptionList[this.selectedIndex];
                return this.selectedText;
            }
            set
            {
                // With options ["A","B"], setting "B" gives index 1. Setting "C" gives index -1,
                // and Text then returns "C".
                if (value == null || value.Equals(this.Text))
                    return;
                this.selectedText = value;
                this.selectedIndex = this.propertyOptionList.IndexOf(this.selectedText);
                this.Valid = !string.IsNullOrEmpty(this.selectedText);
            }
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return this.dropDownStyle;
            }
            set
            {
                if (this.dropDownStyle == value)
                    return;
                this.dropDownStyle = value;
            }
        }

        public string recordType = "";
        public Bitmap bitmap;

        public UserControlPropertyOptionData()
        {
            this.propertyOptionList = new List<string>();
            this.selectedText = "";
            this.selectedIndex = -1;
            this.specialItemActivated = false;
            this.specialItemIndex = -1;
            this.optionChanged = false;
            // Goes through the property so GetControlType and GenerateControl see this default.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override string GetControlType()
        {
            // The type's name plus the style, so DropDown and DropDownList data map to different
            // control types.
            return typeof(UserControlPropertyOption).Name + this.DropDownStyle.ToString();
        }

        protected override UserControlElementItem GenerateControl()
        {
            return (UserControlElementItem)new UserControlPropertyOption(this.DropDownStyle);
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }

        /// <summary>
        /// Ends editing only when the attached control is a UserControlPropertyOption. Otherwise,
        /// including when no control is attached, it does nothing.
        /// </summary>
        public override void DeactivateItem()
        {
            (this.Control as UserControlPropertyOption)?.EndEdit();
        }
    }
}
