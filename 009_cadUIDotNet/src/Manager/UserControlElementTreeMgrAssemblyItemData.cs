/*
 * Item data for an assembly row in a manager tree, with one text slot and five image slots, of
 * which slots 3 and 4 are right-aligned. The properties wrap text item 0 and image items 1 to 4;
 * image slot 0 has no property here. The data reports UserControlElementTreeMgrAssemblyItem as its
 * control type and creates that control. BeginEdit starts editing on the single text item.
 */
using System.Drawing;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrAssemblyItemData : UserControlElementTreeMgrDefaultItemData
    {
        /// <summary>
        /// Text, TextLocked, TextFont and TextColor all read and write text item 0, the only text
        /// slot.
        /// </summary>
        public string Text
        {
            get
            {
                return GetTextItem(0).Text;
            }
            set
            {
                GetTextItem(0).Text = value;
            }
        }

        public bool TextLocked
        {
            get
            {
                return GetTextItem(0).Locked;
            }
            set
            {
                GetTextItem(0).Locked = value;
            }
        }

        public Font TextFont
        {
            get
            {
                return GetTextItem(0).Font;
            }
            set
            {
                GetTextItem(0).Font = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return GetTextItem(0).TextColor;
            }
            set
            {
                GetTextItem(0).TextColor = value;
            }
        }
        
        /// <summary>
        /// Returns the image item itself, so callers can change more than its index.
        /// </summary>
        public utilUIDotNet.UserControls.UserControlElementItemData.ImageItem ImageItem1
        {
            get
            {
                return GetImageItem(1);
            }
        }

        /// <summary>
        /// Each ImageIndexN reads or writes the ImageIndex of image slot N.
        /// </summary>
        public int ImageIndex1 
        {
            get
            {
                return GetImageItem(1).ImageIndex;
            }
            set
            {
                GetImageItem(1).ImageIndex = value;
            }
        }

        public int ImageIndex2
        {
            get
            {
                return GetImageItem(2).ImageIndex;
            }
            set
            {
                GetImageItem(2).ImageIndex = value;
            }
        }

        public int ImageIndex3
        {
            get
            {
                return GetImageItem(3).ImageIndex;
            }
            set
            {
                GetImageItem(3).ImageIndex = value;
            }
        }

        public int ImageIndex4
        {
            get
            {
                return GetImageItem(4).ImageIndex;
            }
            set
            {
                GetImageItem(4).ImageIndex = value;
            }
        }

        public UserControlElementTreeMgrAssemblyItemData()
        {
            ExtendStateSymbolVisible = true;

            // The counts are set first, so slots 3 and 4 lie within the five image slots when
            // their alignment is set.
            TextCount = 1;
            ImageCount = 5;

            GetImageItem(3).Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            GetImageItem(4).Alignment = System.Windows.Forms.HorizontalAlignment.Right;
        }

        /// <summary>
        /// GetControlType and GenerateControl agree: both refer to the
        /// UserControlElementTreeMgrAssemblyItem class.
        /// </summary>
        protected override string GetControlType()
        {
            return typeof(UserControlElementTreeMgrAssemblyItem).Name;
        }

        protected override utilUIDotNet.UserControls.UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrAssemblyItem();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }

        public void BeginEdit()
        {
            GetTextItem(0).BeginEdit();
        }
    }
}
