/*
 * Models one value kind with its display name, description, neutral name and type, following the
 * same pattern as CadAttributeIdMod but without value lists. Setting NeutralName resets the cached
 * normalized form and recomputes IsFree, and NeutralNameNormalized rebuilds that form lazily on
 * the next read. ToString strips a free prefix in one mode, ExportString yields a semicolon line,
 * and WriteToDB writes one norm/language row and compares it with the nearest parent language.
 */
namespace ArCalcCad {
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using arDotNet.Provider.Cad;
	using CutilDotNet.Translation;
	using Cutil2dll;
	using TrtMsg = CutilDotNet.Translation.TrtMsg;

	public class CadValueKindMod : CadDataModLangBase {
		#region Properties

		public string Name { get; set; }

		private string m_neutralName;
		public string NeutralName {
			get { return this.m_neutralName; }
			// Clearing the normalized field makes the getter rebuild it from the new value.
			// CopyFrom bypasses this setter and copies IsFree itself.
			set {
				this.m_neutralName = value;
				this.m_neutralNameNormalized = string.Empty;
				this.IsFree = Util.IsFreeAttribute(this.m_neutralName);
			}
		}

		private string m_neutralNameNormalized;
		public string NeutralNameNormalized {
			get { 
				// An empty string marks "not computed", so an empty normalization result is
				// recomputed on each read.
				if (string.IsNullOrEmpty(this.m_neutralNameNormalized)) {
					this.m_neutralNameNormalized = Util.GetNormalizedNeutralName(this.NeutralName);
				}
				return this.m_neutralNameNormalized;
			}
		}

		public string Description { get; set; }

		/// <summary>
		/// Null when CadValueKindTypeBroker had no type for the id at read time.
		/// </summary>
		public CadValueKindTypeMod ValueKindType { get; set; }

		public bool IsFree { get; private set; }

		#endregion
		#region Constructor
		public CadValueKindMod(int id) : base(id) {
			this.Name = string.Empty;
			this.m_neutralName = string.Empty;
			this.m_neutralNameNormalized = string.Empty;
			this.Description = string.Empty;
			this.ValueKindType = null;
			this.IsFree = false;
		}
		#endregion

		public override string ToString() {
			if (SystemUtil.IsBim2Cost() && !SystemUtil.IsBimConnect()) {
				string prefix;
				if (Util.IsFreeAttribute(this.NeutralName, out prefix)) {
					// Only in this mode does a free value kind show its name without the leading
					// "prefix::" and with the prefix in parentheses, where "free" is replaced by
					// the translated GENERAL 189 text with "frei" as its fallback.
					string name = Regex.Replace(this.Name, "^" + prefix + "::", "");
					if (prefix == "free") {
						prefix = TrtMsg.Get(TrtMsg.Group.GENERAL, 189 ,"frei");
						return name + " (" + prefix + ")";
					}
					return name + " (" + prefix + ")";
				}
			}
			return this.Name;
		}

		public string ExportString() {
			// For Id 4, Name "Area" and Description "m2" this yields "valuekind;4;Area;m2;".
			return string.Format("valuekind;{0};{1};{2};", this.Id, this.Name, this.Description);
		}

		#region CopyFrom
		/// <summary>
		/// Returns false when the base refuses the copy or o is not a CadValueKindMod, and the type
		/// reference is shared rather than duplicated.
		/// </summary>
		public override bool CopyFrom(CadModBase o) {
			if (base.CopyFrom(o)) {
				CadValueKindMod oMod = o as CadValueKindMod;
				if (oMod != null) {
					this.Name = oMod.Name;
					this.m_neutralName = oMod.m_neutralName;
					this.m_neutralNameNormalized = oMod.m_neutralNameNormalized;
					this.Description = oMod.Description;
					this.ValueKindType = oMod.ValueKindType;
					this.IsFree = oMod.IsFree;

					return true;
				}
			}
			return false;
		}
		#endregion CopyFrom

		#region WriteToDB
		public bool WriteToDB(bool useMasterLanguage, out int valueKindId) {
			// The master language uses norm 0, and otherwise the current language and norm apply.
			int languageId = useMasterLanguage ? Languages.MasterLanguageId : DB.Get().LanguageInfo.Id;
			int normId = useMasterLanguage ? 0 : DB.Get().Norm.Id;

			DataObjectCadValueKind dataObjectCadValueKind;
			DataCollectionCadValueKind dataCollectionCadValueKind = DB.Get().NewDataCollectionCadValueKind();

			// Id 0 means the row is looked up by name, and otherwise by id. Only a single match is
			// reused, and in every other case a new row is built, getting a new id when Id is 0.
			if (this.Id == 0) {
				dataCollectionCadValueKind.Select(this.Name, normId, languageId);
			} else {
				dataCollectionCadValueKind.Select(this.Id, normId, languageId);
			}
			if (dataCollectionCadValueKind.Count == 1) {
				dataObjectCadValueKind = dataCollectionCadValueKind[0];
			} else {
				dataObjectCadValueKind = new DataObjectCadValueKind(dataCollectionCadValueKind);
				if (this.Id == 0) {
					dataObjectCadValueKind.ValueKindId.NewId();
				} else {
					dataObjectCadValueKind.ValueKindId.Value = this.Id;
				}
				dataObjectCadValueKind.NormId.Value = normId;
				dataObjectCadValueKind.LanguageId.Value = languageId;
			}

			dataObjectCadValueKind.Name.Value = Util.String2DbString(this.Name);
			dataObjectCadValueKind.Description.Value = Util.String2DbString(this.Description);

			List<DbInterfaceDotNet.Provider.DefinitionFieldBase> definitionFields = new List<DbInterfaceDotNet.Provider.DefinitionFieldBase>();
			definitionFields.Add(DB.Get().DataProviderCadValueKind.LanguageId);

			bool identicalToParentLanguage = false;

			// Climbs the language tree with languageId as cursor and compares only against the
			// first ancestor that has a row.
			while (DB.Get().LanguageTree.GetParentLanguageId(languageId, out languageId)) {
				dataCollectionCadValueKind.Select(dataObjectCadValueKind.ValueKindId.Value, normId, languageId);
				if (dataCollectionCadValueKind.Count == 1) {
					identicalToParentLanguage = dataCollectionCadValueKind[0].CompareTo(dataObjectCadValueKind, definitionFields);
					break;
				}
			}

			valueKindId = dataObjectCadValueKind.ValueKindId.Value;
			// True only for a new or changed row that differs from its nearest parent. valueKindId
			// reports the row's id, which is freshly generated when Id was 0.
			bool dataWritten = !identicalToParentLanguage && (dataObjectCadValueKind.IsChanged || dataObjectCadValueKind.IsNew);

			this.WriteToDB(dataObjectCadValueKind, identicalToParentLanguage);

			return dataWritten;
		}
		#endregion WriteToDB
	}
}
