/*
 * Keeps an in-memory cache of CAD attribute values keyed by attribute value ID, loaded from a
 * database table that holds one row per value and language. ReadAttributeVals rebuilds the whole
 * cache. The lookup methods search it by attribute, object kind and neutral name.
 * GetAttributeValById falls back to the database on a cache miss and adds what it finds. Each
 * cache entry is created from the first row met for its ID, and its neutral name comes only from a
 * master language row.
 */
namespace ArCalcCad
{
   using System.Collections.Generic;
   using arDotNet.Provider.Cad;
   using DbInterfaceDotNet.Provider;
   using CutilDotNet.Util;


   public static class CadAttributeValBroker
   {
      public static Dictionary<int, CadAttributeValMod> AttributeVals { get; } = new Dictionary<int, CadAttributeValMod>();

      internal static void ReadAttributeVals()
      {
         // Clearing first also drops entries that GetAttributeValById added earlier.
         AttributeVals.Clear();
         DataCollectionCadAttributeValue dcCadAttributeValue = DB.Get().NewDataCollectionCadAttributeValue();
         dcCadAttributeValue.SelectAll();
         // Languages are processed in LanguageInfoList order, so each entry's name and description
         // come from the first language in that order that has a row for it.
         DB.Get().LanguageInfoList.ForEach(o => AddAttributeVals(dcCadAttributeValue, o.Id));
         foreach (CadAttributeValMod item in AttributeVals.Values)
         {
            // An entry without a master language row keeps the empty neutral name set by its
            // constructor; it is only logged, not removed.
            if (string.IsNullOrEmpty(item.NeutralName))
            {
               AppLogging.LogWarning(string.Format("Neutral name of attribute value {0} not defined", item.Id));
            }
         }
      }

      private static void AddAttributeVals(DataCollectionCadAttributeValue dataCollectionCadAttributeValue, int languageId)
      {
         // Each language pass scans every selected row and keeps only the rows of that language.
         for (int i = 0; i < dataCollectionCadAttributeValue.Count; i++)
         {
            if (dataCollectionCadAttributeValue[i].LanguageId.Value == languageId)
            {
               AddAttributeVal(languageId, dataCollectionCadAttributeValue[i]);
            }
         }
      }

      private static CadAttributeValMod AddAttributeVal(int languageId, DataObjectCadAttributeValue dataObjectCadAttributeValue)
      {
         if (!AttributeVals.TryGetValue(dataObjectCadAttributeValue.AttributeValueId.Value, out CadAttributeValMod cadAttributeValMod))
         {
            cadAttributeValMod = new CadAttributeValMod(dataObjectCadAttributeValue.AttributeValueId.Value)
            {
               AttributeId = dataObjectCadAttributeValue.AttributeId.Value,
               ObjectKindId = dataObjectCadAttributeValue.ObjectKindId.Value,
               Name = dataObjectCadAttributeValue.Name.Value,
               Description = dataObjectCadAttributeValue.Description.Value
            };
            AttributeVals.Add(cadAttributeValMod.Id, cadAttributeValMod);
         }

         // Only a master language row sets the neutral name, and it does so even when the entry
         // already existed; rows of other languages leave an existing entry unchanged.
         if (cadAttributeValMod != null && languageId == Languages.MasterLanguageId)
         {
            cadAttributeValMod.NeutralName = dataObjectCadAttributeValue.Name.Value.Trim();  /// trim master language value
         }
         return cadAttributeValMod;
      }

      public static CadAttributeValMod GetByNeutralName(int attributeId, int objectKindId, string neutralName)
      {
         foreach (var attributeVal in AttributeVals.Values)
         {
            if (attributeVal.AttributeId == attributeId)
            {
               // An object kind of 0 on the value makes it match any requested object kind.
               if (attributeVal.ObjectKindId == 0 || attributeVal.ObjectKindId == objectKindId)
               {
                  // The comparison is exact and case sensitive. The first match in dictionary
                  // enumeration order is returned, or null if nothing matches.
                  if (attributeVal.NeutralName.Equals(neutralName))
                  {
                     return attributeVal;
                  }
               }
            }
         }
         return null;
      }

      public static bool GetAttributeValModList(int attributeId, int objectKindId, out List<CadAttributeValMod> attributeValModList)
      {
         // The list stays null and the result is false when no value matches; the list is created
         // only on the first match.
         attributeValModList = null;
         foreach (var attributeVal in AttributeVals.Values)
         {
            if (attributeVal.AttributeId == attributeId)
            {
               if (attributeVal.ObjectKindId == 0 || attributeVal.ObjectKindId == objectKindId)
               {
                  if (attributeValModList == null)
                  {
                     attributeValModList = new List<CadAttributeValMod>();
                  }
                  attributeValModList.Add(attributeVal);
               }
            }
         }
         return attributeValModList != null;
      }

      public static CadAttributeValMod GetAttributeValById(int id)
      {
         if (AttributeVals.TryGetValue(id, out var AttributeVal))
         {
            return AttributeVal;
         }
         // On a miss, each language is queried in turn and the first one with exactly one row is
         // cached. The neutral name is set only when that language is the master language.
         DataCollectionCadAttributeValue dataCollectionCadAttributeValue = DB.Get().NewDataCollectionCadAttributeValue();
         foreach (LanguageInfo languageInfo in DB.Get().LanguageInfoList)
         {
            dataCollectionCadAttributeValue.SelectByAttributeValueId(id, languageInfo.Id);
            if (dataCollectionCadAttributeValue.Count == 1)
            {
               return AddAttributeVal(languageInfo.Id, dataCollectionCadAttributeValue[0]);
            }
         }
         return null;  
      }
   }
}
