/*
 * Holds the data behind an image option control: a list of items, each with an image name, a
 * transparent color and a text, plus a selected index, an OptionChanged flag and a ShowText
 * toggle. The toggle fixes the control height through CheckSize, at 50 scaled units without text
 * and 60 with text. The hiding Size setter only shrinks a larger height to that limit, while
 * toggling ShowText forces the exact height. DefaultHeight reports the same two targets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using utilUIDotNet.UserControls;
using static utilUIDotNet.utilUI;

namespace cadUIDotNet.Property
{
    public class UserControlPropertyOptionImageData : UserControlPropertyBaseData
    {
        /// <summary>
        /// A public field, so callers can edit the list directly without raising OptionChanged.
        /// </summary>
        public List<OptionImageDataItem> propertyOptionImageDataList;
        private int selectedIndex;
        private bool optionChanged;
        private bool showText;
        public int OptionCount
        {
            get
            {
                return propertyOptionImageDataList.Count;
            }
            set
            {
                // Resizing pads with default items or trims from the end. Unlike SetOption, it
                // never raises OptionChanged. When trimming leaves the selection out of range, the
                // selection falls back to 0.
                if (propertyOptionImageDataList != null)
                {
                    while (propertyOptionImageDataList.Count < value)
                    {
                        propertyOptionImageDataList.Add(new OptionImageDataItem());
                    }
                    if (propertyOptionImageDataList.Count > value)
                    {
                        int d = propertyOptionImageDataList.Count - value;
                        propertyOptionImageDataList.RemoveRange(propertyOptionImageDataList.Count - d, d);
                        if (selectedIndex >= value)
                        {
                            selectedIndex = 0;
                        }
                    }
                }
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

        public void SetOption(int index, string image)
        {
            SetOption(index, image, Color.Empty, "");
        }
        public void SetOption(int index, string image, string text)
        {
            SetOption(index, image, Color.Empty, text);
        }

        public void SetOption(int index, string image, Color transparence)
        {
            SetOption(index, image, transparence, "");
        }
        public void SetOption(int index, string image, Color transparence, string text)
        {
            // Indices at or past the end are ignored; the list never grows here, so OptionCount
            // must be set first.
            if (index < propertyOptionImageDataList.Count)
            {
                OptionImageDataItem ObjTmp = propertyOptionImageDataList[index];
                // All three fields are compared, so rewriting an identical option leaves the flag
                // unset.
                if (ObjTmp.Image != image || ObjTmp.Text != text || ObjTmp.Transparence != transparence)
                {
                    ObjTmp.Image = image;
                    ObjTmp.Transparence = transparence;
                    ObjTmp.Text = text;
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
                // Any value below Count is stored as given; Count or more falls back to 0. With 4
                // items, 2 stays 2, while 4 or 9 become 0.
                if (propertyOptionImageDataList.Count > value)
                {
                    selectedIndex = value;
                }
                else
                {
                    selectedIndex = 0;
                }
            }
        }
        public bool ShowText
        {
            get
            {
                return showText;
            }
            set
            {
                if (this.ShowText != value)
                {
                    this.showText = value;
                    // CheckSize(false) forces the height to the exact target even when the current
                    // height is smaller, then Refresh redraws.
                    CheckSize(false);
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Hides the base Size, so the clamp applies only when the object is used through this
        /// type. With text shown, a height of 80 becomes 60 and 40 stays 40.
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                if (base.Size != value)
                {
                    base.Size = value;
                    CheckSize(true);
                }
            }
        }

        /// <summary>
        /// Writes base.Size directly so it does not re-enter the hiding setter.
        /// </summary>
        private void CheckSize(bool compareHeight)
        {
            global::System.Int32 iTmp = DpiScale.ScaledValue(50);
            global::System.Int32 iWithText = DpiScale.ScaledValue(60);

            if (!showText)
            {
                if (!compareHeight || Size.Height > iTmp)
                {
                    base.Size = new Size(Size.Width, iTmp);
                }
            }
            else
            {
                if (!compareHeight || Size.Height > iWithText)
                {
                    base.Size = new Size(Size.Width, iWithText);
                }
            }
        }

        public UserControlPropertyOptionImageData()
            : base()
        {
            // showText is set before Size, so CheckSize keeps the height at 60 scaled units.
            showText = true;
            this.Size = DpiScale.ScaledSize(new Size(100, 60));

            // The list is created after the Size assignment; CheckSize reads only showText and
            // Size, not the list.
            propertyOptionImageDataList = new List<OptionImageDataItem>();
            optionChanged = false;
            showText = true;
        }
        protected override string GetControlType()
        {
            return typeof(UserControlPropertyOptionImage).Name;
        }
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlPropertyOptionImage();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }

        /// <summary>
        /// Uses the same 50/60 scaled targets as CheckSize, so the default height matches the
        /// forced height.
        /// </summary>
        public override int DefaultHeight()
        {
            int s = 50;
            if (ShowText)
            {
                s = 60;
            }
            return DpiScale.ScaledValue(s);
        }

        /// <summary>
        /// With the parameterless constructor, Image is an empty string, Transparence is
        /// Color.Empty and Text is null.
        /// </summary>
        public class OptionImageDataItem
        {
            public string Image { get; set; } = string.Empty;
			public Color Transparence { get; set; } = Color.Empty;
            public string Text { get; set; }
            public OptionImageDataItem()
            {
            }
            public OptionImageDataItem(string image, Color transparence, string text)
            {
                this.Image = image;
                this.Transparence = transparence;
                this.Text = text;
            }
        }
    }
}
