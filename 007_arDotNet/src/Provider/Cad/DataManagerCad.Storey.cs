/*
 * Holds the DataObjectValvaTray row type. Its constructor ties nine field objects to this row,
 * using the column descriptors from the collection's DataProviderValvaTray. Its IsEqualTo override
 * runs the base comparison, requires the argument to be a DataObjectValvaTray, then compares the
 * values field by field. StoreyId is the id field, while BuildingId and Number are ordinary
 * integers.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
namespace arDotNet.Provider.Cad {
  public class DataObjectValvaTray:DataObjectTableCad {
    public readonly DataFieldInteger BuildingId;
    public readonly DataFieldIntegerId StoreyId;
    public readonly DataFieldInteger Number;
    public readonly DataFieldString Name;
    public readonly DataFieldDouble Height;
    public readonly DataFieldDouble Start;
    public readonly DataFieldDouble RawHeight;
    public readonly DataFieldDouble FloorWidth;
    public readonly DataFieldDouble CeilingWidth;

    /// <summary>
    /// The nine descriptors come from the collection's DataProviderValvaTray, and five of them
    /// become DataFieldDouble fields, Height through CeilingWidth.
    /// </summary>
    public DataObjectValvaTray(DataCollectionValvaTray dataCollectionValvaTray):base(dataCollectionValvaTray) {
      BuildingId=new DataFieldInteger(this, dataCollectionValvaTray.DataProviderValvaTray.BuildingId);
      StoreyId=new DataFieldIntegerId(this, dataCollectionValvaTray.DataProviderValvaTray.StoreyId);
      Number=new DataFieldInteger(this, dataCollectionValvaTray.DataProviderValvaTray.Number);
      Name=new DataFieldString(this, dataCollectionValvaTray.DataProviderValvaTray.Name);
      Height=new DataFieldDouble(this, dataCollectionValvaTray.DataProviderValvaTray.Height);
      Start=new DataFieldDouble(this, dataCollectionValvaTray.DataProviderValvaTray.Start);
      RawHeight=new DataFieldDouble(this, dataCollectionValvaTray.DataProviderValvaTray.RawHeight);
      FloorWidth=new DataFieldDouble(this, dataCollectionValvaTray.DataProviderValvaTray.FloorWidth);
      CeilingWidth=new DataFieldDouble(this, dataCollectionValvaTray.DataProviderValvaTray.CeilingWidth);
    }

    /// <summary>
    /// Returns false at the first difference. Example: rows that match in BuildingId, StoreyId,
    /// Number, Name and Height but have Start 0 and 3 stop at the Start check, and RawHeight,
    /// FloorWidth and CeilingWidth are never read.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      // A row of another table type yields null here and the comparison ends with false.
      DataObjectValvaTray obj2=obj as DataObjectValvaTray;
      if(obj2 == null) {
        return false;
      }
      if(BuildingId.Value!=obj2.BuildingId.Value) {
        return false;
      }
      if(StoreyId.Value!=obj2.StoreyId.Value) {
        return false;
      }
      if(Number.Value!=obj2.Number.Value) {
        return false;
      }
      if(Name.Value!=obj2.Name.Value) {
        return false;
      }
      if(Height.Value!=obj2.Height.Value) {
        return false;
      }
      if(Start.Value!=obj2.Start.Value) {
        return false;
      }
      if(RawHeight.Value!=obj2.RawHeight.Value) {
        return false;
      }
      if(FloorWidth.Value!=obj2.FloorWidth.Value) {
        return false;
      }
      if(CeilingWidth.Value!=obj2.CeilingWidth.Value) {
        return false;
      }
      return true;
    }
  }
}
