/*
 * Keeps an in-memory list of object kind/attribute pairs, each with a Loaded flag.
 * ReadObjectValueSels replaces the list with the pairs stored in the database. AddRelation adds a
 * pair only if it is not listed yet, so filling through it leaves no duplicate pairs. Lookups scan
 * the list linearly, and SetLoaded and ResetLoaded change flags on listed pairs without adding
 * entries.
 */
using System.Collections.Generic;

using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class ObjectAttrSelMod : CadModBase
    {
        public int ObjectKindId { get; set; }

        public int AttributeId { get; set; }

        public bool Loaded { get; set; }

        /// <summary>
        /// Shows the pair as "kindId/attributeId", e.g. "3/17".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}/{1}", ObjectKindId, AttributeId);
        }

        /// <summary>
        /// Copies the pair and Loaded only when the base copy succeeds and o is an
        /// ObjectAttrSelMod; otherwise returns false.
        /// </summary>
        public override bool CopyFrom(CadModBase o)
        {
            if (base.CopyFrom(o))
            {
                if (o is ObjectAttrSelMod obj)
                {
                    this.ObjectKindId = obj.ObjectKindId;
                    this.AttributeId = obj.AttributeId;
                    this.Loaded = obj.Loaded;
                    return true;
                }
            }
            return false;
        }
    }

    public static class ObjectAttrSelBroker
    {
        public static List<ObjectAttrSelMod> ObjectAttrSels { get; } = new List<ObjectAttrSelMod>();

        /// <summary>
        /// Returns the first matching pair; when none matches, the out value is null and the result
        /// false.
        /// </summary>
        public static bool TryGetRelation(int objectKindId, int attributeId, out ObjectAttrSelMod objectAttrSelMod)
        {
            objectAttrSelMod = null;
            foreach (ObjectAttrSelMod item in ObjectAttrSels)
            {
                if (item.ObjectKindId == objectKindId && item.AttributeId == attributeId)
                {
                    objectAttrSelMod = item;
                    break;
                }
            }
            return objectAttrSelMod != null;
        }

        internal static void ReadObjectValueSels()
        {
            // Clearing drops pairs that were added only in memory, and all reloaded entries start
            // with Loaded false.
            ObjectAttrSels.Clear();
            DataCollectionObjectAttrSel col = DB.Get().NewDataCollectionObjectAttrSel();
            col.SelectAll();
            for (int i = 0; i < col.Count; i++)
            {
                AddObjectAttrSel(col[i]);
            }
        }

        private static ObjectAttrSelMod AddObjectAttrSel(DataObjectObjectAttrSel dataObjectObjectAttrSel)
        {
            // Goes through AddRelation, so pairs repeated in the database collapse into one entry.
            return AddRelation(dataObjectObjectAttrSel.ObjectKindId.Value, dataObjectObjectAttrSel.AttributeId.Value);
        }

        /// <summary>
        /// A listed pair is returned as is, keeping its Loaded flag; an unlisted pair is appended
        /// with Loaded false.
        /// </summary>
        public static ObjectAttrSelMod AddRelation(int objectKindId, int attributeId)
        {
            if (!TryGetRelation(objectKindId, attributeId, out ObjectAttrSelMod objectAttrSelMod))
            {
                objectAttrSelMod = new ObjectAttrSelMod { ObjectKindId = objectKindId, AttributeId = attributeId };
                ObjectAttrSels.Add(objectAttrSelMod);
            }

            return objectAttrSelMod;
        }

        public static bool IsRelated(int objectKindId, int attributeId)
        {
            return TryGetRelation(objectKindId, attributeId, out ObjectAttrSelMod _);
        }

        /// <summary>
        /// Does nothing for a pair that is not listed.
        /// </summary>
        public static void SetLoaded(int objectKindId, int attributeId, bool loaded)
        {
            if (TryGetRelation(objectKindId, attributeId, out ObjectAttrSelMod objectAttrSelMod))
            {
                objectAttrSelMod.Loaded = loaded;
            }
        }

        public static void ResetLoaded()
        {
            foreach (ObjectAttrSelMod item in ObjectAttrSels)
            {
                item.Loaded = false;
            }
        }
    }
}
