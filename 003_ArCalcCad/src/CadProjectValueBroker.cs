/*
 * Keeps a static, in-memory list of the current project's numeric values and moves them to and
 * from the database. ReadValues reloads the list for CadVariantBroker.ProjectId, and GetValue and
 * Export read from that cached list. WriteToDB and RemoveFromDb work on the database directly and
 * leave Values untouched, so callers must call ReadValues again to see their changes.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using CutilDotNet;
using CutilDotNet.Xml;
using DbInterfaceDotNet;

namespace ArCalcCad
{
    public static class CadProjectValueBroker
    {
        public static List<CadProjectValueMod> Values { get; private set; } = new();

        public static void ReadValues()
        {
            // The list is cleared first, so a project id of zero or less leaves it empty instead
            // of holding the previous project's values.
            Values.Clear();
            if (CadVariantBroker.ProjectId > 0)
            {
                DataCollectionCadProjectValue coll = arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadProjectValue();
                coll.Select(CadVariantBroker.ProjectId);
                foreach(DataObjectCadProjectValue val in coll)
                {
                    Values.Add(new CadProjectValueMod(val));
                }
            }
        }

        public static CadProjectValueMod GetValue(int valueKindId)
        {
            // Returns the first entry with that value kind, or null when the kind was not loaded.
            return Values.Find(o => o.ValueKindId == valueKindId);
        }

        public static void WriteToDB(List<CadProjectValueMod> valueModList)
        {
            // A null or empty list returns at once, without opening a transaction.
            if (valueModList == null || valueModList.Count == 0)
                return;

            List<int> prjIdList = new List<int>();
            foreach (var valMod in valueModList)
            {
                prjIdList.Add(valMod.ProjectId);
            }
            // All rows for the listed projects are loaded in one query before the transaction
            // starts, so each item below is matched in memory.
            DataCollectionCadProjectValue coll = arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadProjectValue();
            coll.Select(prjIdList);
            var t = arDotNet.Provider.Cad.DB.Get().NewTransaction();
            try
            {
                t.Start();

                foreach (var valMod in valueModList)
                {
                    // Each item is matched by the pair of project and value kind: a match is
                    // updated, and no match creates a new row. For example, project 7 with kind 3
                    // updates an existing (7, 3) row or inserts one.
                    DataObjectCadProjectValue projectValue = coll.Find(valMod.ProjectId, valMod.ValueKindId);
                    if (projectValue == null)
                    {
                        projectValue = new DataObjectCadProjectValue(coll);
                        projectValue.ProjectId.Value = valMod.ProjectId;
                        projectValue.ValueKindId.Value = valMod.ValueKindId;
                    }
                    projectValue.Value.Value = valMod.Value;
                    projectValue.Save(t);
                }
                // All saves commit together; if one save throws, the transaction is cancelled and
                // the exception is rethrown.
                t.Commit();
            }
            catch (System.Exception)
            {
                if (t.Active)
                    t.Cancel();
                throw;
            }
        }

        public static void RemoveFromDb(int projectId, int valueKindId)
        {
                DataCollectionCadProjectValue coll = arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadProjectValue();
                coll.Select(projectId, valueKindId);
                // A transaction is opened only when at least one matching row exists.
                if (coll.Count > 0)
                {
                    var t = arDotNet.Provider.Cad.DB.Get().NewTransaction();
                    try
                    {
                        t.Start();
                        coll.Delete(t);
                        t.Commit();
                    }
                    catch (System.Exception)
                    {
                        if (t.Active)
                            t.Cancel();
                        throw;
                    }
                }
        }

        public static void Export(XmlExportNorm export)
        {
            // Every cached value is added to the export with a null second argument.
            Values.ForEach(o => export.Add(o, null));
        }
    }

}
