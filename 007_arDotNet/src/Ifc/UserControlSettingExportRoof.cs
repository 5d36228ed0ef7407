/*
 * Roof export panel that maps one checkbox to a short setting: checked gives 2, unchecked gives 1,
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
    /// Die Klasse UserControlSettingExportRoof stellt die Einstellung 'Einstellung für den Dachexport' dar.
    /// </summary>
    public partial class UserControlSettingExportRoof : UserControlSettingExportBase
    {
        private const int EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART = 1;
        private const int EXPORT_ROOF_PAT_COMPLEX_SLAB = 2;

        private bool isUpdating;

        /// <summary>
        /// Returns the roof group box.
        /// </summary>
        public utilUIDotNet.Controls.ControlGroupBox GroupBoxDoorRep
        {
            get { return userControlGroupBoxRoofRep; }
        }

        /// <summary>
        /// Konstruktor. Es wird die Einstellung 1 gewählt.
        /// </summary>
        public UserControlSettingExportRoof() : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent because setting the value calls UpdateControl, which
            // needs the checkbox.
            SettingValue = EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;
            isUpdating = false;
        }

        protected override void UpdateControl()
        {
            isUpdating = true;

            switch (SettingValue)
            {
                // Every value except 2, including 0 and 1, shows the box unchecked; e.g.
                // RoofPatRep = 2 on the dialog checks it.
                default:
                    {
                        userControlCheckBoxGrouped.Checked = false;
                    }
                    break;

                case EXPORT_ROOF_PAT_COMPLEX_SLAB:
                    {
                        userControlCheckBoxGrouped.Checked = true;
                    }
                    break;
            }
            isUpdating = false;
        }

        private void userControlCheckBoxGrouped_CheckedChanged(object sender, EventArgs e)
        {
            // Skips changes caused by UpdateControl itself, which would otherwise turn any value
            // other than 2 into 1.
            if (!isUpdating)
            {
                switch (userControlCheckBoxGrouped.Checked)
                {
                    case true:
                         SettingValue = EXPORT_ROOF_PAT_COMPLEX_SLAB;
                        break;

                    case false:
                        SettingValue = EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;
                        break;
                }
                // Lets the owning dialog refresh its tree after the user changes the value.
                UpdateData();
            }
        }
    }
}
