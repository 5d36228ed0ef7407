/*
 * Default item data for manager trees. It reports UserControlElementTreeMgrAssemblyItem as its
 * control type and creates that control, so default rows use the assembly item control as well.
 */
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class UserControlElementTreeMgrDefaultItemData : UserControlElementTreeDefaultItemData
    {
        public UserControlElementTreeMgrDefaultItemData()
        {
        }
        protected override string GetControlType()
        {
            return typeof(UserControlElementTreeMgrAssemblyItem).Name;
        }

        protected override UserControlElementItem GenerateControl()
        {
            return new UserControlElementTreeMgrAssemblyItem();
        }

        protected override void LoadControl()
        {
            base.LoadControl();
        }
    }
}
