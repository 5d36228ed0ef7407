/*
 * Collects drawing positions for every sheet before worksheet cells change, then inserts the
 * drawings afterwards. PreprocessExport walks each sheet's row data tree through
 * GetExportDrawingInformation, letting the subclass's GetDrawingInformation append positions for
 * each row into one list per sheet. It stores that list in SheetDrawingPositioningMapping, which
 * is then sorted. PostprocessExport passes each stored list to the subclass's InsertDrawingList,
 * so PreprocessExport must run first or nothing is inserted.
 */
using System.Collections.Generic;
using DOSpreadsheet = DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
    /// <summary>
    /// Abstract class that keeps track of and inserts placeholders that require drawing information into the cells.
    /// </summary>
    public abstract class PlaceholderDrawingExport : PlaceholderExport
    {
        /// <summary>
        /// Maps sheet names to their collected positions; it is filled only by PreprocessExport and
        /// read by PostprocessExport.
        /// </summary>
        protected StringDrawingPositioningMapping SheetDrawingPositioningMapping { get; } = new StringDrawingPositioningMapping();

        protected abstract void GetDrawingInformation(string sheetName, RowData rowData, ref List<DrawingPositioning> drawingPosList);

        protected abstract bool InsertDrawingList(string sheetName, List<DrawingPositioning> drawingPosList);

        #region Public Methods

        public PlaceholderDrawingExport(Template template) : base(template)
        {

        }

        /// <summary>
        /// Runs before any cells are changed in the worksheets.
        /// </summary>
        /// <param name="rowDataTreeList">The root row data for the data.</param>
        /// <returns>True on success.</returns>
        public override bool PreprocessExport(RowDataTreeList rowDataTreeList)
        {
            bool success = (rowDataTreeList != null);
            if (success)
            {
                foreach (string sheetName in rowDataTreeList.TreeList.Keys)
                {
					RowDataTree rowDataTree;
					if (rowDataTreeList.GetRowDataTree(sheetName, out rowDataTree))
					{
						List<DrawingPositioning> drawingPosList = null;
						// Sheets that produce no positions are not added to the mapping.
						if (GetExportDrawingInformation(sheetName, rowDataTree, ref drawingPosList))
						{
							SheetDrawingPositioningMapping.Add(sheetName, drawingPosList);
						}
					}
                }
                SheetDrawingPositioningMapping.Sort();
            }
            return success;
        }

        ///  <summary>
        ///  Runs after cells are changed in the worksheets.
        ///  </summary>
        ///  <param name="rowDataTreeList">The root row data for the data.</param>
        ///  <returns>True on success.</returns>
        public override bool PostprocessExport(RowDataTreeList rowDataTreeList)
        {
            bool success = (rowDataTreeList != null);
            if (success)
            {
                foreach (var keyValue in SheetDrawingPositioningMapping)
                {
                    // Stops at the first sheet whose insertion fails and reports false; sheets
                    // after it are left without drawings.
                    success = InsertDrawingList(keyValue.Key, keyValue.Value);
                    if (!success)
                    {
                        break;
                    }
                }
            }
            return success;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Walks the tree depth first: this tree's own rows go to GetDrawingInformation before its
        /// child trees are visited. The same drawingPosList is passed by ref through every level,
        /// so it gathers all positions for the sheet.
        /// </summary>
        private bool GetExportDrawingInformation(string sheetName, RowDataTree rowDataTree, ref List<DrawingPositioning> drawingPosList)
        {
            if (rowDataTree != null)
            {
                RowDataList rowDataList;
                if (rowDataTree.GetRowDataList(true, out rowDataList))
                {
                    foreach (RowData rowData in rowDataList)
                    {
                        GetDrawingInformation(sheetName, rowData, ref drawingPosList);
                    }
                }
                List<RowDataTree> childRowDataTreeList;
                if (rowDataTree.GetRowDataTreeList(true, out childRowDataTreeList))
                {
                    foreach (RowDataTree childRowData in childRowDataTreeList)
                    {
                        GetExportDrawingInformation(sheetName, childRowData, ref drawingPosList);
                    }
                }
            }
            // True when anything was collected at this level or any earlier one, since the list is
            // shared.
            return (drawingPosList != null && drawingPosList.Count > 0);
        }
        #endregion
    }
}
