/*
 * Models a building row with six field objects, each created against this row and the column
 * descriptor from the collection's DataProviderCadBuilding. IsEqualTo first defers to the base
 * comparison and then rejects any argument that is not a DataObjectCadBuilding. It then compares
 * BuildingId, ProjectId, VariantId, Name, Description and Niveau in that order, returning false at
 * the first mismatch.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
namespace arDotNet.Provider.Cad {
  public class DataObjectCadBuilding:DataObjectTableCad {
    public readonly DataFieldIntegerId BuildingId;
    public readonly DataFieldInteger ProjectId;
    public readonly DataFieldInteger VariantId;
    public readonly DataFieldString Name;
    public readonly DataFieldString Description;
    public readonly DataFieldDouble Niveau;

    public DataObjectCadBuilding(DataCollectionCadBuilding dataCollectionCadBuilding):base(dataCollectionCadBuilding) {
      BuildingId=new DataFieldIntegerId(this, dataCollectionCadBuilding.DataProviderCadBuilding.BuildingId);
      ProjectId=new DataFieldInteger(this, dataCollectionCadBuilding.DataProviderCadBuilding.ProjectId);
      VariantId=new DataFieldInteger(this, dataCollectionCadBuilding.DataProviderCadBuilding.VariantId);
      Name=new DataFieldString(this, dataCollectionCadBuilding.DataProviderCadBuilding.Name);
      Description=new DataFieldString(this, dataCollectionCadBuilding.DataProviderCadBuilding.Description);
      Niveau=new DataFieldDouble(this, dataCollectionCadBuilding.DataProviderCadBuilding.Niveau);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      // A row of another table type makes this as-cast yield null, so the result is false. A null
      // argument that gets past the base check ends the same way.
      DataObjectCadBuilding obj2=obj as DataObjectCadBuilding;
      if(obj2 == null) {
        return false;
      }
      if(BuildingId.Value!=obj2.BuildingId.Value) {
        return false;
      }
      if(ProjectId.Value!=obj2.ProjectId.Value) {
        return false;
      }
      if(VariantId.Value!=obj2.VariantId.Value) {
        return false;
      }
      if(Name.Value!=obj2.Name.Value) {
        return false;
      }
      if(Description.Value!=obj2.Description.Value) {
        return false;
      }
      // Example: two rows that are equal except for Niveau 0.0 against 0.5 pass the first five
      // checks and fail here.
      if(Niveau.Value!=obj2.Niveau.Value) {
        return false;
      }
      return true;
    }
  }
}
