/*
 * Represents one mapping source as an attribute and attribute value pair, resolved from their ids
 * through the attribute and attribute value brokers at construction. Equality and the == and !=
 * operators compare the Id alone, while the hash also mixes in the two attribute ids and the name.
 */
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class CadMatProdMappingSourceMod : CadDataModLangEditBase
    {
        public CadAttributeIdMod Attribute { get; }
        public CadAttributeValMod AttributeValue { get; }
        public int Priority { get; }

        public int AttributeId { get { return Attribute?.Id ?? 0; } }
        public int AttributeValueId { get { return AttributeValue?.Id ?? 0; } }
        public string Name { get { return AttributeValue?.Name ?? string.Empty; } }

        /// <summary>
        /// Both brokers must be loaded first: an id not found leaves Attribute or AttributeValue
        /// null, and then AttributeId or AttributeValueId reads 0 and Name reads empty.
        /// </summary>
        public CadMatProdMappingSourceMod(int id, int attrId, int attrValId) : base(id)
        {
            if (CadAttributeIdBroker.AttributeIds.TryGetValue(attrId, out var attr))
            {
                Attribute = attr;
            }

            if (CadAttributeValBroker.AttributeVals.TryGetValue(attrValId, out var attrVal))
            {
                AttributeValue = attrVal;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(CadMatProdMappingSourceMod m1, CadMatProdMappingSourceMod m2)
        {
            // Casting to object keeps these null checks from calling this operator again; with one
            // or both sides null, object.Equals gives true only when both are null.
            if (((object)m1 != null) && ((object)m2 != null))
            {
                return m1.Id == m2.Id;
            }

            return Equals(m1, m2);
        }

        public static bool operator !=(CadMatProdMappingSourceMod m1, CadMatProdMappingSourceMod m2)
        {
            if (((object)m1 != null) && ((object)m2 != null))
            {
                return m1.Id != m2.Id;
            }

            return !Equals(m1, m2);
        }

        public override bool Equals(object obj)
        {
            var obj1 = obj as CadMatProdMappingSourceMod;
            return (obj1 != null) && (obj1 == this);
        }

        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap around
            {
                // Starts from a fixed seed and, for each field, multiplies by the prime and XORs
                // in that field's hash.
                var hash = (int)2166136261;
                const int prime = 16777619;
                hash = (hash * prime) ^ Id.GetHashCode();
                hash = (hash * prime) ^ AttributeId.GetHashCode();
                hash = (hash * prime) ^ AttributeValueId.GetHashCode();
                hash = (hash * prime) ^ Name.GetHashCode();
                return hash;
            }
        }
    }
}
