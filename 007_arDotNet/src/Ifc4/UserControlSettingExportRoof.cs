using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
  public partial class UserControlSettingExportRoof : UserControlSettingExportBase
  {
    /// <summary>
    /// Stored as the setting value; unchecked grouping maps to 1, checked to 2.
    /// </summary>
    private const int EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART = 1;
    private const int EXPORT_ROOF_PAT_COMPLEX_SLAB = 2;

    /// <summary>
    /// Set while UpdateControl writes to the checkbox so its CheckedChanged handler does not call
    /// UpdateData.
    /// </summary>
    bool isUpdating;

    /// <summary>
    /// Returns the roof group box despite the door name.
    /// </summary>
    public ControlGroupBox GroupBoxDoorRep
    {
      get
      {
        return userControlGroupBoxRoofRep;
      }
    }

    /************************************************************/
    /// <summary>
    /// Constructor.
    /// </summary>
    /************************************************************/
    public UserControlSettingExportRoof()
    {
      InitializeComponent();                            // for visual studio

      // init other variables
      SettingValue = EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART; // 1. entry in the listbox is the default
      isUpdating = false;
    }

    /************************************************************/
    /// <summary>
    /// Method for updating the userControl.
    /// Called after the value of the user control's listbox
    /// has changed (e. g. after user selection) via the method
    /// 'UserControlSettingBase.SetSettingValue'.
    /// Undone with 'UpdateData' (valid control value for
    /// config array).
    /// </summary>
    /************************************************************/
    protected override void UpdateControl()
    {
      isUpdating = true;

      // Only EXPORT_ROOF_PAT_COMPLEX_SLAB shows the box checked; any other stored value shows it
      // unchecked.
      userControlCheckBoxGrouped.Checked = 
        SettingValue == EXPORT_ROOF_PAT_COMPLEX_SLAB ? true : false;
      
      isUpdating = false;
    }
    
    /************************************************************/
    /// <summary>
    /// Call 'UpdateData' after checkbox change.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /************************************************************/
    private void userControlCheckBoxGrouped_CheckedChanged(object sender, EventArgs e)
    {
      // Skipped during UpdateControl so loading a value does not rewrite the config array.
      if (!isUpdating)                                  // only update config array if necessary
      {
        // Checked selects grouped export (2); unchecking always falls back to 1, so no other value
        // is written.
        if (userControlCheckBoxGrouped.Checked)
        {
          SettingValue = EXPORT_ROOF_PAT_COMPLEX_SLAB;
        }
        else
        {
          SettingValue = EXPORT_ROOF_PAT_STANDARD_SLAB_OR_PART;
        }

        UpdateData();                                   // set value in config array
      }
    }
  }
}
