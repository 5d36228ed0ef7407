/*
 * Holds the data for one analysis tree item with one text slot and two image slots: Text and
 * TextColor read and write text slot 0, ImageIndex1 uses image slot 1, and the control built for
 * it is UserControlElementTreeMgrAnalysisItemBase.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
  public class UserControlElementTreeMgrAnalysisItemDataBase :
    UserControlElementTreeMgrDefaultItemData
  {
    public string Text {
      get { return GetTextItem(0).Text; }
      set { GetTextItem(0).Text = value; }
    }

    public Color TextColor {
      get { return GetTextItem(0).TextColor; }
      set { GetTextItem(0).TextColor = value; }
    }

    public int ImageIndex1 {
      get { return GetImageItem(1).ImageIndex; }
      set { GetImageItem(1).ImageIndex = value; }
    }
    public UserControlElementTreeMgrAnalysisItemDataBase() :
      base()
    {
      // The counts cover the slots the properties use: text index 0 needs one text slot, and image
      // index 1 needs two image slots.
      TextCount = 1;
      ImageCount = 2;
    }

    protected override string GetControlType()
    {
      // Gives the name of the same type that GenerateControl creates.
      return typeof(UserControlElementTreeMgrAnalysisItemBase).Name;
    }

    protected override UserControlElementItem GenerateControl()
    {
      return new UserControlElementTreeMgrAnalysisItemBase();
    }

    protected override void LoadControl()
    {
      base.LoadControl();
    }
  }
}
