/*
 * Holds one row of the material-product mapping table as typed field objects, each tied to a
 * column definition of the provider reached through the owning collection. The constructor needs a
 * collection whose DataProviderMatProdMapping is set up, because every field looks up its column
 * there. IsEqualTo adds a column-by-column check on top of the shared DataObjectTableCad
 * comparison. DataObjectMatProdMappingPresetValue reuses both the fields and this check.
 */
using System;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  public class DataObjectMatProdMapping : DataObjectTableCad
  {
    public readonly DataFieldString  Guid;
    public readonly DataFieldInteger ProjectId;
    public readonly DataFieldLong    TimeStamp;
    public readonly DataFieldInteger LanguageId;
    public readonly DataFieldString  Context;
    public readonly DataFieldInteger SourceId;
    public readonly DataFieldInteger TypeId;
    public readonly DataFieldString  Value;
    public readonly DataFieldString  Constraints;
    public readonly DataFieldInteger Mode;
    public readonly DataFieldString  AddInfo;
    public readonly DataFieldString  Username;
    public readonly DataFieldDateTime ModifyDateTime;
    public readonly DataFieldInteger LanguageState;

    /// <summary>
    /// Each field is created with this object as its owner and the matching column definition from
    /// the collection's provider. Subclasses such as DataObjectMatProdMappingPresetValue pass their
    /// own collection here, so their rows carry these fourteen fields as well.
    /// </summary>
    public DataObjectMatProdMapping(DataCollectionMatProdMapping dataCollectionMatProdMapping) :
      base(dataCollectionMatProdMapping)
    {
      Guid     = new DataFieldString(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.Guid);
      ProjectId     = new DataFieldInteger(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.ProjectId);
      TimeStamp     = new DataFieldLong(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.TimeStamp);
      LanguageId     = new DataFieldInteger(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.LanguageId);
      Context     = new DataFieldString(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.Context);
      SourceId     = new DataFieldInteger(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.SourceId);
      TypeId     = new DataFieldInteger(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.TypeId);
      Value     = new DataFieldString(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.Value);
      Constraints     = new DataFieldString(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.Constraints);
      Mode     = new DataFieldInteger(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.Mode);
      AddInfo =     new DataFieldString(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.AddInfo);
      Username = new DataFieldString(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.Username);
      ModifyDateTime = new DataFieldDateTime(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.ModifyDateTime);
      LanguageState = new DataFieldInteger(this, dataCollectionMatProdMapping.DataProviderMatProdMapping.LanguageState);
    }

    /// <summary>
    /// Returns false at the first difference, checking the base comparison, then the type of obj,
    /// then the fourteen columns. The as-cast also accepts subclass instances, and their extra
    /// columns are not looked at here.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj)
    {
      if (!base.IsEqualTo(obj))
        return false;

      DataObjectMatProdMapping l = obj as DataObjectMatProdMapping;

      // A null obj, or an obj of another row type, ends the comparison with false.
      if (l == null)
        return false;
      
      if (Guid.Value != l.Guid.Value)
        return false;

      if (ProjectId.Value != l.ProjectId.Value)
        return false;

      // TimeStamp, Username and ModifyDateTime take part too. Two rows with the same mapping
      // content that were stored at different times or by different users are therefore not equal.
      if (TimeStamp.Value != l.TimeStamp.Value)
        return false;

      if (LanguageId.Value != l.LanguageId.Value)
        return false;

      if (Context.Value != l.Context.Value)
        return false;

      if (SourceId.Value != l.SourceId.Value)
        return false;

      if (TypeId.Value != l.TypeId.Value)
        return false;
      
      if (Value.Value != l.Value.Value)
        return false;
      
      if (Mode.Value != l.Mode.Value)
        return false;
      
      if (Constraints.Value != l.Constraints.Value)
        return false;
      
      if (AddInfo.Value != l.AddInfo.Value)
        return false;

      if (Username.Value != l.Username.Value)
        return false;
      
      if (ModifyDateTime.Value != l.ModifyDateTime.Value)
        return false;

      if (LanguageState.Value != l.LanguageState.Value)
        return false;

      return true;
    }
  }
}
