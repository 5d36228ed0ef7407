using System.Collections.Generic;

namespace ExcelDotNet
{
    /// <summary>
    /// Positioning object to find anchored placeholder (i.e., not yet instanced actual element).
    /// This has cell reference (position) and size.
    /// Concrete class must implement its own positioning and build method.
    /// </summary>
    public class DrawingPositioning
    {
        /// <summary>
        /// Cell reference of the upper left cell of drawing.
        /// </summary>
        public string CellReference { get; private set; }
        /// <summary>
        /// Size of the drawing.
        /// </summary>
        public DrawingSize Size { get; private set; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="drawingSize">drawing size</param>
        /// <param name="cellReference">cell reference</param>
        public DrawingPositioning(string cellReference, DrawingSize drawingSize)
        {
            CellReference = cellReference;
            // The size is cloned, so later changes to the caller's DrawingSize object do not move
            // or resize this drawing.
            Size = drawingSize.Clone();
        }
        /// <summary>
        /// This ensures if data of this class is valid at the moment of invoke.
        /// </summary>
        /// <returns>whether this is valid</returns>
        public virtual bool IsValid()
        {
            // A drawing must span at least one column and one row to be anchored.
            return !string.IsNullOrEmpty(CellReference) && Size != null &&
                    (Size.ColumnCount > 0 && Size.RowCount != 0);
        }
    }
    /// <summary>
    /// Comparer for DrawingPositioning objects.
    /// This is just a thin shell for Util function.
    /// </summary>
    public class DrawingPositioningComparer : IComparer<DrawingPositioning>
    {
        public int Compare(DrawingPositioning x, DrawingPositioning y)
        {
            // Orders drawings by their top-left cell position, so drawings in a sheet are
            // processed in cell order.
            return Util.CompareCellReferences(x.CellReference, y.CellReference);
        }
    }
    /// <summary>
    /// String (path of drawing part) = list of DrawingPositioning mapping.
    /// This is just mapping of list, made to be sortable by key.
    /// </summary>
    public class StringDrawingPositioningMapping : Dictionary<string, List<DrawingPositioning>>
    {
        /// <summary>
        /// Sorter. This must be called before iteration.
        /// </summary>
        public void Sort()
        {
            // Lists are sorted in place; a null list in the map is skipped rather than throwing.
            if (Count > 0)
            {
                var comparer = new DrawingPositioningComparer(); // create one instance to be reused but its not really necessary though
                foreach(var list in Values)
                {
                    list?.Sort(comparer);
                }
            }
        }
    }
}
