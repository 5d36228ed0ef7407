/*
 * Runs the automatic cost assignment: every CAD object of the current variant is paired with every
 * cost element, and the matching assignment rules are looked up for each pair. A single match is
 * applied directly, and several matches are offered in a selection dialog. An optional modeless
 * progress dialog shows the current pair and can stop the run between objects. Duplicate costs are
 * removed per object, and all cost element values are recalculated at the end. The selection
 * dialog's position is remembered across calls on the same instance.
 */
using ArCalcCad;
using ArCalcCost;
using ArCalcDotNetDll;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ArCalcDotNetDll
{
  /// <summary>
  /// Objekt-Kostenzuordnung
  /// </summary>
  public class CostAssigner
  {
    /// <summary>
    /// Zeige Fortschrittsanzeige
    /// </summary>
    public bool ShowDialog { get; private set; } = false;
    /// <summary>
    /// Position der Fortschrittsanzeige
    /// </summary>
    public System.Drawing.Point Location { get; private set; } = System.Drawing.Point.Empty;
    /// <summary>
    /// Position der Auswahlliste bei mehreren zutreffenden Zuordnungen
    /// </summary>
    public System.Drawing.Point AssListLocation { get; private set; } = System.Drawing.Point.Empty;

    /// <summary>
    /// Objektkostenzuordnungs-Initialisierung
    /// </summary>
    /// <param name="showDialog">Fortschrittsanzeige anzeigen</param>
    /// <param name="location">Position der Fortschrittsanzeige</param>
    public CostAssigner(bool showDialog, System.Drawing.Point location)
    {
      ShowDialog = showDialog;
      Location = location;
      // int.MinValue marks that the selection list has not been placed yet, so it is centered the
      // first time it appears.
      AssListLocation = new System.Drawing.Point(int.MinValue, int.MinValue);
    }
    /// <summary>
    /// Zeige Dialog zur Auswahl der Kostenzuordnungsregel
    /// </summary>
    /// <param name="cadObject">Objekt</param>
    /// <param name="costElement">KPA</param>
    /// <param name="assList">Liste der zutreffenden Kostenzuordnungen</param>
    private void ShowAssList(CadObjectMod cadObject, CostElementMod costElement, List<CostAssignMod> assList)
    {
      using (CostSelectDlg dlg = new CostSelectDlg(assList, cadObject, costElement))
      {
        // Only X is tested for the sentinel; once a choice is confirmed, the dialog's last
        // position is reused for the next multiple match.
        if (AssListLocation.X == int.MinValue)
          dlg.StartPosition = FormStartPosition.CenterScreen;
        else
        {
          dlg.StartPosition = FormStartPosition.Manual;
          dlg.Location = AssListLocation;
        }
        // Cancelling empties the caller's list of matching assignments.
        if (dlg.ShowDialog() == DialogResult.OK)
          AssListLocation = dlg.Location;
        else
          assList.Clear();
      }
    }
    /// <summary>
    /// Weise Objekte zu
    /// </summary>
    private void AssignObjects(AssignerDlg dlg)
    {
      foreach (CadObjectMod cadObject in CadVariantBroker.CadVariant.CadObjects.Values)
      {
        // Pumps messages so the progress dialog repaints and its stop request can be seen; a stop
        // takes effect only between objects, and the recalculation after the loop still runs.
        Application.DoEvents();
        if (dlg != null && dlg.Stop)
          break;
        if (dlg != null)
        {
          dlg.CadObject = cadObject;
          dlg.CostElement = null;
          dlg.RefreshData();
        }
        foreach (CostElementMod costElement in CostElementBroker.CostElements.Values)
        {
          if (dlg != null)
            dlg.CostElement = costElement;
          var assigns = ArCalcFunction.GetAssignsByObjKind(cadObject, costElement);
          if (assigns.Count == 0)
            continue;
          if (assigns.Count > 1)
          {
            if (dlg != null)
            {
              dlg.RefreshData();
              // The progress dialog's cancel is disabled while the modal selection is open and is
              // enabled again afterwards.
              dlg.CancelEnabled = false;
            }
            ShowAssList(cadObject, costElement, assigns);
            if (dlg != null)
              dlg.CancelEnabled = true;
          }
          else if (assigns.Count == 1)
          {
            dlg?.RefreshData();
            ArCalcFunction.DoAssignObjKind(assigns[0], cadObject, costElement, false);
          }
        }
        if (cadObject.Costs.Count > 0)
          ArCalcFunction.RemoveDoubleCostObjects(cadObject);
      }
      // alle KPA-Werte neu berechnen 
      CostElementBroker.CalcValues();
    }
    /// <summary>
    /// Objektkostenzuordnung
    /// </summary>
    public void Assign()
    {
      if (ShowDialog)
      {
        // The progress dialog is shown modelessly so the loop keeps running on this thread; it is
        // closed and disposed when the run ends, whether it finished or was stopped.
        using (AssignerDlg dlg = new AssignerDlg() { Location = Location })
        {
          dlg.Show();
          if (dlg.CanFocus)
            dlg.Focus();
          AssignObjects(dlg);
          dlg.Close();
        }
      }
      else
        AssignObjects(null);
    }
  }
}
