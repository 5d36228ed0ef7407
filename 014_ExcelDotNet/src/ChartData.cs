using System;
using System.Collections.Generic;
using System.Text;

namespace ExcelDotNet
{
    /// <summary>
    /// Item used in chart data. Partially serves as a struct and is contained in chart data list.
    /// </summary>
    public class ChartDataItem
    {
        /// <summary>
        /// Category. Set from ctor.
        /// </summary>
        public string CategoryCellRef { get; } = string.Empty;
        /// <summary>
        /// Value cell reference. Set from ctor.
        /// </summary>
        public string ValueCellRef { get; } = string.Empty;
        /// <summary>
        /// Value. Set from ctor.
        /// </summary>
        public double Value { get; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="categoryCellRef">category cell reference</param>
        /// <param name="valueCellRef">value cell reference</param>
        /// <param name="value">value</param>
        public ChartDataItem(string categoryCellRef, string valueCellRef, double value)
        {
            CategoryCellRef = categoryCellRef;
            ValueCellRef = valueCellRef;
            Value = value;
        }

        /// <summary>
        /// Orders items by Value descending, so the largest value comes first, e.g. values 10, 30,
        /// 20 sort as 30, 20, 10.
        /// </summary>
        public class Comparer : IComparer<ChartDataItem>
        {
            public int Compare(ChartDataItem x, ChartDataItem y)
            {
                // Any null item throws instead of being ordered, so the list must not contain null
                // entries when sorted.
                if (x == null || y == null)
                {
                    throw new ArgumentNullException();
                }

                // A smaller value returns 1, which places it after the larger one and reverses the
                // usual ascending order.
                if (x.Value < y.Value)
                {
                    return 1;
                }

                if (x.Value > y.Value)
                {
                    return -1;
                }

                // Equal values fall back to category cell order, so ties keep a stable,
                // position-based order rather than the arbitrary order List.Sort would leave.
                return Util.CompareCellReferences(x.CategoryCellRef, y.CategoryCellRef);
            }
        }
    }

