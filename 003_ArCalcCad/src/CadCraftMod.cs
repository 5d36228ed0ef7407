/*
 * Holds one craft's display name, neutral name and description, all of which default to empty
 * strings. It can be copied, exported as a semicolon line, and written back as the row of the
 * current language, noting whether that row matches the nearest parent language.
 */
namespace ArCalcCad {
	using System;
	using System.Collections.Generic;
	using arDotNet.Provider.Cad;

	public class CadCraftMod : CadDataModLangBase {

		public string Name { get; set; } = string.Empty;

		public string NeutralName { get; set; } = string.Empty;

		public string Description { get; set; } = string.Empty;

		public CadCraftMod(int id) : base(id) {}

		public override string ToString() {
			return this.Name;
		}

		public string ExportString() {
			// For Id 3, Name "Paint" and Description "Walls" this yields "craft;3;Paint;Walls;".
			return string.Format("craft;{0};{1};{2};", this.Id, this.Name, this.Description);
		}

		/// <summary>
		/// Returns false when the base refuses the copy or o is not a CadCraftMod.
		/// </summary>
		public override bool CopyFrom(CadModBase o) {
			if (base.CopyFrom(o)) {
				CadCraftMod oMod = o as CadCraftMod;
				if (oMod != null) {
					this.Name = oMod.Name;
					this.NeutralName = oMod.NeutralName;
					this.Description = oMod.Description;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Always writes the current language, and crafts carry no norm. A single existing row is
		/// reused, and otherwise a new row is built with LanguageState 0.
		/// </summary>
		public void WriteToDB() {
			bool valueIdenticalWithParentLanguage = false;
			bool similarValueFound = false;
			int languageId;

			DataObjectCadCraft dataObjectCadCraft;
			DataCollectionCadCraft dataCollectionCadCraft = DB.Get().NewDataCollectionCadCraft();
			dataCollectionCadCraft.SelectByCraftId(this.Id, DB.Get().LanguageInfo.Id);
			if (dataCollectionCadCraft.Count == 1) {
				dataObjectCadCraft = dataCollectionCadCraft[0];
			} else {
				dataObjectCadCraft = new DataObjectCadCraft(dataCollectionCadCraft);
				dataObjectCadCraft.CraftId.Value = this.Id;
				dataObjectCadCraft.LanguageId.Value = DB.Get().LanguageInfo.Id;
				dataObjectCadCraft.LanguageState.Value = 0;
			}

			dataCollectionCadCraft[0].Name.Value = Util.String2DbString(this.Name);
			dataCollectionCadCraft[0].Description.Value = Util.String2DbString(this.Description);

			List<DbInterfaceDotNet.Provider.DefinitionFieldBase> definitionFields = new List<DbInterfaceDotNet.Provider.DefinitionFieldBase>();
			definitionFields.Add(DB.Get().DataProviderCadCraft.LanguageId);

			languageId = DB.Get().LanguageInfo.Id;

			// Setting similarValueFound ends the walk at the first ancestor language that has a
			// row for this craft, and only that row is compared.
			while (!similarValueFound && DB.Get().LanguageTree.GetParentLanguageId(languageId, out languageId)) {
				dataCollectionCadCraft.SelectByCraftId(this.Id, languageId);
				if (dataCollectionCadCraft.Count == 1) {
					valueIdenticalWithParentLanguage = dataCollectionCadCraft[0].CompareTo(dataObjectCadCraft, definitionFields);
					similarValueFound = true;
				}
			}

			// The comparison result is handed to the base write together with the row.
			this.WriteToDB(dataObjectCadCraft, valueIdenticalWithParentLanguage);
		}
	}
}
