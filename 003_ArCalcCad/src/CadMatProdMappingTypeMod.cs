/*
 * Represents one row of a mapping type: its type id, plus the source and attribute it links, with
 * name and description read from the attribute. Several rows can carry the same id, and equality,
 * == and != compare the id alone, so such rows count as equal.
 */
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class CadMatProdMappingTypeMod : CadDataModLangEditBase
    {
        public CadMatProdMappingSourceMod Source { get; set; }
        public CadAttributeIdMod Attribute { get; set; }
        /// <summary>
        /// Without a source or attribute these ids read 0, and Name and Description read empty.
        /// </summary>
        public int SourceId { get { return Source?.Id ?? 0; } }
        public int AttributeId { get { return Attribute?.Id ?? 0; } }
        public string Name { get { return Attribute?.Name ?? string.Empty; } }
        public string Description { get { return Attribute?.Description ?? string.Empty; } }

        public CadMatProdMappingTypeMod(int id) : base(id)
        {
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(CadMatProdMappingTypeMod m1, CadMatProdMappingTypeMod m2)
        {
            // Casting to object keeps these null checks off this operator; with a null side,
            // object.Equals is true only when both are null.
            if (((object)m1 != null) && ((object)m2 != null))
            {
                return m1.Id == m2.Id;
            }

            return Equals(m1, m2);
        }

        public static bool operator !=(CadMatProdMappingTypeMod m1, CadMatProdMappingTypeMod m2)
        {
            if (((object)m1 != null) && ((object)m2 != null))
            {
                return m1.Id != m2.Id;
            }

            return !Equals(m1, m2);
        }

        public override bool Equals(object obj)
        {
            var obj1 = obj as CadMatProdMappingTypeMod;
            // The as cast turns any other type or null into false before the ids are compared.
            return (obj1 != null) && (obj1 == this);
        }

        /// <summary>
        /// Hashes the id alone, as equality compares it alone, so rows sharing a type id hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap around
            {
                var hash = (int)2166136261;
                const int prime = 16777619;
                hash = (hash * prime) ^ Id.GetHashCode();
                return hash;
            }
        }
    }
}
