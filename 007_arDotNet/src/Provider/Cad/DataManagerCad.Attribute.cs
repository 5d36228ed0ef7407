/*
 * Defines the row object for the attribute table. The constructor creates one field object per
 * column, and each is tied to this row and to the matching column descriptor held by the
 * collection's DataProviderCadAttributeId. IsEqualTo first runs the base comparison, then checks
 * the five field values in declaration order and stops at the first difference.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
namespace arDotNet.Provider.Cad {
  public class DataObjectCadAttributeId:DataObjectTableCad {
    public readonly DataFieldIntegerId AttributeId;
    public readonly DataFieldString Name;
    public readonly DataFieldString Description;
    public readonly DataFieldInteger NormId;
    public readonly DataFieldInteger LanguageId;

    /// <summary>
    /// All five column descriptors are read from the collection's DataProviderCadAttributeId, so
    /// that provider must be reachable here. The readonly field references are set once in this
    /// constructor and cannot be replaced later.
    /// </summary>
    public DataObjectCadAttributeId(DataCollectionCadAttributeId dataCollectionCadAttributeId):base(dataCollectionCadAttributeId) {
      AttributeId=new DataFieldIntegerId(this, dataCollectionCadAttributeId.DataProviderCadAttributeId.AttributeId);
      Name=new DataFieldString(this, dataCollectionCadAttributeId.DataProviderCadAttributeId.Name);
      Description=new DataFieldString(this, dataCollectionCadAttributeId.DataProviderCadAttributeId.Description);
      NormId=new DataFieldInteger(this, dataCollectionCadAttributeId.DataProviderCadAttributeId.NormId);
      LanguageId=new DataFieldInteger(this, dataCollectionCadAttributeId.DataProviderCadAttributeId.LanguageId);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      DataObjectCadAttributeId obj2=obj as DataObjectCadAttributeId;
      if(obj2 == null) {
        return false;
      }
      // The id is compared as a plain integer value, the same way the other integer fields
      // are compared.
      if(AttributeId.Value!=obj2.AttributeId.Value) {
        return false;
      }
      if(Name.Value!=obj2.Name.Value) {
        return false;
      }
      if(Description.Value!=obj2.Description.Value) {
        return false;
      }
      if(NormId.Value!=obj2.NormId.Value) {
        return false;
      }
      if(LanguageId.Value!=obj2.LanguageId.Value) {
        return false;
      }
      return true;
    }
  }
}
