/*
 * Workbook-level helpers that resolve sheets by name to their Worksheet and then pass row,
 * clearing and header/footer work to worksheet extensions. GetSheet finds the Sheet entry, and its
 * relationship id is resolved with GetPartById. Entries whose part is not a WorksheetPart are
 * skipped or yield false. Defined names can be listed or removed, with hidden ones optionally
 * included. Shared strings are reached through the SharedStringTablePart, which is created when
 * missing.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDotNet
{
    public static class ExcelWorkbookPart
    {
        public static bool GetWorksheet(this WorkbookPart workbookPart, string sheetName, out Worksheet worksheet)
        {
            worksheet = null;
            // A matching Sheet whose related part is not a WorksheetPart makes the cast yield
            // null, so worksheet stays null and false is returned.
            if (workbookPart != null && !string.IsNullOrEmpty(sheetName) && workbookPart.GetSheet(sheetName, out var sheet))
            {
                WorksheetPart worksheetPart = workbookPart.GetPartById(sheet.Id.Value) as WorksheetPart;
                worksheet = worksheetPart?.Worksheet ??  null;
            }
            return worksheet != null;
        }

        public static bool GetWorksheetList(this WorkbookPart workbookPart, out List<Worksheet> worksheetList)
        {
            worksheetList = null;
            if (workbookPart != null && workbookPart.Workbook != null)
            {
                var sheetList = workbookPart.Workbook.Descendants<Sheet>().ToList();
                if (sheetList != null)
                {
                    // worksheetList becomes non-null as soon as a Workbook exists, so true is
                    // returned even when it ends up holding no worksheets.
                    worksheetList = new List<Worksheet>();

                    foreach (Sheet sheet in sheetList)
                    {
                        // Sheets whose relationship resolves to another part type are left out, so
                        // the list can be shorter than the number of Sheet entries.
                        WorksheetPart worksheetPart = workbookPart.GetPartById(sheet.Id.Value) as WorksheetPart;
                        Worksheet worksheet = worksheetPart?.Worksheet ??  null;
                        if (worksheet != null)
                        {
                            worksheetList.Add(worksheet);
                        }
                    }
                }
            }

            return worksheetList != null;
        }

        public static bool GetSheet(this WorkbookPart workbookPart, string sheetName, out Sheet sheet)
        {
            var workbook = workbookPart?.Workbook ?? null;

            if (workbook != null && !string.IsNullOrEmpty(sheetName))
            {
                // Names are matched with ordinal, case-sensitive string equality, and the first
                // matching Sheet wins.
                sheet = workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name.Value == sheetName);
            }
            else
            {
                sheet = null;
            }

            return sheet != null;
        }

        public static bool GetStylesheet(this WorkbookPart workbookPart, out Stylesheet stylesheet)
        {
            stylesheet = workbookPart?.WorkbookStylesPart?.Stylesheet ?? null;
            return stylesheet != null;
        }

        public static bool GetRow(this WorkbookPart workbookPart, string sheetName, uint rowIndex, out Row row)
        {
            row = null;

            // The row lookup by index is delegated to the Worksheet.GetRow extension. row stays
            // null when the sheet cannot be resolved.
            if (workbookPart != null && !string.IsNullOrEmpty(sheetName) && workbookPart.GetWorksheet(sheetName, out var worksheet))
            {
                worksheet.GetRow(rowIndex, out row);
            }

            return row != null;
        }

        public static bool SetRow(this WorkbookPart workbookPart, string sheetName, Row row)
        {
            var result = false;

            // Returns false without calling Worksheet.SetRow when the sheet name does not resolve.
            // Otherwise it passes on that call's result.
            if (workbookPart != null && !string.IsNullOrEmpty(sheetName) && row != null && workbookPart.GetWorksheet(sheetName, out var worksheet))
            {
                result = worksheet.SetRow(row);
            }

            return result;
        }

        public static bool GetDefinedNameDictionary(this WorkbookPart workbookPart, bool includeHidden, out Dictionary<string, string> definedNameDictionary)
        {
            var definedNames = workbookPart?.Workbook?.DefinedNames ?? null;

            if (definedNames == null || !definedNames.HasChildren)
            {
                definedNameDictionary = null;
            }
            else
            {
                definedNameDictionary = new Dictionary<string, string>();

                foreach (DefinedName definedName in definedNames)
                {
                    // A DefinedName without a Hidden attribute counts as visible. Hidden names are
                    // kept only when includeHidden is set.
                    if (includeHidden || definedName.Hidden == null || !definedName.Hidden)
                    {
                        // Dictionary.Add throws ArgumentException if two included defined names
                        // share the same Name value.
                        definedNameDictionary.Add(definedName.Name.Value, definedName.Text);
                    }
                }
            }

            // Returns false when nothing was added, for example when every name is hidden and
            // includeHidden is false. In that case the out dictionary is empty rather than null.
            return definedNameDictionary != null && definedNameDictionary.Count > 0;
        }

        public static void ClearDefinedNames(this WorkbookPart workbookPart, bool includeHidden)
        {
            var definedNames = workbookPart?.Workbook?.DefinedNames ?? null;

            if (definedNames != null)
            {
                if (includeHidden)
                {
                    definedNames.RemoveAllChildren();
                }
                else
                {
                    // Visible names are gathered first and removed afterwards, so the DefinedNames
                    // children are not changed while being enumerated. Hidden names remain.
                    var removeList = new List<DefinedName>();

                    foreach (DefinedName definedName in definedNames)
                    {
                        if (definedName.Hidden == null || !definedName.Hidden)
                        {
                            removeList.Add(definedName);
                        }
                    }

                    foreach (var definedName in removeList)
                    {
                        definedName.Remove();
                    }
                }
            }
        }

        public static void ClearWorkbookPart(this WorkbookPart workbookPart)
        {
            if (workbookPart != null && workbookPart.GetWorksheetList(out var worksheetList))
            {
                // Only worksheets that GetWorksheetList resolves are cleared, so sheets whose part
                // is not a WorksheetPart are skipped.
                foreach (var worksheet in worksheetList)
                {
                    worksheet.RemoveSelections();
                    worksheet.RemoveTopLeftCell();
                    worksheet.ClearMergeCells();
                    worksheet.ClearRows();
                }
            }
        }

        public static void ClearHeaderFooters(this WorkbookPart workbookPart)
        {
            if (workbookPart != null && workbookPart.GetWorksheetList(out var worksheetList))
            {
                foreach (var worksheet in worksheetList)
                {
                    worksheet.ClearHeaderFooters();
                }
            }
        }

        public static void ClearDrawingHeaderFooters(this WorkbookPart workbookPart)
        {
            if (workbookPart != null && workbookPart.GetWorksheetList(out var worksheetList))
            {
                foreach (var worksheet in worksheetList)
                {
                    worksheet.ClearDrawingHeaderFooters();
                }
            }
        }

        public static bool GetSharedStringTable(this WorkbookPart workbookPart, out SharedStringTable sharedStringTable)
        {
            if (workbookPart == null)
            {
                sharedStringTable = null;
                return false;
            }

            // Unlike the other getters, this one changes the package: a missing shared string part
            // and table are added. As a result, a non-null workbookPart always yields true.
            var sharedStringTablePart = workbookPart.SharedStringTablePart ?? workbookPart.AddNewPart<SharedStringTablePart>();
            sharedStringTablePart.SharedStringTable ??= new SharedStringTable();
            sharedStringTable = sharedStringTablePart.SharedStringTable;

            return sharedStringTable != null;
        }

        public static bool GetSharedStringDictionary(this WorkbookPart workbookPart, out SharedStringDictionary sharedStringDictionary)
        {
            if (workbookPart == null)
            {
                sharedStringDictionary = null;
            }
            else
            {
                sharedStringDictionary = new SharedStringDictionary();
                // When SetWorkbookPart reports failure, the new dictionary is discarded and the
                // method returns null with false.
                if (!sharedStringDictionary.SetWorkbookPart(workbookPart))
                {
                    sharedStringDictionary = null;
                }
            }

            return sharedStringDictionary != null;
        }
    }
}
