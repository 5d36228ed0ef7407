/*
 * Stores one attribute value of a project as two id fields, for project and attribute, plus a text
 * value, all created from the collection's provider. IsEqualTo compares two such rows.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    //********************************************
    //*** arCad.cad_project_attribute          ***
    //********************************************
    public class DataObjectCadProjectAttribute : DataObjectTableCad
    {
        public readonly DataFieldIntegerId ProjectId;
        public readonly DataFieldIntegerId AttributeId;
        public readonly DataFieldString Value;
        /// <summary>
        /// The collection passed in must expose DataProviderCadProjectAttribute, because each field
        /// in this constructor reads its column from it.
        /// </summary>
        public DataObjectCadProjectAttribute(DataCollectionCadProjectAttribute dataCollectionCadProjectAttribute)
            : base(dataCollectionCadProjectAttribute)
        {
            ProjectId = new DataFieldIntegerId(this, dataCollectionCadProjectAttribute.DataProviderCadProjectAttribute.ProjectId);
            AttributeId = new DataFieldIntegerId(this, dataCollectionCadProjectAttribute.DataProviderCadProjectAttribute.AttributeId);
            Value = new DataFieldString(this, dataCollectionCadProjectAttribute.DataProviderCadProjectAttribute.Value);
        }

        /// <summary>
        /// Both ids and the text must agree after the base check, so the same project and attribute
        /// with a different value text is reported as not equal.
        /// </summary>
        public override Boolean IsEqualTo(DataObjectTableCad obj)
        {
            if (!base.IsEqualTo(obj)) return false;
            DataObjectCadProjectAttribute dataObjectCadProjectAttribute = obj as DataObjectCadProjectAttribute;
            if (dataObjectCadProjectAttribute == null) return false;
            if (ProjectId.Value != dataObjectCadProjectAttribute.ProjectId.Value) return false;
            if (AttributeId.Value != dataObjectCadProjectAttribute.AttributeId.Value) return false;
            if (Value.Value != dataObjectCadProjectAttribute.Value.Value) return false;
            return true;
        }
    }
}
