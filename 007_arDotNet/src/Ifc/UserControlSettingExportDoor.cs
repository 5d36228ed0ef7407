/*
 * Door export panel that maps one checkbox to a short setting: checked gives 1, unchecked gives 2,
 * which is also the starting value. UpdateControl copies the value into the checkbox under the
 * isUpdating flag, so the change handler does not write it back; a change made by the user sets
 * SettingValue and tells the owning dialog to refresh.
 */
using System;
using System.Windows.Forms;

using CutilDotNet.Translation;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Die Klasse UserControlSettingExportDoor stellt die Einstellung 'Einstellung für den Türexport' dar.
    /// </summary>
    public partial class UserControlSettingExportDoor : UserControlSettingExportBase
    {
        private const int EXPORT_DOOR_PARAMETRIC = 2;

        private bool isUpdating;

        public utilUIDotNet.Controls.ControlGroupBox GroupBoxDoorRep
        {
            get { return userControlGroupBoxDoorRep; }
        }

        /// <summary>
        /// Konstruktor. Es wird die Einstellung 2 gewählt.
        /// </summary>
        public UserControlSettingExportDoor() : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent because setting the value calls UpdateControl, which
            // needs the checkbox.
            SettingValue = EXPORT_DOOR_PARAMETRIC;
            isUpdating = false;
        }

        protected override void UpdateControl()
        {
            isUpdating = true;

            switch (SettingValue)
            {
                // Every value except 1, including 0 and 2, shows the box unchecked.
                default:
                    {
                        userControlCheckBoxGeometric.Checked = false;
                    }
                    break;

                case 1:
                    {
                        userControlCheckBoxGeometric.Checked = true;
                    }
                    break;
            }
            isUpdating = false;
        }

        private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
        {
            // Skips changes caused by UpdateControl itself, which would otherwise turn any value
            // other than 1 into 2.
            if (!isUpdating)
            {
                switch (userControlCheckBoxGeometric.Checked)
                {
                    case true:
                        SettingValue = 1;
                        break;

                    case false:
                        SettingValue = EXPORT_DOOR_PARAMETRIC;
                        break;
                }
                // Lets the owning dialog refresh its tree after the user changes the value.
                UpdateData();
            }
        }
    }
}
