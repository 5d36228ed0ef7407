/*
 * Keeps the current option set in a static OptionDictionary and reloads it from the database.
 * ReadOptions starts an empty dictionary for the given scope, then loads all options of the
 * current norm plus the project rows for the scoped project. It stores each option through
 * SetOption, which picks a CadOptionProjectMod when a project row exists and a plain CadOptionMod
 * otherwise. Refresh repeats this for the current scope or for a single option id.
 */
using arDotNet.Provider.Cad;
using CutilDotNet;
using System.Collections.Generic;

namespace ArCalcCad
{
  public static class CadOptionBroker
  {
    public static OptionDictionary Options { get; private set; } = new OptionDictionary();

    public static void ReadOptions(Scope scope = null)
    {
      // Replaced before loading because SetOption writes into Options.
      Options = new OptionDictionary(scope);
      DataCollectionCadOption dataCollection = DB.Get().NewDataCollectionCadOption();
      DataCollectionCadOptionProject dataCollectionPrj = DB.Get().NewDataCollectionCadOptionProject();
      dataCollection.SelectOptionByNormId(DB.Get().Norm.Id);
      dataCollectionPrj.SelectOrdered(GetScopedProjectId());
      for (int i = 0; i < dataCollection.Count; i++)
      {
        SetOption(dataCollection[i], dataCollectionPrj);
      }
    }

    public static void Refresh()
    {
      ReadOptions(Options.Scope);
    }

    public static void Refresh(int optionId)
    {
      DataCollectionCadOption doOption = DB.Get().NewDataCollectionCadOption();
      doOption.Select(optionId);
      if (doOption.Count > 0)
      {
        DataCollectionCadOptionProject dcOptionProject = DB.Get().NewDataCollectionCadOptionProject();
        dcOptionProject.SelectOrdered(GetScopedProjectId(), optionId);
        SetOption(doOption[0], dcOptionProject);
      }
    }

    /// <summary>
    /// FindAll returns the match count; only the first row of the ordered project selection is
    /// used.
    /// </summary>
    private static void SetOption(DataObjectCadOption doOption, DataCollectionCadOptionProject dcOptionProject)
    {
      if (dcOptionProject.FindAll(doOption.OptionId.Value, out List<DataObjectCadOptionProject> doList) > 0)
      {
        Options.Set(doOption.OptionId.Value, new CadOptionProjectMod(doOption, doList[0]));
      }
      else
      {
        Options.Set(doOption.OptionId.Value, new CadOptionMod(doOption));
      }
    }

    public static int GetOptionIdList(out List<int> optionIdList)
    {
      optionIdList = new List<int>();
      foreach (CadOptionMod optionMod in Options.Values)
      {
        optionIdList.Add(optionMod.Id);
      }
      return optionIdList.Count;
    }

    /// <summary>
    /// Only project scope maps to a real project id; any other scope yields 0. A null argument uses
    /// the scope of the loaded options.
    /// </summary>
    public static int GetScopedProjectId(Scope scope = null)
    {
      scope = scope ?? Options.Scope;

      if (scope == Scope.eScope.Project)
      {
        return CadVariantBroker.ProjectId;
      }
      return 0;
    }

    public static List<Scope> GetScopeList()
    {
      return Scope.GetScopeList(GetScopedProjectId());
    }
  }
}
