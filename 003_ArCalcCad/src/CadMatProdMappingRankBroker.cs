/*
 * Loads material-product mapping ranks for one scope into the shared Ranks list, reading each
 * language in turn, and deletes user-region ranks for a project. ReloadRanks rereads with the
 * scope Ranks already holds, and GetOrCreateRank works on whatever list is current. Both the read
 * and the delete then reset the loaded variant's product mapping list.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using CutilDotNet.Util;
using DbInterfaceDotNet;

namespace ArCalcCad
{
    public static class CadMatProdMappingRankBroker
    {
        public static MatProdMappingRankList Ranks { get; private set; } = new MatProdMappingRankList();

        public static void ReadRanks(Scope scope = null)
        {
            // A new list replaces Ranks rather than clearing it, and a null scope gives the
            // project scope.
            Ranks = new MatProdMappingRankList(scope);
            // Seen keys span all languages and leave the language out, so the first language in
            // LanguageInfoList with a row for a key decides that key.
            List<string> rScopeOverTypes = new List<string>();

            foreach (LanguageInfo lang in DB.Get().LanguageInfoList)
            {
                DataCollectionMatProdMappingRank dc_ranks = DB.Get().NewDataCollectionMatProdMappingRank();
                dc_ranks.Select(lang.Id, Ranks.Scope.ProjectId);
                foreach (DataObjectMatProdMappingRank dataRank in dc_ranks)
                {
                    string compKey = string.Format("{0};{1};{2};{3};{4}", dataRank.PresetId.Value, dataRank.Guid.Value, dataRank.Context.Value, dataRank.TimeStamp.Value, dataRank.TypeId.Value);
                    if (!rScopeOverTypes.Contains(compKey))
                    {
                        // A row with LanguageState 1 is skipped, but its key is still recorded,
                        // which blocks that key in later languages.
                        if (dataRank.LanguageState.Value != 1)
                        {
                            Ranks.Add(new CadMatProdMappingRankMod(dataRank) { LanguageInfo = lang });
                        }

                        rScopeOverTypes.Add(compKey);
                    }
                }
            }

            if (CadVariantBroker.CadVariant != null)
            {
                // Force update for variant
                CadVariantBroker.CadVariant.ResetProdMappingList();
            }
        }

        public static void ReloadRanks()
        {
            ReadRanks(Ranks.Scope);
        }

        public static void RemoveUserRanksFromDb(int projectId)
        {
            DataCollectionMatProdMappingRank dc_ranks = DB.Get().NewDataCollectionMatProdMappingRank();
            foreach (LanguageInfo lang in DB.Get().LanguageInfoList)
            {
                if (lang.LanguageMode.Mode == LanguageMode.eMode.UserRegion)
                {
                    dc_ranks.Select(lang.Id, projectId);

                    Transaction transaction = DB.Get().NewTransaction();
                    try
                    {
                        transaction.Start();
                        dc_ranks.Delete(transaction);
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        // A failed delete cancels only this language's transaction and is logged,
                        // not rethrown, so the loop goes on with the next language.
                        if (transaction.Active)
                        {
                            transaction.Cancel();
                        }

                        ExceptionHandler.Log(e);
                    }
                }
            }

            if (CadVariantBroker.CadVariant != null)
            {
                // Force update for variant
                CadVariantBroker.CadVariant.ResetProdMappingList();
            }
        }

        public static CadMatProdMappingRankMod GetOrCreateRank(CadMatProdMappingMod mapping)
        {
            // Only ranks of the current scope's project match; a new rank is added to Ranks in
            // memory, with no database write.
            if (!Ranks.Get(mapping, out var rank))
            {
                Ranks.Add(rank = new CadMatProdMappingRankMod(mapping));
            }

            return rank;
        }
    }
}
