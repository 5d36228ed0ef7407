/*
 * Edits a working copy of the project overrides and saves it only when OK is clicked. There are
 * two kinds of override. The first is a per-building flag for whether the building counts toward
 * GFZ and GRZ. The second is a per-building, per-storey full-storey choice with three states. The
 * constructor fills the building list, the check list and the building combo box in the same
 * order, so item i of the list view always matches BuildingList[i]. The Mode flag is set to
 * NoUpdate whenever code changes controls itself, so the change handlers do not write half-built
 * state back into the copy. Import replaces the copy's contents from an XML file, Export saves the
 * copy, and Cancel discards it because nothing is written to the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArCalcCad;
using static ArCalcCad.Util;
using CutilDotNet;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using CutilDotNet.Xml;
using utilUIDotNet;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
  /// <summary>
  /// Dialog for managing project overrides.
  /// </summary>
  public partial class ProjectOverrideDlg : FormDialog
  {
    /// <summary>
    /// A choice of full storey overrides for combo box elements.
    /// </summary>
    [System.Serializable]
    public class FullStoreyChoice
    {
      /// <summary>
      /// Property <c>Name</c> gets the name of the choice.
      /// </summary>
      public string Name { get; private set; }

      /// <summary>
      /// Property <c>Value</c> gets the selectable value.
      /// </summary>
      public int Value { get; private set; }

      /// <summary>
      /// Constructor with <c>name</c> and <c>value</c>.
      /// </summary>
      public FullStoreyChoice(string name, int value)
      {
        Name = name;
        Value = value;
      }

      // List of available choices
      private static readonly List<FullStoreyChoice> fullStoreyChoices = new List<FullStoreyChoice>()
      {
        new FullStoreyChoice( TrtMsg.TranslateText("CAD#4601#automatisch"), 0),
        new FullStoreyChoice( TrtMsg.TranslateText("AR#5813#Vollgeschoss"), 1),
        new FullStoreyChoice( TrtMsg.TranslateText("AR#5814#kein Vollgeschoss"), 2)
      };

      /// <summary>
      /// Returns the list of selectable choices.
      /// </summary>
      public static List<FullStoreyChoice> GetChoices()
      {
        // Returns the same shared list on every call; its Value numbers 0, 1 and 2 are the ints
        // that the grid cells store and that gridFullStorey_CellEndEdit maps to override calls.
        return fullStoreyChoices;
      }
    }

    /// <summary>
    /// NoUpdate makes every change handler return at once, which stops a programmatic control
    /// change from writing back or triggering another handler.
    /// </summary>
    internal enum GuiMode
    {
      Default,
      NoUpdate
    }

    private GuiMode Mode { get; set; }

    /// <summary>
    /// A new override object built from the broker's current one; all edits go here until
    /// buttonOk_Click writes it to the database.
    /// </summary>
    private CadProjectOverride ProjectOverride { get; } = new CadProjectOverride( CadProjectOverrideBroker.ProjectOverride);

    /// <summary>
    /// Index-aligned with lbAreaCoverageRatio.Items; ReadAreaCoverageRatio and
    /// WriteAreaCoverageRatio look up buildings by list-view index.
    /// </summary>
    private List<string> BuildingList { get; set; }

    /// <summary>
    /// Storey lists are fetched once per building here, so switching buildings in the combo box
    /// does not query again.
    /// </summary>
    private Dictionary<string, List<string>> BuildingStoreyDict { get; } = new Dictionary<string, List<string>>();

    /// <summary>
    /// Construct the dialog.
    /// </summary>
    public ProjectOverrideDlg()
    {
      InitializeComponent();
      base.SetIconFromResource("calc_project_override_");

      ResourceImageList resImages = utilUI.ResourceImageList;
      Size buttonSize = utilUI.DpiScale.ScaledSize( utilUI.ToolButtonSize);
      // When a bitmap cannot be loaded, the button keeps no image, and only its tooltip identifies
      // it.
      Bitmap bitmap = resImages.GetBitmap( "open_24_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
      if( bitmap != null)
        buttonImport.Image = bitmap;
      bitmap = resImages.GetBitmap( "save_24_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
      if( bitmap != null)
        buttonExport.Image = bitmap;

      ToolTip toolTip = new ToolTip();
      toolTip.SetToolTip( buttonImport, TrtMsg.TranslateText("AR#2546#Import"));
      toolTip.SetToolTip( buttonExport, TrtMsg.TranslateText("AR#2545#Export"));

      // full storey override combo box
      colFullStorey.DataSource = FullStoreyChoice.GetChoices();
      colFullStorey.DisplayMember = "Name";
      colFullStorey.ValueMember = "Value";

      // Setting cbBuilding.SelectedIndex and the check states below would otherwise fire handlers.
      // Since SelectedIndexChanged is skipped, the grid is filled explicitly once Mode returns to
      // Default.
      Mode = GuiMode.NoUpdate;

      BuildingList = GetCallArCalc2Dll.GetBuildingList();
      foreach( string building in BuildingList)
      {
        // add to storey list
        BuildingStoreyDict.Add( building, GetCallArCalc2Dll.GetStoreyList( building));

        // add to list of buildings
        lbAreaCoverageRatio.Items.Add( new ListViewItem( building));

        // add to choice of buildings
        cbBuilding.Items.Add( building);
      }

      // select first choice
      if( cbBuilding.Items.Count > 0)
        cbBuilding.SelectedIndex = 0;

      // Checks must be read first, because the 'all' box is derived by counting checked items.
      ReadAreaCoverageRatio();
      UpdateAreaCoverageRatioAllCheckBox();

      Mode = GuiMode.Default;
      UpdateFullStoreyGrid();
    }

    private void ProjectOverrideDlg_HelpButtonClicked( object sender, System.ComponentModel.CancelEventArgs e)
    {
      ManualHelper.CallManualHelp( "RULES_OPTIONS_EXCEPTIONS");
      // Cancelling stops the form from entering its context-help cursor mode after the manual is
      // opened.
      e.Cancel = true;
    }

    void ProjectOverrideDlg_HelpRequested( object sender, HelpEventArgs hlpevent)
    {
      ManualHelper.CallManualHelp( "RULES_OPTIONS_EXCEPTIONS");
      hlpevent.Handled = true;
    }

    // read auxiliary ratio status as check status toggle
    private void ReadAreaCoverageRatio()
    {
      // Checked means the building is not on the ignore list, so it counts toward the ratio.
      for( int i = 0; i < lbAreaCoverageRatio.Items.Count; i++)
        lbAreaCoverageRatio.Items[i].Checked = !ProjectOverride.AreaCoverageRatioIgnoreList.Contains( BuildingList[i]);
    }

    // write auxiliary ratio status from check status toggle
    private void WriteAreaCoverageRatio()
    {
      for( int i = 0; i < lbAreaCoverageRatio.Items.Count; i++)
      {
        // Unchecked buildings are added only when IgnoreAreaCoverageRatio does not already report
        // them, so repeated writes do not add duplicates.
        if( lbAreaCoverageRatio.Items[i].Checked)
          ProjectOverride.AreaCoverageRatioIgnoreList.Remove( BuildingList[i]);
        else
        if( !ProjectOverride.IgnoreAreaCoverageRatio( BuildingList[i]))
          ProjectOverride.AreaCoverageRatioIgnoreList.Add( BuildingList[i]);
      }
    }

    /// <summary>
    /// Updates the 'all' check box for the auxiliary ratio.
    /// </summary>
    private void UpdateAreaCoverageRatioAllCheckBox()
    {
      // With 3 buildings and 3 checked, the box is checked; with 2 checked, or with no buildings
      // at all, it is unchecked.
      cbxAreaCoverageRatioAll.Checked = BuildingList.Count > 0 && lbAreaCoverageRatio.CheckedItems.Count == BuildingList.Count;
    }

    private void cbxAreaCoverageRatioAllAll_CheckStateChanged( object sender, EventArgs e)
    {
      if( Mode == GuiMode.NoUpdate)
        return;

      lbAreaCoverageRatio.BeginUpdate();

      // NoUpdate keeps each item's ItemChecked from rewriting the list during the loop, so the
      // list is written once afterwards.
      Mode = GuiMode.NoUpdate;
      for( int i = 0; i < lbAreaCoverageRatio.Items.Count; i++)
        lbAreaCoverageRatio.Items[i].Checked = cbxAreaCoverageRatioAll.Checked;
      WriteAreaCoverageRatio();
      Mode = GuiMode.Default;

      lbAreaCoverageRatio.EndUpdate();
    }

    private void lbAreaCoverageRatio_ItemChecked( object sender, ItemCheckedEventArgs e)
    {
      if( Mode == GuiMode.NoUpdate)
        return;

      Mode = GuiMode.NoUpdate;

      // Every item is written back, not just the toggled one; NoUpdate then keeps the 'all' box
      // change from re-checking all items.
      WriteAreaCoverageRatio();
      UpdateAreaCoverageRatioAllCheckBox();

      Mode = GuiMode.Default;
    }

    private void cbBuilding_SelectedIndexChanged( object sender, EventArgs e)
    {
      if( Mode == GuiMode.NoUpdate)
        return;

      UpdateFullStoreyGrid();
    }

    // Fills grid with rows for each storey
    private void UpdateFullStoreyGrid()
    {
      // Rows are cleared first, so a missing selection or an unknown building leaves an empty
      // grid.
      gridFullStorey.Rows.Clear();
      string building = cbBuilding.SelectedItem?.ToString();
      if( building == null)
        return;

      if( BuildingStoreyDict.TryGetValue( building, out List<string> storeys))
      {
        foreach( string storey in storeys)
        {
          int i = gridFullStorey.Rows.Add();
          DataGridViewRow row = gridFullStorey.Rows[i];
          row.Cells[colStorey.Index].Value = storey;
          // find full storey override
          if( ProjectOverride.GetFullStoreyOverride( building, storey, out bool fullStorey))
            row.Cells[colFullStorey.Index].Value = fullStorey ? 1 : 2;
          else
            row.Cells[colFullStorey.Index].Value = 0;
        }
      }
    }

    private void gridFullStorey_CellEndEdit( object sender, DataGridViewCellEventArgs e)
    {
      // forbid update while dialog Mode is set to NoUpdate
      if( Mode == GuiMode.NoUpdate)
        return;

      // Any cell edit rewrites every row of the selected building. Value 1 or 2 sets an override,
      // and any other value removes it.
      string building = cbBuilding.SelectedItem.ToString();
      foreach( DataGridViewRow row in gridFullStorey.Rows)
      {
        if( row is DataGridViewRow gridViewRow)
        {
          string storey = gridViewRow.Cells["colStorey"].Value as string;
          int storeyOverride = (int) gridViewRow.Cells["colFullStorey"].Value;

          // call project override functions
          if( storeyOverride == 1)
            ProjectOverride.SetFullStoreyOverride( building, storey, true);
          else if( storeyOverride == 2)
            ProjectOverride.SetFullStoreyOverride( building, storey, false);
          else
            ProjectOverride.RemoveFullStoreyOverride( building, storey);
        }
      }
    }

    private void buttonImport_Click( object sender, EventArgs e)
    {
      // A false result means no path was chosen, and the dialog is left unchanged.
      if( XmlImport.GetPath( out string filename))
      {
        XmlImportNorm import = new XmlImportNorm();
        if( import.LoadFromFile( filename))
        {
          if( import.Get( out List<object> importVals, null))
          {
            foreach( object importVal in importVals)
            {
              // Only the first CadProjectOverride found in the file is copied; any later ones are
              // ignored.
              if( importVal is CadProjectOverride cadProjOver)
              {
                ProjectOverride.CopyFrom( cadProjOver);
                break;
              }
            }
          }
        }

        // The controls are refreshed even when loading or reading the file fails, so they always
        // show the current ProjectOverride. NoUpdate is set here, so checks set by
        // ReadAreaCoverageRatio do not go through the ItemChecked handler.
        UpdateFullStoreyGrid();
        Mode = GuiMode.NoUpdate;
        ReadAreaCoverageRatio();
        UpdateAreaCoverageRatioAllCheckBox();
        Mode = GuiMode.Default;
      }
    }

    private void buttonExport_Click( object sender, EventArgs e)
    {
      // The suggested file name is derived from the dialog's caption.
      if( XmlExport.GetPath( XmlExportNorm.GetFileName( Text), out string filename))
      {
        XmlExportNorm export = new XmlExportNorm( "EliteXmlExport");
        // Exports the working copy, including edits not yet saved with OK.
        export.Add( ProjectOverride, null);

        export.SaveToFile( filename);
      }
    }

    private void buttonOk_Click( object sender, EventArgs e)
    {
      // save data
      ProjectOverride.WriteToDB();

      // refresh cache
      CadProjectOverrideBroker.ReadOverrides();
    }
  }
}
