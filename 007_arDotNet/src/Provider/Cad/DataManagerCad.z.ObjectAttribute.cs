/*
 * Declares two row types. The first ties an object to an attribute and its value, with
 * ObjectAttributeId as the id and ObjectId, AttributeId and AttributeValueId as plain integers.
 * The second pairs a ValueKindId with a Type text. Both follow the same pattern: the constructor
 * creates field objects tied to this row from the descriptors on the collection's data provider,
 * and IsEqualTo runs the base check, type-checks with an as-cast and compares values in
 * declaration order.
 */
using System;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
namespace arDotNet.Provider.Cad {
  public class DataObjectCadObjectAttribute:DataObjectTableCad {
    public readonly DataFieldIntegerId ObjectAttributeId;
    public readonly DataFieldInteger ObjectId;
    public readonly DataFieldInteger AttributeId;
    public readonly DataFieldInteger AttributeValueId;
    public readonly DataFieldString Value;

    /// <summary>
    /// All five descriptors are read from the collection's DataProviderCadObjectAttribute.
    /// </summary>
    public DataObjectCadObjectAttribute(DataCollectionCadObjectAttribute dataCollectionCadObjectAttribute):base(dataCollectionCadObjectAttribute) {
      ObjectAttributeId=new DataFieldIntegerId(this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.ObjectAttributeId);
      ObjectId=new DataFieldInteger(this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.ObjectId);
      AttributeId=new DataFieldInteger(this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.AttributeId);
      AttributeValueId=new DataFieldInteger(this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.AttributeValueId);
      Value=new DataFieldString(this, dataCollectionCadObjectAttribute.DataProviderCadObjectAttribute.Value);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      DataObjectCadObjectAttribute obj2=obj as DataObjectCadObjectAttribute;
      if(obj2 == null) {
        return false;
      }
      // The id is compared as a plain integer value, the same way ObjectId, AttributeId and
      // AttributeValueId are compared.
      if(ObjectAttributeId.Value!=obj2.ObjectAttributeId.Value) {
        return false;
      }
      if(ObjectId.Value!=obj2.ObjectId.Value) {
        return false;
      }
      if(AttributeId.Value!=obj2.AttributeId.Value) {
        return false;
      }
      if(AttributeValueId.Value!=obj2.AttributeValueId.Value) {
        return false;
      }
      // Value here is a DataFieldString, not a DataFieldDouble as in DataObjectCadObjectValue. It
      // is the final check and is reached only when all four integer fields match.
      if(Value.Value!=obj2.Value.Value) {
        return false;
      }
      return true;
    }
  }
  /// <summary>
  /// Smallest row type here: its equality rests only on ValueKindId and Type. Two rows with the
  /// same id but different Type text are unequal.
  /// </summary>
  public class DataObjectCadValueKindType:DataObjectTableCad {
    public readonly DataFieldIntegerId ValueKindId;
    public readonly DataFieldString Type;

    public DataObjectCadValueKindType(DataCollectionCadValueKindType dataCollectionCadValueKindType):base(dataCollectionCadValueKindType) {
      ValueKindId=new DataFieldIntegerId(this, dataCollectionCadValueKindType.DataProviderCadValueKindType.ValueKindId);
      Type=new DataFieldString(this, dataCollectionCadValueKindType.DataProviderCadValueKindType.Type);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      // Any argument that is not a DataObjectCadValueKindType, including a row from the attribute
      // table, yields null here and gives false.
      DataObjectCadValueKindType obj2=obj as DataObjectCadValueKindType;
      if(obj2 == null) {
        return false;
      }
      if(ValueKindId.Value!=obj2.ValueKindId.Value) {
        return false;
      }
      if(Type.Value!=obj2.Type.Value) {
        return false;
      }
      return true;
    }
  }
}
