/*
 * Loads material-to-product mappings from the database into one shared static list and deletes a
 * project's mappings. ReadMappings replaces Mappings with a new list for the given scope. For each
 * language it reads project rows when the scope is Project, then global rows with project id 0,
 * and passes each batch to AddDataCollection. A row key seen once, in any language or pass, blocks
 * later rows with the same key, so read order decides which row survives. After loading or
 * deleting, the current CAD variant's product mapping list is reset so it rebuilds from the new
 * data.
 */
#region

using arDotNet.Provider.Cad;
using System;
using System.Collections.Generic;
using CutilDotNet.Util;
using DbInterfaceDotNet;

#endregion

namespace ArCalcCad
{
  public static class CadMatProdMappingBroker
  {
    /// <summary>
    /// Starts as an empty list whose scope defaults to Project; ReadMappings swaps in a new
    /// instance rather than clearing this one.
    /// </summary>
    public static MatProdMappingList Mappings { get; private set; } = new MatProdMappingList();

    public static void ReadMappings(Scope scope = null)
    {
      Mappings = new MatProdMappingList(scope);
      // Shared by every language and both selects, so a key accepted early suppresses the same key
      // in every later batch.
      var ignoreMappingList = new List<String>();

      foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList)
      {
        DataCollectionMatProdMapping dcMappings = DB.Get().NewDataCollectionMatProdMapping();

        // Project rows go first so their keys win, and so MatProdMappingList.Set meets the
        // override before the global row it replaces.
        if (Mappings.Scope == Scope.eScope.Project)
        {
          dcMappings.Select(languageInfo.Id, CadVariantBroker.ProjectId);
          AddDataCollection(languageInfo, dcMappings, ref ignoreMappingList);
        }

        // The same collection is reused; Select reloads it with the global rows of this language.
        dcMappings.Select(languageInfo.Id, 0);
        AddDataCollection(languageInfo, dcMappings, ref ignoreMappingList);
      }

      // Does nothing when no CAD variant is loaded.
      CadVariantBroker.CadVariant?.ResetProdMappingList();
    }

    public static void ReloadMappings()
    {
      // Re-reads with the current list's scope, keeping Project or global reading as it was.
      ReadMappings(Mappings.Scope);
    }

    private static void AddDataCollection(
      LanguageInfo languageInfo, 
      DataCollectionMatProdMapping dcMappings, 
      ref List<String> ignoreMappingList)
    {
      foreach (DataObjectMatProdMapping doMapping in dcMappings)
      {
        // ignore all following mappings independently of language ids
        String ignoreMapping = $"{doMapping.Guid.Value};{doMapping.Context.Value};{doMapping.TimeStamp.Value};{doMapping.TypeId.Value}";
        // The key leaves out language and project, so the same mapping read later from another
        // language or from the global pass is skipped.
        if (ignoreMappingList.Contains(ignoreMapping))
        {
          continue;
        }

        // ignore deleted mapping
        if (doMapping.LanguageState.Value != DbInterfaceDotNet.Provider.LanguageState.DeleteRec)
        {
          // mapping for given language id -> overwrite
          CadMatProdMappingMod mapping = new CadMatProdMappingMod(doMapping)
          {
            LanguageInfo = languageInfo
          };

          // A rank is attached only when the rank broker already holds one; otherwise Rank creates
          // it lazily.
          if (CadMatProdMappingRankBroker.Ranks.Get(mapping, out CadMatProdMappingRankMod rankMod))
          {
            mapping.RankMod = rankMod;
          }

          Mappings.Set(mapping);
        }

        // Deleted rows are recorded too, so a DeleteRec row hides the same key in every later
        // batch, which is how a deletion masks inherited rows.
        ignoreMappingList.Add(ignoreMapping);
      }
    }

    public static void RemoveMappingsFromDb(Int32 projectId)
    {
      DataCollectionMatProdMapping dcMapping = DB.Get().NewDataCollectionMatProdMapping();
      foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList)
      {
        // Only languages in UserRegion mode are purged; a failed delete is rolled back and logged,
        // and the loop goes on with the next language.
        if (languageInfo.LanguageMode.Mode == LanguageMode.eMode.UserRegion)
        {
          dcMapping.Select(languageInfo.Id, projectId);
          Transaction transaction = DB.Get().NewTransaction();
          try
          {
            transaction.Start();
            dcMapping.Delete(transaction);
            transaction.Commit();
          }
          catch (Exception ex)
          {
            if (transaction.Active)
            {
              transaction.Cancel();
            }

            ExceptionHandler.Log(ex);
          }
        }
      }

      CadVariantBroker.CadVariant?.ResetProdMappingList();
    }

    public static Int32 GetScopedProjectId(Scope scope = null)
    {
      Scope mappingScope = scope ?? Mappings.Scope;
      // Any scope other than Project maps to 0, the id used for global mappings.
      return mappingScope == Scope.eScope.Project ? CadVariantBroker.ProjectId : 0;
    }

    public static List<Scope> GetScopeList() => Scope.GetScopeList(GetScopedProjectId());
  }
}