    /// <summary>
    /// List of ChartDataItem with some extra features.
    /// </summary>
    public class ChartData : List<ChartDataItem>
    {
        /// <summary>
        /// This determines whether the values can be sorted via SortValues() method.
        /// Used for pie charts so that the biggest value is located at the top of the chart.
        /// NOTE: sorting data make categoritical axis meaningless. Use this flag
        /// for charts whose categories are independent each other.
        /// </summary>
        public bool Sortable { get; set; }
        /// <summary>
        /// Destination.
        /// </summary>
        private ChartPositioning Positioning { get; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="positioning">destination</param>
        public ChartData(ChartPositioning positioning)
        {
            Positioning = positioning;
        }
        /// <summary>
        /// Overload for convenience, to make a data item just from passed parameters.
        /// </summary>
        /// <param name="categoryCellRef">cell containing category</param>
        /// <param name="valueCellRef">cell containing value</param>
        /// <param name="value">used to sort if Sortable is true</param>
        /// <returns>whether operation is succeeded</returns>
        public bool Add(string categoryCellRef, string valueCellRef, double value)
        {
            // Items with an empty reference are rejected so that later formula building never has
            // to parse an empty cell reference.
            if (string.IsNullOrEmpty(categoryCellRef) || string.IsNullOrEmpty(valueCellRef))
            {
                return false;
            }
            Add(new ChartDataItem(categoryCellRef, valueCellRef, value));
            return true;
        }

        /// <summary>
        /// Sort data items stored in base class by Value descending for pie charts.
        /// </summary>
        public void SortValues()
        {
            // Sorting is opt-in; without the flag the insertion order, which matches the category
            // axis, is kept.
            if (!Sortable)
            {
                return;
            }
            Sort(new ChartDataItem.Comparer());
        }

        /// <summary>
        /// Build category and value formula from destination and data items.
        /// This works for out strings only if this has valid data items.
        /// </summary>
        /// <param name="categoryFormula">category formula to be out</param>
        /// <param name="valueFormula">value formula to be out</param>
        /// <returns>whether operation is succeeded</returns>
        public bool GetFormulaStrings(out string categoryFormula, out string valueFormula)
        {
            categoryFormula = null;
            valueFormula = null;
            // Both formulas come from the same item order, so the category and value series stay
            // paired one to one.
            if (!GetReferenceLists(out List<string> categoryRefList, out List<string> valueRefList))
            {
                return false;
            }

            // On any failure the out strings may be left null or half built, so callers must check
            // the return value before using them.
            if (!GetFormulaString(categoryRefList, out categoryFormula))
            {
                return false;
            }

            if (!GetFormulaString(valueRefList, out valueFormula))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This builds formula string from cell ref list.
        /// Cell ref list is assumed to be sorted by column id (and ref as string) by default,
        /// and duplication is okay.
        /// </summary>
        /// <remarks>
        /// For example, given a list as
        /// 
        ///  || H1 | H2 | H3
        ///   H | 100| 200| 300
        ///   I | 400| 600| 800
        ///   K | 500| 700|
        /// 
        /// the string to be out is
        /// '?'!$H$1,'?'!$H$2,'?'!$H$3,'?'!$H$5,'?'!$I$5:$I$7
        /// </remarks>
        /// <param name="cellRefList">cell reference list to build formula from</param>
        /// <param name="formula">out string</param>
        /// <returns>whether operation is succeeded</returns>
        private bool GetFormulaString(List<string> cellRefList, out string formula)
        {
            formula = null;
            if (cellRefList == null || cellRefList.Count == 0)
            {
                return false;
            }
            string prev = null;
            string anchor = null;
            var ret = new StringBuilder();
            foreach (string cellRef in cellRefList)
            {
                // When the cell continues a run, only the run's end is remembered; the range is
                // written once the run breaks or the list ends.
                if (Util.IsAdjacent(prev, cellRef, 2))
                {
                    anchor = cellRef;
                }
                else
                {
                    // A run is being closed: its last cell is appended as ":$X$n" after the first
                    // cell already written, giving "start:end".
                    if (anchor != null)
                    {
                        if (GetFormulaRef(anchor, false, out string refStr))
                        {
                            ret.AppendFormat(":{0}", refStr);
                            anchor = null;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // Every cell that starts a new run carries the sheet name, while range ends do
                    // not, as in 'Sheet'!$I$5:$I$7.
                    if (GetFormulaRef(cellRef, true, out string refStr2))
                    {
                        // The first reference has no leading comma; prev is null only on the first
                        // pass.
                        if (prev == null)
                        {
                            ret.AppendFormat("{0}", refStr2);
                        }
                        else
                        {
                            ret.AppendFormat(",{0}", refStr2);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // prev is updated on both branches, so adjacency is always tested against the
                // immediately preceding cell.
                prev = cellRef;
            }
            // Closes a run that reaches the end of the list, which the loop itself never sees
            // broken.
            if (anchor != null)
            {
                if (GetFormulaRef(anchor, false, out string refStr))
                {
                    ret.AppendFormat(":{0}", refStr);
                }
                else
                {
                    return false;
                }
            }
            formula = ret.ToString();
            return true;
        }
        /// <summary>
        /// This builds two list of cell ref (string) in this list.
        /// Each item of out lists has corresponding item in receiver. I.e, out lists
        /// are just adapters. Note that the sizes of lists are always the same.
        /// </summary>
        /// <param name="categoryRefList">out category reference list</param>
        /// <param name="valueRefList">out value reference list</param>
        /// <returns>whether operation is succeeded</returns>
        private bool GetReferenceLists(out List<string> categoryRefList, out List<string> valueRefList)
        {
            categoryRefList = new List<string>();
            valueRefList = new List<string>();
            foreach (var item in this)
            {
                categoryRefList.Add(item.CategoryCellRef);
                valueRefList.Add(item.ValueCellRef);
            }
            // An empty data list yields false, so no empty formula is produced for a chart without
            // data.
            return categoryRefList.Count > 0 && categoryRefList.Count == valueRefList.Count;
        }
        /// <summary>
        /// This is used to build formula string from reference list.
        /// </summary>
        /// <param name="cellRef">cell reference</param>
        /// <param name="prependSheetName">whether sheet name will be prepended</param>
        /// <param name="formulaRef">out formula string</param>
        /// <returns>whether operation is succeeded</returns>
        private bool GetFormulaRef(string cellRef, bool prependSheetName, out string formulaRef)
        {
            // e.g., '?'!$F$1 etc.
            if (Util.ParseReference(cellRef, out string columnStr, out uint row))
            {
                // Absolute "$" markers keep the series pinned to these cells if the formula is
                // copied or moved.
                formulaRef = $"${columnStr}${row}";
                if (prependSheetName)
                {
                    // The sheet name is wrapped in single quotes so names containing spaces still
                    // parse as a sheet reference.
                    formulaRef = "'" + Positioning.SheetName + "'!" + formulaRef;
                }
                return true;
            }
            formulaRef = null;
            return false;
        }
    }
}
