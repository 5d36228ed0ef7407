/*
 * Holds the mapping sources read from the database, ordered by priority and then name, and finds
 * one by its id or by its attribute and attribute value pair.
 */
using System.Linq;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public static class CadMatProdMappingSourceBroker
    {
        public static MatProdMappingSource Sources { get; } = new MatProdMappingSource();

        public static void ReadSources()
        {
            // Sources is get-only and cleared in place, so code holding a reference to it sees the
            // reload.
            Sources.Clear();
            DataCollectionMatProdMappingSource dc_sources = DB.Get().NewDataCollectionMatProdMappingSource();
            dc_sources.SelectAll();
            foreach (DataObjectMatProdMappingSource dataSource in dc_sources)
            {
                var source = new CadMatProdMappingSourceMod(dataSource.SourceId.Value, dataSource.AttributeId.Value, dataSource.AttributeValueId.Value);
                Sources.Add(source);
            }

            Sources.Sort();
        }

        public static CadMatProdMappingSourceMod Get(int sourceId)
        {
            return Sources.FirstOrDefault(t => t.Id == sourceId);
        }

        public static CadMatProdMappingSourceMod Get(int attributeId, int attributeValId)
        {
            // Returns the first source with both ids matching, or null.
            return Sources.FirstOrDefault(t => t.AttributeId == attributeId && t.AttributeValueId == attributeValId);
        }
    }
}
