/*
 * Holds the data behind one row of a classify tree: a group flag, one text slot and four image
 * slots set up in the constructor. Text, colour and font read and write text slot 0, while two
 * image indices use slots 1 and 2. The base class builds the row's control through the type-name
 * and factory overrides, and orders rows by SortString.
 */
using System;
using utilUIDotNet.Util;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrClassifyItemData : UserControlElementTreeMgrDefaultItemData
    {
        private bool isGroup;
        public bool IsGroup { 
            get { 
                return isGroup;
            }
            set
            {
                isGroup = value;
            }
        }

        public String Text { 
            get {
                return GetTextItem(0).Text;
            }
            set{
                GetTextItem(0).Text = value;
            }
        }

        public System.Drawing.Color TextColor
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

        public System.Drawing.Font TextFont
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

        /// <summary>
        /// Slot 1 holds this index; the ImageCount check returns -1 instead of reading a missing
        /// slot, and makes the setter do nothing.
        /// </summary>
        public int ImageIndexType { 
            get {
                if (ImageCount > 1)
                {
                    return GetImageItem(1).ImageIndex;
                }
                return -1;
            }
            set
            {
                if (ImageCount > 1)
                {
                     GetImageItem(1).ImageIndex = value;
                }
            }
        }

        /// <summary>
        /// Same pattern for slot 2, so it needs ImageCount of at least 3.
        /// </summary>
        public int ImageIndexVisibility
        {
            get
            {
                if (ImageCount > 2)
                {
                    return GetImageItem(2).ImageIndex;
                }
                return -1;
            }
            set
            {
                if (ImageCount > 2)
                {
                    GetImageItem(2).ImageIndex = value;
                }
            }
        }

        public UserControlElementTreeMgrClassifyItemData():base()
        {
            this.isGroup = false;
            // Text, TextColor and TextFont all read slot 0 with no count check, so TextCount must
            // stay at least 1.
            TextCount = 1;
            ImageCount = 4;
        }

        protected override String GetControlType()
        {
            return typeof(UserControlElementTreeMgrClassifyItem).Name;
        }

        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrClassifyItem();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }

        /// <summary>
        /// In plain string order "A_" comes before "B_", so groups sort ahead of items, e.g.
        /// "A_Walls" before "B_Door".
        /// </summary>
        public override String SortString
        {
            get
            {
                String ret = "";
                if (isGroup)
                {
                    ret += "A_";
                }
                else
                {
                    ret += "B_";
                }
                // With no text slot the key is just the prefix.
                if (TextCount > 0)
                {
                    ret += GetTextItem(0).Text;
                }
                
                return ret;
            }
        }
    }
}
