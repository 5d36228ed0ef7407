/*
 * Wraps one camera row as a data object. The constructor binds five typed fields to this object,
 * taking each column from the provider of the owning collection. IsEqualTo then compares two such
 * objects field by field, but only after the base comparison has agreed. The binary payload is
 * compared first by length and then element by element.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //****************************
    //*** arCad.cad_camera     ***
    //****************************
    public class DataObjectCadCamera : DataObjectTableCad
    {
        public readonly DataFieldInteger ProjectId;
        public readonly DataFieldInteger VariantId;
        public readonly DataFieldString Name;
        public readonly DataFieldBinaryStream Data;
        public readonly DataFieldInteger Size;
        /// <summary>
        /// Each field is built with this object as its owner and with the matching column of the
        /// collection's camera provider, which every line here reads.
        /// </summary>
        public DataObjectCadCamera(DataCollectionCadCamera dataCollectionCadCamera)
            : base(dataCollectionCadCamera)
        {
            ProjectId = new DataFieldInteger(this, dataCollectionCadCamera.DataProviderCadCamera.ProjectId);
            VariantId = new DataFieldInteger(this, dataCollectionCadCamera.DataProviderCadCamera.VariantId);
            Name = new DataFieldString(this, dataCollectionCadCamera.DataProviderCadCamera.Name);
            Data = new DataFieldBinaryStream(this, dataCollectionCadCamera.DataProviderCadCamera.Data);
            Size = new DataFieldInteger(this, dataCollectionCadCamera.DataProviderCadCamera.Size);
        }

        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            // The base check runs first, so whatever the shared base compares must agree before
            // any camera field is read.
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadCamera dataObjectCadCamera = obj as DataObjectCadCamera;
            if (dataObjectCadCamera == null) return false;
            if (ProjectId.Value != dataObjectCadCamera.ProjectId.Value) return false;
            if (VariantId.Value != dataObjectCadCamera.VariantId.Value) return false;
            if (Name.Value != dataObjectCadCamera.Name.Value) return false;
            if (Size.Value != dataObjectCadCamera.Size.Value) return false;
            // A length mismatch returns before the loop, so the loop never indexes past the
            // shorter payload; for example, lengths 4 and 5 give false at once.
            if (Data.Value.GetLength(0) != dataObjectCadCamera.Data.Value.GetLength(0)) return false;
            for (int i = 0; i < Data.Value.GetLength(0); i++)
            {
                if (Data.Value[i] != dataObjectCadCamera.Data.Value[i])
                    return false;
            }
            return true;
        }
    }
}
