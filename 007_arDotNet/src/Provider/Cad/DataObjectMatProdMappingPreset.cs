/*
 * Holds one preset row with its id, a protected flag and a name. Each field is bound to a column
 * of the collection's DataProviderMatProdMappingPreset, and IsEqualTo extends the shared
 * DataObjectTableCad comparison with these three columns.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  public class DataObjectMatProdMappingPreset : DataObjectTableCad
  {
    public readonly DataFieldString  PresetId;
    public readonly DataFieldBoolean Protected;
    public readonly DataFieldString Name;

    public DataObjectMatProdMappingPreset(DataCollectionMatProdMappingPreset dataCollectionMatProdMappingPreset) :
      base(dataCollectionMatProdMappingPreset)
    {
      PresetId = new DataFieldString(this, dataCollectionMatProdMappingPreset.DataProviderMatProdMappingPreset.PresetId);
      Protected     = new DataFieldBoolean(this, dataCollectionMatProdMappingPreset.DataProviderMatProdMappingPreset.Protected);
      Name     = new DataFieldString(this, dataCollectionMatProdMappingPreset.DataProviderMatProdMappingPreset.Name);
    }

    /// <summary>
    /// Checks the base comparison first, then that obj is a preset row, then PresetId, Protected
    /// and Name in turn. It returns false at the first difference, and a null obj or another row
    /// type also gives false.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj)
    {
      if (!base.IsEqualTo(obj))
        return false;

      DataObjectMatProdMappingPreset l = obj as DataObjectMatProdMappingPreset;

      if (l == null)
        return false;
      
      if (PresetId.Value != l.PresetId.Value)
        return false;

      if (Protected.Value != l.Protected.Value)
        return false;

      if (Name.Value != l.Name.Value)
        return false;

      return true;
    }
  }
}
