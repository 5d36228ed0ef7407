/*
 * Represents one material-to-product mapping: a material, a context object kind, an optional
 * constraint formula, a source and type, and the product guid it maps to, plus project, language,
 * user and time data. Instances come from a database row, a copy of another mapping, or the
 * default constructor, which takes the project id from the broker's current scope. Save and Delete
 * write a row for the current database language, and WriteToDB compares it with the nearest
 * parent-language row before passing it on. The rank is fetched or created lazily through the rank
 * broker. The nested info classes keep two linked forms of each value in step through their
 * setters.
 */
#region

using System;
using System.Collections.Generic;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

using System.Security.Principal;
using arDotNet.Provider.Cad;

using CutilDotNet.Xml;

#endregion

namespace ArCalcCad
{
  public class CadMatProdMappingMod : CadDataModLangEditBase
  {
    #region Properties

    public virtual Int32 ProjectId { get; set; }

    [XmlExportImport]
    public Int64 TimeStamp { get; set; }

    public CadMatProdMappingSourceMod Source { get; set; }

    public CadMatProdMappingTypeMod Type { get; set; }

    [XmlExportImport]
    public Int32 SourceId
    {
      // Reads 0 when no source is set; assigning an id replaces Source with whatever the broker
      // returns for it.
      get => Source?.Id ?? 0;
      set => Source = CadMatProdMappingSourceBroker.Get(value);
    }

    [XmlExportImport]
    public Int32 TypeId
    {
      get => Type?.Id ?? 0;
      set => Type = CadMatProdMappingTypeBroker.Get(value);
    }

    public DateTime ModifyDateTime { get; set; }

    public LanguageInfo LanguageInfo { get; set; }

    #endregion

    #region Lazy Properties

    public CadMatProdMappingMod GlobalMapping { get; set; }

    /// <summary>
    /// A mapping with no language info counts as the user's own, as does one from the current
    /// database language.
    /// </summary>
    public Boolean IsUser => LanguageInfo == null || LanguageInfo.Id == DB.Get().LanguageInfo.Id;

    /// <summary>
    /// Project id 0 marks a global mapping; any other id marks a project mapping.
    /// </summary>
    public Boolean IsGlobalMapping => ProjectId == 0;

    public Boolean IsProjectMapping => ProjectId != 0;

    #endregion

    #region Rank

    public CadMatProdMappingRankMod RankMod { get; set; }

    [XmlExportImport]
    public Double Rank
    {
      // Reading Rank, including through HasRank or sorting, can create a rank object as a side
      // effect.
      get
      {
        if (RankMod == null)
        {
          RankMod = CadMatProdMappingRankBroker.GetOrCreateRank(this);
        }

        return RankMod.Value;
      }

      set
      {
        // A value that Util.IsValid rejects removes the rank instead of storing it.
        if (Util.IsValid(value))
        {
          if (RankMod == null)
          {
            RankMod = CadMatProdMappingRankBroker.GetOrCreateRank(this);
          }

          RankMod.Value = value;
        }
        else
        {
          RemoveRank();
        }
      }
    }

    public Boolean HasRank => Util.IsValid(Rank);

    #endregion

    #region Variants

    [XmlExportImport]
    public MaterialInfo Material { get; set; } = new MaterialInfo();

    [XmlExportImport]
    public ContextInfo Context { get; set; } = new ContextInfo();

    [XmlExportImport]
    public ConstraintsInfo Constraints { get; set; } = new ConstraintsInfo();

    [XmlExportImport]
    public GuidInfo Value { get; set; } = new GuidInfo();

    [XmlExportImport]
    public Int32 Mode { get; set; } = 255;

    [XmlExportImport]
    public String AddInfo { get; set; } = "material";

    public String Username { get; set; } = String.Empty;

    #endregion

    #region Construction

    /// <summary>
    /// TimeStamp uses UTC ticks while ModifyDateTime uses local time; both serve as tie-breakers in
    /// the priority sort.
    /// </summary>
    public CadMatProdMappingMod() : base(0)
    {
      ModifyDateTime = DateTime.Now;
      ProjectId = CadMatProdMappingBroker.Mappings.Scope.ProjectId;
      TimeStamp = DateTime.UtcNow.Ticks;
      Username = WindowsIdentity.GetCurrent().Name;
    }

