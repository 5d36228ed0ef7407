/*
 * Binds five fields of one row to this object from the collection's provider: three object-related
 * integers, an integer Id and a text CadId. IsEqualTo compares two rows. Equality requires the
 * base comparison to pass and all five fields to match. No field here is compared conditionally.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    // zu berechnende Obekt-Preis-Positionen (cad_object_attr_tree.id)...
    public class DataObjectCadObjectFormulaGroundObject : DataObjectTableCad
    {
        public readonly DataFieldInteger ObjectId;
        public readonly DataFieldInteger ObjectValueId;
        public readonly DataFieldInteger CraftId;
        /// <summary>
        /// Id is declared as a plain DataFieldInteger, not a DataFieldIntegerId, so changing its
        /// field type means editing both this declaration and the constructor line that builds it.
        /// </summary>
        public readonly DataFieldInteger Id;
        public readonly DataFieldString CadId;
        public DataObjectCadObjectFormulaGroundObject(DataCollectionCadObjectFormulaGroundObject dataCollectionCadObjectFormulaGroundObject)
            : base(dataCollectionCadObjectFormulaGroundObject)
        {
            ObjectId = new DataFieldInteger(this, dataCollectionCadObjectFormulaGroundObject.DataProviderCadObjectFormulaGroundObject.ObjectId);
            ObjectValueId = new DataFieldInteger(this, dataCollectionCadObjectFormulaGroundObject.DataProviderCadObjectFormulaGroundObject.ObjectValueId);
            CraftId = new DataFieldInteger(this, dataCollectionCadObjectFormulaGroundObject.DataProviderCadObjectFormulaGroundObject.CraftId);
            Id = new DataFieldInteger(this, dataCollectionCadObjectFormulaGroundObject.DataProviderCadObjectFormulaGroundObject.Id);
            CadId = new DataFieldString(this, dataCollectionCadObjectFormulaGroundObject.DataProviderCadObjectFormulaGroundObject.CadId);
        }

        /// <summary>
        /// Checks run in declaration order and stop at the first mismatch, so a differing ObjectId
        /// returns false before CadId is ever read.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadObjectFormulaGroundObject dataObjectCadObjectFormulaGroundObject = obj as DataObjectCadObjectFormulaGroundObject;
            if (dataObjectCadObjectFormulaGroundObject == null) return false;
            if (ObjectId.Value != dataObjectCadObjectFormulaGroundObject.ObjectId.Value) return false;
            if (ObjectValueId.Value != dataObjectCadObjectFormulaGroundObject.ObjectValueId.Value) return false;
            if (CraftId.Value != dataObjectCadObjectFormulaGroundObject.CraftId.Value) return false;
            if (Id.Value != dataObjectCadObjectFormulaGroundObject.Id.Value) return false;
            if (CadId.Value != dataObjectCadObjectFormulaGroundObject.CadId.Value) return false;
            return true;
        }
    }
}
