/*
 * Keeps the value and attribute entries of CAD objects and folds other such lists into itself.
 * Merge walks the incoming list, finds a matching value by ValueKindId or a matching attribute by
 * AttributeId, and either updates that entry or adds a copy. Area, volume and circumference values
 * are added together. Other values and all attributes only get VariousValues set when they differ.
 * The list is sorted by ValAttrName at the end, so entries added during the merge end up in name
 * order.
 */
using System;
using System.Collections.Generic;

namespace ArCalcCad
{
    public class CadValueAndAttributeList : List<CadObjectValAttrModBase>
    {
        /// <summary>
        /// Sort all CadObjectValAttrModBase objects in this collection according to their ValAttrName
        /// </summary>
        public void SortValAttr()
        {
            // Uses string.CompareTo, which is culture-sensitive; List.Sort is not stable, so
            // entries with equal names may change their relative order.
            Sort(delegate (CadObjectValAttrModBase o1, CadObjectValAttrModBase o2) { return o1.ValAttrName().CompareTo(o2.ValAttrName()); });
        }

        /// <summary>
        /// Linear scan that returns the first value entry with this kind id, or null if there is
        /// none; if the list held duplicates, only the first would ever be updated by Merge.
        /// </summary>
        private CadObjectValueMod GetValueKind(int valueKindId)
        {
            foreach (CadObjectValAttrModBase valAttr in this)
            {
                if (valAttr is CadObjectValueMod valKind && valKind.ValueKindId == valueKindId)
                {
                    return valKind;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match linear scan as GetValueKind, but for attribute entries keyed by
        /// AttributeId; null when absent.
        /// </summary>
        private CadObjectAttributeMod GetAttributeKind(int attrKindId)
        {
            foreach (CadObjectValAttrModBase valAttr in this)
            {
                if (valAttr is CadObjectAttributeMod attrKind && attrKind.AttributeId == attrKindId)
                {
                    return attrKind;
                }
            }
            return null;
        }

        public void Merge(CadValueAndAttributeList list)
        {
            // merge two given list Entries Counts and Values to this one
            // all Set flags are ignored for easyness
            // areas, volumes and circumferences are summed up
            foreach (CadObjectValAttrModBase valAttr in list)
            {
                // Entries that are neither values nor attributes are passed over without effect.
                if (valAttr is CadObjectValueMod val)
                {
                    bool isSum = false;
                    // If the value kind or its type is missing, isSum stays false, so the value is
                    // compared rather than summed.
                    if (val.ValueKind != null && val.ValueKind.ValueKindType != null)
                    {
                        CadValueKindTypeMod.eType type = val.ValueKind.ValueKindType.Type;
                        switch (type)
                        {
                            case CadValueKindTypeMod.eType.Area:
                            case CadValueKindTypeMod.eType.Volume:
                            case CadValueKindTypeMod.eType.Circum:
                                isSum = true;
                                break;
                            default:
                                break;
                        }
                    }
                    CadObjectValueMod existingVal;
                    existingVal = GetValueKind(val.ValueKindId);
                    if (existingVal != null)
                    {
                        if (isSum)
                        {
                            // Example: an existing area of 12.5 merged with 7.5 becomes 20.0, and
                            // IsSum marks it as a total.
                            existingVal.Value += val.Value;
                            existingVal.IsSum = true;
                        }
                        else
                        {
                            // Exact double comparison, so even tiny rounding differences set
                            // VariousValues.
                            if (val.Value != existingVal.Value)
                            {
                                existingVal.VariousValues = true;
                            }
                        }
                    }
                    else
                    {
                        // add it as clone
                        Add(new CadObjectValueMod(val));
                    }
                }
                else if (valAttr is CadObjectAttributeMod attr)
                {
                    CadObjectAttributeMod existingAttr;
                    existingAttr = GetAttributeKind(attr.AttributeId);
                    if (existingAttr != null)
                    {
                        // Comparison ignores leading and trailing whitespace but is
                        // case-sensitive: "Wall " matches "Wall", but "wall" does not.
                        if (!attr.Value.Trim().Equals(existingAttr.Value.Trim()))
                        {
                            existingAttr.VariousValues = true;
                        }
                    }
                    else
                    {
                        // add it as clone
                        Add(new CadObjectAttributeMod(attr));
                    }
                }
            }

            // Sorting runs after all additions so appended copies do not stay at the end of the
            // list.
            SortValAttr();
        }
    }
}
