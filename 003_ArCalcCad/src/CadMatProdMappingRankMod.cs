/*
 * A rank record ties a material guid, a context name, a mapping source and type, and an optional
 * preset id to a numeric value within a project, and stores it per language. Instances can be
 * built fresh, copied, derived from a mapping, or loaded from a data object. Save writes the
 * record when Util.IsValid accepts Value and deletes it otherwise. WriteToDB finds any row for the
 * current language, checks the nearest ancestor language row to decide language independence, and
 * then passes the work on. Equality and hashing use the content fields but leave out ProjectId.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using CutilDotNet.Xml;
using CutilDotNet.Util;
using DbInterfaceDotNet.Provider;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
  public class CadMatProdMappingRankMod
  : CadDataModLangEditBase
  {
    public int ProjectId
    { get; set; }

    [XmlExportImport]
    public long TimeStamp
    { get; set; }

    [XmlExportImport]
    public string PresetId
    { get; set; } = string.Empty;

    [XmlExportImport]
    public string Guid
    { get; set; } = string.Empty;

    [XmlExportImport]
    public string Context
    { get; set; } = string.Empty;

    public CadMatProdMappingSourceMod Source
    { get; set; }

    public CadMatProdMappingTypeMod Type
    { get; set; }

    [XmlExportImport]
    public int SourceId
    {
      // Returns 0 when no Source is set. The setter resolves the object through the broker, so
      // importing only the id restores Source.
      get { return Source?.Id ?? 0; }
      set { Source = CadMatProdMappingSourceBroker.Get(value); }
    }

    [XmlExportImport]
    public int TypeId
    {
      get { return Type?.Id ?? 0; }
      set { Type = CadMatProdMappingTypeBroker.Get(value); }
    }

    [XmlExportImport]
    public double Value
    { get; set; } = double.NaN;

    public LanguageInfo LanguageInfo
    { get; set; }

    public bool IsUser
    {
      // A rank with no LanguageInfo counts as belonging to the active database language.
      get { return LanguageInfo == null || LanguageInfo.Id == DB.Get().LanguageInfo.Id; }
    }


    public CadMatProdMappingRankMod()
    : base(0)
    {
      // The project comes from the broker's current scope. The UTC tick stamp takes part in
      // equality, so otherwise identical ranks created at different times differ.
      ProjectId = CadMatProdMappingRankBroker.Ranks.Scope.ProjectId;
      TimeStamp = DateTime.UtcNow.Ticks;
    }


    public CadMatProdMappingRankMod(CadMatProdMappingRankMod rank)
    : base(0)
    {
      // Chains to base(0) rather than this(), so ProjectId and TimeStamp come from the copied
      // rank, not from the broker scope or the clock.
      CopyFrom(rank);
    }


    public CadMatProdMappingRankMod(CadMatProdMappingMod mod)
    : this()
    {
      Guid = mod.Material.Guid;
      Context = mod.Context.Name;
      SourceId = mod.SourceId;
      TypeId = mod.TypeId;

      var presetMod = mod as CadMatProdMappingPresetValueMod;

      if (presetMod != null)
      {
        PresetId = presetMod.PresetId;
      }
    }


    public CadMatProdMappingRankMod(DataObjectMatProdMappingRank doMappingRank)
    : base(0)
    {
      // LanguageInfo is not set here, so IsUser reports true for a rank loaded this way.
      PresetId  = doMappingRank.PresetId.Value;
      Guid      = doMappingRank.Guid.Value;
      ProjectId = doMappingRank.ProjectId.Value;
      TimeStamp = doMappingRank.TimeStamp.Value;
      Context   = doMappingRank.Context.Value;
      SourceId  = doMappingRank.SourceId.Value;
      TypeId    = doMappingRank.TypeId.Value;
      Value     = doMappingRank.Value.Value;
    }


    public override string ToString()
    {
      return string.Format("{0} / {1} | {2}: {3}.{4} = {5}",
        PresetId, Guid, ProjectId, Source, Type, Value);
    }


    /// <summary>
    /// A preset mapping matches only when PresetId is equal. A non-preset mapping matches only
    /// ranks with an empty PresetId. Value and ProjectId are ignored.
    /// </summary>
    public virtual bool Is(CadMatProdMappingMod mapping)
    {
      if (mapping == null)
      {
        return false;
      }

      var presetMod = mapping as CadMatProdMappingPresetValueMod;

      if (presetMod != null)
      {
        if (PresetId != presetMod.PresetId)
        {
          return false;
        }
      }
      else if (!string.IsNullOrEmpty(PresetId))
      {
        return false;
      }

      return
        Guid    == mapping.Material.Guid &&
        Context == mapping.Context.Name &&
        Source  == mapping.Source &&
        Type    == mapping.Type;
    }


    public virtual bool IsValid()
    {
      return
        !string.IsNullOrEmpty(Guid) && ProjectId >= 0 &&
        !string.IsNullOrEmpty(Context) &&
        Source != null && Type != null &&
        Util.IsValid(Value);
    }


    public void Save()
    {
      // When Util.IsValid rejects Value, IsValid fails too. Delete(false) then only removes the
      // rank from the broker list, because its WriteToDB returns early.
      if (Util.IsValid(Value))
      {
        WriteToDB(0);
      }
      else
      {
        Delete(false);
      }
    }


    public void Delete(
      bool fromDB)
    {
      // Ends here only when a database removal was requested, the rank belongs to the current
      // language, and the deletion succeeded. Otherwise the broker entry is removed and a row with
      // languageState 1 is written for the current language.
      if (fromDB && IsUser && RemoveFromDB())
      {
        return;
      }

      CadMatProdMappingRankBroker.Ranks.Remove(this);
      WriteToDB(1);
    }


    protected virtual void WriteToDB(
      int languageState)
    {
      if (!IsValid())
      {
        return;
      }

      var dataCollectionRank = DB.Get().NewDataCollectionMatProdMappingRank();

      // determine if user data already exists:

      dataCollectionRank.Select(
        PresetId, Guid, ProjectId, DB.Get().LanguageInfo.Id, Context, SourceId, TypeId);

      // Reuses the first matching row, or creates a new row bound to the collection.
      var dataObjectRank = dataCollectionRank.IsAny
                         ? dataCollectionRank[0]
                         : new DataObjectMatProdMappingRank(dataCollectionRank);

      dataObjectRank.PresetId.Value  = PresetId  ?? string.Empty;
      dataObjectRank.Guid.Value      = Guid      ?? string.Empty;
      dataObjectRank.ProjectId.Value = ProjectId;
      dataObjectRank.TimeStamp.Value = TimeStamp;
      dataObjectRank.LanguageId.Value = DB.Get().LanguageInfo.Id;
      dataObjectRank.Context.Value   = Context ?? string.Empty;
      dataObjectRank.SourceId.Value  = SourceId;
      dataObjectRank.TypeId.Value    = TypeId;
      dataObjectRank.Value.Value     = Value;
      dataObjectRank.LanguageState.Value = languageState;

      // LanguageId is left out of the comparison because an ancestor row always carries a
      // different language id.
      var ignoreFields = new List<DefinitionFieldBase>()
      {
        DB.Get().DataProviderMatProdMapping.LanguageId,
      };

      bool languageIndependent = false;

      // determine if a language-independent version already exists:

      int id = DB.Get().LanguageInfo.Id;

      // GetParentLanguageId replaces id through its out parameter, and the loop ends when there is
      // no parent. An ancestor with zero or several rows is skipped. For example, if the parent
      // has none and the grandparent has exactly one, the grandparent row decides the flag.
      while (DB.Get().LanguageTree.GetParentLanguageId(id, out id))
      {
        dataCollectionRank.Select(
          PresetId, Guid, ProjectId, id, Context, SourceId, TypeId);


        if (dataCollectionRank.Count == 1)
        {
          languageIndependent = dataCollectionRank[0].CompareTo(dataObjectRank, ignoreFields);
          break;
        }
      }

      // Hands the filled row, the independence flag and the state to the overload that takes the
      // data object.
      WriteToDB(dataObjectRank, languageIndependent, languageState);
    }


    public virtual bool RemoveFromDB()
    {
      // The rank leaves the in-memory list before the database attempt, so it is gone from the
      // list even if deletion fails.
      CadMatProdMappingRankBroker.Ranks.Remove(this);

      var dataCollectionRank = DB.Get().NewDataCollectionMatProdMappingRank();

      dataCollectionRank.Select(
        PresetId, Guid, ProjectId, DB.Get().LanguageInfo.Id, Context, SourceId, TypeId);

      return DeleteRankCollection(dataCollectionRank);
    }


    protected bool DeleteRankCollection(
      DataCollectionMatProdMappingRank rankColl)
    {
      // An empty collection counts as success.
      if (rankColl.IsAny)
      {
        var t = DB.Get().NewTransaction();

        try
        {
          t.Start();
          rankColl.Delete(t);
          t.Commit();
        }
        catch (Exception ex)
        {
          // The transaction is cancelled only if it is still active. Returning false makes Delete
          // fall back to writing state 1.
          if (t.Active)
          {
            t.Cancel();
          }

          ExceptionHandler.Log(ex);
          return false;
        }
      }

      return true;
    }


    public override bool CopyFrom(
      CadModBase o)
    {
      // Copies only when the base copy succeeds and o is a rank. LanguageInfo is not copied.
      if (base.CopyFrom(o))
      {
        var rank = o as CadMatProdMappingRankMod;

        if (!ReferenceEquals(rank, null))
        {
          PresetId  = rank.PresetId;
          Guid      = rank.Guid;
          ProjectId = rank.ProjectId;
          TimeStamp = rank.TimeStamp;
          Context   = rank.Context;
          Source    = rank.Source;
          Type      = rank.Type;
          Value     = rank.Value;
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// ProjectId and LanguageInfo are not compared. Value is compared with ==, so ranks whose
    /// values are both NaN are equal only by reference.
    /// </summary>
    public static bool operator == (
      CadMatProdMappingRankMod r1,
      CadMatProdMappingRankMod r2)
    {
      return ReferenceEquals(r1, r2) ||
             !ReferenceEquals(r1, null) &&
             !ReferenceEquals(r2, null) &&
             r1.PresetId  == r2.PresetId  &&
             r1.Guid      == r2.Guid      &&
             r1.TimeStamp == r2.TimeStamp &&
             r1.Context   == r2.Context   &&
             r1.Source    == r2.Source    &&
             r1.Type      == r2.Type      &&
             r1.Value     == r2.Value;
    }


    public static bool operator != (
      CadMatProdMappingRankMod r1,
      CadMatProdMappingRankMod r2)
    {
      return !(r1 == r2);
    }


    public override bool Equals(object obj)
    {
      var r = obj as CadMatProdMappingRankMod;
      // Routes through operator == so Equals and the operator agree.
      return !ReferenceEquals(r, null) && r == this;
    }


    public override int GetHashCode()
    {
      // constants are adapted from hashing algorithm FNV,
      // see http://en.wikipedia.org/wiki/Fowler_Noll_Vo_hash

      int hash = unchecked((int)2166136261);

      // Each field is folded in by multiplying by the FNV prime and then xoring. unchecked lets
      // the multiplication wrap around instead of throwing.
      hash = unchecked(hash * 16777619 ^ PresetId.GetHashCode());
      hash = unchecked(hash * 16777619 ^ Guid.GetHashCode());
      hash = unchecked(hash * 16777619 ^ TimeStamp.GetHashCode());
      hash = unchecked(hash * 16777619 ^ Context.GetHashCode());

      // Source and Type are mixed into the hash only when both are set.
      if (!ReferenceEquals(Source, null) && !ReferenceEquals(Type, null))
      {
        hash = unchecked(hash * 16777619 ^ Source.GetHashCode());
        hash = unchecked(hash * 16777619 ^ Type.GetHashCode());
      }

      if (Value != double.NaN)
      {
        hash = unchecked(hash * 16777619 ^ Value.GetHashCode());
      }

      return hash;
    }
  }
}
