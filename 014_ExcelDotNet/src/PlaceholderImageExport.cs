/*
 * Gathers the image placements stored on each row and inserts them into the named worksheet, using
 * that sheet's format.
 */
using System.Collections.Generic;

namespace ExcelDotNet
{
    public class PlaceholderImageExport : PlaceholderDrawingExport
    {
        public PlaceholderImageExport(Template template) : base(template)
        {
        }

        protected override void GetDrawingInformation(string sheetName, RowData rowData, ref List<DrawingPositioning> drawingPosList)
        {
            if (rowData == null || rowData.PlaceholderDataList == null || rowData.PlaceholderDataList.Count == 0)
            {
                return;
            }

            if (rowData.PlaceholderDataList.GetList(typeof(PlaceholderImageData), out PlaceholderDataList placeholdeDataList))
            {
                foreach (PlaceholderImageData imageData in placeholdeDataList)
                {
                    // The list is created only when first needed, so a list passed in as null
                    // stays null unless the row has image data.
                    if(drawingPosList == null)
                    {
                        drawingPosList = new List<DrawingPositioning>();
                    }

                    drawingPosList.Add(imageData.GetImagePositioning());
                }
            }
        }

        protected override bool InsertDrawingList(string sheetName, List<DrawingPositioning> drawingPosList)
        {
            // Returns true for any non-empty input, even when the worksheet or sheet format cannot
            // be found and nothing is inserted.
            if (string.IsNullOrEmpty(sheetName) || drawingPosList == null || drawingPosList.Count == 0)
            {
                return false;
            }

            if(ExcelWorkbookPart.GetWorksheet(Template.WorkbookPart, sheetName, out DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet) && Template.GetSheetFormat(sheetName, out SheetFormat sheetFormat))
            {
                // The foreach casts each element, so the list must hold only ImagePositioning
                // objects, or an InvalidCastException is thrown.
                foreach(ImagePositioning imagePositioning in drawingPosList)
                {
                    ExcelWorksheet.InsertImage(worksheet, sheetFormat, imagePositioning);
                }
            }

            return true;
        }
    }
}
