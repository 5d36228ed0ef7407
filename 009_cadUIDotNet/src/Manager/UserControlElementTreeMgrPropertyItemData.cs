using cadUIDotNet.Property;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    /// <summary>
    /// A row of the property manager tree: the name in text item 0 and, right of the vertical
    /// splitter, the editor of PropertyItemData (none for a group row). Changed marks a row whose
    /// value changed since it was last committed.
    /// </summary>
    public class UserControlElementTreeMgrPropertyItemData : UserControlElementTreeMgrDefaultItemData
    {
        private UserControlPropertyBaseData propertyItemData;

        public UserControlElementTreeMgrPropertyItemData()
        {
            TextCount = 1;
        }

        /// <summary>A property row is a plain manager row; its editor is a sub-item control in it.</summary>
        protected override string GetControlType()
        {
            return typeof(UserControlElementTreeMgrDefaultItem).Name;
        }

        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrDefaultItem();
        }

        public string Text
        {
            get { return GetTextItem(0).Text; }
            set { GetTextItem(0).Text = value; }
        }

        public UserControlPropertyBaseData PropertyItemData
        {
            get { return propertyItemData; }
            set
            {
                if (propertyItemData == value)
                    return;
                if (propertyItemData != null)
                {
                    propertyItemData.ValueChanged -= PropertyItemData_ValueChanged;
                    SubItems.Remove(propertyItemData);
                }
                propertyItemData = value;
                if (propertyItemData != null)
                {
                    SubItems.Add(propertyItemData);
                    propertyItemData.ValueChanged += PropertyItemData_ValueChanged;
                }
                Changed = false;
            }
        }

        public bool Changed { get; set; }

        private void PropertyItemData_ValueChanged(UserControlPropertyBaseData propertyData)
        {
            Changed = true;
        }

        /// <summary>Makes this row the selected one of its tree at once.</summary>
        public void SelectItemNow()
        {
            if (ParentElement == null)
                return;
            foreach (UserControlElementItemData other in ParentElement.SelectedItems.ToArray())
            {
                if (other != this)
                    other.Selected = false;
            }
            Selected = true;
        }
    }
}
