/*
 * Base data for a placeholder placed at a cell, compared by runtime type and cell reference.
 */
using CutilDotNet.Util;

namespace ExcelDotNet
{
    public class PlaceholderData
    {
        public string CellReference { get; private set; }

        public PlaceholderData(string cellReference)
        {
            CellReference = cellReference;
        }

        public virtual bool Equals(PlaceholderData? data)
        {
            return (data != null) && (GetType() == data.GetType()) && (CellReference == data.CellReference);
        }

        /// <summary>
        /// Replaces the row part of CellReference; the old reference is kept when
        /// Util.UpdateRowIndex fails.
        /// </summary>
        public void UpdateRowIndex(uint rowIndex)
        {
            if (Util.UpdateRowIndex(CellReference, rowIndex, out string cellReference))
            {
                CellReference = cellReference;
            }
        }
    }
}
