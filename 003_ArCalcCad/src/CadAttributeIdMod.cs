/*
 * Models one attribute id with its display name, description, neutral name and the values offered
 * for it. Setting NeutralName resets the cached normalized form and recomputes IsFree, and the
 * normalized form is then rebuilt lazily on the next read. AvailableValues and PredefinedValues
 * are caches that are rebuilt through GetAvailableValues whenever the database is initialized and
 * its attribute data revision differs from the one each cache last saw. WriteToDB stores the name
 * and description for the master language or for the current norm and language. It also compares
 * the row with the nearest parent language that has a row.
 */
namespace ArCalcCad {
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using arDotNet.Provider.Cad;
	using CutilDotNet.Translation;
	using Cutil2dll;
	using TrtMsg = CutilDotNet.Translation.TrtMsg;

	public class CadAttributeIdMod : CadDataModLangBase {
		#region Properties

		public string Name { get; set; }

		private string m_neutralName;
		public string NeutralName {
			get { return this.m_neutralName; }
			// CopyFrom assigns the backing fields directly, so it copies IsFree itself instead of
			// going through this setter.
			set {
				this.m_neutralName = value;
				this.m_neutralNameNormalized = string.Empty;
				this.IsFree = Util.IsFreeAttribute(this.m_neutralName);
			}
		}

		private string m_neutralNameNormalized;
		public string NeutralNameNormalized {
			get { 
				// An empty string marks "not yet computed". If normalization itself yields an
				// empty string, it is recomputed on every read.
				if (string.IsNullOrEmpty(this.m_neutralNameNormalized)) {
					this.m_neutralNameNormalized = Util.GetNormalizedNeutralName(this.NeutralName);
				}
				return this.m_neutralNameNormalized;
			}
		}

		public string Description { get; set; }

		public bool IsFree { get; private set; }

		#endregion

		#region Available Values
		private Dictionary<string, AvailableValue> m_availableValues;
		public Dictionary<string, AvailableValue> AvailableValues {
			get {
				// The constructor sets the stored revision to -1, so the first read after the
				// database is initialized rebuilds the cache unless the revision is -1. While the
				// database is not initialized, the empty dictionary from the constructor is
				// returned. The argument -1 means any object kind, and false includes values
				// stored on objects.
				if (DB.Initialized() && DB.Get().DataRevisionCadAttribute.Version != this.m_dataRevisionCadAttribute) {
					this.m_dataRevisionCadAttribute = DB.Get().DataRevisionCadAttribute.Version;
					this.m_availableValues = GetAvailableValues(-1, false);
				}

				return this.m_availableValues;
			}
		}

		public List<AvailableValue> AvailableValuesSorted {
			get {
				// Builds a new list on each call, so sorting with AvailableValue.Comparer leaves
				// the cached dictionary untouched.
				List<AvailableValue> mm = new List<AvailableValue>(this.AvailableValues.Values);
				mm.Sort(new AvailableValue.Comparer());
				return mm;
			}
		}
		#endregion

		#region Predefined Values 
		private Dictionary<string, AvailableValue> m_predefinedValues;
		public Dictionary<string, AvailableValue> PredefinedValues {
			get {
				// Both caches follow DataRevisionCadAttribute, but each keeps its own last
				// revision, so reading one never refreshes the other.
				if (DB.Initialized() && DB.Get().DataRevisionCadAttribute.Version != this.m_dataRevisionPredefinedValues) {
					this.m_dataRevisionPredefinedValues = DB.Get().DataRevisionCadAttribute.Version;
					this.m_predefinedValues = GetAvailableValues(-1, true);
				}

				return this.m_predefinedValues;
			}
		}

		public List<AvailableValue> PredefinedValuesSorted {
			get {
				List<AvailableValue> mm = new List<AvailableValue>(this.PredefinedValues.Values); 
				mm.Sort(new AvailableValue.Comparer());
				return mm;
			}
		}
		/// <summary>
		/// The revision each cache was last built for, -1 until its first build.
		/// </summary>
		private int m_dataRevisionCadAttribute;
		private int m_dataRevisionPredefinedValues;
		#endregion
		#region Constructor
		public CadAttributeIdMod(int id) : base(id) {
			this.m_availableValues = new Dictionary<string, AvailableValue>();
			this.m_predefinedValues = new Dictionary<string, AvailableValue>();

			this.Name = string.Empty;
			this.m_neutralName = string.Empty;
			this.m_neutralNameNormalized = string.Empty;
			this.Description = string.Empty;
			this.m_dataRevisionCadAttribute = -1;
			this.m_dataRevisionPredefinedValues = -1;
			this.IsFree = false;
		}
		#endregion

