/*
 * Fills formula placeholders sheet by sheet. Each row tree gets a fresh export object from Create.
 * Its rows feed their placeholder data into that object, child trees are processed recursively and
 * merged into it, and its collected data is sorted. Each cell of the tree's rows is then mapped
 * back to its template cell so that PreprocessCell can rewrite it. Subclasses supply collecting,
 * merging, sorting, lookup and cell rewriting through the abstract hooks, while this class fixes
 * their order.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
  public abstract class PlaceholderFormulaExport : PlaceholderExport
  {
    /// <summary>
    /// Collects one row's placeholder data into formulaExport, which is the per-tree object from
    /// Create, not this instance.
    /// </summary>
    protected abstract bool PreprocessPlaceholderDataList(RowDataTree rowDataTree, RowData rowData,
      PlaceholderFormulaExport formulaExport);

    protected abstract bool PreprocessCell(Cell cell, PlaceholderInfo placeholderInfo,
      PlaceholderFormulaExport formulaExport);

    /// <summary>
    /// Must return a new empty collector; each row tree, nested ones included, gets its own.
    /// </summary>
    protected abstract void Create(out PlaceholderFormulaExport formulaExport);

    protected abstract bool Merge(PlaceholderFormulaExport formulaExport);

    protected abstract void Sort();

    protected abstract bool GetPlaceholderInfoList(string sheetName, string templateCellReference,
      out PlaceholderInfoList placeholderInfoList);

    public PlaceholderFormulaExport(Template template) : base(template)
    {
    }

    /// <summary>
    /// Stops at the first sheet whose tree cannot be fetched or processed, and returns false for a
    /// null list.
    /// </summary>
    public override bool PreprocessExport(RowDataTreeList rowDataTreeList)
    {
      bool processed = false;
      if (processed = (rowDataTreeList != null))
      {
        foreach (string sheetName in rowDataTreeList.TreeList.Keys)
        {
          if (processed = rowDataTreeList.GetRowDataTree(sheetName, out RowDataTree rowDataTree))
          {
            // The per-sheet collector is discarded here, because its data has already been written
            // into the cells by the end of the call.
            processed = CalculateFormulae(sheetName, rowDataTree, out _);
          }
          if (! processed)
          {
            break;
          }
        }
      }
      return processed;
    }

    public override bool PostprocessExport(RowDataTreeList rowDataTreeList)
    {
      return true;
    }

    private bool CalculateFormulae(
      string sheetName, RowDataTree rowDataTree, out PlaceholderFormulaExport formulaExport)
    {
      bool processed = false;
      formulaExport = null;
      if (processed = (rowDataTree != null))
      {
        // Collection, merging and sorting all act on this new object, so one tree's data does not
        // leak into a sibling tree.
        Create(out formulaExport);

        if (rowDataTree.GetRowDataList(true, out RowDataList rowDataList))
        {
          foreach (RowData rowData in rowDataList)
          {
            if (! PreprocessPlaceholderDataList(rowDataTree, rowData, formulaExport))
            {
              processed = false;
              break;
            }
          }
        }

        // Children are handled before any cell of this tree is rewritten, so the merged data of
        // nested groups is available to this tree's formulas.
        if (rowDataTree.GetRowDataTreeList(true, out List<RowDataTree> rowDataTreeList))
        {
          foreach (RowDataTree childRowDataTree in rowDataTreeList)
          {
            // A failing child clears processed, and once processed is false the remaining
            // children are skipped.
            if (processed && (processed = CalculateFormulae(sheetName, childRowDataTree, out PlaceholderFormulaExport childFormulaExport)))
            {
              formulaExport.Merge(childFormulaExport);
            }
          }
        }

        if (rowDataList != null)
        {
          // Sorting happens after every merge because Merge appends child items unordered.
          formulaExport.Sort();

          foreach (RowData rowData in rowDataList)
          {
            if (rowData.Row != null && rowData.PlaceholderDataList != null)
            {
              foreach (Cell cellType in rowData.Row)
              {
                if (Util.ParseReference(cellType.CellReference.Value, out string colRef, out uint rowRef))
                {
                  // Maps an output cell to the same column of the row it was copied from; for
                  // example, a cell in column C of an output row whose template row is 5 is looked
                  // up as C5.
                  string templateCellReference = Util.GetCellReference(colRef, rowData.PlaceholderDataList.TemplateRowIndex);
                  if (GetPlaceholderInfoList(sheetName, templateCellReference, out PlaceholderInfoList placeholderInfoList))
                  {
                    foreach (PlaceholderInfo placeholderInfo in placeholderInfoList)
                    {
                      // The cell is rewritten once for each placeholder registered on its template
                      // cell, and the first failure aborts the whole tree.
                      if (!PreprocessCell(cellType, placeholderInfo, formulaExport))
                      {
                        processed = false;
                        break;
                      }
                    }
                    if (! processed)
                    {
                      break;
                    }
                  }
                }
              }
            }
            if (! processed)
            {
              break;
            }
          }
        }
      }
      return processed;
    }
  }
}
