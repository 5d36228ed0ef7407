/*
 * Holds one row linking a project to a preset through an integer ProjectId and a string PresetId,
 * both bound to columns of DataProviderMatProdMappingProjectPreset.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  public class DataObjectMatProdMappingProjectPreset : DataObjectTableCad
  {
    public readonly DataFieldInteger  ProjectId;
    public readonly DataFieldString   PresetId;

    public DataObjectMatProdMappingProjectPreset(DataCollectionMatProdMappingProjectPreset dataCollectionMatProdMappingProjectPreset) :
      base(dataCollectionMatProdMappingProjectPreset)
    {
      ProjectId = new DataFieldInteger(this, dataCollectionMatProdMappingProjectPreset.DataProviderMatProdMappingProjectPreset.ProjectId);
      PresetId  = new DataFieldString(this, dataCollectionMatProdMappingProjectPreset.DataProviderMatProdMappingProjectPreset.PresetId);
    }

    /// <summary>
    /// After the base comparison, obj must be a project-preset row whose ProjectId and PresetId
    /// both match. Any difference, a null obj or another row type returns false.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj)
    {
      if (!base.IsEqualTo(obj))
        return false;

      DataObjectMatProdMappingProjectPreset l = obj as DataObjectMatProdMappingProjectPreset;

      if (l == null)
        return false;
      
      if (ProjectId.Value != l.ProjectId.Value)
        return false;

      if (PresetId.Value != l.PresetId.Value)
        return false;

      return true;
    }
  }
}