		public override string ToString() {
			// Only in this mode does a free attribute show its name with a leading "prefix::"
			// removed and the prefix in parentheses. For example, with prefix "free" and Name
			// "free::Color", the result is "Color (" plus the translated text for GENERAL 189,
			// with "frei" as its fallback, plus ")". Any other attribute returns Name unchanged.
			if (SystemUtil.IsBim2Cost() && !SystemUtil.IsBimConnect()) {
				string prefix;
				if (Util.IsFreeAttribute(this.NeutralName, out prefix)) {
					string name = Regex.Replace(this.Name, "^" + prefix + "::", "");
					if (prefix == "free") {
						prefix = TrtMsg.Get(TrtMsg.Group.GENERAL, 189, "frei");
						return name + " (" + prefix + ")";
					}
					return name + " (" + prefix + ")";
				}
			}
			return this.Name;
		}

		public string ExportString() {
			// For Id 7, Name "Width" and an empty description this yields "attribute;7;Width;;".
			return string.Format("attribute;{0};{1};{2};", this.Id, this.Name, this.Description);
		}

		/// <summary>
		/// The result is keyed by neutral name. An objectKindId of -1 accepts values of every
		/// object kind, and values whose ObjectKindId is 0 are accepted for any kind.
		/// </summary>
		public Dictionary<string, AvailableValue> GetAvailableValues(int objectKindId, bool onlyPredefinedValues) {
			Dictionary<string, AvailableValue> availableValues = new Dictionary<string, AvailableValue>();

			// handle craft values as a special situation, since the value is the ID, not the Value
			if (this.Id == 40) {
				// In this branch both arguments are ignored. Dictionary.Add throws if two crafts
				// share a neutral name.
				foreach (CadCraftMod craftMod in CadCraftBroker.Crafts.Values) {
					AvailableValue newItem = new AvailableValue(craftMod.Id, craftMod.Name, craftMod.NeutralName);
					availableValues.Add(newItem.NeutralName, newItem);
				}
			} else {
				foreach (CadAttributeValMod attributeValMod in CadAttributeValBroker.AttributeVals.Values) {
					if (objectKindId == -1 || 
						attributeValMod.ObjectKindId == objectKindId || 
						attributeValMod.ObjectKindId == 0) {

						// The first value met for a neutral name wins, and later values with the
						// same neutral name are skipped.
						if (attributeValMod.AttributeId == this.Id && 
							!availableValues.ContainsKey(attributeValMod.NeutralName)) {
							AvailableValue newItem = new AvailableValue(attributeValMod.Id, attributeValMod.Name, attributeValMod.NeutralName);
							availableValues.Add(attributeValMod.NeutralName, newItem);
						}						
					}
				}
				// Unless only predefined values are wanted, values actually stored on objects are
				// added, filtered by object kind when one is given.
				if (!onlyPredefinedValues) {
					DataCollectionCadObjectAttribute dataCollectionCadObjectAttribute = DB.Get().NewDataCollectionCadObjectAttribute();
					if (objectKindId == -1) {
						dataCollectionCadObjectAttribute.SelectByAttributeId(this.Id);
					} else {
						dataCollectionCadObjectAttribute.SelectByAttributeIdObjectKindId(this.Id, objectKindId);
					}
					foreach (DataObjectCadObjectAttribute doca in dataCollectionCadObjectAttribute) {
						if (doca.AttributeId.Value == this.Id) {
							// Empty text with a positive value id points to a predefined value,
							// which is looked up in CadAttributeValBroker and skipped if absent.
							// Any other row adds its literal text with id 0 as both name and
							// neutral name. For example, rows ("", 12) and ("Red", 0) add value
							// 12's entry and a free "Red" entry.
							if (doca.Value.Value.Length == 0 && doca.AttributeValueId.Value > 0) {
								CadAttributeValMod attributeValMod = CadAttributeValBroker.GetAttributeValById(doca.AttributeValueId.Value);
								if (attributeValMod != null && !availableValues.ContainsKey(attributeValMod.NeutralName)) {
									AvailableValue newItem = new AvailableValue(attributeValMod.Id, attributeValMod.Name, attributeValMod.NeutralName);
									availableValues.Add(newItem.NeutralName, newItem);
								}
							} else {
								if (!availableValues.ContainsKey(doca.Value.Value)) {
									AvailableValue newItem = new AvailableValue(0, doca.Value.Value, doca.Value.Value);
									availableValues.Add(newItem.NeutralName, newItem);
								}
							}
						}
					}
				}
			}
			return availableValues;
		}

