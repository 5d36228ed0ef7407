/*
 * Represents a mapping value that belongs to a preset, plus a list that merges such values over
 * ordinary mappings and a broker that loads them. The value class keeps its preset object and
 * preset id in step and fixes ProjectId at 0. WriteToDB upserts the row for the current language
 * and compares it with the nearest ancestor-language row to set the save flag. The broker loads
 * values for each language in turn, skipping any key already marked deleted.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using arDotNet.Provider.Cad;
using arDotNet.Provider;
using DbInterfaceDotNet.Provider;
using CutilDotNet.Xml;

namespace ArCalcCad {
	public class CadMatProdMappingPresetValueMod : CadMatProdMappingMod {
		private CadMatProdMappingPresetMod PresetInternal { get; set; }
		public CadMatProdMappingPresetMod Preset {
			get { return PresetInternal; }
			set {
				PresetInternal = value;
				// A null preset leaves an empty id.
				PresetIdInternal = PresetInternal?.PresetId ?? string.Empty;
			}
		}
		[XmlExportImport]
		public string PresetId {
			get { return PresetIdInternal; }
			set {
				PresetIdInternal = value ?? string.Empty;
				// The lookup depends on CadMatProdMappingPresetBroker having loaded its presets.
				// With an unknown id, Preset becomes null while the id is kept.
				PresetInternal = CadMatProdMappingPresetBroker.Get(PresetIdInternal);
			}
		}
		string PresetIdInternal { get; set; } = string.Empty;
		public CadMatProdMappingMod OriginalMapping { get; internal set; }
		/// <summary>
		/// The setter discards values, so database selects here always use project 0.
		/// </summary>
		public override int ProjectId { get { return 0; } set { } }

		public CadMatProdMappingPresetValueMod() { }
		public CadMatProdMappingPresetValueMod(CadMatProdMappingPresetMod preset) : this() { Preset = preset; }
		public CadMatProdMappingPresetValueMod(CadMatProdMappingPresetMod preset, CadMatProdMappingMod mapping) : base(mapping) {
			Preset = preset;
			OriginalMapping = mapping;
			// A value built from a mapping gets the current UTC ticks as its timestamp.
			TimeStamp = DateTime.UtcNow.Ticks;
		}
		public CadMatProdMappingPresetValueMod(CadMatProdMappingPresetValueMod presetValue) : base(presetValue) {
			// The backing fields are copied directly, so the broker lookup is skipped and a preset
			// missing from the broker is kept.
			PresetInternal = presetValue.PresetInternal;
			PresetIdInternal = presetValue.PresetIdInternal;
			OriginalMapping = presetValue.OriginalMapping;
		}
		public CadMatProdMappingPresetValueMod(DataObjectMatProdMappingPresetValue doPresetValue) : base(doPresetValue) {
			PresetId = doPresetValue.PresetId.Value;
		}

		public override string ToString() { return PresetId + " - " + base.ToString(); }

		public override bool Is(CadMatProdMappingMod mapping) {
			if (mapping == null) return false;

			// Two preset values with different ids never match. Any other mapping type is judged
			// by the base rules alone.
			if (mapping is CadMatProdMappingPresetValueMod && PresetId != (mapping as CadMatProdMappingPresetValueMod).PresetId) return false;
			return base.Is(mapping);
		}

		public override bool IsValid() { return base.IsValid() && !string.IsNullOrWhiteSpace(PresetId); }

		protected override void WriteToDB(int languageState) {
			// An invalid value is skipped silently.
			if (!IsValid()) return;

			var dcMap = DB.Get().NewDataCollectionMatProdMappingPresetValue();
			dcMap.Select(PresetId, Material.Guid, ProjectId, DB.Get().LanguageInfo.Id, Context.Name, SourceId, TypeId);
			// The existing row for the current language is updated, or a new one is created.
			var doNewMap = dcMap.IsAny ? dcMap[0] : new DataObjectMatProdMappingPresetValue(dcMap);

			doNewMap.PresetId.Value = PresetId ?? string.Empty;
			doNewMap.Guid.Value = Material?.Guid ?? string.Empty;
			doNewMap.ProjectId.Value = ProjectId;
			doNewMap.TimeStamp.Value = TimeStamp;
			doNewMap.LanguageId.Value = DB.Get().LanguageInfo.Id;
			doNewMap.Context.Value = Context?.Name ?? string.Empty;
			doNewMap.SourceId.Value = SourceId;
			doNewMap.TypeId.Value = TypeId;
			doNewMap.Value.Value = Value?.Guid ?? string.Empty;
			doNewMap.Constraints.Value = Constraints?.Formula ?? string.Empty;
			doNewMap.Mode.Value = Mode;
			doNewMap.AddInfo.Value = AddInfo ?? string.Empty;
			doNewMap.Username.Value = Username ?? string.Empty;
			doNewMap.ModifyDateTime.Value = ModifyDateTime;
			doNewMap.LanguageState.Value = languageState;

			// Username and modify time are restamped only when a field changed, so an unchanged
			// rewrite keeps the previous author.
			if (doNewMap.IsModified()) {
				doNewMap.Username.Value = WindowsIdentity.GetCurrent().Name;
				Username = doNewMap.Username.Value;
				doNewMap.ModifyDateTime.Value = DateTime.Now;
				ModifyDateTime = doNewMap.ModifyDateTime.Value;
			}

			// LanguageId is left out of the comparison because an ancestor's row always differs in
			// language.
			var ignoredFields = new List<DefinitionFieldBase>() { DB.Get().DataProviderMatProdMappingPresetValue.LanguageId };
			var needsToBeSaved = false;

			var ownerLanguage = DB.Get().LanguageInfo.Id;
			// This walks up the parent languages. The first ancestor with exactly one matching row
			// sets needsToBeSaved from CompareTo, and the loop stops. If no ancestor has such a
			// row, the flag stays false.
			while (DB.Get().LanguageTree.GetParentLanguageId(ownerLanguage, out ownerLanguage)) {
				dcMap.Select(PresetId, Material.Guid, ProjectId, ownerLanguage, Context.Name, SourceId, TypeId);
				if (dcMap.Count == 1) {
					needsToBeSaved = dcMap[0].CompareTo(doNewMap, ignoredFields);
					break;
				}
			}

			// The filled row and the flag go to the overload that performs the save.
			WriteToDB(doNewMap, needsToBeSaved, languageState);
		}

		public override bool RemoveFromDB() {
			var dcMap = DB.Get().NewDataCollectionMatProdMappingPresetValue();
			dcMap.Select(PresetId, Material.Guid, ProjectId, DB.Get().LanguageInfo.Id, Context.Name, SourceId, TypeId);
			// Only the current language's row for this key is deleted.
			return DeleteMappingCollection(dcMap);
		}

		public override bool CopyFrom(CadModBase o) {
			// The result is true only when the base copy succeeds and the source is also a preset
			// value. Otherwise it is false, even though base fields may already have been copied.
			if (base.CopyFrom(o)) {
				if (o is CadMatProdMappingPresetValueMod) {
					var p = (o as CadMatProdMappingPresetValueMod);
					OriginalMapping = p.OriginalMapping;
					PresetInternal = p.PresetInternal;
					PresetIdInternal = p.PresetIdInternal;
					return true;
				}
			}
			return false;
		}

		public override CadMatProdMappingMod GetClone() {
			// The original and global mappings are cloned too, so editing the clone does not
			// change them.
			var clone = new CadMatProdMappingPresetValueMod(this) {
				OriginalMapping = OriginalMapping?.GetClone() ?? null,
				GlobalMapping = GlobalMapping?.GetClone() ?? null
			};
			return clone;
		}
	}

	public class PresetValueList : MatProdMappingList {
		public PresetValueList() : base(new Scope(Scope.eScope.Global)) { }

		public MatProdMappingList Get(CadMatProdMappingPresetMod preset) {
			var list = new MatProdMappingList(Scope);
			list.AddRange(FindAll(m => m is CadMatProdMappingPresetValueMod && (m as CadMatProdMappingPresetValueMod).Preset == preset));
			return list;
		}

		public MatProdMappingList GetMerged(CadMatProdMappingPresetMod preset, MatProdMappingList mappings, bool prioritizeChanges) {
			var list = new MatProdMappingList();

			// Both inputs are cloned, so merging never alters the broker lists.
			var tmp = mappings.GetClone();
			var list2 = Get(preset).GetClone();
			foreach (CadMatProdMappingMod presetValue in list2) {
				var mapping = tmp.Find(m => m.Is(presetValue as CadMatProdMappingPresetValueMod));
				if (mapping == null) {
					list.Add(presetValue);
				} else {
					// The mapping is replaced by the preset value, which remembers it as its
					// original, unless it has a global counterpart and changes take priority; then
					// the mapping is kept. The matched mapping is always removed, so it is not
					// appended again below.
					if (mapping.GlobalMapping == null || !prioritizeChanges) {
						(presetValue as CadMatProdMappingPresetValueMod).OriginalMapping = mapping;
						list.Add(presetValue);
					} else { list.Add(mapping); }
					tmp.Remove(mapping);
				}
			}

			// Unmatched mappings come last. For example, with mappings A and B and preset values
			// B' (matching B) and N, the result is B' (original B), then N, then A.
			list.AddRange(tmp);

			return list;
		}

		public bool IsAny(CadMatProdMappingPresetMod preset) { return Exists(m => m is CadMatProdMappingPresetValueMod && (m as CadMatProdMappingPresetValueMod).Preset == preset); }
	}

	public static class CadMatProdMappingPresetValueBroker {
		public static PresetValueList PresetValues { get; private set; } = new PresetValueList();

		public static void ReadPresetValues() {
			// A new list replaces the old one, so any holder of the previous instance keeps the
			// old data.
			PresetValues = new PresetValueList();

			var deletedMappings = new List<string>();
			var dcPresetValues = DB.Get().NewDataCollectionMatProdMappingPresetValue();
			foreach (var lang in DB.Get().LanguageInfoList) {
				dcPresetValues.Select(lang.Id, 0);
				// deletedMappings is shared across languages, so a delete marker in an earlier
				// language hides the same key in every later language.
				AddDataCollection(dcPresetValues, ref deletedMappings);
			}
			CadVariantBroker.CadVariant?.ResetProdMappingList();
		}

		public static void Refresh(string presetId) {
			// Every value for the preset is dropped, then reloaded from the database.
			PresetValues.RemoveAll(p => p is CadMatProdMappingPresetValueMod && (p as CadMatProdMappingPresetValueMod).PresetId == presetId);

			var dcPresetValues = DB.Get().NewDataCollectionMatProdMappingPresetValue();
			dcPresetValues.SelectPreset(presetId);
			foreach (DataObjectMatProdMappingPresetValue doPresetValue in dcPresetValues) { PresetValues.Add(new CadMatProdMappingPresetValueMod(doPresetValue)); }

			CadVariantBroker.CadVariant?.ResetProdMappingList();
		}

		static void AddDataCollection(DataCollectionMatProdMappingPresetValue dcPresetValue, ref List<string> deletedMappings) {
			foreach (DataObjectMatProdMappingPresetValue doPresetValue in dcPresetValue) {
				// The key contains neither language nor source id, so rows differing only in those
				// collide.
				string data = $"{doPresetValue.PresetId.Value};{doPresetValue.Guid.Value};{doPresetValue.TimeStamp.Value};{doPresetValue.Context.Value};{doPresetValue.TypeId.Value}";
				if (!deletedMappings.Contains(data)) {
					// The first occurrence of a key decides: a delete marker blocks all later rows
					// with that key, otherwise the value is set into the list.
					if (doPresetValue.LanguageState.Value == LanguageState.DeleteRec) deletedMappings.Add(data);
					else PresetValues.Set(new CadMatProdMappingPresetValueMod(doPresetValue));
				}
			}
		}
	}
}
