/*
 * Holds one option record: norm, craft, object kind, value kind, a numeric value and an active
 * flag, with the marked properties exchanged through XML. It is built either from a database row,
 * resolving kind names through their brokers, or by copying another instance. WriteToDB stores the
 * current value and flag as a project-level row only where they differ from the base option.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Xml;
using System;

namespace ArCalcCad
{
  public class CadOptionMod : CadDataModBase
  {

    [XmlExportImport]
    public int NormId { get; set; } = 0;
    [XmlExportImport]
    public int CraftId { get; set; } = 0;
    [XmlExportImport]
    public int ObjectKindId { get; set; } = 0;
    [XmlExportImport]
    public string ObjectKind { get; set; } = string.Empty;
    [XmlExportImport]
    public int ValueKindId { get; set; } = 0;
    [XmlExportImport]
    public string ValueKind { get; set; } = string.Empty;
    [XmlExportImport]
    public double Value { get; set; } = 0;
    [XmlExportImport]
    public bool Active { get; set; } = true;

    public CadOptionMod() : base(0)
    {
    }

    public CadOptionMod(DataObjectCadOption doCadOption) : base(doCadOption.OptionId.Value)
    {
      Value = doCadOption.Value.Value;
      Active = doCadOption.Active.Value;
      NormId = doCadOption.NormId.Value;
      CraftId = doCadOption.CraftId.Value;
      // Kind id and name are set only when the broker knows the id; otherwise they stay 0 and
      // empty.
      if (doCadOption.ValueKindId.Value > 0)
      {
        CadValueKindMod mod = CadValueKindBroker.GetValueKindById(doCadOption.ValueKindId.Value);
        if (mod != null)
        {
          ValueKindId = mod.Id;
          ValueKind = mod.Name;
        }

      }

      if (doCadOption.ObjectKindId.Value > 0)
      {
        CadObjectKindMod mod = CadObjectKindBroker.GetObjectKindById(doCadOption.ObjectKindId.Value);
        if (mod != null)
        {
          ObjectKindId = mod.Id;
          ObjectKind = mod.Name;
        }
      }

    }

    public CadOptionMod(CadOptionMod optionMod) : base(optionMod.Id)
    {
      CopyFrom(optionMod);
    }

    /// <summary>
    /// Returns true only when the base copy succeeds and the source is a CadOptionMod.
    /// </summary>
    public override bool CopyFrom(CadModBase o)
    {
      if (base.CopyFrom(o))
      {
        if (o is CadOptionMod option)
        {
          NormId = option.NormId;
          CraftId = option.CraftId;
          ObjectKindId = option.ObjectKindId;
          ObjectKind = option.ObjectKind;
          ValueKindId = option.ValueKindId;
          ValueKind = option.ValueKind;
          Value = option.Value;
          Active = option.Active;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Returns false only when the option id is absent from the database; exceptions cancel an
    /// active transaction and are rethrown.
    /// </summary>
    public bool WriteToDB()
    {
      bool success = false;
      DataCollectionCadOption dcOption = DB.Get().NewDataCollectionCadOption();
      dcOption.Select(Id);
      if (dcOption.Count > 0)
      {
        int scopedProjectId = CadOptionBroker.GetScopedProjectId(null);
        DataCollectionCadOptionProject dcOptionProject = DB.Get().NewDataCollectionCadOptionProject();
        dcOptionProject.SelectOrdered(scopedProjectId, Id);
        DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
        try
        {
          transaction.Start();
          DataObjectCadOptionProject doOptionProject = null;
          // No project row yet: one is created only if value or flag differ from the base option.
          // Example: base value 5 and current value 7 give a new row holding 7.
          if (dcOptionProject.Count == 0)
          {
            if(dcOption[0].Value.Value != Value || dcOption[0].Active.Value != Active)
            {
              doOptionProject = new DataObjectCadOptionProject(dcOptionProject);
            }
          }
          else if (dcOptionProject.Count == 1)
          {
            // With the project's own row, returning to the base value and flag deletes it so the
            // option falls back to its default; otherwise the row is updated if it differs.
            if (dcOptionProject[0].ProjectId.Value == scopedProjectId)
            {
              if ((dcOption[0].Value.Value == Value && dcOption[0].Active.Value == Active))
              {
                dcOptionProject[0].Delete(transaction);
              }
              else if (dcOptionProject[0].Value.Value != Value || dcOptionProject[0].Active.Value != Active)
              {
                doOptionProject = dcOptionProject[0];
              }
            }
            else
            {
              // The single row carries another project id, so a new row is created for the scoped
              // project.
              doOptionProject = new DataObjectCadOptionProject(dcOptionProject);
            }
          }
          else if (dcOptionProject.Count == 2)
          {
            // With two rows, matching the second row deletes the first; otherwise the first row is
            // updated if it differs.
            if((dcOptionProject[1].Value.Value == Value && dcOptionProject[1].Active.Value == Active))
            {
              dcOptionProject[0].Delete(transaction);
            }
            else if (dcOptionProject[0].Value.Value != Value || dcOptionProject[0].Active.Value != Active)
            {
              doOptionProject = dcOptionProject[0];
            }
          }
          // A row is saved only when one was chosen and is not marked deleted; it receives the
          // option id, scoped project id, value and flag.
          if(doOptionProject != null && !doOptionProject.IsDeleted)
          {
            doOptionProject.OptionId.Value = Id;
            doOptionProject.ProjectId.Value = scopedProjectId;
            doOptionProject.Value.Value = Value;
            doOptionProject.Active.Value = Active;
            doOptionProject.Save(transaction);
          }
          transaction.Commit();
          success = true;
        }
        catch (Exception)
        {
          if (transaction.Active)
          {
            transaction.Cancel();
          }

          throw;
        }
      }

      return success;
    }

  }
}