		#region CopyFrom
		/// <summary>
		/// Returns false when the base refuses the copy or o is not a CadAttributeIdMod. The value
		/// dictionaries are assigned by reference, so both objects share the same cached instances.
		/// </summary>
		public override bool CopyFrom(CadModBase o) {
			if (base.CopyFrom(o)) {
				CadAttributeIdMod oMod = o as CadAttributeIdMod;
				if (oMod != null) {
					this.Name = oMod.Name;
					this.m_neutralName = oMod.m_neutralName;
					this.m_neutralNameNormalized = oMod.m_neutralNameNormalized;
					this.Description = oMod.Description;
					this.m_availableValues = oMod.m_availableValues;
					this.m_predefinedValues = oMod.m_predefinedValues;
					this.m_dataRevisionCadAttribute = oMod.m_dataRevisionCadAttribute;
					this.m_dataRevisionPredefinedValues = oMod.m_dataRevisionPredefinedValues;
					this.IsFree = oMod.IsFree;

					return true;
				}
			}
			return false;
		}
		#endregion CopyFrom

		#region WriteToDB
		public bool WriteToDB(bool useMasterLanguage, out int attributeId) {
			// The master language is written with norm 0, and otherwise the current language and
			// norm are used.
			int languageId = useMasterLanguage ? Languages.MasterLanguageId : DB.Get().LanguageInfo.Id;
			int normId = useMasterLanguage ? 0 : DB.Get().Norm.Id;

			DataObjectCadAttributeId dataObjectCadAttributeId;
			DataCollectionCadAttributeId dataCollectionCadAttributeId = DB.Get().NewDataCollectionCadAttributeId();

			// Id 0 means the row is found by name in that norm and language, and otherwise by id.
			// Only a single match is reused, and in every other case a new row is built, with a
			// freshly generated id when Id is 0.
			if (this.Id == 0) {
				dataCollectionCadAttributeId.Select(this.Name, normId, languageId);
			} else {
				dataCollectionCadAttributeId.Select(this.Id, normId, languageId);
			}
			if (dataCollectionCadAttributeId.Count == 1) {
				dataObjectCadAttributeId = dataCollectionCadAttributeId[0];
			} else {
				dataObjectCadAttributeId = new DataObjectCadAttributeId(dataCollectionCadAttributeId);
				if (this.Id == 0) {
					dataObjectCadAttributeId.AttributeId.NewId();
				} else {
					dataObjectCadAttributeId.AttributeId.Value = this.Id;
				}
				dataObjectCadAttributeId.NormId.Value = normId;
				dataObjectCadAttributeId.LanguageId.Value = languageId;
			}

			dataObjectCadAttributeId.Name.Value = Util.String2DbString(this.Name);
			dataObjectCadAttributeId.Description.Value = Util.String2DbString(this.Description);

			List<DbInterfaceDotNet.Provider.DefinitionFieldBase> definitionFields = new List<DbInterfaceDotNet.Provider.DefinitionFieldBase>();
			definitionFields.Add(DB.Get().DataProviderCadAttributeId.LanguageId);

			bool identicalToParentLanguage = false;

			// Walks up the language tree, reusing languageId as the cursor, and stops at the first
			// ancestor that has a row for this id and norm. Only that row is compared, with
			// LanguageId in the field list.
			while (DB.Get().LanguageTree.GetParentLanguageId(languageId, out languageId)) {
				dataCollectionCadAttributeId.Select(dataObjectCadAttributeId.AttributeId.Value, normId, languageId);
				if (dataCollectionCadAttributeId.Count == 1) {
					identicalToParentLanguage = dataCollectionCadAttributeId[0].CompareTo(dataObjectCadAttributeId, definitionFields);
					break;
				}
			}

			attributeId = dataObjectCadAttributeId.AttributeId.Value;
			// True only when the row is new or changed and does not match its nearest parent row.
			// The base WriteToDB receives the match flag separately.
			bool dataWritten = !identicalToParentLanguage && (dataObjectCadAttributeId.IsChanged || dataObjectCadAttributeId.IsNew);

			this.WriteToDB(dataObjectCadAttributeId, identicalToParentLanguage);

			return dataWritten;
		}
		#endregion WriteToDB
	}
}
