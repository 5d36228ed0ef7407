/*
 * Defines the project row: seven field objects tied to this row and to the column descriptors from
 * the collection's DataProviderCadProject. Its IsEqualTo override reports equality only when the
 * base comparison passes, the argument is a DataObjectCadProject, and every field value matches.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
namespace arDotNet.Provider.Cad {
  public class DataObjectCadProject:DataObjectTableCad {
    public readonly DataFieldIntegerId ProjectId;
    public readonly DataFieldInteger NormId;
    public readonly DataFieldString Number;
    public readonly DataFieldString Name;
    public readonly DataFieldString Description;
    public readonly DataFieldInteger CatOwner;
    public readonly DataFieldInteger CatVersion;

    /// <summary>
    /// All seven descriptors are taken from the collection's DataProviderCadProject. ProjectId is
    /// the only DataFieldIntegerId, and NormId, CatOwner and CatVersion are plain integers.
    /// </summary>
    public DataObjectCadProject(DataCollectionCadProject dataCollectionCadProject):base(dataCollectionCadProject) {
      ProjectId=new DataFieldIntegerId(this, dataCollectionCadProject.DataProviderCadProject.ProjectId);
      NormId=new DataFieldInteger(this, dataCollectionCadProject.DataProviderCadProject.NormId);
      Number=new DataFieldString(this, dataCollectionCadProject.DataProviderCadProject.Number);
      Name=new DataFieldString(this, dataCollectionCadProject.DataProviderCadProject.Name);
      Description=new DataFieldString(this, dataCollectionCadProject.DataProviderCadProject.Description);
      CatOwner=new DataFieldInteger(this, dataCollectionCadProject.DataProviderCadProject.CatOwner);
      CatVersion=new DataFieldInteger(this, dataCollectionCadProject.DataProviderCadProject.CatVersion);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      // Any argument that is not a DataObjectCadProject becomes null here and gives false.
      DataObjectCadProject obj2=obj as DataObjectCadProject;
      if(obj2 == null) {
        return false;
      }
      if(ProjectId.Value!=obj2.ProjectId.Value) {
        return false;
      }
      if(NormId.Value!=obj2.NormId.Value) {
        return false;
      }
      if(Number.Value!=obj2.Number.Value) {
        return false;
      }
      if(Name.Value!=obj2.Name.Value) {
        return false;
      }
      if(Description.Value!=obj2.Description.Value) {
        return false;
      }
      // Fields are compared in declaration order, and the first difference ends the check.
      // Example: rows that share ProjectId, NormId, Number, Name and Description but have CatOwner
      // 1 and 2 fail here, and CatVersion is never read.
      if(CatOwner.Value!=obj2.CatOwner.Value) {
        return false;
      }
      if(CatVersion.Value!=obj2.CatVersion.Value) {
        return false;
      }
      return true;
    }
  }
}
