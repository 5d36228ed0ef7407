/*
 * Keeps a process-wide cache of crafts keyed by id, always rebuilt as a whole by ReadCrafts. It
 * first gathers the ids of deleted crafts, then selects each language's rows with that list and
 * passes every row to AddCraft. The first row seen for an id supplies the name and description,
 * and the master-language row supplies the trimmed neutral name. Lookups by id, display name or
 * neutral name all read the same dictionary.
 */
namespace ArCalcCad {
	using System;
	using System.Collections.Generic;
	
	using arDotNet.Provider.Cad;
	using CutilDotNet.Util;

	public static class CadCraftBroker {

		/// <summary>
		/// Assemble a list of deleted craft IDs
		/// </summary>
		/// <param name="deletedCraftIdList">Returned list of deleted craft IDs</param>
		private static int GetDeletedCrafts(ref List<int> deletedCraftIdList) {
			// The list is emptied first, so the caller's contents never survive. Each craft id is
			// added once even if several languages report it deleted, and the return value is the
			// number of distinct ids.
			deletedCraftIdList.Clear();
			var dataCollectionCadCraft = DB.Get().NewDataCollectionCadCraft();
			dataCollectionCadCraft.SelectDeleted(DB.Get().LanguageInfoList);
			for (int i = 0; i < dataCollectionCadCraft.Count; i++) {
				if (!deletedCraftIdList.Contains(dataCollectionCadCraft[i].CraftId.Value)) {
					deletedCraftIdList.Add(dataCollectionCadCraft[i].CraftId.Value);
				}
			}
			return deletedCraftIdList.Count;
		}

		internal static void ReadCrafts() {
			CadCraftBroker.Crafts.Clear();
			List<int> deletedCraftIdList = new List<int>();

			GetDeletedCrafts(ref deletedCraftIdList);

			foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList) {
				DataCollectionCadCraft dataCollectionCadCraft = DB.Get().NewDataCollectionCadCraft();
				// The deleted ids collected above are passed along with each language.
				dataCollectionCadCraft.SelectByLanguageId(languageInfo.Id, deletedCraftIdList);
				for (int recordIndex = 0; recordIndex < dataCollectionCadCraft.Count; recordIndex++) {
					AddCraft(languageInfo, dataCollectionCadCraft[recordIndex]);
				}
			}
			// track values without master 
			foreach (var craft in CadCraftBroker.Crafts.Values) {
				if (string.IsNullOrEmpty(craft.NeutralName)) {
					AppLogging.LogWarning(string.Format("Neutral name of craft {0} not defined", craft.Id));
				}
			}
	}

	/// <summary>
	/// Returns the craft only when this row created it. It returns null when the row just set the
	/// neutral name of an existing craft or was a non-master row for a known id.
	/// </summary>
	static private CadCraftMod AddCraft(LanguageInfo languageInfo, DataObjectCadCraft dataObjectCadCraft) {
			CadCraftMod craftMod = GetCraftById(dataObjectCadCraft.CraftId.Value);
			if (craftMod == null) {
				craftMod = new CadCraftMod(dataObjectCadCraft.CraftId.Value);
				craftMod.Name = dataObjectCadCraft.Name.Value;
				craftMod.Description = dataObjectCadCraft.Description.Value;
				if (languageInfo.IsMasterLanguage()) {
					craftMod.NeutralName = dataObjectCadCraft.Name.Value.Trim();
				}
				Crafts.Add(craftMod.Id, craftMod);
				return craftMod;
			}
			else if (craftMod != null && languageInfo.IsMasterLanguage()) { // default language 
				craftMod.NeutralName = dataObjectCadCraft.Name.Value.Trim();
			}
			return null;
		}

		public static CadCraftMod GetCraftById(int id) {
			CadCraftMod craft;
			if (!Crafts.TryGetValue(id, out craft))
				return null;
			return craft;
		}

		/// <summary>
		/// Get craft by name only
		/// </summary>
		/// <param name="name">craft name</param>
		public static CadCraftMod GetCraftByName(string name) {
			// Matches the display name, which comes from whichever language row created the entry.
			// The comparison is exact and case-sensitive, and the first match in dictionary order
			// wins.
			foreach(CadCraftMod craft in Crafts.Values) {
				if (craft.Name == name) {
					return craft;
				}
			}
			return null;
		}

		/// <summary>
		/// Get craft by neutral name
		/// </summary>
		/// <param name="name">craft name</param>
		public static CadCraftMod GetCraftByNeutralName(string name) {
			foreach (CadCraftMod craft in Crafts.Values) {
				if (craft.NeutralName == name) {
					return craft;
				}
			}
			return null;
		}

		/// <summary>
		/// Besides the lookups here, CadAttributeIdMod.GetAvailableValues reads this for attribute
		/// 40.
		/// </summary>
		public static Dictionary<int, CadCraftMod> Crafts { get; } = new Dictionary<int, CadCraftMod>();
	}
}
