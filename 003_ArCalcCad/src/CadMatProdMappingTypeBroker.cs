/*
 * Loads the mapping type rows, each linking a type id to one source and one attribute, and answers
 * lookups by type id. Several rows can share a type id with different sources, so Get returns one
 * of them, GetDistinctTypes keeps one per id and GetSourcesFromType gathers all sources of an id.
 * ReadTypes relies on CadMatProdMappingSourceBroker.ReadSources having run, as it resolves sources
 * from that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public static class CadMatProdMappingTypeBroker
    {
        public static List<CadMatProdMappingTypeMod> Types { get; } = new List<CadMatProdMappingTypeMod>();

        public static void ReadTypes()
        {
            Types.Clear();
            DataCollectionMatProdMappingType dc_types = DB.Get().NewDataCollectionMatProdMappingType();
            dc_types.SelectAll();

            foreach (DataObjectMatProdMappingType dataType in dc_types)
            {
                CadMatProdMappingSourceMod source = CadMatProdMappingSourceBroker.Get(dataType.SourceId.Value);
                CadAttributeIdMod attr = CadAttributeIdBroker.GetAttributeIdById(dataType.AttributeId.Value);

                // A row whose source or attribute can't be resolved is dropped without notice.
                if (source != null && attr != null)
                {
                    Types.Add(new CadMatProdMappingTypeMod(dataType.TypeId.Value) { Source = source, Attribute = attr });
                }
            }

            // Ascending by type id; List.Sort is not stable, so rows with the same id keep no
            // fixed order among themselves.
            Types.Sort((t1, t2) =>
            {
                return t1.Id < t2.Id ? -1 : t1.Id > t2.Id ? 1 : 0;
            });
        }

        public static CadMatProdMappingTypeMod Get(int typeId)
        {
            return Types.FirstOrDefault(t => t.Id == typeId);
        }

        public static List<CadMatProdMappingTypeMod> GetDistinctTypes()
        {
            List<CadMatProdMappingTypeMod> rList = new List<CadMatProdMappingTypeMod>();
            foreach (CadMatProdMappingTypeMod t in Types)
            {
                if (!rList.Any(o => o.Id==t.Id))
                {
                    rList.Add(t);
                }
            }

            return rList;
        }

        public static MatProdMappingSource GetSourcesFromType(int typeId)
        {
            MatProdMappingSource rList = new MatProdMappingSource();
            foreach (CadMatProdMappingTypeMod t in Types.FindAll(o => o.Id == typeId))
            {
                // Skips a source already added through another row of the same type.
                if (!rList.Any(o => o.Id == t.SourceId))
                {
                    rList.Add(t.Source);
                }
            }

            rList.Sort();
            return rList;
        }
    }
}
