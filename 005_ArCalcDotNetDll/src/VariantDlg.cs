/*
 * Copies cost assignments from another variant of the same project into the current one. Load
 * fills the combo box with the other variants' names. OK asks for confirmation and maps the chosen
 * name back to a variant id. If rbCopy is checked, it first strips the existing assignments. It
 * then walks the source variant's buildings, storeys, objects and cost records, and adds the
 * missing ones to the matching objects of the current variant.
 */
using ArCalcCad;
using ArCalcCost;
using arDotNet.Provider.Cad;
using CutilDotNet.Util;
using DbInterfaceDotNet.Provider;
using System;
using System.Windows.Forms;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;

namespace ArCalcDotNetDll
{
  public partial class VariantDlg : FormDialog
  {
    /// <summary>
    /// Read from the broker on every access; the constructor appends its Number to the title.
    /// </summary>
    CadVariantMod CadVariant
    {
      get
      {
        return CadVariantBroker.CadVariant;
      }
    }

    public VariantDlg()
    {
      InitializeComponent();
      Text = Text + "  -  " + CadVariant.Number;
    }

    private void VariantenDlg_Load(object sender, EventArgs e)
    {
      DataCollectionCadVariant coll_Variant = DB.Get().NewDataCollectionCadVariant();

      coll_Variant.SelectByProjectId(CadVariant.ProjectId);
      // One variant or none leaves nothing to copy from, so the dialog closes right inside Load.
      if (coll_Variant.Count < 2)
      {
        MessageControl.ShowInformation(ArCalcText.IDS_NO_VARIANT, "");
        Close();
        return;
      }
      for (int i = 0; i < coll_Variant.Count; i++)
      {
        // The current variant goes into the read-only text box by filename; the combo box is
        // sorted, so index 0 below is the alphabetically first other variant.
        if (coll_Variant[i].VariantId.Value != CadVariant.Id) cbxVariants.Items.Add(coll_Variant[i].Name.Value);
        else tbVariant.Text = CadVariant.Filename;
      }
      cbxVariants.SelectedIndex = 0;
      rbCopy.Checked = true;
      rbMerge.Checked = false;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult questionResult = MessageControl.ShowYesNoCancel(ArCalcText.IDS_SURE, ArCalcText.IDS_MSGBOX_TITLE_QUESTION);

      // Cancel on the question leaves the dialog open for another choice; No closes it with a
      // Cancel result.
      if (questionResult == DialogResult.Cancel) return;
      if (questionResult == DialogResult.No)
      {
        DialogResult = DialogResult.Cancel;
        Close();
        return;
      }
      string strItem = (string)cbxVariants.SelectedItem;
      int variantId = -1;
      DataCollectionCadVariant coll_Variant = DB.Get().NewDataCollectionCadVariant();

      coll_Variant.SelectByProjectId(CadVariant.ProjectId);
      for (int i = 0; i < coll_Variant.Count; i++)
      {
        // There is no break, so if several variants share the name, the last one wins; -1 remains
        // when none matches.
        if (coll_Variant[i].Name.Value == strItem)
          variantId = coll_Variant[i].VariantId.Value;
      }
      if (variantId < 0)
      {
        AppLogging.LogWarning("Variant not found!");
        return;
      }

      if (rbCopy.Checked)
      {
        bool bRecalc = false;
        DataCollectionCadObjectCost coll_ObjCost = DB.Get().NewDataCollectionCadObjectCost();

        // SelectAll loads every object-cost record, and only those whose object the broker knows
        // and that still carry that cost name are removed. Recalculation runs once, at the end.
        coll_ObjCost.SelectAll();
        for (int i = 0; i < coll_ObjCost.Count; i++)
        {
          CadObjectMod cadObj = CadVariantBroker.GetObjectByObjectId(coll_ObjCost[i].ObjectId.Value);
          if (cadObj != null)
          {
            CadObjectCostMod objCost = cadObj.GetCadObjectCostByName(coll_ObjCost[i].CostName.Value);
            if (objCost != null)
            {
              cadObj.DeleteCadObjectCost(objCost);
              CostElementBroker.GetCostElementByName(objCost.CostName)?.RemoveCadObject(cadObj);
              bRecalc = true;
            }
          }
        }
        if (bRecalc) CostElementBroker.CalcValues();
      }

      DataCollectionCadBuilding coll_Building = DB.Get().NewDataCollectionCadBuilding();

      coll_Building.SelectByProjectIdVariantId(CadVariant.ProjectId, variantId);
      for (int i = 0; i < coll_Building.Count; i++)
      {
        DataCollectionValvaTray coll_Storey = DB.Get().NewDataCollectionValvaTray();
        coll_Storey.SelectByBuildingId(coll_Building[i].BuildingId.Value);
        for (int j = 0; j < coll_Storey.Count; j++)
        {
          DataCollectionCadObject coll_Object = DB.Get().NewDataCollectionCadObject();
          coll_Object.SelectByStoreyId(coll_Storey[j].StoreyId.Value);
          for (int k = 0; k < coll_Object.Count; k++)
          {
            DataCollectionCadObjectCost coll_ObjCost = DB.Get().NewDataCollectionCadObjectCost();
            coll_ObjCost.SelectByObjectId(coll_Object[k].ObjectId.Value);
            for (int l = 0; l < coll_ObjCost.Count; l++)
            {
              // Source objects are matched to current ones by CadId, while the clearing step above
              // looks them up by ObjectId.
              CadObjectMod objectCad = CadVariantBroker.GetObjectByCADId(coll_Object[k].CadId.Value);
              // A cost name the object already has is skipped, so in merge mode the current
              // assignment wins over the source one.
              if (objectCad != null && objectCad.GetCadObjectCostByName(coll_ObjCost[l].CostName.Value) == null)
              {
                objectCad.AddObjectCost(coll_ObjCost[l].CostName.Value, coll_ObjCost[l].AssignFormula.Value, coll_ObjCost[l].AutoFlag.Value, coll_ObjCost[l].AssignId.Value);
                CostElementBroker.GetCostElementByName(coll_ObjCost[l].CostName.Value)?.AddCadObject(objectCad, true);
              }
            }

          }
        }
      }

      // OK is returned only after the copy has run; the early return on an unknown variant leaves
      // the dialog open.
      DialogResult = DialogResult.OK;
      Close();
    }
  }
}
