using System;
using System.Data;
using System.Windows.Forms;
using utilUIDotNet.Controls;
using utilUIDotNet.UserControls;

namespace arDotNet.Ifc4
{
  public partial class UserControlSettingExportProxy : UserControlSettingExportBase
  {
    /// <summary>
    /// Guards against the CheckedChanged event that SetValue raises being taken as a user change
    /// and written back.
    /// </summary>
    bool isUpdating;

    public ControlGroupBox GroupBoxMappingLevel
    {
      get
      {
        return userControlGroupBoxMappingLevel;
      }
    }

    /************************************************************/
    /// <summary>
    /// Constructor.
    /// </summary>
    /************************************************************/
    public UserControlSettingExportProxy()
    {
      InitializeComponent();                              // for visual studio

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

      // Selects the radio button whose Value equals the setting: 1 no copies, 2 keep existing
      // copies, 3 search equal objects and rebuild them as copies.
      userControlGroupBoxMappingLevel.SetValue(SettingValue);
      
      isUpdating = false;
    }
    
    /************************************************************/
    /// <summary>
    /// Call 'UpdateData' after radio button selection change.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /************************************************************/
    private void userControlGroupBoxMappingLevel_CheckedChanged(object sender, EventArgs e)
    {
      // Written by GetValue only while not updating.
      short newValue = 0;

      if (!isUpdating)                                    // only update config array if necessary
      {
        // The value comes from the checked radio button's Value, so the setting range is fixed by
        // the designer values 1 to 3.
        userControlGroupBoxMappingLevel.GetValue(out newValue);
        SettingValue = newValue;

        UpdateData();                                     // set value in config array
      }
    }
  }
}
