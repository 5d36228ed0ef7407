/*
 * Keeps a static in-memory cache of option presets keyed by preset id, loaded through the DB
 * singleton and handed out as lists. ReadPresets rebuilds the whole cache from the preset ids the
 * value provider returns for the current option ids, and Refresh reloads a single preset; both
 * feed rows through SetPresets. Remove drops a preset from the cache before deleting it in the
 * database.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using CutilDotNet.Xml;
using DbInterfaceDotNet;
using CutilDotNet;
using CutilDotNet.Translation;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public static class CadOptionPresetBroker
    {
        public static Dictionary<int, CadOptionPresetMod> Presets { get; } = new Dictionary<int, CadOptionPresetMod>();

        public static void ReadPresets()
        {
            // Clearing first means presets that no longer come back from the provider drop out; if
            // the provider returns no ids, the cache stays empty.
            Presets.Clear();
            List<int> ids;
            CadOptionBroker.GetOptionIdList(out ids);
            List<int> presetIds;
            if (DB.Get().DataProviderCadOptionPresetValue.GetPresetIdList(ids, out presetIds) > 0)
            {
                var dcPreset = DB.Get().NewDataCollectionCadOptionPreset();
                dcPreset.Select(presetIds);
                SetPresets(dcPreset);
            }
        }

        public static void Refresh(int presetId)
        {
            var dcPreset = DB.Get().NewDataCollectionCadOptionPreset();
            dcPreset.Select(presetId);
            SetPresets(dcPreset);
        }

        public static CadOptionProjectPresetMod GetProjectPreset(int projectId)
        {
            var dcProject = DB.Get().NewDataCollectionCadOptionProjectPreset();
            dcProject.Select(projectId);
            // Only the first row is used, and null means the project has no preset row.
            return 0 < dcProject.Count ? new CadOptionProjectPresetMod(dcProject[0]) : null;
        }

        static void SetPresets(DataCollectionCadOptionPreset dcPreset)
        {
            foreach (DataObjectCadOptionPreset dataObject in dcPreset)
            {
                var mod = new CadOptionPresetMod(dataObject);
                // Presets with no values are skipped without removing an existing entry, so a
                // Refresh of a preset that lost all its values leaves the earlier object cached.
                if (0 < mod.OptionValues.Count)
                    if (Presets.ContainsKey(mod.Id))
                        Presets[mod.Id] = mod;
                    else
                        Presets.Add(mod.Id, mod);
            }
        }

        public static void Remove(CadOptionPresetMod optionPreset)
        {
            Presets.Remove(optionPreset.Id);
            optionPreset.Remove();
        }

        public static List<CadOptionPresetMod> GetPresetList(bool addEmptyItem)
        {
            var lst = new List<CadOptionPresetMod>();
            // The extra item has id 0 and an empty name, with one value per option in
            // CadOptionBroker.Options, and it is placed ahead of the cached presets.
            if (addEmptyItem)
                lst.Add(new CadOptionPresetMod(0, string.Empty, CadOptionBroker.Options));
            lst.AddRange(Presets.Values);
            return lst;
        }
    }
}
