/*
 * Maps one check box to SettingValue: checked means 1, geometric export, and unchecked means 2,
 * parametric export. Changes made in the box flow into SettingValue and then to the form's
 * UpdateData. Changes to SettingValue flow back into the box through UpdateControl.
 */
using System;
using System.Windows.Forms;

using CutilDotNet.Translation;
using utilUIDotNet.Util;

namespace arDotNet.Ifc4
{
    public partial class UserControlSettingExportDoor : UserControlSettingExportBase
    {
        #region Members
        private const int EXPORT_DOOR_GEOMETRIC = 1;
        private const int EXPORT_DOOR_PARAMETRIC = 2;
        bool isUpdating;
        #endregion

        #region Constructors
        public UserControlSettingExportDoor(): base()
        {
            InitializeComponent();
            // Assigned after InitializeComponent because the setter calls UpdateControl, which
            // touches the check box; the default value 2 leaves the box unchecked.
            SettingValue = EXPORT_DOOR_PARAMETRIC;
            isUpdating = false;

         }
        #endregion

        #region Properties
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxDoorRep
        {
            get { return userControlGroupBoxDoorRep; }
        }
        #endregion

        #region Event Methods}
        private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
        {
            // isUpdating is true while UpdateControl sets Checked, so changes made by code neither
            // rewrite SettingValue nor trigger UpdateData.
            if (!isUpdating)
            {
                if (userControlCheckBoxGeometric.Checked)
                    SettingValue = EXPORT_DOOR_GEOMETRIC;
                else
                    SettingValue = EXPORT_DOOR_PARAMETRIC;
                UpdateData();
            }
        }
        #endregion

        #region Functions
        protected override void UpdateControl()
        {
            isUpdating = true;
            // Any value other than 1, for example 0 or 2, leaves the box unchecked.
            userControlCheckBoxGeometric.Checked = SettingValue == EXPORT_DOOR_GEOMETRIC;
            isUpdating = false;
        }
        #endregion
    }
}
