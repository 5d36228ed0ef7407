/*
 * Holds the data for one entry in a layer filter tree. The base class stores one text slot and two
 * image slots, and the properties here expose the first text and the second image. The constructor
 * sizes those slots before any property uses them. The sort key puts groups ahead of ordinary
 * items, then orders each set by text.
 */
namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrLayerFilterItemData : UserControlElementTreeMgrDefaultItemData
    {
        // Is group
        private bool isGroup;
        public bool IsGroup
        {
            get { return this.isGroup; }
            set { this.isGroup = value; }
        }

        // Text
        public string Text
        {
            // Text, TextColor and TextFont all read and write text slot 0, which exists because
            // the constructor sets TextCount to 1.
            get { return this.GetTextItem(0).Text; }
            set { this.GetTextItem(0).Text = value; }
        }

        public System.Drawing.Color TextColor
        {
            get { return this.GetTextItem(0).TextColor; }
            set { this.GetTextItem(0).TextColor = value; }
        }

        public System.Drawing.Font TextFont
        {
            get { return this.GetTextItem(0).Font; }
            set { this.GetTextItem(0).Font = value; }
        }

        // Image index
        public int ImageIndex1
        {
            get
            {
                // Image slot 1 exists only when ImageCount is above 1. Otherwise the getter
                // returns -1 and the setter drops the value.
                if (this.ImageCount > 1) { return this.GetImageItem(1).ImageIndex; }

                return -1;
            }
            set
            {
                if (this.ImageCount > 1) { this.GetImageItem(1).ImageIndex = value; }
            }
        }

        // Constructor
        public UserControlElementTreeMgrLayerFilterItemData()
        {
            this.isGroup = false;

            this.TextCount = 1;
            this.ImageCount = 2;
        }

        // Polymorphism - Item control
        protected override string GetControlType()
        {
            return typeof(UserControlElementTreeMgrLayerFilterItem).Name;
        }
        protected override utilUIDotNet.UserControls.UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrLayerFilterItem();
        }
        protected override void LoadControl()
        {
            base.LoadControl();
        }

        // Polymorphism - ISortable
        public override string SortString
        {
            get
            {
                string str = "";

                if (this.isGroup)
                {
                    // The prefix sorts groups first: a group "Walls" gives "A_Walls" and an item
                    // "Doors" gives "B_Doors", so the group comes before the item even though D
                    // comes before W.
                    str += "A_";
                }
                else
                {
                    str += "B_";
                }

                if (this.TextCount > 0) { str += this.GetTextItem(0).Text; }

                return str;
            }
        }
    }
}
