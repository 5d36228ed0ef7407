/*
 * Holds the state of one library tree item: root folder, file filter, mode flag, LRU file list and
 * path-node list. GenerateControl creates the UserControlElementTreeMgrBibItem, which reads this
 * state in UpdateControl and writes RootPath and ShowFilesFromRootPath back. Only those two
 * setters raise ValueChanged, and only while DisableValueChangedEvent is false. FileFilter and
 * list changes never raise it. Both lists are created in the constructor and returned by
 * reference, so callers can change them directly.
 */
using System.Collections.Generic;
using System.Drawing;
using utilUIDotNet.UserControls;

using utilUIDotNet.UserControls.Basic;

using utilUIDotNet.Controls.Basic;

namespace cadUIDotNet.Manager
{
  public class UserControlElementTreeMgrBibItemData : UserControlElementTreeItemData
  {
    public delegate void ValueChangedEventHandler(UserControlElementTreeMgrBibItemData propertyItemData);
    public event ValueChangedEventHandler ValueChanged;
    /// <summary>
    /// Set this to true to change RootPath or ShowFilesFromRootPath without notifying listeners.
    /// </summary>
    bool disableValueChangedEvent;
    string rootPath;
    string fileFilter;
    bool showFilesFromRootPath;
    List<string> lruFiles;
    List<string> pathNodes;

    public string RootPath
    {
      get { return rootPath; }
      set
      {
        rootPath = value;
        // Raised after the new value is stored, even when it equals the old one.
        if (ValueChanged != null && !disableValueChangedEvent)
          ValueChanged(this);
      }
    }

    public string FileFilter
    {
        get { return this.fileFilter; }
        set { this.fileFilter = value; }
    }

    public bool ShowFilesFromRootPath
    {
      get { return showFilesFromRootPath; }
      set
      {
        showFilesFromRootPath = value;
        if (ValueChanged != null && !disableValueChangedEvent)
          ValueChanged(this);
      }
    }

    /// <summary>
    /// The live list is returned; changes through it or through AddLRUFile raise no event.
    /// </summary>
    public List<string> LRUFiles
    {
      get { return lruFiles; }
    }

    public List<string> PathNodes
    {
      get { return pathNodes; }
    }

    public bool DisableValueChangedEvent
    {
      get { return disableValueChangedEvent; }
      set { disableValueChangedEvent = value; }
    }

    public UserControlElementTreeMgrBibItemData()
      : base()
    {
      // A default of 110x22; LoadControl replaces it with the parent's size when a parent exists.
      this.Size = new Size(110, 22);

      lruFiles = new List<string>();
      pathNodes = new List<string>();
    }

    protected override string GetControlType()
    {
      return typeof(UserControlElementTreeMgrBibItemData).Name;
    }

    #region generate control
    protected override UserControlElementItem GenerateControl()
    {
      return new UserControlElementTreeMgrBibItem();
    }

    #endregion

    #region Set/LoadControl
    protected override void LoadControl()
    {
      // The parent's size is copied before the base load, so the control is built at that width.
      if (ParentElement != null)
        Size = ParentElement.Size; //Set Width
      base.LoadControl();
    }
    #endregion


    //-----------------------------------------------------------------

    //清空檔案類表
    public void ClearLRUFiles()
    {
      lruFiles.Clear();
    }

    public void AddLRUFile(string FileName)
    {
      lruFiles.Add(FileName);
    }

    //清空檔夾列表
    public void ClearPathNodes()
    {
      pathNodes.Clear();
    }

    public void AddPathNode(string FileName)
    {
      pathNodes.Add(FileName);
    }
  }
}
