/*
 * Holds process-wide configuration for the CAD calculation as static state: a lazily read database
 * version, a one-time load of the CAD broker data in a fixed sequence guarded by IsInitialized,
 * and a per-norm list of projects with their variants. InitConfig, DBVersion and GetProjects all
 * go through DB.Get(), so the database provider must be ready before any of them is used.
 * MinImportDBVersion is refreshed only as a side effect of the first DBVersion read.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using arDotNet.Calc;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Xml;
using static CutilDotNet.Translation.TrtMsg;
using CutilDotNet.Util;
using System.Xml;


namespace ArCalcCad
{
  public static class ArCalcCadConfig
  {
    #region get-only properties
    public static DataRevision DataRevisionSubst { get; } = new DataRevision();
    public static DataRevision DataRevisionRule { get; } = new DataRevision();
    #endregion
    #region properties
    public static bool IsInitialized { get; set; } = false;
    public static int LangNo { get; private set; } = 0;
    public static double MinImportDBVersion { get; private set; } = 22;

    /// <summary>
    /// double.MinValue marks "not yet read"; after the first DBVersion access this holds the
    /// version or -1, so a failed read is cached as well and is not retried.
    /// </summary>
    private static double DBVersionInternal { get; set; } = double.MinValue;
    #endregion


    static public double DBVersion
    {
      get
      {
        if (DBVersionInternal == double.MinValue)
        {
          int major, minor;
          if (DB.Get().GetDbVersion(false, out major, out minor))
          {
            DBVersionInternal = major;
            // Minor is added as thousandths: major 22 with minor 5 gives 22.005, and minor 12
            // gives 22.012; a minor of 1000 or more would spill into the integer part.
            if (minor > 0)
              DBVersionInternal += minor / Math.Pow(10, 3);
          }
          else
            DBVersionInternal = -1;

          double minimp;
          // If the property cannot be read, MinImportDBVersion keeps its previous value, which
          // starts at 22.
          if (DB.Get().GetDbProperty("MIN_IMPORT_VERSION", out minimp))
          {
            MinImportDBVersion = minimp;
          }
        }

        return DBVersionInternal;
      }
    }

    #region Config lesen
    public static void InitConfig(bool reload)
    {
      // With reload the broker data are read again; without it, repeated calls do nothing once
      // initialization has finished.
      if (reload)
        IsInitialized = false;

      if (!IsInitialized)
      {
        // Language
        switch (DB.Get().Norm.Id)
        {
          // Norm ids are grouped onto LangNo values; any id not listed here yields 0.
          case 1:
          case 2:
          case 3:
          case 8:
          case 9:
            LangNo = 1;
            break;
          case 4:
          case 5:
            LangNo = 2;
            break;
          case 6:
          case 10:
            LangNo = 4;
            break;
          default:
            LangNo = 0;
            break;
        }
        CadIniBroker.ReadIniVals();
        // CraftId
        CadCraftBroker.ReadCrafts();
        CadObjectKindRelationBroker.ReadObjectKindRelations();
        CadValueKindTypeBroker.ReadValueKindTypes(0);
        CadAttributeValBroker.ReadAttributeVals();
        CadAttributeIdBroker.ReadAttributeIds(0);
        CadValueKindBroker.ReadValueKinds(0);
        // ObjectKind
        CadObjectKindBroker.ReadObjectKinds();
        // Option
        CadOptionBroker.ReadOptions(null);
        // Preset
        CadOptionPresetBroker.ReadPresets();
        // SubstValues
        CadSubstValueBroker.ReadSubstValues();
        // Rule
        CadRuleBroker.ReadRules();
        // RuleParameter
        CadRuleParameterBroker.ReadRuleParameters();

        // MatProdMapping
        CadMatProdMappingSourceBroker.ReadSources();
        CadMatProdMappingTypeBroker.ReadTypes();
        ReadCadMatProdMappingBrokers();
        ReadCadMatProdMappingPresetBrokers();

        ObjectValueSelBroker.ReadObjectValueSels();
        ObjectAttrSelBroker.ReadObjectValueSels();

        ValueFormatter.Init();

        // Set only after every read has returned, so an exception from any broker propagates and
        // leaves the flag false, and the next call repeats the whole sequence.
        IsInitialized = true;
      }
    }

    public static void ReadCadMatProdMappingBrokers(Scope scope = null)
    {
      // Ranks are read before mappings; the scope is passed to both unchanged, and InitConfig
      // calls this with the default null.
      CadMatProdMappingRankBroker.ReadRanks(scope);
      CadMatProdMappingBroker.ReadMappings(scope);
    }

    public static void ReadCadMatProdMappingPresetBrokers()
    {
      CadMatProdMappingPresetBroker.ReadPresets();
      CadMatProdMappingPresetValueBroker.ReadPresetValues();
    }

    public static SortedList<string, CadVariantMod> GetProjects(Norm norm)
    {
      SortedList<string, CadVariantMod> list = new SortedList<string, CadVariantMod>();

      // A null norm yields an empty list rather than an exception.
      if (norm != null)
      {
        DataCollectionCadProject dataCollectionCadProject = DB.Get().NewDataCollectionCadProject();
        // One variant collection is reused for every project; each SelectByProjectId call
        // reselects its content before the inner loop reads it.
        DataCollectionCadVariant dataCollectionCadVariant = DB.Get().NewDataCollectionCadVariant();

        dataCollectionCadProject.SelectByNormId(norm.Id);

        for (int i = 0; i < dataCollectionCadProject.Count; i++)
        {
          CadVariantMod projectMod = new CadVariantMod(dataCollectionCadProject[i]);
          // SortedList.Add throws ArgumentException if two projects share the same Number, and the
          // list keeps its keys ordered by string comparison.
          list.Add(projectMod.Number, projectMod);

          dataCollectionCadVariant.SelectByProjectId(dataCollectionCadProject[i].ProjectId.Value);

          for (int j = 0; j < dataCollectionCadVariant.Count; j++)
          {
            projectMod.Variants.Add(dataCollectionCadVariant[j].VariantId.Value, dataCollectionCadVariant[j].Name.Value);
          }
        }
      }

      return list;
    }
    #endregion
  }
}
