/*
 * Represents one node of an object attribute tree. The constructor binds eight fields to this
 * object from the collection's provider, among them the node's own id, the object it belongs to
 * and its parent id. IsEqualTo compares two nodes field by field. Subtype and unit count only when
 * both sides carry a nonzero subtype.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //*******************************************
    //*** arCad.cad_object_attr_tree          ***
    //*******************************************
    public class DataObjectCadObjectAttrTree : DataObjectTableCad
    {
        public readonly DataFieldIntegerId Id;
        public readonly DataFieldInteger ObjectId;
        public readonly DataFieldString Type;
        public readonly DataFieldInteger SubType;
        public readonly DataFieldString Unit;
        public readonly DataFieldInteger ParentId;
        public readonly DataFieldString Name;
        public readonly DataFieldString Value;
        public DataObjectCadObjectAttrTree(DataCollectionCadObjectAttrTree dataCollectionCadObjectAttrTree)
            : base(dataCollectionCadObjectAttrTree)
        {
            Id = new DataFieldIntegerId(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Id);
            ObjectId = new DataFieldInteger(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.ObjectId);
            Type = new DataFieldString(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Type);
            SubType = new DataFieldInteger(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.SubType);
            Unit = new DataFieldString(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Unit);
            // ParentId is a plain integer, so the tree shape exists only in these values; this
            // class does not check that the parent node exists.
            ParentId = new DataFieldInteger(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.ParentId);
            Name = new DataFieldString(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Name);
            Value = new DataFieldString(this, dataCollectionCadObjectAttrTree.DataProviderCadObjectAttrTree.Value);
        }

        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadObjectAttrTree dataObjectCadObjectAttrTree = obj as DataObjectCadObjectAttrTree;
            if (dataObjectCadObjectAttrTree == null) return false;
            if (Id.Value != dataObjectCadObjectAttrTree.Id.Value) return false;
            if (ObjectId.Value != dataObjectCadObjectAttrTree.ObjectId.Value) return false;
            if (Type.Value != dataObjectCadObjectAttrTree.Type.Value) return false;
            // Zero on either side turns off both the subtype and the unit check. With SubType 0
            // against 5 and different units, the objects can still be equal, while 3 against 5
            // returns false.
            if ((SubType.Value != 0) && (dataObjectCadObjectAttrTree.SubType.Value != 0))
            {
                if (SubType.Value != dataObjectCadObjectAttrTree.SubType.Value) return false;
                if (Unit.Value != dataObjectCadObjectAttrTree.Unit.Value) return false;
            }
            // These checks run whatever the subtype is, so parent, name and value must match in
            // every case.
            if (ParentId.Value != dataObjectCadObjectAttrTree.ParentId.Value) return false;
            if (Name.Value != dataObjectCadObjectAttrTree.Name.Value) return false;
            if (Value.Value != dataObjectCadObjectAttrTree.Value.Value) return false;
            return true;
        }
    }
}
