/*
 * Keeps a static in-memory list of material-product mapping presets loaded from the database, and
 * reads and writes which preset a project uses. ReadPresets reloads the whole list, while Refresh
 * replaces only the rows for one preset id. Both then ask the current CAD variant, if there is
 * one, to reset its product mapping list. GetMergedMappingList overlays a preset on the broker's
 * mappings and sorts the result by priority. Saving and removing a project's preset run inside a
 * transaction that is cancelled and rethrown on failure.
 */
using System.Collections.Generic;
using arDotNet.Provider;
using arDotNet.Provider.Cad;
using CutilDotNet;

namespace ArCalcCad {
	public static class CadMatProdMappingPresetBroker {
		public static List<CadMatProdMappingPresetMod> Presets { get; } = new List<CadMatProdMappingPresetMod>();
		public static CadMatProdMappingPresetMod Get(string presetId) {
			// Each preset is compared with the id string through the preset type's == operator.
			// Find returns null when nothing matches.
			return Presets.Find(p => p == presetId);
		}

		public static void ReadPresets() {
			// Clearing first keeps a reload from duplicating entries.
			Presets.Clear();

			var dcPresets = DB.Get().NewDataCollectionMatProdMappingPreset();
			dcPresets.SelectAll();
			foreach (DataObjectMatProdMappingPreset doPresets in dcPresets) { Presets.Add(new CadMatProdMappingPresetMod(doPresets)); }
			// The reset follows every change to the list, so the variant does not keep a mapping
			// list built from old presets. The null-conditional skips this when no variant is
			// loaded.
			CadVariantBroker.CadVariant?.ResetProdMappingList();
		}

		public static void Refresh(string presetId) {
			var dcPreset = DB.Get().NewDataCollectionMatProdMappingPreset();
			dcPreset.SelectPreset(presetId);

			SetPresets(dcPreset);
			CadVariantBroker.CadVariant?.ResetProdMappingList();
		}

		static void SetPresets(DataCollectionMatProdMappingPreset dcPreset) {
			foreach (DataObjectMatProdMappingPreset doPreset in dcPreset) {
				// Removing before adding makes a refreshed preset replace its old entry instead of
				// duplicating it. If the select returns no rows, the existing entry is left
				// untouched.
				Presets.RemoveAll(p => p == doPreset.PresetId.Value);
				Presets.Add(new CadMatProdMappingPresetMod(doPreset));
			}
		}

		public static List<CadMatProdMappingPresetMod> GetPresetList(bool addEmptyItem) {
			var list = new List<CadMatProdMappingPresetMod>();
			// The optional placeholder, built from two empty strings, always comes first, ahead of
			// the loaded presets.
			if (addEmptyItem) list.Add(new CadMatProdMappingPresetMod(string.Empty, string.Empty));
			list.AddRange(Presets);
			return list;
		}

		public static MatProdMappingList GetMergedMappingList(CadMatProdMappingPresetMod preset, bool prioritizeChanges) {
			// With a null preset, the broker's own Mappings object is what gets sorted and
			// returned, not a copy.
			var list = preset?.GetMerged(CadMatProdMappingBroker.Mappings, prioritizeChanges) ?? CadMatProdMappingBroker.Mappings;
			list.SortByPriority();
			return list;
		}

		public static CadMatProdMappingPresetMod GetProjectPreset(int projectId) {
			var dcProjectPreset = DB.Get().NewDataCollectionMatProdMappingProjectPreset();
			dcProjectPreset.Select(projectId);

			// No row gives null. A row whose preset id is not in Presets also gives null, through
			// Find.
			if (dcProjectPreset.IsEmpty) return null;
			// Only the first row is used.
			return Presets.Find(p => p == dcProjectPreset[0].PresetId.Value);
		}

		public static void SaveProjectPreset(int projectId, string presetId) {
			var transaction = DB.Get().NewTransaction();
			try {
				transaction.Start();

				var dcProjectPreset = DB.Get().NewDataCollectionMatProdMappingProjectPreset();
				dcProjectPreset.Select(projectId);

				DataObjectMatProdMappingProjectPreset doProjectPreset = null;
				// Without a row, a new data object is created on the collection so the save
				// inserts. Otherwise the first row is updated.
				if (dcProjectPreset.Count == 0) doProjectPreset = new DataObjectMatProdMappingProjectPreset(dcProjectPreset);
				else doProjectPreset = dcProjectPreset[0];

				doProjectPreset.ProjectId.Value = projectId;
				doProjectPreset.PresetId.Value = presetId;

				doProjectPreset.Save(transaction);
				transaction.Commit();
			} catch (System.Exception) {
				// Cancel only while the transaction is still active, then rethrow so callers see
				// the failure.
				if (transaction.Active) transaction.Cancel();
				throw;
			}
		}

		public static void RemoveProjectPreset(int projectId) {
			var dcProjectPreset = DB.Get().NewDataCollectionMatProdMappingProjectPreset();
			dcProjectPreset.Select(projectId);

			// Nothing is deleted and no transaction is opened when the project has no row.
			if (dcProjectPreset.IsAny) {
				var transaction = DB.Get().NewTransaction();
				try {
					transaction.Start();
					dcProjectPreset.Delete(transaction);
					transaction.Commit();
				} catch (System.Exception) {
					if (transaction.Active) transaction.Cancel();
					throw;
				}
			}
		}
	}
}