    public CadMatProdMappingMod(CadMatProdMappingMod mapping) : base(0)
    {
      CopyFrom(mapping);
    }

    /// <summary>
    /// Setting Material.Guid looks up the name, Context.Name resolves the object kind,
    /// Constraints.Formula derives text, and SourceId and TypeId resolve through their brokers;
    /// LanguageInfo is left for the caller to set.
    /// </summary>
    public CadMatProdMappingMod(DataObjectMatProdMapping doMapping) : base(0)
    {
      Material.Guid = doMapping.Guid.Value;
      Context.Name = doMapping.Context.Value;
      Constraints.Formula = doMapping.Constraints.Value;
      ProjectId = doMapping.ProjectId.Value;
      TimeStamp = doMapping.TimeStamp.Value;
      SourceId = doMapping.SourceId.Value;
      TypeId = doMapping.TypeId.Value;
      Value.Guid = doMapping.Value.Value;
      Mode = doMapping.Mode.Value;
      AddInfo = doMapping.AddInfo.Value;
      Username = doMapping.Username.Value;
      ModifyDateTime = doMapping.ModifyDateTime.Value;
    }

    #endregion

    #region Inherited Methods

    public override String ToString() => $"{Material} / {Context} | {Constraints}: {Source}.{Type} = {Value}";

    #endregion

    #region General Methods

    /// <summary>
    /// Identity covers only material, context, source and type, so two mappings that differ in
    /// project, constraints or value still match.
    /// </summary>
    public virtual Boolean Is(CadMatProdMappingMod mapping)
    {
      if (mapping == null)
      {
        return false;
      }

      return Material == mapping.Material 
             && Context == mapping.Context 
             && Source == mapping.Source 
             && Type == mapping.Type;
    }

    /// <summary>
    /// True only when this is a project mapping and the argument is a global mapping with the same
    /// identity.
    /// </summary>
    public Boolean IsProjectOverrideOf(CadMatProdMappingMod mapping) => 
      mapping != null && IsProjectMapping && mapping.IsGlobalMapping && mapping.Is(this);

    public virtual Boolean IsValid() =>
      Material.IsValid()
      && Context.IsValid()
      && Constraints.IsValid()
      && Value.IsValid()
      && Source != null
      && Type != null;

    public void Save()
    {
      WriteToDB(LanguageState.SaveRec);
      RankMod?.Save();
    }

    public void Delete()
    {
      // When the mapping has no global counterpart and belongs to the current language, its rows
      // are removed outright. If removal fails, or the mapping overrides a global one or is
      // inherited from another language, a DeleteRec row is written instead so it masks the other
      // rows.
      if (GlobalMapping == null && IsUser && RemoveFromDB())
      {
        return;
      }

      WriteToDB(LanguageState.DeleteRec);
      RankMod?.Delete(GlobalMapping == null);
    }

    protected virtual void WriteToDB(Int32 languageState)
    {
      // An invalid mapping is not written at all, and nothing reports it.
      if (!IsValid())
      {
        return;
      }

      DataCollectionMatProdMapping dcMapping = DB.Get().NewDataCollectionMatProdMapping();
      dcMapping.Select(
        Material.Guid,
        ProjectId,
        DB.Get().LanguageInfo.Id,
        Context.Name,
        SourceId,
        TypeId);
      // Reuses the row with the same key in the current language if one exists; otherwise a new
      // row is built on the collection.
      DataObjectMatProdMapping doMapping = (dcMapping.IsAny) ? dcMapping[0] : new DataObjectMatProdMapping(dcMapping);

      doMapping.Guid.Value = Material?.Guid ?? String.Empty;
      doMapping.ProjectId.Value = ProjectId;
      doMapping.TimeStamp.Value = TimeStamp;
      doMapping.LanguageId.Value = DB.Get().LanguageInfo.Id;
      doMapping.Context.Value = Context?.Name ?? String.Empty;
      doMapping.SourceId.Value = SourceId;
      doMapping.TypeId.Value = TypeId;
      doMapping.Value.Value = Value?.Guid ?? String.Empty;
      doMapping.Constraints.Value = Constraints?.Formula ?? String.Empty;
      doMapping.Mode.Value = Mode;
      doMapping.AddInfo.Value = AddInfo ?? String.Empty;
      doMapping.Username.Value = Username ?? String.Empty;
      doMapping.ModifyDateTime.Value = ModifyDateTime;
      doMapping.LanguageState.Value = languageState;

      // User and modify time are stamped only when a field really changed, so saving an unchanged
      // mapping keeps its old author and time.
      if (doMapping.IsModified())
      {
        doMapping.Username.Value = WindowsIdentity.GetCurrent().Name;
        Username = doMapping.Username.Value;
        doMapping.ModifyDateTime.Value = DateTime.Now;
        ModifyDateTime = doMapping.ModifyDateTime.Value;
      }

      // The language id is left out of the comparison because a parent-language row always differs
      // there.
      var ignoreList = new List<DefinitionFieldBase>
      {
        DB.Get().DataProviderMatProdMapping.LanguageId
      };
      Boolean isEqual = false;

      Int32 languageId = DB.Get().LanguageInfo.Id;
      // Walks up the language tree; the first parent with exactly one matching row decides
      // isEqual, and if none has one it stays false.
      while (DB.Get().LanguageTree.GetParentLanguageId(languageId, out languageId))
      {
        dcMapping.Select(
          Material.Guid,
          ProjectId,
          languageId,
          Context.Name,
          SourceId,
          TypeId);
        if (dcMapping.Count != 1)
        {
          continue;
        }

        isEqual = dcMapping[0].CompareTo(doMapping, ignoreList);
        break;
      }

      WriteToDB(doMapping, isEqual, languageState);
    }

