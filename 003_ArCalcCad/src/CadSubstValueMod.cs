/*
 * Holds one substitution value of an attribute, with an optional description and an optional group
 * of synonym values keyed by their id. Values built as synonyms get no dictionary (null), while
 * group values start with an empty one. The synonym helpers treat a null dictionary as "no
 * synonyms", and AddSynonym creates it on demand. Writing to the database goes through one private
 * method that takes a language state: 0 for a normal save and 1 for removal. Every write also
 * increments the DataRevisionSubst counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Provider;

namespace ArCalcCad
{
  public class CadSubstValueMod : CadDataModLangEditBase
  {
    public override string ToString()
    {
      return Value;
    }

    public string Value { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public CadSubstValueMod(DataObjectCadSubstValue o, bool isSynonym) : this(o.ValueId.Value, o.AttributeId.Value, o.Value.Value, o.Description.Value, isSynonym) { }

    public CadSubstValueMod(int id, int attrId, string value, string description, bool isSynonym) : base(id)
    {
      AttrId = attrId;
      Value = value;
      Description = description;
      // A null dictionary marks this instance as a synonym rather than a group.
      this.Synonyms = isSynonym ? null : new Dictionary<int, CadSubstValueMod>();
    }

    public int AttrId { get; set; }

    public Dictionary<int, CadSubstValueMod> Synonyms
    {
      get;
      private set;
    }

    public string DetailedValue
    {
      get
      {
        if (string.IsNullOrWhiteSpace (Description)) {
          return Value;
        } else {
          // For example, Value "A" and Description " x " give "A (x)". A whitespace-only
          // description returns Value alone.
          return Value + " (" + Description.Trim() + ")";
        }
      }
    }

    public class ValueComparer : IComparer<CadSubstValueMod>
    {
      public int Compare (CadSubstValueMod x, CadSubstValueMod y)
      {
        // Orders by Value with the culture-sensitive string.CompareTo.
        return x.Value.CompareTo (y.Value);
      }
    }

    public string PrintCompare
    {
      get
      {
        return this.Value;
      }
    }

    public CadSubstValueMod GetSynonym (string value)
    {
      if (string.IsNullOrEmpty (value) || !HasSynonyms (false)) {
        return null;
      }
      // The match is exact and case-sensitive. If several synonyms match, the first in dictionary
      // enumeration order is returned.
      return Synonyms.Values.FirstOrDefault<CadSubstValueMod> (s => s.Value == value);
    }

    /**
     * <summary>Prüft, ob der Gruppe synonyme Werte zugewiesen wurden</summary>
     * <param name="ignoreSelf">auch den Wert in der Gruppe selbst</param>
     */
    public bool HasSynonyms (bool ignoreSelf)
    {
      if (Synonyms == null || Synonyms.Count == 0) {
        return false;
      }
      // With ignoreSelf true, a group whose only synonym is itself does not count. For example, Id
      // 5 with Synonyms {5} gives false, while {5, 7} gives true.
      return ignoreSelf == false || (ignoreSelf && (Synonyms.Count > 1 || Synonyms.Values.First ().Id != this.Id));
    }

    public bool HasSynonym (string value)
    {
      return GetSynonym (value) != null;
    }

    public void AddSynonym (CadSubstValueMod synonym)
    {
      if (Synonyms == null) {
        Synonyms = new Dictionary<int, CadSubstValueMod> ();
      }
      // A second synonym with the same id is ignored, and the first one is kept.
      if (!Synonyms.ContainsKey (synonym.Id)) {
        Synonyms.Add (synonym.Id, synonym);
      }
    }

    public bool RemoveSynonym (int id)
    {
      if (Synonyms == null) {
        return false;
      }
      return Synonyms.Remove (id);
    }

    public string ExportString ()
    {
      var s = new StringBuilder ();
      s.AppendFormat ("{0};{1}", AttrId, Value);
      if (Synonyms != null) {
        foreach (CadSubstValueMod i in Synonyms.Values) {
          // Each synonym is formatted through ToString, which is its Value. This yields, for
          // example, "12;A;B;C".
          s.AppendFormat (";{0}", i);
        }
      }
      return s.ToString();
    }

    private void WriteToDB (int languageState) {
      DataCollectionCadSubstValue dataCollectionCadSubstValue = DB.Get().NewDataCollectionCadSubstValue();
      DataObjectCadSubstValue dataObjectCadSubstValueNow;
      // Reuses the current language's row only if exactly one exists. Otherwise it builds a new
      // row that carries this Id; AttrId and LanguageId are set only on such a new row.
      dataCollectionCadSubstValue.SelectByValueId (this.Id, DB.Get().LanguageInfo.Id);
      if (dataCollectionCadSubstValue.Count == 1) {
        dataObjectCadSubstValueNow = dataCollectionCadSubstValue[0];
      } else {
        dataObjectCadSubstValueNow = new DataObjectCadSubstValue (dataCollectionCadSubstValue);
        dataObjectCadSubstValueNow.ValueId.Value = Id;
        dataObjectCadSubstValueNow.AttributeId.Value = AttrId;
        dataObjectCadSubstValueNow.LanguageId.Value = DB.Get().LanguageInfo.Id;
      }
      dataObjectCadSubstValueNow.Value.Value = Util.String2DbString (Value);
      dataObjectCadSubstValueNow.LanguageState.Value = languageState;

      List<DefinitionFieldBase> definitionFieldList = new List<DefinitionFieldBase>() { DB.Get().DataProviderCadSubstValue.LanguageId };
      bool langStateIst1 = false;
      int parentLangId = DB.Get().LanguageInfo.Id;
      // Walks up the language tree to the first ancestor that has a row for this id. It compares
      // that row with the new one, passing the LanguageId field list to CompareTo, and stops
      // there. If no ancestor has a row, the flag stays false.
      while (DB.Get().LanguageTree.GetParentLanguageId (parentLangId, out parentLangId)) {
        dataCollectionCadSubstValue.SelectByValueId (this.Id, parentLangId);
        if (dataCollectionCadSubstValue.Count == 1) {
          langStateIst1 = dataCollectionCadSubstValue [0].CompareTo (dataObjectCadSubstValueNow, definitionFieldList);
          break;
        }
      }

      WriteToDB (dataObjectCadSubstValueNow, langStateIst1, languageState);
      // The counter rises after every write, including removals.
      ArCalcCadConfig.DataRevisionSubst.Inc ();
    }

    public void WriteToDB ()
    {
      WriteToDB(0);
    }

    public void RemoveFromDB()
    {
      // A removal writes the row again with language state 1; it does not delete it.
      WriteToDB(1);
    }

    public override bool CopyFrom(CadModBase o)
    {
      if (base.CopyFrom(o)) {
        CadSubstValueMod other = o as CadSubstValueMod;
        if (other != null) {
          this.AttrId = other.AttrId;
          this.Value = other.Value;
          this.Description = other.Description;
          // The dictionary instance is shared, so later synonym changes affect both objects.
          this.Synonyms = other.Synonyms;
          return true;
        }
      }
      return false;
    }
  }
}
