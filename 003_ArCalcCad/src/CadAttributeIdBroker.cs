/*
 * Keeps a process-wide cache of attribute ids, keyed by id and filled from the database.
 * ReadAttributeIds either empties the cache and reloads every row, or drops and reloads a single
 * id. It then hands the rows to AddAttributeIds once per norm/language pair, which passes each
 * matching row to AddAttributeId. AddAttributeId creates an entry the first time an id appears and
 * takes the neutral name from the master-language row. The lookups by id and by neutral name read
 * the same dictionary, so they only see what the last read left there.
 */
namespace ArCalcCad {
	using arDotNet.Provider.Cad;
	using CutilDotNet.Translation;
	using CutilDotNet.Util;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;

	public static class CadAttributeIdBroker {
		/// <summary>
		/// Read all Attribute IDs from the database. If attributeId is provided, only this Attribute ID is read.
		/// </summary>
		/// <param name="attributeId">Optional: the id of an Attribute ID</param>
		public static void ReadAttributeIds(int attributeId = 0) {
			DataCollectionCadAttributeId dataCollectionCadAttributeId;

			dataCollectionCadAttributeId = DB.Get().NewDataCollectionCadAttributeId();
			// An id of 0 means a full reload, and emptying the cache first makes ids that were
			// deleted in the database disappear. Any other id removes only that entry and selects
			// its rows, so the rest of the cache stays as it was.
			if (attributeId == 0) {
				CadAttributeIdBroker.AttributeIds.Clear();
				dataCollectionCadAttributeId.SelectAll();
			} else {
				CadAttributeIdBroker.AttributeIds.Remove(attributeId);
				dataCollectionCadAttributeId.Select(attributeId);
			}

			// Rows are consumed one norm/language pair at a time in the order of NormLanguageList,
			// so the first pair that has a row for an id decides its Name and Description.
			foreach (NormLanguage normLanguage in DB.Get().NormLanguageList) {
				CadAttributeIdBroker.AddAttributeIds(dataCollectionCadAttributeId, normLanguage);
			}
			// track values without master 
			foreach (var val in CadAttributeIdBroker.AttributeIds.Values) {
				// This check runs after all pairs are processed, so a master-language row that
				// comes later still counts before the warning is logged.
				if (string.IsNullOrEmpty(val.NeutralName)) {
					AppLogging.LogWarning(string.Format("Neutral name of attribute {0} not defined", val.Id));
				}
			}
		}

		/// <summary>
		/// Scans the whole collection for each pair and keeps only rows whose norm and language
		/// both match, so rows of pairs missing from NormLanguageList are never added.
		/// </summary>
		private static void AddAttributeIds(DataCollectionCadAttributeId dataCollectionCadAttributeId, NormLanguage normLanguage) {
			for( int i = 0; i < dataCollectionCadAttributeId.Count; i++) {
				if ( dataCollectionCadAttributeId[i].NormId.Value == normLanguage.Norm.Id && dataCollectionCadAttributeId[i].LanguageId.Value == normLanguage.LanguageInfo.Id) {
					AddAttributeId(normLanguage, dataCollectionCadAttributeId[i]);
				}
			}
		}

		/// <summary>
		/// Returns the cached entry, or a new one built from this row. A master-language row also
		/// sets the trimmed neutral name, overwriting whatever an earlier row left, whether the
		/// entry is new or existing.
		/// </summary>
		private static CadAttributeIdMod AddAttributeId(NormLanguage normLanguage, DataObjectCadAttributeId dataObjectCadAttributeId) {
			CadAttributeIdMod attributeIdMod = GetAttributeIdById(dataObjectCadAttributeId.AttributeId.Value);
			if (attributeIdMod == null) {
				attributeIdMod = new CadAttributeIdMod(dataObjectCadAttributeId.AttributeId.Value);
				attributeIdMod.Name = dataObjectCadAttributeId.Name.Value;
				attributeIdMod.Description = dataObjectCadAttributeId.Description.Value;

				AttributeIds.Add(attributeIdMod.Id, attributeIdMod);
			}
			
			if (attributeIdMod != null && normLanguage.LanguageInfo.IsMasterLanguage()) {
				attributeIdMod.NeutralName = dataObjectCadAttributeId.Name.Value.Trim();
			}

			return attributeIdMod;
		}

		/// <summary>
		/// Get CadAttributeId by Id
		/// </summary>
		/// <param name="id">Attribute ID</param>
		/// <returns>CadAttributeIdMod</returns>
		public static CadAttributeIdMod GetAttributeIdById(int id) {
			CadAttributeIdMod attributeId;
			if (!CadAttributeIdBroker.AttributeIds.TryGetValue(id, out attributeId)) {
				return null;
			}

			return attributeId;
		}

		/// <summary>
		/// Get Attribute ID by name
		/// </summary>
		/// <param name="neutralName">neutralName of Attribute ID</param>
		/// <returns>CadAttributeIdMod</returns>
		public static CadAttributeIdMod GetByNeutralName(string neutralName) {
			// Linear scan with an exact, case-sensitive comparison that returns the first hit in
			// dictionary order. An entry that got no master-language row keeps the empty neutral
			// name from its constructor.
			foreach (CadAttributeIdMod attributeId in CadAttributeIdBroker.AttributeIds.Values) {
				if (attributeId.NeutralName.Equals(neutralName)) {
					return attributeId;
				}
			}
			return null;
		}

		/// <summary>
		/// Keyed by attribute id. ReadAttributeIds fills it, and AddAttributeId adds an entry only
		/// when TryGetValue finds none.
		/// </summary>
		public static Dictionary<int, CadAttributeIdMod> AttributeIds { get; } = new Dictionary<int, CadAttributeIdMod>();
	}
}
