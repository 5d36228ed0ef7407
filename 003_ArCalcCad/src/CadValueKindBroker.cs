/*
 * Keeps a process-wide cache of value kinds keyed by id, filled from the database. ReadValueKinds
 * empties and reloads everything, or drops and reloads one id, then passes the rows to
 * AddValueKinds once per norm/language pair, which hands matching rows to AddValueKind. That
 * method creates each value kind on first sight, attaches its type and takes the neutral name from
 * the master-language row. Lookups by id and by neutral name see only what the last read left in
 * the cache.
 */
namespace ArCalcCad {
	using arDotNet.Provider.Cad;
	using CutilDotNet.Translation;
	using CutilDotNet.Util;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;

	public static class CadValueKindBroker {
		/// <summary>
		/// Read all Value Kinds from the database. If valueKindId is provided, only this Value Kind is read.
		/// </summary>
		/// <param name="valueKindId">Optional: the id of a Value Kind</param>
		public static void ReadValueKinds(int valueKindId = 0) {
			DataCollectionCadValueKind dataCollectionCadValueKind;

			dataCollectionCadValueKind = DB.Get().NewDataCollectionCadValueKind();
			// An id of 0 empties the cache so deleted value kinds vanish. Any other id replaces
			// only that entry.
			if (valueKindId == 0) {
				CadValueKindBroker.ValueKinds.Clear();
				dataCollectionCadValueKind.SelectAll();
			} else {
				CadValueKindBroker.ValueKinds.Remove(valueKindId);
				dataCollectionCadValueKind.Select(valueKindId);
			}

			// Pairs are processed in NormLanguageList order, so the first pair with a row for an
			// id decides its Name and Description.
			foreach (NormLanguage normLanguage in DB.Get().NormLanguageList) {
				CadValueKindBroker.AddValueKinds(dataCollectionCadValueKind, normLanguage);
			}

			// track values without master 
			foreach (var val in CadValueKindBroker.ValueKinds.Values) {
				if (string.IsNullOrEmpty(val.NeutralName)) {
					AppLogging.LogWarning(string.Format("Neutral name of value kind {0} not defined", val.Id));
				}
			}
		}

		private static void AddValueKinds(DataCollectionCadValueKind dataCollectionCadValueKind, NormLanguage normLanguage) {
			for ( int i = 0; i < dataCollectionCadValueKind.Count; i++) {
				// The whole collection is scanned for each pair, and rows of pairs missing from
				// the list are never added.
				if (dataCollectionCadValueKind[i].NormId.Value == normLanguage.Norm.Id && dataCollectionCadValueKind[i].LanguageId.Value == normLanguage.LanguageInfo.Id) {
					AddValueKind(normLanguage, dataCollectionCadValueKind[i]);
				}
			}
		}

		private static CadValueKindMod AddValueKind(NormLanguage normLanguage, DataObjectCadValueKind dataObjectCadValueKind) {
			CadValueKindMod ojectKindMod = GetValueKindById(dataObjectCadValueKind.ValueKindId.Value);
			if (ojectKindMod == null) {
				ojectKindMod = new CadValueKindMod(dataObjectCadValueKind.ValueKindId.Value);
				ojectKindMod.Name = dataObjectCadValueKind.Name.Value;
				ojectKindMod.Description = dataObjectCadValueKind.Description.Value;
				// The type is looked up with the value kind id. A missing type is only logged, and
				// the value kind is still cached with a null ValueKindType.
				ojectKindMod.ValueKindType = CadValueKindTypeBroker.GetById(dataObjectCadValueKind.ValueKindId.Value);

				if (ojectKindMod.ValueKindType == null) {
					AppLogging.LogWarning(string.Format("Type for value kind '{0}' ({1}) not set", ojectKindMod.Name, ojectKindMod.Id));
				}

				ValueKinds.Add(ojectKindMod.Id, ojectKindMod);
			}

			// The master-language row sets the trimmed neutral name on both new and existing
			// entries.
			if (ojectKindMod != null && normLanguage.LanguageInfo.IsMasterLanguage()) { 
				ojectKindMod.NeutralName = dataObjectCadValueKind.Name.Value.Trim();
			}

			return ojectKindMod;
		}

		/// <summary>
		/// Keyed by value kind id and emptied only by a full reload.
		/// </summary>
		public static Dictionary<int, CadValueKindMod> ValueKinds { get; } = new Dictionary<int, CadValueKindMod>();

		/// <summary>
		/// Get ValueKind by NeutralName
		/// </summary>
		/// <param name="neutralName">neutralName of Value Kind</param>
		/// <returns>CadValueKindMod</returns>
		public static CadValueKindMod GetByNeutralName(string neutralName) {
			// Linear scan with an exact, case-sensitive comparison that returns the first hit in
			// dictionary order.
			foreach (CadValueKindMod valueKind in CadValueKindBroker.ValueKinds.Values) {
				if (valueKind.NeutralName.Equals(neutralName)) {
					return valueKind;
				}
			}
			return null;
		}

		public static CadValueKindMod GetValueKindById(int id) {
			CadValueKindMod valueKind;
			if (!CadValueKindBroker.ValueKinds.TryGetValue(id, out valueKind)) {
				return null;
			}

			return valueKind;
		}
	}
}
