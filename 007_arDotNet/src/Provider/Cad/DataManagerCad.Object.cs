/*
 * Declares five row types: objects, object costs, object kinds, relations between two objects, and
 * per-object values. Every type follows the same pattern. Its constructor builds one field object
 * per column from the descriptors on its collection's data provider. Its IsEqualTo chains to the
 * base comparison, type-checks the argument with an as-cast, then compares field values one by one
 * in declaration order. Several types share column names such as ObjectId, CraftId and
 * ObjectKindId, but no code here links rows to each other; each comparison looks only at the
 * fields of its own type.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
namespace arDotNet.Provider.Cad {
  public class DataObjectCadObject:DataObjectTableCad {
    public readonly DataFieldIntegerId ObjectId;
    public readonly DataFieldInteger StoreyId;
    public readonly DataFieldString CadId;
    public readonly DataFieldInteger ObjectKindId;
    public readonly DataFieldString DocuText;
    public readonly DataFieldLong CadTime;
    public readonly DataFieldInteger ParentId;

    /// <summary>
    /// All seven descriptors come from the collection's DataProviderCadObject. The fields are
    /// created in declaration order, each given this row as its owner.
    /// </summary>
    public DataObjectCadObject(DataCollectionCadObject dataCollectionCadObject):base(dataCollectionCadObject) {
      ObjectId=new DataFieldIntegerId(this, dataCollectionCadObject.DataProviderCadObject.ObjectId);
      StoreyId=new DataFieldInteger(this, dataCollectionCadObject.DataProviderCadObject.StoreyId);
      CadId=new DataFieldString(this, dataCollectionCadObject.DataProviderCadObject.CadId);
      ObjectKindId=new DataFieldInteger(this, dataCollectionCadObject.DataProviderCadObject.ObjectKindId);
      DocuText=new DataFieldString(this, dataCollectionCadObject.DataProviderCadObject.DocuText);
      CadTime=new DataFieldLong(this, dataCollectionCadObject.DataProviderCadObject.CadTime);
      ParentId=new DataFieldInteger(this, dataCollectionCadObject.DataProviderCadObject.ParentId);
    }

    /// <summary>
    /// Returns true only if the base comparison succeeds, obj is a DataObjectCadObject, and all
    /// seven values match. Example: two rows that differ only in CadTime pass six checks and fail
    /// at the CadTime test.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      // A null here means obj is not a DataObjectCadObject, so objects from the sibling table
      // types are never reported as equal to this one.
      DataObjectCadObject obj2=obj as DataObjectCadObject;
      if(obj2 == null) {
        return false;
      }
      // The id is compared as a plain integer value, the same way the other integer fields
      // are compared.
      if(ObjectId.Value!=obj2.ObjectId.Value) {
        return false;
      }
      if(StoreyId.Value!=obj2.StoreyId.Value) {
        return false;
      }
      if(CadId.Value!=obj2.CadId.Value) {
        return false;
      }
      if(ObjectKindId.Value!=obj2.ObjectKindId.Value) {
        return false;
      }
      if(DocuText.Value!=obj2.DocuText.Value) {
        return false;
      }
      if(CadTime.Value!=obj2.CadTime.Value) {
        return false;
      }
      if(ParentId.Value!=obj2.ParentId.Value) {
        return false;
      }
      return true;
    }
  }
  /// <summary>
  /// The id field here is CostId, which is the third field, while ObjectId is an ordinary
  /// DataFieldInteger. All eight fields, including the id, the flag and the numeric Value, take
  /// part in equality.
  /// </summary>
  public class DataObjectCadObjectCost:DataObjectTableCad {
    public readonly DataFieldInteger ObjectId;
    public readonly DataFieldInteger CraftId;
    public readonly DataFieldIntegerId CostId;
    public readonly DataFieldString CostName;
    public readonly DataFieldInteger AssignId;
    public readonly DataFieldString AssignFormula;
    public readonly DataFieldBoolean AutoFlag;
    public readonly DataFieldDouble Value;

    public DataObjectCadObjectCost(DataCollectionCadObjectCost dataCollectionCadObjectCost):base(dataCollectionCadObjectCost) {
      ObjectId=new DataFieldInteger(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.ObjectId);
      CraftId=new DataFieldInteger(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.CraftId);
      CostId=new DataFieldIntegerId(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.CostId);
      CostName=new DataFieldString(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.CostName);
      AssignId=new DataFieldInteger(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.AssignId);
      AssignFormula=new DataFieldString(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.AssignFormula);
      AutoFlag=new DataFieldBoolean(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.AutoFlag);
      Value=new DataFieldDouble(this, dataCollectionCadObjectCost.DataProviderCadObjectCost.Value);
    }

    /// <summary>
    /// Checks run in declaration order, so ObjectId, CraftId and CostId are tested before the text,
    /// flag and numeric fields. A row that differs only in Value passes seven checks and fails at
    /// the last one.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      // Rejects every argument whose type is not DataObjectCadObjectCost, even one that carries
      // fields with the same names.
      DataObjectCadObjectCost obj2=obj as DataObjectCadObjectCost;
      if(obj2 == null) {
        return false;
      }
      if(ObjectId.Value!=obj2.ObjectId.Value) {
        return false;
      }
      if(CraftId.Value!=obj2.CraftId.Value) {
        return false;
      }
      if(CostId.Value!=obj2.CostId.Value) {
        return false;
      }
      if(CostName.Value!=obj2.CostName.Value) {
        return false;
      }
      if(AssignId.Value!=obj2.AssignId.Value) {
        return false;
      }
      if(AssignFormula.Value!=obj2.AssignFormula.Value) {
        return false;
      }
      if(AutoFlag.Value!=obj2.AutoFlag.Value) {
        return false;
      }
      if(Value.Value!=obj2.Value.Value) {
        return false;
      }
      return true;
    }
  }
  /// <summary>
  /// Has the same shape as DataObjectCadAttributeId: an id field, Name, Description, NormId and
  /// LanguageId, all compared in that order.
  /// </summary>
  public class DataObjectCadObjectKind:DataObjectTableCad {
    public readonly DataFieldIntegerId ObjectKindId;
    public readonly DataFieldString Name;
    public readonly DataFieldString Description;
    public readonly DataFieldInteger NormId;
    public readonly DataFieldInteger LanguageId;

    public DataObjectCadObjectKind(DataCollectionCadObjectKind dataCollectionCadObjectKind):base(dataCollectionCadObjectKind) {
      ObjectKindId=new DataFieldIntegerId(this, dataCollectionCadObjectKind.DataProviderCadObjectKind.ObjectKindId);
      Name=new DataFieldString(this, dataCollectionCadObjectKind.DataProviderCadObjectKind.Name);
      Description=new DataFieldString(this, dataCollectionCadObjectKind.DataProviderCadObjectKind.Description);
      NormId=new DataFieldInteger(this, dataCollectionCadObjectKind.DataProviderCadObjectKind.NormId);
      LanguageId=new DataFieldInteger(this, dataCollectionCadObjectKind.DataProviderCadObjectKind.LanguageId);
    }

    /// <summary>
    /// Equality needs all five values to match, the ObjectKindId id included. Two kinds with the
    /// same Name but different LanguageId are therefore unequal.
    /// </summary>
    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      DataObjectCadObjectKind obj2=obj as DataObjectCadObjectKind;
      if(obj2 == null) {
        return false;
      }
      if(ObjectKindId.Value!=obj2.ObjectKindId.Value) {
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
  /// <summary>
  /// Connects ObjectId and ObjectId2 through a RelationId, and the row's own id is the field named
  /// Id. Equality depends on which object sits in which slot. A row with ObjectId 5 and ObjectId2 7
  /// does not equal a row with 7 and 5, because each field is compared only with the field of the
  /// same name.
  /// </summary>
  public class DataObjectCadObjectRelation:DataObjectTableCad {
    public readonly DataFieldInteger ObjectId;
    public readonly DataFieldIntegerId Id;
    public readonly DataFieldInteger ObjectId2;
    public readonly DataFieldInteger RelationId;
    public readonly DataFieldBoolean IsUnique;

    public DataObjectCadObjectRelation(DataCollectionCadObjectRelation dataCollectionCadObjectRelation):base(dataCollectionCadObjectRelation) {
      ObjectId=new DataFieldInteger(this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.ObjectId);
      Id=new DataFieldIntegerId(this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.Id);
      ObjectId2=new DataFieldInteger(this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.ObjectId2);
      RelationId=new DataFieldInteger(this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.RelationId);
      IsUnique=new DataFieldBoolean(this, dataCollectionCadObjectRelation.DataProviderCadObjectRelation.IsUnique);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      DataObjectCadObjectRelation obj2=obj as DataObjectCadObjectRelation;
      if(obj2 == null) {
        return false;
      }
      if(ObjectId.Value!=obj2.ObjectId.Value) {
        return false;
      }
      if(Id.Value!=obj2.Id.Value) {
        return false;
      }
      if(ObjectId2.Value!=obj2.ObjectId2.Value) {
        return false;
      }
      if(RelationId.Value!=obj2.RelationId.Value) {
        return false;
      }
      // IsUnique is the last check and is reached only when both object references, the id and
      // RelationId all match.
      if(IsUnique.Value!=obj2.IsUnique.Value) {
        return false;
      }
      return true;
    }
  }
  /// <summary>
  /// Has five fields, with ObjectValueId as the id field. A DataObjectCadObjectCost is rejected by
  /// the as-cast in IsEqualTo, even though it also has ObjectId, CraftId and Value, because only
  /// the declared type counts.
  /// </summary>
  public class DataObjectCadObjectValue:DataObjectTableCad {
    public readonly DataFieldInteger ObjectId;
    public readonly DataFieldIntegerId ObjectValueId;
    public readonly DataFieldInteger ValueKindId;
    public readonly DataFieldInteger CraftId;
    public readonly DataFieldDouble Value;

    public DataObjectCadObjectValue(DataCollectionCadObjectValue dataCollectionCadObjectValue):base(dataCollectionCadObjectValue) {
      ObjectId=new DataFieldInteger(this, dataCollectionCadObjectValue.DataProviderCadObjectValue.ObjectId);
      ObjectValueId=new DataFieldIntegerId(this, dataCollectionCadObjectValue.DataProviderCadObjectValue.ObjectValueId);
      ValueKindId=new DataFieldInteger(this, dataCollectionCadObjectValue.DataProviderCadObjectValue.ValueKindId);
      CraftId=new DataFieldInteger(this, dataCollectionCadObjectValue.DataProviderCadObjectValue.CraftId);
      Value=new DataFieldDouble(this, dataCollectionCadObjectValue.DataProviderCadObjectValue.Value);
    }

    public override bool IsEqualTo(DataObjectTableCad obj) {
      if(!base.IsEqualTo(obj)) {
        return false;
      }
      DataObjectCadObjectValue obj2=obj as DataObjectCadObjectValue;
      if(obj2 == null) {
        return false;
      }
      if(ObjectId.Value!=obj2.ObjectId.Value) {
        return false;
      }
      if(ObjectValueId.Value!=obj2.ObjectValueId.Value) {
        return false;
      }
      if(ValueKindId.Value!=obj2.ValueKindId.Value) {
        return false;
      }
      if(CraftId.Value!=obj2.CraftId.Value) {
        return false;
      }
      // Example: two rows with the same ObjectId, ObjectValueId, ValueKindId and CraftId but Value
      // 1.5 against 2.0 pass four checks and return false here.
      if(Value.Value!=obj2.Value.Value) {
        return false;
      }
      return true;
    }
  }
}
