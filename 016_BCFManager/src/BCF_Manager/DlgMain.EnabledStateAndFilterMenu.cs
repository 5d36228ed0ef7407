/*
 * Exposes write-only flags for whether issues can be edited, added or deleted, and raises a change
 * event to listeners when a flag is set. It also handles the filter menu: it syncs the favorite
 * check marks from the stored favorite index, resets filters, opens the filter dialog, and passes
 * each favorite color to the shared favorite handler as index 0, 1 or 2.
 */
using System;
using System.Windows.Forms;
using Configuration;
using ActionCatalog;
using Commands;

namespace BCF_Manager
{
 public partial class DlgMain : UserControl
 {
  //*****************************************************************
  //"EditIssueEnabled" set
  private bool EditIssueEnabled
  {
   set
   {
    // The event fires only on a real change, so setting the same value twice is silent.
    if (editIssueEnabled != value)
    {
     editIssueEnabled = value;
     if (EditIssueEnabledChanged != null)
      EditIssueEnabledChanged(this, new EnabledChangedEventArgs(editIssueEnabled));
    }
   }
  }

  //*****************************************************************
  //"AddIssueEnabled" set
  private bool AddIssueEnabled
  {
   set
   {
    // Unlike the edit and delete flags, this raises the event on every set, so listeners can get
    // repeated notifications carrying an unchanged value.
    addIssueEnabled = value;
    if (AddIssueEnabledChanged != null)
     AddIssueEnabledChanged(this, new EnabledChangedEventArgs(addIssueEnabled));
   }
  }

  //*****************************************************************
  //"DeleteIssueEnabled" set
  private bool DeleteIssueEnabled
  {
   set
   {
    if (deleteIssueEnabled != value)
    {
     deleteIssueEnabled = value;
     if (DeleteIssueEnabledChanged != null)
      DeleteIssueEnabledChanged(this, new EnabledChangedEventArgs(deleteIssueEnabled));
    }
   }
  }

  //*****************************************************************
  ///<summary>
  /// Updates the check marks of the filter menu entries from the selected favorite.
  ///</summary>
  private void UpdateFilterMenuChecks(object sender, MouseEventArgs e)
  {
   // The plain filter item is always unchecked. At most one favorite matches the index, so an
   // index of 1 checks only yellow, and any index outside 0 to 2 leaves all three unchecked.
   tsMenuItemFilter.Checked = false;
   tsMenuItemFavoritesRed.Checked = AppSettings.iFilterFavoriteIdx == 0;
   tsMenuItemFavoritesYellow.Checked = AppSettings.iFilterFavoriteIdx == 1;
   tsMenuItemFavoritesGreen.Checked = AppSettings.iFilterFavoriteIdx == 2;
  }

  //*****************************************************************
  private void OnFilterMenuMouseDown(object sender, MouseEventArgs e)
  {
  }

  //*****************************************************************
  private void RefreshIssueView(object sender, EventArgs e)
  {
   ShowFilterDialog();
  }

  //*****************************************************************
  private void ResetIssueFilter(object sender, EventArgs e)
  {
   // The analytics event is recorded before the filters are reset.
   TrackAnalyticsEvent(AppLabels.IssueFilter, CommandLabels.ResetFilter);
   ResetFilters();
  }

  //*****************************************************************
  private void FilterFavoriteRed(object sender, EventArgs e)
  {
   // These indices match the check-mark mapping in UpdateFilterMenuChecks: red is 0, yellow is 1
   // and green is 2.
   tsbnFavoriteDropDownItemClicked(0);
  }

  //*****************************************************************
  private void FilterFavoriteYellow(object sender, EventArgs e)
  {
   tsbnFavoriteDropDownItemClicked(1);
  }

  //*****************************************************************
  private void FilterFavoriteGreen(object sender, EventArgs e)
  {
   tsbnFavoriteDropDownItemClicked(2);
  }
 }
}