    /// <summary>
    /// The rank is removed first, then every row with this key in the current language.
    /// </summary>
    public virtual Boolean RemoveFromDB()
    {
      RankMod?.RemoveFromDB();

      DataCollectionMatProdMapping dcMapping = DB.Get().NewDataCollectionMatProdMapping();
      dcMapping.Select(
        Material.Guid,
        ProjectId,
        DB.Get().LanguageInfo.Id,
        Context.Name,
        SourceId,
        TypeId);
      return DeleteMappingCollection(dcMapping);
    }

    protected Boolean DeleteMappingCollection(DataCollectionMatProdMapping dcMapping)
    {
      // An empty selection counts as success, so Delete then returns early without writing a
      // DeleteRec row.
      if (!dcMapping.IsAny)
      {
        return true;
      }

      Transaction transaction = DB.Get().NewTransaction();
      try
      {
        transaction.Start();
        dcMapping.Delete(transaction);
        transaction.Commit();
      }
      catch (Exception ex)
      {
        if (transaction.Active)
        {
          transaction.Cancel();
        }

        CutilDotNet.Util.ExceptionHandler.Log(ex);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Material is copied by name, which resolves the guid again, and Value by guid only;
    /// GlobalMapping and RankMod are shared by reference, not cloned.
    /// </summary>
    public override Boolean CopyFrom(CadModBase o)
    {
      if (!base.CopyFrom(o))
      {
        return false;
      }

      if (!(o is CadMatProdMappingMod mat))
      {
        return false;
      }

      LanguageInfo = mat.LanguageInfo;
      GlobalMapping = mat.GlobalMapping;
      RankMod = mat.RankMod;

      Material.Name = mat.Material.Name;
      Context.Name = mat.Context.Name;
      Constraints.Formula = mat.Constraints.Formula;
      ProjectId = mat.ProjectId;
      TimeStamp = mat.TimeStamp;
      Source = mat.Source;
      Type = mat.Type;
      Value.Guid = mat.Value.Guid;
      Mode = mat.Mode;
      AddInfo = mat.AddInfo;
      Username = mat.Username;
      ModifyDateTime = mat.ModifyDateTime;

      return true;
    }

    public virtual CadMatProdMappingMod GetClone() => GetBaseClone();

    /// <summary>
    /// The global mapping is cloned as well, while the rank object stays shared with the source.
    /// </summary>
    public CadMatProdMappingMod GetBaseClone() => new CadMatProdMappingMod(this)
    {
      GlobalMapping = GlobalMapping?.GetClone()
    };

    public void RemoveRank()
    {
      if (RankMod == null)
      {
        return;
      }
      // The flag passed to the rank is true when no global mapping lies underneath this one.
      RankMod.Delete(GlobalMapping == null);
      RankMod = null;
    }

    #endregion

    #region Variants

    /// <summary>
    /// Guid and Name stay linked: setting either stores it and resolves the other through
    /// Util.GetCallArCalc2Dll. Equality between two instances compares guids; comparison with a
    /// string compares the name.
    /// </summary>
    public class MaterialInfo
    {
      private String GuidInternal { get; set; }

      private String NameInternal { get; set; }

      public String Guid
      {
        get => GuidInternal ?? String.Empty;

        set => NameInternal = Util.GetCallArCalc2Dll.Guid2Material(GuidInternal = value);
      }

      [XmlExportImport]
      public String Name
      {
        get => NameInternal ?? String.Empty;

        set => GuidInternal = Util.GetCallArCalc2Dll.Material2Guid(NameInternal = value);
      }

      public override String ToString()
      {
        if (!String.IsNullOrEmpty(Name))
        {
          return Name;
        }

        return Guid;
      }

      public Boolean IsValid() => !String.IsNullOrWhiteSpace(Guid) && !String.IsNullOrWhiteSpace(Name);

      /// <summary>
      /// Two nulls are equal; one null and one instance are not.
      /// </summary>
      public static Boolean operator ==(MaterialInfo m1, MaterialInfo m2) =>
        ReferenceEquals(m1, m2) || !ReferenceEquals(m1, null) && !ReferenceEquals(m2, null) && m1.Guid == m2.Guid;

      public static Boolean operator !=(MaterialInfo m1, MaterialInfo m2) => !(m1 == m2);

      public static Boolean operator ==(MaterialInfo m, String name) =>
        !ReferenceEquals(m, null) && name != null && m.Name == name;

      public static Boolean operator !=(MaterialInfo m, String name) => !(m == name);

      public override Boolean Equals(Object obj)
      {
        MaterialInfo variant = obj as MaterialInfo;
        // For an object that is not a MaterialInfo this falls back to reference equality.
        return ReferenceEquals(variant, null)
          ? base.Equals(obj)
          : variant == this;
      }

      public override Int32 GetHashCode()
      {
        unchecked
        {
          // Unchecked arithmetic lets the multiplications wrap instead of throwing on overflow.
          Int32 hash = (Int32)2166136261;
          hash = (hash * 16777619) ^ Guid.GetHashCode();
          return (hash * 16777619) ^ Name.GetHashCode();
        }
      }
    }

    /// <summary>
    /// Unlike MaterialInfo, guid and name are stored independently with no lookup between them;
    /// equality and validity depend on the guid only.
    /// </summary>
    public class GuidInfo
    {
      private String GuidInternal { get; set; }

      private String NameInternal { get; set; }

      [XmlExportImport]
      public String Guid
      {
        get => GuidInternal ?? String.Empty;

        set => GuidInternal = value;
      }

      public String Name
      {
        get => NameInternal ?? String.Empty;

        set => NameInternal = value;
      }

      public override String ToString()
      {
        if (!String.IsNullOrEmpty(Name))
        {
          return Name;
        }

        return Guid;
      }

      /// <summary>
      /// Only empty is rejected here, so a whitespace-only guid still counts as valid.
      /// </summary>
      public Boolean IsValid() => !String.IsNullOrEmpty(Guid);

      public static Boolean operator ==(GuidInfo m1, GuidInfo m2) =>
        ReferenceEquals(m1, m2) || !ReferenceEquals(m1, null) && !ReferenceEquals(m2, null) && m1.Guid == m2.Guid;

      public static Boolean operator !=(GuidInfo m1, GuidInfo m2) => !(m1 == m2);

      public static Boolean operator ==(GuidInfo m, String name) =>
        !ReferenceEquals(m, null) && name != null && m.Name == name;

      public static Boolean operator !=(GuidInfo m, String name) => !(m == name);

      public override Boolean Equals(Object obj)
      {
        GuidInfo variant = obj as GuidInfo;
        return ReferenceEquals(variant, null)
          ? base.Equals(obj)
          : variant == this;
      }

      public override Int32 GetHashCode()
      {
        unchecked
        {
          Int32 hash = (Int32)2166136261;
          hash = (hash * 16777619) ^ Guid.GetHashCode();
          return (hash * 16777619) ^ Name.GetHashCode();
        }
      }
    }

    /// <summary>
    /// The name and object kind stay linked: setting the name resolves the kind by neutral name,
    /// and setting the kind stores its neutral name, which leaves Name empty when the kind is null.
    /// </summary>
    public class ContextInfo
    {
      private String NameInternal { get; set; }

      private CadObjectKindMod ObjectKindInternal { get; set; }

      /// <summary>
      /// Object kind neutral name or global '*'
      /// </summary>
      [XmlExportImport]
      public String Name
      {
        get => NameInternal ?? String.Empty;

        set => ObjectKindInternal = CadObjectKindBroker.GetObjectKindByNeutralName(NameInternal = value);
      }

      public CadObjectKindMod ObjectKind
      {
        get => ObjectKindInternal;

        set => NameInternal = (ObjectKindInternal = value)?.NeutralName;
      }

      public Int32 ObjectKindId => ObjectKind?.Id ?? 0;

      public String ObjectKindName => ObjectKind?.Name ?? String.Empty;

      /// <summary>
      /// Any name that resolves to no object kind, or to kind id 0, is treated as global and
      /// matches every context in MatProdMappingList.Get.
      /// </summary>
      public Boolean IsGlobal => ObjectKindId == 0;

      public override String ToString() => ObjectKind?.Name ?? Name;

      public Boolean IsValid() => !String.IsNullOrWhiteSpace(Name);

      public static Boolean operator ==(ContextInfo c1, ContextInfo c2) =>
        ReferenceEquals(c1, c2) || !ReferenceEquals(c1, null) && !ReferenceEquals(c2, null) && c1.Name == c2.Name;

      public static Boolean operator !=(ContextInfo c1, ContextInfo c2) => !(c1 == c2);

      public static Boolean operator ==(ContextInfo c, String name) =>
        !ReferenceEquals(c, null) && name != null && c.Name == name;

      public static Boolean operator !=(ContextInfo c, String name) => !(c == name);

      public override Boolean Equals(Object obj) =>
        ReferenceEquals(this, obj) 
        || obj is ContextInfo c && c.Name == Name;

      public override Int32 GetHashCode()
      {
        unchecked
        {
          Int32 hash = (Int32)2166136261;
          hash = (hash * 16777619) ^ Name.GetHashCode();
          return (hash * 16777619) ^ ObjectKindName.GetHashCode();
        }
      }
    }

    public class ConstraintsInfo
    {
      /// <summary>
      /// Used by the Text setter when converting to a formula, so it should be set before Text.
      /// </summary>
      public CadObjectKindMod ObjectKind { get; set; }

      private String FormulaInternal { get; set; }

      private String TextInternal { get; set; }

      [XmlExportImport]
      public String Formula
      {
        get => FormulaInternal ?? String.Empty;

        set => TextInternal = ArCalcExpression.DBFormulaToText(FormulaInternal = value);
      }

      public String Text
      {
        get => TextInternal ?? String.Empty;

        set => FormulaInternal = ArCalcExpression.TextToDBFormula(TextInternal = value, ObjectKind);
      }

      public Boolean IsAny => !String.IsNullOrWhiteSpace(FormulaInternal);

      public Boolean IsEmpty => String.IsNullOrWhiteSpace(FormulaInternal);

      public override String ToString() => Text;

      /// <summary>
      /// Valid when both forms are empty or both hold text; a formula whose converted text comes
      /// out empty is therefore invalid.
      /// </summary>
      public Boolean IsValid() => String.IsNullOrWhiteSpace(Formula) == String.IsNullOrWhiteSpace(Text);

      /// <summary>
      /// Equality uses the formula only; two different texts that convert to the same formula are
      /// equal.
      /// </summary>
      public static Boolean operator ==(ConstraintsInfo c1, ConstraintsInfo c2) =>
        ReferenceEquals(c1, c2) || !ReferenceEquals(c1, null) && !ReferenceEquals(c2, null) && c1.Formula == c2.Formula;

      public static Boolean operator !=(ConstraintsInfo c1, ConstraintsInfo c2) => !(c1 == c2);

      public override Boolean Equals(Object obj) =>
        ReferenceEquals(this, obj) 
        || obj is ConstraintsInfo c && c.Formula == Formula;

      public override Int32 GetHashCode()
      {
        unchecked
        {
          Int32 hash = (Int32)2166136261;
          hash = (hash * 16777619) ^ Formula.GetHashCode();
          return (hash * 16777619) ^ Text.GetHashCode();
        }
      }
    }

    #endregion
  }
}
