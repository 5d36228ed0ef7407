/*
 * Holds a drawing's extent as a column count and a row count, with copying, "CxR" text and a
 * field-by-field comparison.
 */
namespace ExcelDotNet
{
    public class DrawingSize
    {
        public uint ColumnCount { get; set; }
        public uint RowCount { get; set; }


        public DrawingSize(uint columnCount, uint rowCount)
        {
            ColumnCount = columnCount;
            RowCount = rowCount;
        }

        public DrawingSize Clone()
        {
            return new DrawingSize(ColumnCount, RowCount);
        }

        public override string ToString()
        {
            return string.Format("{0}x{1}", ColumnCount, RowCount);
        }

        /// <summary>
        /// Returns true only when both counts match, and false for null instead of throwing. This
        /// overload takes a DrawingSize and does not override object.Equals.
        /// </summary>
        public bool Equals(DrawingSize size)
        {
            if (size == null)
            {
                return false;
            }

            if (ColumnCount != size.ColumnCount)
            {
                return false;
            }

            if (RowCount != size.RowCount)
            {
                return false;
            }

            return true;
        }
    }
}
