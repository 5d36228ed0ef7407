/*
 * Holds one grouping row with three integer fields, an id, a group id and a type, each bound to
 * this object from the collection's provider columns. IsEqualTo compares two rows after the base
 * comparison.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //-Beziehungsattribute
    //-Blöcke / Layer / Ebenen
    public class DataObjectCadObjectGroup : DataObjectTableCad
    {
        public readonly DataFieldInteger Id;
        public readonly DataFieldInteger GroupId;
        public readonly DataFieldInteger Type;
        public DataObjectCadObjectGroup(DataCollectionCadObjectGroup dataCollectionCadObjectGroup)
            : base(dataCollectionCadObjectGroup)
        {
            Id = new DataFieldInteger(this, dataCollectionCadObjectGroup.DataProviderCadObjectGroup.Id);
            GroupId = new DataFieldInteger(this, dataCollectionCadObjectGroup.DataProviderCadObjectGroup.GroupId);
            Type = new DataFieldInteger(this, dataCollectionCadObjectGroup.DataProviderCadObjectGroup.Type);
        }

        /// <summary>
        /// Returns true only when the base check passes, obj is a DataObjectCadObjectGroup, and Id,
        /// GroupId and Type are all equal; Type is compared as a raw integer.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadObjectGroup dataObjectCadObjectGroup = obj as DataObjectCadObjectGroup;
            if (dataObjectCadObjectGroup == null) return false;
            if (Id.Value != dataObjectCadObjectGroup.Id.Value) return false;
            if (GroupId.Value != dataObjectCadObjectGroup.GroupId.Value) return false;
            if (Type.Value != dataObjectCadObjectGroup.Type.Value) return false;
            return true;
        }
    }
}
