/*
 * Holds the option texts and column headers for a font option control, together with a selected
 * index and an OptionChanged flag. OptionCount and OptionHeaderCount resize the lists, padding new
 * entries with empty values or trimming from the end. SetOption and SetHeader write single
 * entries, appending one slot when the index is past the end. Any real change sets the flag;
 * nothing here clears it, so that is left to whoever reads it through the public setter.
 * DeactivateItem ends editing in the generated control when there is one.
 */
using System.Collections.Generic;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Property
{
    public class UserControlPropertyOptionFontData : UserControlPropertyBaseData
    {
        private List<string> propertyOptionList;
        private List<Header> propertyOptionHeader;
        private int selectedIndex;
        private bool optionChanged;

        /// <summary>
        /// Pairs a header text with an integer position; the parameterless constructor gives empty
        /// text and position -1.
        /// </summary>
        public class Header
        {
            private string text;
            private int position;
            public string Text
            {
                get
                {
                    return text;
                }
                set
                {
                    this.text = value;
                }
            }
            public int Position
            {
                get
                {
                    return position;
                }
                set
                {
                    this.position = value;
                }
            }
            public Header(int position, string text)
            {
                this.text = text;
                this.position = position;
            }
            public Header()
            {
                this.text = "";
                this.position = -1;
            }
        }

        public bool OptionChanged
        {
            get
            {
                return optionChanged;
            }
            set
            {
                optionChanged = value;
            }
        }
        public int OptionCount
        {
            get
            {
                return propertyOptionList.Count;
            }
            set
            {
                // The flag is raised for any count difference, before the list is actually grown
                // or trimmed.
                if (propertyOptionList.Count != value)
                {
                    optionChanged = true;
                }
                while (propertyOptionList.Count < value)
                {
                    propertyOptionList.Add("");
                }
                // Trimming removes from the end: a count of 5 set to 3 removes indices 3 and 4,
                // and a selection of 4 falls back to 0. A negative value makes RemoveRange throw.
                if (propertyOptionList.Count > value)
                {
                    int d = propertyOptionList.Count - value;
                    propertyOptionList.RemoveRange(value, d);

                    // The selection drops to 0 even when the list ends up empty.
                    if (selectedIndex >= value)
                    {
                        selectedIndex = 0;
                    }
                }
            }
        }

        public int OptionHeaderCount
        {
            get
            {
                return propertyOptionHeader.Count;
            }
            set
            {
                if (propertyOptionHeader.Count != value)
                {
                    optionChanged = true;
                }
                while (propertyOptionHeader.Count < value)
                {
                    propertyOptionHeader.Add(new Header());
                }
                if (propertyOptionHeader.Count > value)
                {
                    int d = propertyOptionHeader.Count - value;
                    propertyOptionHeader.RemoveRange(value, d);
                }
            }
        }

        /// <summary>
        /// Returns the live list, so edits made through it do not raise OptionChanged.
        /// </summary>
        public List<string> OptionList
        {
            get
            {
                return propertyOptionList;
            }
        }

        public List<Header> OptionHeader
        {
            get
            {
                return propertyOptionHeader;
            }
        }
        public void SetOption(int index, string text, int id)
        {
            // An index at or past the end appends exactly one empty slot and writes there, so
            // index 10 on a 3-item list lands at position 3.
            if (index >= propertyOptionList.Count)
            {
                index = propertyOptionList.Count;
                propertyOptionList.Add("");
            }
            // A negative index leaves the list untouched, and writing the same text again does not
            // raise the flag.
            if (index > -1 && propertyOptionList[index] != text)
            {
                propertyOptionList[index] = text;
                optionChanged = true;
            }
        }

        public void SetHeader(int index, int position, string text)
        {
            // Same append rule as SetOption: an out-of-range index becomes the next free header
            // slot.
            if (index >= propertyOptionHeader.Count)
            {
                index = propertyOptionHeader.Count;
                propertyOptionHeader.Add(new Header());
            }
            if (index > -1)
            {
                // Both fields are compared, so the flag is set only when the text or the position
                // really differs.
                if (propertyOptionHeader[index].Text != text || propertyOptionHeader[index].Position != position)
                {
                    propertyOptionHeader[index].Text = text;
                    propertyOptionHeader[index].Position = position;
                    optionChanged = true;
                }
            }
        }
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                // Values that are negative or not below Count fall back to 0 rather than throwing;
                // with 3 options, 7 becomes 0.
                if (propertyOptionList.Count > value && value > -1)
                {
                    if (selectedIndex != value)
                    {
                        selectedIndex = value;
                    }
                }
                else
                {
                    selectedIndex = 0;
                }
            }
        }
        public UserControlPropertyOptionFontData()
            : base()
        {
            propertyOptionList = new List<string>();
            propertyOptionHeader = new List<Header>();
            selectedIndex = 0;
            optionChanged = false;
        }

        protected override string GetControlType()
        {
            return typeof(UserControlPropertyOptionFont).Name;
        }
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyOptionFont();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }

        public override void DeactivateItem()
        {
            // Ends editing only when the generated control is the font option control; otherwise
            // nothing happens.
            UserControlPropertyOptionFont control = Control as UserControlPropertyOptionFont;
            if (control != null)
            {
                control.EndEdit();
            }
        }

    }
}
