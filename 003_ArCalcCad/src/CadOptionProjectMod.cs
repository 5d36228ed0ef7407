/*
 * Extends an option with a project-level override: Value and Active hold the project's values,
 * while DefaultValue and DefaultActive keep the base option's. IsDefault reports whether both
 * pairs match. RemoveFromDb deletes the project rows for this option and ProjectId inside a
 * transaction.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Xml;
using System;

namespace ArCalcCad
{
  public class CadOptionProjectMod : CadOptionMod
  {
    public int ProjectId { get; set; } = 0;
    [XmlExportImport]
    public bool DefaultActive { get; set; } = true;
    [XmlExportImport]
    public double DefaultValue { get; set; } = 0;

    public bool IsDefault
    {
      get { return Active == DefaultActive && Value == DefaultValue; }
    }

    public CadOptionProjectMod()
    {
    }

    /// <summary>
    /// The base constructor loads the base row first; its value and flag are then overwritten by
    /// the project row and kept as defaults.
    /// </summary>
    public CadOptionProjectMod(DataObjectCadOption doCadOption, DataObjectCadOptionProject doCadOptionProject)
      : base(doCadOption)
    {
      ProjectId = doCadOptionProject.ProjectId.Value;
      Value = doCadOptionProject.Value.Value;
      Active = doCadOptionProject.Active.Value;

      DefaultActive = doCadOption.Active.Value;
      DefaultValue = doCadOption.Value.Value;
    }

    /// <summary>
    /// From a plain option the current value and flag become the defaults; from a project option
    /// its defaults are carried over.
    /// </summary>
    public CadOptionProjectMod(CadOptionMod optionMod)
      : base(optionMod)
    {
      Active = optionMod.Active;
      if(optionMod is CadOptionProjectMod prjMod)
      {
        ProjectId = prjMod.ProjectId;
        DefaultActive = prjMod.DefaultActive;
        DefaultValue = prjMod.DefaultValue;
      }
      else
      {
        DefaultActive = optionMod.Active;
        DefaultValue = optionMod.Value;
      }
    }

    /// <summary>
    /// Applies a preset over the copy while defaults stay. Example: a plain option with value 5 and
    /// a preset value of 8 give Value 8, DefaultValue 5 and IsDefault false.
    /// </summary>
    public CadOptionProjectMod(CadOptionMod optionMod, OptionValue optionValue)
      : this(optionMod)
    {
      Value = optionValue.Value;
      Active = optionValue.Active;
    }

    /// <summary>
    /// Project fields are copied, and true returned, only when the source is a CadOptionProjectMod.
    /// </summary>
    public override bool CopyFrom(CadModBase o)
    {
      if (base.CopyFrom(o))
      {
        if (o is CadOptionMod optionMod)
        {
          Active = optionMod.Active;
        }
        if (o is CadOptionProjectMod projectMod)
        {
          ProjectId = projectMod.ProjectId;
          DefaultActive = projectMod.DefaultActive;
          DefaultValue = projectMod.DefaultValue;
          return true;
        }
      }

      return false;
    }

    public bool RemoveFromDb()
    {
      bool success = false;
      DataCollectionCadOptionProject dcOptionProject = DB.Get().NewDataCollectionCadOptionProject();
      dcOptionProject.Select(Id, ProjectId);
      if (dcOptionProject.Count > 0)
      {
        DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
        try
        {
          transaction.Start();
          dcOptionProject.Delete(transaction);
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
