namespace ArCalcCad {
	using System;
	using System.Collections.Generic;
	using arDotNet.Provider.Cad;
	using DbInterfaceDotNet.Provider;

	/// <summary>
	/// Cost assignment rules of the current norm (CALROREX_COST_ASSIGN joined with the norm links),
	/// read once per language like the other catalogues: the first language with a record wins and
	/// a DeleteRec record hides the rule.
	/// </summary>
	public static class CostAssignBroker {
		private static Dictionary<int, CostAssignMod> m_costAssigns;
		private static readonly List<int> m_deletedCostAssigns = new List<int>();

		private static Dictionary<int, CostAssignMod> CostAssigns {
			get {
				if (m_costAssigns == null) {
					ReadCostAssigns();
				}
				return m_costAssigns;
			}
		}

		public static void ReadCostAssigns() {
			m_costAssigns = new Dictionary<int, CostAssignMod>();
			m_deletedCostAssigns.Clear();
			foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList) {
				DataCollectionCostAssign dataCollection = DB.Get().NewDataCollectionCostAssign();
				dataCollection.SelectByLanguageIdNormId(languageInfo.Id, DB.Get().Norm.Id);
				for (int i = 0; i < dataCollection.Count; i++) {
					if (dataCollection[i].LanguageState.Value == LanguageState.DeleteRec) {
						m_deletedCostAssigns.Add(dataCollection[i].AssignId.Value);
					}
				}
				for (int i = 0; i < dataCollection.Count; i++) {
					AddCostAssign(dataCollection[i]);
				}
			}
		}

		private static void AddCostAssign(DataObjectCostAssign doCostAssign) {
			int id = doCostAssign.AssignId.Value;
			if (m_deletedCostAssigns.Contains(id) || m_costAssigns.ContainsKey(id)) {
				return;
			}
			CostAssignMod costAssign = new CostAssignMod(id) {
				CostName = doCostAssign.CostName.Value,
				ObjectKindId = doCostAssign.ObjectKindId.Value,
				ValueKindId = doCostAssign.ValueKindId.Value,
				Formula = doCostAssign.Formula.Value,
				Conditions = doCostAssign.Conditions.Value,
				TypeId = doCostAssign.TypeId.Value,
				CraftId = doCostAssign.CraftId.Value
			};
			costAssign.ObjectKind = CadObjectKindBroker.GetObjectKindById(costAssign.ObjectKindId)?.Name;
			costAssign.ValueKind = CadValueKindBroker.GetValueKindById(costAssign.ValueKindId)?.Name;
			m_costAssigns.Add(id, costAssign);
		}

		public static CostAssignMod GetCostAssign(int id) {
			return CostAssigns.TryGetValue(id, out CostAssignMod costAssign) ? costAssign : null;
		}

		/// <summary>
		/// The rules of the given cost element names, by id.
		/// </summary>
		public static Dictionary<int, CostAssignMod> GetCostAssigns(List<string> costNames) {
			Dictionary<int, CostAssignMod> costAssigns = new Dictionary<int, CostAssignMod>();
			foreach (CostAssignMod costAssign in CostAssigns.Values) {
				if (costNames.Contains(costAssign.CostName)) {
					costAssigns.Add(costAssign.Id, costAssign);
				}
			}
			return costAssigns;
		}

		private static void Fill(DataObjectCostAssign doCostAssign, CostAssignMod costAssign) {
			doCostAssign.CostName.Value = costAssign.CostName;
			doCostAssign.ObjectKindId.Value = costAssign.ObjectKindId;
			doCostAssign.TypeId.Value = costAssign.TypeId;
			doCostAssign.ValueKindId.Value = costAssign.ValueKindId;
			doCostAssign.CraftId.Value = costAssign.CraftId;
			doCostAssign.Formula.Value = costAssign.Formula;
			doCostAssign.Conditions.Value = costAssign.Conditions;
		}

		/// <summary>
		/// Writes into the record of the current language (created if missing), the same way as
		/// CadRuleBroker: a record equal to the nearest parent language's is not kept.
		/// </summary>
		private static void WriteToDB(CostAssignMod costAssign, int languageState) {
			int languageId = DB.Get().LanguageInfo.Id;
			DataObjectCostAssign doCostAssign;
			DataCollectionCostAssign collCostAssign = DB.Get().NewDataCollectionCostAssign();
			collCostAssign.SelectByAssignId(costAssign.Id, languageId);
			if (collCostAssign.Count == 1) {
				doCostAssign = collCostAssign[0];
			}
			else {
				doCostAssign = new DataObjectCostAssign(collCostAssign);
				doCostAssign.AssignId.Value = costAssign.Id;
				doCostAssign.LanguageId.Value = languageId;
			}
			Fill(doCostAssign, costAssign);
			bool info = false;
			bool hasChangedLanguageParent = false;
			List<DefinitionFieldBase> skipList = new List<DefinitionFieldBase>() {
				DB.Get().DataProviderCostAssign.LanguageId,
				DB.Get().DataProviderCostAssign.LanguageState
			};
			while (!info && DB.Get().LanguageTree.GetParentLanguageId(languageId, out languageId)) {
				collCostAssign.SelectByAssignId(costAssign.Id, languageId);
				if (collCostAssign.Count == 1) {
					hasChangedLanguageParent = collCostAssign[0].CompareTo(doCostAssign, skipList);
					info = true;
				}
			}
			costAssign.WriteToDB(doCostAssign, hasChangedLanguageParent, languageState);
		}

		public static void WriteToDB(CostAssignMod costAssign) {
			WriteToDB(costAssign, LanguageState.SaveRec);
		}

		/// <summary>
		/// Marks the rule deleted for the current language and drops it from the cache.
		/// </summary>
		public static void DeleteCostAssign(CostAssignMod costAssign) {
			WriteToDB(costAssign, LanguageState.DeleteRec);
			CostAssigns.Remove(costAssign.Id);
		}

		/// <summary>
		/// Stores a new rule for the current language and links it to the current norm; the rule
		/// gets the new id and joins the cache.
		/// </summary>
		public static void CreateCostAssign(CostAssignMod costAssign) {
			DataCollectionCostAssign collCostAssign = DB.Get().NewDataCollectionCostAssign();
			DataCollectionEbkpNormCostAssign collNorm = DB.Get().NewDataCollectionEbkpNormCostAssign();
			DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
			try {
				transaction.Start();
				DataObjectCostAssign doCostAssign = new DataObjectCostAssign(collCostAssign);
				doCostAssign.AssignId.NewId();
				Fill(doCostAssign, costAssign);
				doCostAssign.LanguageId.Value = DB.Get().LanguageInfo.Id;
				doCostAssign.LanguageState.Value = LanguageState.SaveRec;
				doCostAssign.Save(transaction);
				DataObjectEbkpNormCostAssign doNorm = new DataObjectEbkpNormCostAssign(collNorm);
				doNorm.NormId.Value = DB.Get().Norm.Id;
				doNorm.AssignId.Value = doCostAssign.AssignId.Value;
				doNorm.Save(transaction);
				transaction.Commit();
				costAssign.Id = doCostAssign.AssignId.Value;
			}
			catch (Exception) {
				if (transaction.Active) {
					transaction.Cancel();
				}
				throw;
			}
			CostAssigns[costAssign.Id] = costAssign;
		}
	}
}
