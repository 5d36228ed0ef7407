/*
 * Holds placeholders that share one template row index. It offers an Equals-based membership test,
 * a filter by exact runtime type that carries the template row index into the result, and a bulk
 * row-index update.
 */
using System;
using System.Collections.Generic;

namespace ExcelDotNet
{
    public class PlaceholderDataList : List<PlaceholderData>
    {
        public uint TemplateRowIndex { get; private set; }

        public PlaceholderDataList() { }

        public PlaceholderDataList(uint templateRowIndex)
        {
            TemplateRowIndex = templateRowIndex;
        }

        public bool Has(PlaceholderData? placeholderData)
        {
            bool has = false;

            if (placeholderData != null)
            {
                foreach (PlaceholderData p in this)
                {
                    // Uses the placeholder's Equals rather than reference identity.
                    if (placeholderData.Equals(p))
                    {
                        has = true;
                        break;
                    }
                }
            }

            return has;
        }

        public bool GetList(Type type, out PlaceholderDataList? placeholderDataList)
        {
            placeholderDataList = null;

            if (type != null)
            {
                foreach (PlaceholderData placeholderData in this)
                {
                    // Matches the exact runtime type, so subclasses are excluded. With no match
                    // the output stays null and false is returned.
                    if (placeholderData.GetType() == type)
                    {
                        if (placeholderDataList == null)
                        {
                            placeholderDataList = new PlaceholderDataList(TemplateRowIndex);
                        }

                        placeholderDataList.Add(placeholderData);
                    }
                }
            }

            return (placeholderDataList != null) && (placeholderDataList.Count > 0);
        }

        /// <summary>
        /// Forwards the new row index to every entry. TemplateRowIndex itself is left unchanged.
        /// </summary>
        public void UpdateRowIndex(uint rowIndex)
        {
            foreach (PlaceholderData placeholderData in this)
            {
                placeholderData.UpdateRowIndex(rowIndex);
            }
        }
    }
}
