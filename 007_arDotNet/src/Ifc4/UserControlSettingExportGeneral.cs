using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
  public partial class UserControlSettingExportGeneral : UserControlSettingExportBase
  {
    /// <summary>
    /// Values 1 and 2 are stored as the setting value, so they must stay in step with what the
    /// config array expects; the geometry checkbox maps to them.
    /// </summary>
    internal enum CodingLevelEnum : short
    {
      If4_NORMAL = 1,
      If4_FAILSAFE = 2,
    };

    /// <summary>
    /// Set while UpdateControl writes to the checkbox, so the CheckedChanged handler does not write
    /// the value back into the config array.
    /// </summary>
    bool isUpdating;

    public ControlGroupBox GroupBoxCodingLevel
    {
      get
      {
        return userControlGroupBoxCodingLevel;
      }
    }

    public bool ExportAllStoreys
    {
      get
      {
        return userControlCheckBoxExportAllStoreys.Checked;
      }

      set
      {
        userControlCheckBoxExportAllStoreys.Checked = value;
      }
    }

    public bool GeoRefSite
    {
      get
      {
        return userControlCheckBoxGeoRefSite.Checked;
      }

      set
      {
        userControlCheckBoxGeoRefSite.Checked = value;
      }
    }

    public bool ExportCalcData
    {
      get
      {
        return userControlCheckBoxExportCalcData.Checked;
      }

      set
      {
        userControlCheckBoxExportCalcData.Checked = value;
      }
    }


    public bool CalcDataBeforeExport
    {
      get
      {
        return userControlCheckBoxCalcDataBeforeExport.Checked;
      }

      set
      {
        userControlCheckBoxCalcDataBeforeExport.Checked = value;
      }
    }

    /************************************************************/
    /// <summary>
    /// Constructor.
    /// </summary>
    /************************************************************/
    public UserControlSettingExportGeneral()
    {
      InitializeComponent();                              // for visual studio

      // init instance variables
      SettingValue = (short) CodingLevelEnum.If4_NORMAL; // 1. entry in the listbox is the default
      // Starts disabled because the evaluation-data checkbox starts unchecked; its handler
      // re-enables it only while that box is checked.
      userControlCheckBoxCalcDataBeforeExport.Enabled = false; // no evaluation during export
      
      // init other variables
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

      // Any value other than If4_FAILSAFE, including an unknown one, shows the box unchecked.
      userControlCheckBoxGeometric.Checked = 
        SettingValue == (short) CodingLevelEnum.If4_FAILSAFE ? true : false;
      
      // Reset after the assignment so later user clicks are written back again.
      isUpdating = false;
    }
    
    /************************************************************/
    /// <summary>
    /// Call 'UpdateData' after checkbox change.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /************************************************************/
    private void userControlCheckBoxGeometric_CheckedChanged(object sender, EventArgs e)
    {
      if (!isUpdating)                                    // only update config array if necessary
      {
        // Checked means geometry only (If4_FAILSAFE), unchecked means If4_NORMAL; no other value
        // can come from this page.
        if (userControlCheckBoxGeometric.Checked)
        {
          SettingValue = (short) CodingLevelEnum.If4_FAILSAFE;
        }
        else
        {
          SettingValue = (short) CodingLevelEnum.If4_NORMAL;
        }

        UpdateData();                                     // set value in config array
      }
    }

    private void userControlCheckBoxExportCalcData_CheckedChanged(object sender, EventArgs e)
    {
      // Only the enabled state follows; the checked state of CalcDataBeforeExport is kept when it
      // is disabled.
      userControlCheckBoxCalcDataBeforeExport.Enabled = userControlCheckBoxExportCalcData.Checked;
    }
  }
}
