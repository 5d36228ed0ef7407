/*
 * Holds the data behind one layer entry in an element tree. The entry has a group flag, one text
 * slot and four image slots from the base item data. It creates UserControlElementTreeMgrLayerItem
 * controls to display the entry, and builds a sort key that orders groups ahead of plain layers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using utilUIDotNet;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrLayerItemData : UserControlElementTreeMgrDefaultItemData
    {
        /// <summary>
        /// 群組
        /// </summary>
        private bool isGroup;

        /// <summary>
        /// 群組
        /// </summary>
        public bool IsGroup
        {
            get { return isGroup; }
            set { isGroup = value; }
        }

        /// <summary>
        /// 項目文字
        /// </summary>
        public String Text
        {
            // Text, TextColor and TextFont all read and write text slot 0, which exists because
            // the constructor sets TextCount to 1.
            get { return GetTextItem(0).Text; }
            set { GetTextItem(0).Text = value; }
        }

        public Color TextColor
        {
            get { return GetTextItem(0).TextColor; }
            set { GetTextItem(0).TextColor = value; }
        }

        public Font TextFont
        {
            get { return GetTextItem(0).Font; }
            set { GetTextItem(0).Font = value; }
        }

        /// <summary>
        /// 項目圖檔
        /// </summary>
        public Int32 ImageIndex1
        {
            // Image slot 0 has no property here. Each ImageIndex property returns -1 and ignores
            // writes when its slot is at or beyond ImageCount, so shrinking ImageCount silently
            // disables the higher slots.
            get { if (ImageCount > 1) { return GetImageItem(1).ImageIndex; } else { return -1; } }
            set { if (ImageCount > 1) { GetImageItem(1).ImageIndex = value; } }
        }

        /// <summary>
        /// 項目圖檔
        /// </summary>
        public Int32 ImageIndex2
        {
            get { if (ImageCount > 2) { return GetImageItem(2).ImageIndex; } else { return -1; } }
            set { if (ImageCount > 2) { GetImageItem(2).ImageIndex = value; } }
        }

        /// <summary>
        /// 項目圖檔
        /// </summary>
        public Int32 ImageIndex3
        {
            get { if (ImageCount > 3) { return GetImageItem(3).ImageIndex; } else { return -1; } }
            set { if (ImageCount > 3) { GetImageItem(3).ImageIndex = value; } }
        }

        /// <summary>
        /// 建構
        /// </summary>
        public UserControlElementTreeMgrLayerItemData()
        {
            isGroup = false;
            // These counts size the slots the properties index into: text 0, and images 0 to 3.
            TextCount = 1;
            ImageCount = 4;
        }

        /// <summary>
        /// 取得控制項類別
        /// </summary>
        protected override String GetControlType()
        {
            // The name returned here must match the type GenerateControl creates.
            return typeof(UserControlElementTreeMgrLayerItem).Name;
        }

        /// <summary>
        /// 產生控制項實體
        /// </summary>
        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrLayerItem();
        }

        /// <summary>
        /// 讀取控制項
        /// </summary>
        protected override void LoadControl()
        {
            base.LoadControl();
        }

        /// <summary>
        /// 取得排序字串
        /// </summary>
        public override String SortString
        {
            get
            {
                String returnString = "";
                // The prefix makes groups sort first under a plain string comparison. For example,
                // a group "Wall" gives "A_Wall" and a layer "Axis" gives "B_Axis", so "A_Wall"
                // comes first.
                if (isGroup == true)
                {
                    returnString = returnString + "A_";
                }
                else
                {
                    returnString = returnString + "B_";
                }
                // With TextCount at 0 the key is only the prefix, so all items of one kind compare
                // equal.
                if (TextCount > 0)
                {
                    returnString = returnString + GetTextItem(0).Text;
                }
                return returnString;
            }
        }
    }
}
