/*
 * Tracks a three-way check state for one item from how many slots of its usedBy array hold a
 * non-negative value: none, all or some. SetUsedByAll fills slots, recomputes the state and
 * snapshots it as OriginalState. RestoreState, ClearSelection and ResetMixedState change only
 * CurrentState, and only when LabelIndex is above -1. GetStateIcon then turns CurrentState into an
 * icon.
 */
using System.Drawing;
using CheckState = SelectionState.SelectionState2;
namespace CheckableItems
{
  internal class CheckItem
  {
    #region Variables

    public string Caption;
    public int LabelIndex;
    public bool LabelActive;
    private Image Icon;
    public CheckState CurrentState; 
    public CheckState OriginalState; 
    /// <summary>
    /// A slot holding -1 is free; any value above -1 counts as used.
    /// </summary>
    public int[] usedBy;

    #endregion

    #region Constructor

    public CheckItem(string c, int e, bool g, int o)
    {
      Caption = c;
      LabelIndex = e;
      LabelActive = g;
      Icon = new System.Drawing.Bitmap(1, 1);
      // With o of zero the array is empty, and UpdateCurrentState yields SelectedNone because the
      // zero count is tested first.
      usedBy = new int[o];
      for (int i = 0; i < o; i += 1)
      {
        usedBy[i] = -1;
      }
      UpdateCurrentState();
    }

    #endregion

    #region Public functions

    /// <summary>
    /// Stores i in the first free slot only; if every slot is taken, i is dropped. With three
    /// slots, two filled, the state becomes SelectedMixed.
    /// </summary>
    public void SetUsedByAll(int i)
    {
      for (int j = 0; j < usedBy.Length; j++)
      {
        if (usedBy[j] < 0)
        {
          usedBy[j] = i;
          break;
        }
      }
      UpdateCurrentState();
      OriginalState = CurrentState;
    }

    private void UpdateCurrentState()
    {
      int ItemsSelected = 0;
      for (int i = 0; i < usedBy.Length; ++i)
      {
        if (usedBy[i] > -1)
        {
          ++ItemsSelected;
        }
      }
      if (ItemsSelected == 0)
      {
        CurrentState = CheckState.SelectedNone;
      }
      else if (ItemsSelected == usedBy.Length)
      {
        CurrentState = CheckState.SelectedAll;
      }
      else
      {
        CurrentState = CheckState.SelectedMixed;
      }
    }

    public void RestoreState()
    {
      if (LabelIndex <= -1)
      {
        return;
      }
      // An inactive label stays SelectedAll only if it started that way; an original SelectedNone
      // also becomes SelectedMixed.
      if (!LabelActive)
      {
        if (OriginalState != CheckState.SelectedAll)
        {
          CurrentState = CheckState.SelectedMixed;
          return;
        }
      }
      CurrentState = CheckState.SelectedAll;
    }

    public void ClearSelection()
    {
      if (LabelIndex > -1)
      {
        CurrentState = CheckState.SelectedNone;
      }
    }

    public void ResetMixedState()
    {
   if (LabelIndex > -1)
      {
        if (OriginalState == CheckState.SelectedMixed)
        {
          CurrentState = CheckState.SelectedMixed;
        }
      }
    }

    public Image GetStateIcon()
    {
      CheckState state;
      state = CurrentState;
      switch (state)
      {
        case CheckState.SelectedAll:
          Icon = (Image)global::BcfManagerResources.Resources.Icon_Check_Sign;
          break;
        case CheckState.SelectedMixed:
          Icon = (Image)global::BcfManagerResources.Resources.Icon_Minus_Sign;
          break;
        case CheckState.SelectedNone:
          Icon = null; 
          break;
      }
      return Icon;
    }

    /// <summary>
    /// Scans every slot; passing -1 returns true whenever any slot is still free.
    /// </summary>
    public bool ContainsUsage(int columnNr)
    {
      bool returnIndex = false;
      for (int i = 0; i < usedBy.Length; ++i)
      {
        if (usedBy[i] == columnNr)
        {
          returnIndex = true;
        }
      }
      return returnIndex;
    }

    #endregion
  }
}
