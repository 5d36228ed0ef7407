/*
 * Keeps an in-memory list of object kind/value kind pairs, each carrying a Loaded flag.
 * ReadObjectValueSels rebuilds the list from the database rows, and AddRelation appends a pair
 * only when TryGetRelation finds none, so filling through it yields unique pairs. Every lookup is
 * a linear scan of the list. SetLoaded and ResetLoaded only change flags on entries already
 * present.
 */
using System.Collections.Generic;

using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class ObjectValueSelMod : CadModBase
    {
        public int ObjectKindId { get; set; }

        public int ValueKindId { get; set; }

        public bool Loaded { get; set; }

        /// <summary>
        /// Formats the pair as "kindId/valueKindId", e.g. "3/17".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}/{1}", ObjectKindId, ValueKindId);
        }

        /// <summary>
        /// Copies both ids and Loaded only if the base copy succeeds and o is an ObjectValueSelMod;
        /// any other case returns false.
        /// </summary>
        public override bool CopyFrom(CadModBase o)
        {
            if (base.CopyFrom(o))
            {
                if (o is ObjectValueSelMod obj)
                {
                    this.ObjectKindId = obj.ObjectKindId;
                    this.ValueKindId = obj.ValueKindId;
                    this.Loaded = obj.Loaded;
                    return true;
                }
            }
            return false;
        }
    }

    public static class ObjectValueSelBroker
    {
        public static List<ObjectValueSelMod> ObjectValueSels { get; } = new List<ObjectValueSelMod>();

        /// <summary>
        /// Stops at the first matching pair; with no match the out value is null and false is
        /// returned.
        /// </summary>
        public static bool TryGetRelation(int objectKindId, int valueKindId, out ObjectValueSelMod objectValueSelMod)
        {
            objectValueSelMod = null;
            foreach (ObjectValueSelMod item in ObjectValueSels)
            {
                if (item.ObjectKindId == objectKindId && item.ValueKindId == valueKindId)
                {
                    objectValueSelMod = item;
                    break;
                }
            }
            return objectValueSelMod != null;
        }

        internal static void ReadObjectValueSels()
        {
            // The list is emptied first, so in-memory-only pairs disappear and every reloaded
            // entry begins with Loaded false.
            ObjectValueSels.Clear();
            DataCollectionObjectValueSel col = DB.Get().NewDataCollectionObjectValueSel();
            col.SelectAll();
            for (int i = 0; i < col.Count; i++)
            {
                AddObjectValueSel(col[i]);
            }
        }

        private static ObjectValueSelMod AddObjectValueSel(DataObjectObjectValueSel dataObjectObjectValueSel)
        {
            // Routed through AddRelation, so duplicate database rows end up as a single entry.
            return AddRelation(dataObjectObjectValueSel.ObjectKindId.Value, dataObjectObjectValueSel.ValueKindId.Value);
        }

        /// <summary>
        /// For a pair already listed the existing entry comes back with its flag intact; otherwise
        /// a new entry with Loaded false is appended.
        /// </summary>
        public static ObjectValueSelMod AddRelation(int objectKindId, int valueKindId)
        {
            if (!TryGetRelation(objectKindId, valueKindId, out ObjectValueSelMod objectValueSelMod))
            {
                objectValueSelMod = new ObjectValueSelMod { ObjectKindId = objectKindId, ValueKindId = valueKindId };
                ObjectValueSels.Add(objectValueSelMod);
            }

            return objectValueSelMod;
        }

        public static bool IsRelated(int objectKindId, int valueKindId)
        {
            return TryGetRelation(objectKindId, valueKindId, out ObjectValueSelMod _);
        }

        /// <summary>
        /// A pair missing from the list is left alone; nothing is added.
        /// </summary>
        public static void SetLoaded(int objectKindId, int valueKindId, bool loaded)
        {
            if (TryGetRelation(objectKindId, valueKindId, out ObjectValueSelMod objectValueSelMod))
            {
                objectValueSelMod.Loaded = loaded;
            }
        }

        public static void ResetLoaded()
        {
            foreach (ObjectValueSelMod item in ObjectValueSels)
            {
                item.Loaded = false;
            }
        }
    }
}
