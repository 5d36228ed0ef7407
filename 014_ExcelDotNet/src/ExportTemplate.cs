/*
 * Fills a copy of an Excel template workbook with rows from a DataSet and writes it to a new file.
 * CreateExcel copies the template to the target path and opens the copy for editing. It reads the
 * template structure and clears the defined names and the workbook part, then imports
 * header/footer text and page margins from a separate workbook. ProcessTemplate then walks the
 * top-level defined-name areas bound to data tables and, for every data row, expands nested areas
 * recursively through ExportDefinedNameData, whose ExportTemplateRows copies template rows into
 * per-sheet row trees. Once all rows are collected, the trees are reindexed, placeholders are
 * resolved, rows are written, header/footer images are added and the workbook is saved. A shared
 * Status object carries the current template row, the data row indices and stacks of serialize,
 * sort and formula information across the recursion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.IO;
using CutilDotNet.Util;
using CutilDotNet.Translation;

namespace ExcelDotNet
{
    /// <summary>
    /// Klasse zum Erstellen von Excel-Dateien aus Excel-Templates
    /// </summary>
    public class ExportTemplate : ExportBase
    {
        /// <summary>
        /// Der aktuelle Datenebene für die Defined-Names, ohne Unterebene.
        /// Wenn diese Eigenschaft gesetzt wird, kommen Daten von dieser Datenebene in das Template.
        /// </summary>
        public string DataLevel { get; set; }
        /// <summary>
        /// Passed to Util.HandleError when the header/footer workbook or its sheet cannot be found.
        /// </summary>
        public bool ShowErrors { get; set; }
        /// <summary>
        /// Created once and never replaced, so callers fill it before CreateExcel; it supplies
        /// replacement text keyed by data name for cell placeholders without a matching column and
        /// for variable placeholders in header/footer text.
        /// </summary>
        public PlaceholderTextDictionary PlaceholderTextDictionary { get; } = new PlaceholderTextDictionary();
        /// <summary>
        /// Handed unchanged to the Template constructor together with the height below; -1 is the
        /// value used when the caller sets nothing.
        /// </summary>
        public double DefaultPaperWidthPt { get; set; } = -1;
        public double DefaultPaperHeightPt { get; set; } = -1;

        /// <summary>
        /// Rebuilt by every CreateExcel call; the public SubstitutePlaceholders and
        /// SubstituteHeaderFooterPlaceholders read it, so they assume CreateExcel has already set
        /// it.
        /// </summary>
        internal Template Template { get; private set; }
        /// <summary>
        /// The data source of the current CreateExcel call; nested areas look up their child tables
        /// here by name.
        /// </summary>
        internal DataSet DataSet { get; private set; }
        /// <summary>
        /// Set only by SetHeaderFooter and kept across later CreateExcel calls, so one
        /// header/footer source serves every export of this instance.
        /// </summary>
        internal string HeaderFooterFilePath { get; private set; }
        internal string HeaderFooterSheetName { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ExportTemplate()
        {
        }

        /// <summary>
        /// Erstellen eine Excel-Datei auf Basis einer Excel-Template-Datei.
        /// </summary>
        /// <param name="dataSet">Datenquelle.</param>
        /// <param name="templateFilePath">Dateiname des Templates mit Pfad.</param>
        /// <param name="excelFilePath">Dateiname der Excel-Datei mit Pfad.</param>
        /// <returns>
        /// true: CreateExcel wurde ausgeführt
        /// false: Fehler bei Eingabeparametern
        /// </returns>
        public bool CreateExcel(DataSet dataSet, string templateFilePath, string excelFilePath)
        {
            // Stays false when any argument is null or empty, and no file is touched then.
            bool result = false;
            if ((dataSet != null) && (dataSet.Tables != null)
                && !string.IsNullOrEmpty(templateFilePath) && !string.IsNullOrEmpty(excelFilePath))
            {
                try
                {
                    // The assignment inside the condition makes result true only when the template
                    // exists; otherwise the method returns false without copying.
                    if ((result = File.Exists(templateFilePath)) == true)
                    {
                        // The third argument overwrites an existing file at the target path; the
                        // template file itself is only read.
                        File.Copy(templateFilePath, excelFilePath, true);
                        result = File.Exists(excelFilePath);
                    }

                    if (result == true)
                    {
                        // The copy, not the template, is opened for editing, so every change below
                        // lands in the output file when the using block disposes the document.
                        using (SpreadsheetDocument document = SpreadsheetDocument.Open(excelFilePath, true))
                        {
                            // Daten
                            this.DataSet = dataSet;

                            // Template bestimmen
                            this.Template = new Template(document, this.NumberFormatInfo, this.DefaultPaperWidthPt, this.DefaultPaperHeightPt);
                            // When Read fails, the unchanged copy remains on disk and false is
                            // returned.
                            if ((result = this.Template.Read()) == true)
                            {
                                // Defined-Names und Workbook-Part des Dokuments bereinigen
                                ExcelWorkbookPart.ClearDefinedNames(this.Template.WorkbookPart, false);
                                // ProcessTemplate later works from Template.DefinedNameData, which
                                // Read filled before this clearing. The header/footer import on
                                // the next lines runs whatever its return value, so a missing
                                // header/footer source does not stop the export.
                                ExcelWorkbookPart.ClearWorkbookPart(this.Template.WorkbookPart);

                                // Einbinden von Header/Footer
                                this.ImportHeaderFooter();

                                // Daten im Template interpretieren und in Excel-Datei ausgeben
                                if ((result = this.ProcessTemplate()) == true)
                                {
                                    // Headers und Footers verarbeiten
                                    this.ProcessHeaderFooter();
                                }

                                // Dokument abspeichern
                                this.Template.WorkbookPart.Workbook.Save();
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    // Any exception from copying, opening or processing ends up here; it is logged
                    // and the caller only sees false.
                    result = false;
                    AppLogging.LogException(error);
                }
            }
            return (result);
        }

        /// <summary>
        /// Template-Daten verarbeiten und exportieren.
        /// </summary>
        /// <returns>
        ///  true: Template-Daten wurden verarbeitet
        ///  false: keine Daten im Template
        /// </returns>
        private bool ProcessTemplate()
        {
            // Stays false when the template has no valid defined names, which makes CreateExcel
            // return false and skip header/footer processing, although the workbook is still
            // saved.
            bool result = false;

            if ((this.Template.DefinedNameData != null) && (this.Template.DefinedNameData.IsValid() == true))
            {
                // Exportstatus einstellen
                Status status = new Status();
                // Status holds the template row index and a data row index per table name, which
                // the loop below resets, tests and advances.
                if ((result = status.Initialize(this.Template, this.DataSet)) == true)
                {
                    // Datenzeilen pro Blatt suchen
                    RowDataTreeList rowDataTreeList = new RowDataTreeList(this.Template);

                    // Alle Bereiche durchlaufen
                    foreach (DefinedNameData childDefNameData in this.Template.DefinedNameData)
                    {
                        // The null-conditional operator lets null entries in the list be passed
                        // over.
                        DefinedNameArea childDefNameArea = childDefNameData?.Area;
                        // Only top-level areas carrying a datatable property drive data rows; this
                        // loop passes over every other top-level area.
                        if ((childDefNameArea != null) && 
                            (childDefNameData.TryGetProperty("datatable", out DefinedNameProperty.Property property)))
                        {
                            // A property of another type stored under that key gives null here,
                            // and the area is passed over.
                            DefinedNameProperty.PropertyDataTable propertyDataTable = property as DefinedNameProperty.PropertyDataTable;
                            if ((propertyDataTable != null) && !string.IsNullOrEmpty(propertyDataTable.TableName))
                            {
                                if (this.CheckDataLevel(childDefNameData) == false)
                                {
                                    // An area excluded by its data level is skipped by moving the
                                    // template row index to the row after its end.
                                    status.TemplateRowIndex = childDefNameArea.EndRowIndex + 1;
                                }
                                else
                                {
                                    // DataTableCollection returns null for an unknown name, so a
                                    // table missing from the DataSet makes the next line throw;
                                    // CreateExcel catches it, logs it and returns false.
                                    DataTable dataTable = this.DataSet.Tables[propertyDataTable.TableName];
                                    // Reset per area, so two top-level areas bound to the same
                                    // table each iterate its rows from the start.
                                    status.ResetDataRowIndex(dataTable.TableName);
                                    // Iterates over all rows of the table as tracked by Status;
                                    // the first failure ends the loop.
                                    while ((result == true) && (status.CheckDataRowIndex(dataTable.TableName) == true))
                                    {
                                        //Zeile ermitteln / erstellen
                                        RowDataTree rowDataTree;
                                        // One row tree per sheet, created on the first data row
                                        // exported for that sheet; later areas on the same sheet
                                        // add to the same tree.
                                        if (rowDataTreeList.GetRowDataTree(childDefNameArea.SheetName, out rowDataTree) == false)
                                        {
                                            result = rowDataTreeList.CreateRowDataTree(childDefNameArea.SheetName, out rowDataTree);
                                        }

                                        // Exportvorgang ausführen
                                        if (result == true)
                                        {
                                            // The current index comes from Status rather than a
                                            // local counter, and ExportDefinedNameData receives
                                            // the row at that index.
                                            if ((result = status.GetDataRowIndex(dataTable.TableName, out int dataRowIndex)) == true)
                                            {
                                                // Defined-Name-Data inkl. Verschachtelung exportieren                
                                                result = this.ExportDefinedNameData(dataTable, dataTable.Rows[dataRowIndex], status, childDefNameData, rowDataTree);
                                            }
                                        }
                                        if (result == true)
                                        {
                                            // Advancing also runs through Status, and a false
                                            // result ends the loop.
                                            result = status.IncrementDataRowIndex(dataTable.TableName);
                                        }
                                    }
                                    if (result == false)
                                    {
                                        // The first failure abandons all remaining areas; with
                                        // result false the reindex and placeholder steps below are
                                        // skipped.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Zeilen umsortieren
                    if (result == true)
                    {
                        // Runs only once every area and data row has been collected into the row
                        // trees.
                        result = rowDataTreeList.ReIndex(status);
                    }

                    // Platzhalter ersetzen
                    if (result == true)
                    {
                        // The three placeholder steps run in this order, each only when the
                        // previous one succeeded: preprocess, write the rows to the sheets,
                        // postprocess.
                        PlaceholderExportList placeholderExportList = new PlaceholderExportList(this.Template);
                        if ((result = placeholderExportList.PreprocessExport(rowDataTreeList)) == true)
                        {
                            // Writes the collected rows of every sheet's row tree into the
                            // workbook.
                            result = rowDataTreeList.Export();
                        }
                        if (result == true)
                        {
                            result = placeholderExportList.PostprocessExport(rowDataTreeList);
                        }
                    }
                }
            }
            // True only when every area, reindexing and placeholder step succeeded.
            return (result);
        }

        /// <summary>
        /// Exportiert das angegebene Defined-Name-Data (ggf. verschachtelt) als Block in die angegebene Quell-Zeile.
        /// </summary>
        /// <param name="dataTable">Quelldatenbank, von der die Datenzeilen geladen werden sollen.</param>
        /// <param name="dataRow">Quelldatenzeile, von der die Daten geladen werden sollen.</param>
        /// <param name="status">Exportstatus, der verwendet und verändert wird.</param>
        /// <param name="defNameData">Quell-Defined-Name</param>
        /// <param name="rowDataTree">Quellzeilenbaum, aus der die Zeilen entnommen werden sollen.</param>
        private bool ExportDefinedNameData(
            DataTable dataTable, DataRow dataRow, Status status, DefinedNameData defNameData, RowDataTree rowDataTree)
        {
            // Stays false when a required argument is null; export and result together decide
            // which of the later blocks run.
            bool result = false;
            // Cleared when the area is delegated to another table's rows or filtered out; the
            // area's own rows are then not exported by this call.
            bool export = true;
            // serialize and sort record whether this call pushed onto the Status stacks so it can
            // pop them at the end; newRowDataTree records whether this call created the
            // destination tree, which decides whether template rows are copied.
            bool serialize = false, sort = false, newRowDataTree = false;
            RowDataTree destRowDataTree = null;
            PlaceholderInfoList childPlaceholderInfoList = null;
            DefinedNameArea defNameArea = defNameData?.Area;

            // dataTable is not checked here, but it is read only after this point, when the area
            // has a datatable property.
            if ((dataRow != null) && (status != null) && (rowDataTree != null) && (defNameArea != null))
            {
                result = true;

                // Verweist der Bereich auf eine andere Datentabelle, wird er für jede passende Zeile dieser Tabelle exportiert
                if (defNameData.TryGetProperty("datatable", out DefinedNameProperty.Property property))
                {
                    DefinedNameProperty.PropertyDataTable propertyDataTable = property as DefinedNameProperty.PropertyDataTable;
                    // Delegation to another table: when the area names a different table than the
                    // current row's, this call exports nothing itself and instead calls itself
                    // once per matching child row. For example, an ORDERS row reaching a nested
                    // area bound to POSITIONS looks up the POSITIONS rows matching that order and
                    // recurses with them, where the table names then match and the export proceeds
                    // normally.
                    if ((propertyDataTable != null) && (propertyDataTable.TableName != dataTable.TableName))
                    {
                        // With export false and the index move at the end of the method, the
                        // template row index lands after the area once all child rows are done.
                        export = false;
                        // A missing optional table skips the area with result still true; a
                        // missing required table makes GetFilteredDataRowList return false and
                        // fails the export.
                        if ((propertyDataTable.Optional == false) || (this.DataSet.Tables.Contains(propertyDataTable.TableName) == true))
                        {
                            // Returns false when the table is absent or a required filter column
                            // cannot be resolved.
                            if ((result = this.GetFilteredDataRowList(dataRow, propertyDataTable, out List<DataRow> rowList)) == true)
                            {
                                DataTable childDataTable = this.DataSet.Tables[propertyDataTable.TableName];
                                // With no matching child rows, nothing is exported and result
                                // stays true.
                                foreach (DataRow childDataRow in rowList)
                                {
                                    // The same area is passed again, now with the child table and
                                    // row, and hooks into the same parent row tree.
                                    result = this.ExportDefinedNameData(childDataTable, childDataRow, status, defNameData, rowDataTree);
                                    if (result == false)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Filter des Defined-Names auf die aktuelle Datenzeile anwenden
                if ((export == true) && (defNameData.TryGetProperty("definednamefilter", out property) == true))
                {
                    // A row that fails the area's own filter is skipped: with export false,
                    // nothing is added and the template row index is moved past the area at the
                    // end.
                    export = ((DefinedNameProperty.PropertyDefinedName)property).FilterList.Match(dataRow, this.Template.NumberFormatInfo);
                }

                if (export == true)
                {
                    // Serialize und Sort holen. Diese bewirken, dass die Platzhalter der verschachtelten DefinedNames aufsummiert oder zusammengesetzt werden
                    if (defNameData.TryGetProperty("serialize", out property))
                    {
                        serialize = true;
                        // Pushed as the innermost entry and popped by RemoveInnermost at the end
                        // of this call, so nested areas see the serialize settings of all
                        // enclosing areas.
                        result = status.SerializationInfoList.AddInnermost((DefinedNameProperty.PropertySerialize)property, dataRow, this.Template.NumberFormatInfo);
                    }
                    if (defNameData.TryGetProperty("sort", out property))
                    {
                        sort = true;
                        // Pushed and popped on the same stack pattern as serialize.
                        result = status.SortCriteriumList.AddInnermost((DefinedNameProperty.PropertySort)property);
                    }

                    // FormulaPlaceholderInfoList des Bereichs hinzufügen
                    if ((result == true) &&
                        (defNameData.GetFormulaPlaceholderInfoList(out childPlaceholderInfoList) == true))
                    {
                        // Makes this area's formula placeholders visible to nested rows; they are
                        // removed again at the end of the call.
                        status.AddFormulaPlaceholderInfoList(childPlaceholderInfoList);
                    }

                    // Row-DataTree des Bereichs anlegen, wenn noch nicht erstellt
                    if ((result == true) &&
                        (rowDataTree.GetRowDataTree(
                            defNameData.Name, status.SerializationInfoList, out destRowDataTree) == false))
                    {
                        // No tree yet exists for this area name under the current serialization
                        // state, so this call creates one and copies the template rows. When such
                        // a tree already exists, it is reused and newRowDataTree stays false, so
                        // this call copies no template rows of its own and only descends into the
                        // children.
                        if ((result = rowDataTree.CreateRowDataTree(
                            defNameData.Name, dataRow, serialize, status.SerializationInfoList,
                            status.SortCriteriumList, out destRowDataTree)) == true)
                        {
                            // From here on, this call owns copying the area's template rows into
                            // destRowDataTree.
                            newRowDataTree = true;

                            // Page-break settings are attached only when the tree is first
                            // created.
                            if (defNameData.TryGetProperty("pagebreak", out property))
                            {
                                destRowDataTree.PageBreakInfo = ((DefinedNameProperty.PropertyPageBreak)property).PageBreakInfo;
                            }
                            if (defNameData.TryGetProperty("firstpagebreak", out property))
                            {
                                destRowDataTree.FirstPageBreakInfo = ((DefinedNameProperty.PropertyFirstPageBreak)property).PageBreakInfo;
                            }
                        }
                    }
                }
            }

            // Worked example: a parent area spans rows 5–10 and a child area spans rows 7–8. The
            // index starts at 5, and rows 5–6 are copied before the child. The child copies rows
            // 7–8 and leaves the index at 9, or jumps to 9 if it creates no tree. Rows 9–10 are
            // then copied below.
            if (export == true && result == true)
            {
                // Templatezeile an den Anfang des Defined-Names verschieben.
                status.TemplateRowIndex = defNameArea.StartRowIndex;

                // Alle verschachtelten Bereiche durchlaufen
                foreach (DefinedNameData childDefNameData in defNameData)
                {
                    // Child areas without an Area are ignored.
                    DefinedNameArea childDefNameArea = childDefNameData?.Area;
                    if (childDefNameArea != null)
                    {
                        // Wenn die DataLevels-Bedingung nicht erfüllt wird, Childs, Rows und DefinedName überspringen
                        if (this.CheckDataLevel(childDefNameData) == false)
                        {
                            // Templatezeile überspringen
                            status.TemplateRowIndex = childDefNameArea.EndRowIndex + 1;
                        }
                        else
                        {
                            // Templatezeile(n) vor Beginn des Childs kopieren
                            if (newRowDataTree == false)
                            {
                                // Zeilenbaum existiert bereits: Templatezeile auf den Anfang des Childs setzen
                                status.TemplateRowIndex = childDefNameArea.StartRowIndex;
                            }
                            else
                            {
                                // Templatezeilen bis zur Zeile vor dem Child exportieren
                                result = this.ExportTemplateRows(dataRow, status, defNameData, childDefNameArea.StartRowIndex - 1, destRowDataTree);
                            }

                            // Child-Defined-Name exportieren
                            if (result == true)
                            {
                                // The child gets the same table and row; when it names another
                                // table, the delegation at the top of this method fetches its
                                // rows.
                                result = this.ExportDefinedNameData(dataTable, dataRow, status, childDefNameData, destRowDataTree);
                            }
                            if (result == false)
                            {
                                // The first failing child stops the remaining children, and the
                                // failure propagates to the caller.
                                break;
                            }
                        }
                    }
                }

                // Restzeilen für DefinedName in das Template kopieren
                if (result == true && newRowDataTree == true)
                {
                    // Copies the area's rows after its last child up to and including its end row.
                    result = this.ExportTemplateRows(dataRow, status, defNameData, defNameArea.EndRowIndex, destRowDataTree);
                }
            }
            // Covers every call that created no tree, whether it reused one, was filtered out or
            // delegated to child rows; the shared index then skips the whole area so the caller
            // continues after it.
            if (result == true && newRowDataTree == false)
            {
                // Templatezeile nach Ende des DefinedNames verschieben.
                status.TemplateRowIndex = defNameArea.EndRowIndex + 1;
            }

            // FormulaPlaceholderInfoList des Bereichs wieder entfernen
            if ((export == true) && (result == true))
            {
                // Pops in the reverse order of the pushes above; when result is false these
                // entries stay in place, and the failure propagates up and ends the export.
                status.RemoveFormulaPlaceholderInfoList(childPlaceholderInfoList);

                if (serialize == true)
                {
                    status.SerializationInfoList.RemoveInnermost();
                }
                if (sort == true)
                {
                    status.SortCriteriumList.RemoveInnermost();
                }
            }
            return result;
        }

        /// <summary>
        /// Überprüfen, ob die Datatable-Property eine passende Filterung auf der angegebenen Datenzeile fordert, 
        /// die ggf. eine eingeschränkte Liste von Childdaten für den zu schachtelnden Defined-Name liefert.
        /// </summary>
        /// <param name="filterDataRow">Aktuelle Zeile, die zur Filterung verwendet wird</param>
        /// <param name="property">Datatable-Property mit ggf. einem oder mehreren passenden Filterausdrücken zur Filterung der verschachtelten Daten.</param>
        /// <param name="rowList">Gefilterte Datensätze zur Verschachtelung</param>
        /// <returns>
        /// true: Filterung aufgrund der Filteranweisungen ausgeführt.
        /// false: Filterung abgebrochen.
        /// </returns>
        private bool GetFilteredDataRowList(DataRow filterDataRow, DefinedNameProperty.PropertyDataTable property, out List<DataRow> rowList)
        {
            // A null list marks failure; the return value is just whether a list was built.
            rowList = null;
            // A missing filter list or missing child table gives false.
            if ((filterDataRow != null) && (property != null) && 
                (property.FilterList != null) && (this.DataSet.Tables.Contains(property.TableName) == true))
            {
                // Starting false means an empty FilterList leaves result false, so no row list is
                // built and false is returned.
                bool result = false;
                DataTable dataTable = this.DataSet.Tables[property.TableName];
                DataNameValueFilterList newFilterList = new DataNameValueFilterList();
                // Each template filter is rebuilt with a concrete value taken from the parent row,
                // keeping its child column and operator.
                foreach (DataNameValueFilter filter in property.FilterList)
                {
                    // sind ein einziger Vergleichswert angegeben und die Spalte in der Tabelle vorhanden?
                    if ((result = (filter.DataNameValueList.Count == 1)) == true)
                    {
                        // The single value of a template filter is read as a column name of the
                        // parent row, not as a literal; a filter with zero or several values
                        // aborts.
                        string valueDataName = filter.DataNameValueList.List[0].Value;
                        // A missing parent column drops an optional filter (result true, nothing
                        // added) and aborts on a required one.
                        if (filterDataRow.Table.Columns.Contains(valueDataName) == true)
                        {
                            // Datenwert interpretieren
                            if ((result = DataNameValueBase.TryGet(filterDataRow[valueDataName], this.Template.NumberFormatInfo, out DataNameValueBase filterValue)) == true)
                            {
                                // auf aktuellen Wert filtern
                                DataNameValueList newNameValueList = new DataNameValueList();
                                // Example: a filter on child column ORDER_ID whose value names
                                // parent column ID becomes, for a parent row with ID 42, a filter
                                // ORDER_ID compared to 42 with the original operator.
                                newNameValueList.Add(filterValue);
                                newFilterList.Add(new DataNameValueFilter(
                                    filter.DataName, newNameValueList, filter.FilterOperator, false));
                            }
                        }
                        else
                        {
                            // wenn die Spalte vorhanden sein muss, Filterung abbrechen
                            result = filter.Optional;
                        }
                    }
                    // A failed interpretation of the parent value or an abort for a required
                    // column stops the loop.
                    if (result == false)
                    {
                        break;
                    }
                }
                // Every row of the child table is tested, so the list keeps the table's row order.
                if (result == true)
                {
                    rowList = new List<DataRow>();
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Die neue Filterliste entspricht einer DataName-Table mit nur einer Zeile
                        if (newFilterList.Match(row, this.Template.NumberFormatInfo) == true)
                        {
                            // Only rows that satisfy all rebuilt filters are added.
                            rowList.Add(row);
                        }
                    }
                }
            }
            // True also for an empty list, meaning filtering worked but nothing matched.
            return (rowList != null);
        }

        /// <summary>
        /// Exportiert eine oder mehrere Template-Zeile(n) in die angegebene Quell-Zeile.
        /// </summary>
        /// <param name="dataRow">Quelldatenzeile, von der die Daten geladen werden sollen.</param>
        /// <param name="status">Exportstatus, der verwendet und verändert wird.</param>
        /// <param name="defNameData">Quell-Defined-Name</param>
        /// <param name="templateEndRowIndex">Letzte zu kopierene Excel-Zeilennummer.</param>
        /// <param name="rowDataTree">Quellzeilenbaum, aus der die Zeilen entnommen werden sollen.</param>
        private bool ExportTemplateRows(DataRow dataRow, Status status, DefinedNameData defNameData, uint templateEndRowIndex, RowDataTree rowDataTree)
        {
            // False when a required argument is null; then no row is added and the index does not
            // move.
            bool result = false;

            DefinedNameArea area = defNameData?.Area;
            if ((dataRow != null) && (status != null) && (rowDataTree != null) && (area != null))
            {
                result = true;
                // Copies the rows from the shared index up to the end row inclusive and leaves the
                // index at the end row plus one; example: index 5 and end 6 copy rows 5 and 6 and
                // leave 7. An index already past the end adds nothing and returns true.
                while ((result == true) && (status.TemplateRowIndex <= templateEndRowIndex))
                {
                    // Collects the placeholder data for this single template row; it travels with
                    // the row into the tree.
                    PlaceholderDataList placeholderList = new PlaceholderDataList(status.TemplateRowIndex);

                    // GetRow is asked for the row at the current index within this area.
                    if (this.Template.GetRow(defNameData, status.TemplateRowIndex, out Row templateRow))
                    {
                        // Every placeholder lookup below is keyed by this sheet and the cell
                        // reference.
                        string sheetName = area.SheetName;

                        // Zähl-Platzhalter in der ersten Zeile des Bereichs
                        if (status.TemplateRowIndex == area.StartRowIndex && PlaceholderCountData.CreatePlaceholderDataList(dataRow, status, this.Template.NumberFormatInfo, out PlaceholderDataList countingPlaceholderList))
                        {
                            // Counting placeholders are added only when the current row is the
                            // area's first row.
                            placeholderList.AddRange(countingPlaceholderList);
                        }

                        // Cells of the row are edited in place before the row is handed to the
                        // tree.
                        foreach (Cell cell in templateRow)
                        {
                            // Passed, together with the sheet name, to the placeholder lookups
                            // below.
                            string cellReference = cell.CellReference.Value;

                            // Gibt es mehrere Platzhalter in einer Zelle?
                            if (ExcelCell.GetCellText(cell, this.Template.SharedStringDictionary, out string cellText) == true)
                            {
                                // Fremde Bereichsnamen nach der Art {cell:EADM.IDCODE@DATAMODELL}
                                if (PlaceholderCellNameData.SubstituteAndCreatePlaceholderDataList(this.Template, dataRow, sheetName, cellReference, cellText, out string newCellText, out PlaceholderDataList cellNameDataList) == true)
                                {
                                    // The next stage works on the text after cell-name
                                    // substitution, so the stages build on one another.
                                    cellText = newCellText;
                                    // Each stage adds its own placeholder data to the row's list.
                                    placeholderList.AddRange(cellNameDataList);
                                }

                                // Eltern-Eltern-... Bereichsnamen der Art {cellParent[2]:EADM.IDCODE@DATAMODELL}
                                if (PlaceholderCellNameParentData.SubstituteAndCreatePlaceholderDataList(this.Template, dataRow, sheetName, cellReference, cellText, out string text, out PlaceholderDataList cellParentNameDataList) == true)
                                {
                                    // Parent cell names are resolved after plain cell names and
                                    // before the data placeholders.
                                    cellText = text;
                                    // Added after the cell-name data collected just above.
                                    placeholderList.AddRange(cellParentNameDataList);
                                }

                                // Normale Daten- und Summe-Platzhalter, sowie {concat}-Platzhalter nach dem aktuellen sheetName
                                if (this.SubstitutePlaceholders(
                                    dataRow, status, sheetName, cellReference, cellText,
                                    out newCellText, out PlaceholderSummandData summandData, out PlaceholderConcatData concatData, out bool isNumeric) == true)
                                {
                                    // Set only when the whole cell text is one numeric value.
                                    if (isNumeric == true)
                                    {
                                        // Zelle als Zahl deklarieren, weil beim Aufsummieren die Addition nun im SummandData realisiert wird
                                        ExcelCell.SetDataType(cell, CellValues.Number);
                                    }

                                    // Present only when the cell consists of a single numeric
                                    // value.
                                    if (summandData != null)
                                    {
                                        // The summand data, when present, joins the row's
                                        // placeholder data.
                                        placeholderList.Add(summandData);
                                    }
                                    // Present when the cell consists of a single non-empty value,
                                    // numeric or not.
                                    if (concatData != null)
                                    {
                                        // The concat data, when present, joins the row's
                                        // placeholder data.
                                        placeholderList.Add(concatData);
                                    }
                                }
                                else
                                {
                                    // Interne Formel im aktuellen sheetName: {formula:min(TOOLDATA.TOOL_DIAMETER;TOOLDATA.TOOLTYPE_ID)}
                                    if (this.Template.PlaceholderInfoCache.Get(sheetName, cellReference, typeof(PlaceholderCalcInfo), out PlaceholderInfoList placeholderInfoList) == true)
                                    {
                                        // Formula, image and chart are checked in this order, and
                                        // only the first kind found for the cell is processed.
                                        PlaceholderDataList calcPlaceholderList = new PlaceholderDataList();
                                        // Each cached formula entry for the cell is tried in turn.
                                        foreach (PlaceholderCalcInfo placeholderInfo in placeholderInfoList)
                                        {
                                            // Prozedur bestimmen, die den Platzhalter durch den Formelausdruck ersetzt
                                            if (PlaceholderCalcData.CreatePlaceholderData(this.Template, dataRow, placeholderInfo, cellReference, out PlaceholderCalcData data) == true)
                                            {
                                                // Only entries for which CreatePlaceholderData
                                                // succeeds are kept.
                                                calcPlaceholderList.Add(data);
                                            }
                                        }
                                        // More than one formula placeholder in the same cell sets
                                        // result false, so the cell text is not rewritten; with
                                        // zero or one, processing goes on.
                                        if ((result = (calcPlaceholderList.Count <= 1)) == true)
                                        {
                                            // The formula data goes with the row into the tree.
                                            placeholderList.AddRange(calcPlaceholderList);
                                            // The cell text is blanked here because the formula
                                            // data travels with the row instead.
                                            newCellText = "";
                                        }
                                    }
                                    // Bild im aktuellen sheetName
                                    else if (this.Template.PlaceholderInfoCache.Get(sheetName, cellReference, typeof(PlaceholderImageInfo), out placeholderInfoList) == true)
                                    {
                                        // Same pattern as formulas: each image entry of the cell
                                        // is turned into placeholder data.
                                        PlaceholderDataList imagePlaceholderList = new PlaceholderDataList();
                                        // Each cached image entry for the cell is tried in turn.
                                        foreach (PlaceholderImageInfo placeholderInfo in placeholderInfoList)
                                        {
                                            // Image-File holen, die den Platzhalter durch den Image-Inhalt ersetzt
                                            if (PlaceholderImageData.CreatePlaceholderData(this.Template, dataRow, placeholderInfo, cellReference, out PlaceholderImageData data) == true)
                                            {
                                                // Only entries for which CreatePlaceholderData
                                                // succeeds are kept.
                                                imagePlaceholderList.Add(data);
                                            }
                                        }
                                        // More than one image in one cell sets result false.
                                        if ((result = (imagePlaceholderList.Count <= 1)) == true)
                                        {
                                            // The image data goes with the row into the tree.
                                            placeholderList.AddRange(imagePlaceholderList);
                                            // Blanked because the image data travels with the row.
                                            newCellText = "";
                                        }
                                    }
                                    // Chart im aktuellen sheetName?
                                    else if (this.Template.PlaceholderInfoCache.Get(sheetName, cellReference, typeof(PlaceholderChartInfo), out placeholderInfoList) == true)
                                    {
                                        // Same pattern again; chart creation also receives the
                                        // sheet name.
                                        PlaceholderDataList chartPlaceholderList = new PlaceholderDataList();
                                        // Each cached chart entry for the cell is tried in turn.
                                        foreach (PlaceholderChartInfo placeholderInfo in placeholderInfoList)
                                        {
                                            // Chart-File holen, die den Platzhalter durch den Image-Inhalt eines Charts ersetzt
                                            if (PlaceholderChartData.CreatePlaceholderData(
                                                this.Template, dataRow, placeholderInfo, sheetName, cellReference, out PlaceholderChartData data) == true)
                                            {
                                                // Only entries for which CreatePlaceholderData
                                                // succeeds are kept.
                                                chartPlaceholderList.Add(data);
                                            }
                                        }
                                        // More than one chart in one cell sets result false.
                                        if ((result = (chartPlaceholderList.Count <= 1)) == true)
                                        {
                                            // The chart data goes with the row into the tree.
                                            placeholderList.AddRange(chartPlaceholderList);
                                            // Blanked because the chart data travels with the row.
                                            newCellText = "";
                                        }
                                    }
                                }
                                // Without formula, image or chart, newCellText still holds what
                                // SubstitutePlaceholders produced, including cell-name
                                // substitutions and removed unmatched text placeholders, and that
                                // text is written back.
                                if (result == true)
                                {
                                    // The text is written through the template's shared string
                                    // dictionary.
                                    ExcelCell.SetCellText(cell, this.Template.SharedStringDictionary, newCellText);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Zum Bilden einer leeren Daten-Zeile, wenn der Template-Bereich unterbrochen wurde.
                        templateRow = new Row() { RowIndex = status.TemplateRowIndex };
                    }

                    // The row's cells now hold the substituted text, and placeholderList holds the
                    // data still to be applied later.
                    if (result == true)
                    {
                        // Adds one row to the tree, linked to the data row and the area.
                        result = rowDataTree.AddRow(templateRow, dataRow, defNameData, placeholderList);
                    }

                    if (result == true)
                    {
                        // The shared index advances only after a successful add, so a failure
                        // leaves it on the failing row.
                        status.TemplateRowIndex += 1;
                    }
                }
            }
            return (result);
        }

        /// <summary>
        /// Überprüfen, ob die DataLevels-Eigenschaft die DataLevels-Eigenschaft des Exports bestätigt
        /// </summary>
        /// <param name="defNameData">Zugehöriger Defined-Name-Data</param>
        private bool CheckDataLevel(DefinedNameData defNameData)
        {
            // A null area is treated as excluded.
            if (defNameData != null)
            {
                // With no export data level set, or an area without a datalevel property, the area
                // is included.
                if ((string.IsNullOrEmpty(this.DataLevel) == false) &&
                    (defNameData.TryGetProperty("datalevel", out DefinedNameProperty.Property property) == true))
                {
                    DefinedNameProperty.PropertyDataLevel propertyDataLevel = property as DefinedNameProperty.PropertyDataLevel;
                    // Example: DataLevel A with area levels A and B gives true; area level B alone
                    // gives false; a property of another type gives false.
                    return (propertyDataLevel != null) && propertyDataLevel.LevelList.Contains(this.DataLevel);
                }
                // Reached when no data level is set or the area has no datalevel property.
                return true;
            }
            // Reached only for a null area.
            return false;
        }

        /// <summary>
        /// Platzhalter im Zelltext in Daten umwandeln.
        /// </summary>
        /// <param name="dataRow">Datenzeile, die zur Ersetzung verwendet wird.</param>
        /// <param name="status">Exportstatus.</param>
        /// <param name="sheetName">Nutzdaten-Tabellenblatt.</param>
        /// <param name="cellReference">Koordinate der Templatezelle.</param>
        /// <param name="cellText">Text aus der Templatezelle, der durch aktuelle Dateninhalt (im Excel-Format) ersetzt werden soll.</param>
        /// <param name="newCellText">[OUT] Ersetzter Text.</param>
        /// <param name="summandData">[OUT] Summiert-Data-Instanz.</param>
        /// <param name="concatData">[OUT] Zusammensetzen-Data-Instanz.</param>
        /// <param name="isNumeric">[OUT] Datenwert ist numerisch</param>
        /// <returns>
        /// true: Es sind Platzhalter vorhanden, die ersetzt wurden.
        /// false: Es waren keine Platzhalter vorhanden, die ersetzt wurden.
        /// </returns>
        public bool SubstitutePlaceholders(
            DataRow dataRow, Status status, string sheetName, string cellReference, string cellText,
            out string newCellText,
            out PlaceholderSummandData summandData, out PlaceholderConcatData concatData, out bool isNumeric)
        {
            // Only counted placeholders decide the return value; removed unmatched text
            // placeholders do not count.
            int placeholderCount = 0;
            // Without any placeholder the out text equals the input, and false is returned.
            newCellText = cellText;
            summandData = null;
            concatData = null;
            isNumeric = false;

            // Gibt es Platzhalter in einer Zelle?
            if ((dataRow != null) && (status != null) && 
                (this.Template.PlaceholderInfoCache.Get(sheetName, cellReference, out PlaceholderInfoList placeholderInfoList) == true))
            {
                // These three remember the last variable placeholder with a non-empty value for
                // the single-value check after the loop.
                bool isPlaceholderNumeric = false;
                string variableValueText = null;
                PlaceholderVariableInfo variablePlaceholderInfo = null;
                // Placeholders are replaced one after another in the order of the cached list.
                foreach (PlaceholderInfo placeholderInfo in placeholderInfoList)
                {
                    // Variable placeholders take their value from a column of the data row.
                    if (placeholderInfo is PlaceholderVariableInfo variableInfo)
                    {
                        // Stays false when neither the row nor the text dictionary supplies a
                        // value, and the placeholder is then removed.
                        bool substituted = false;
                        // A placeholder with an empty data name cannot be resolved and is removed
                        // below.
                        if (string.IsNullOrEmpty(variableInfo.DataName.Value) == false)
                        {
                            // The column must exist and the placeholder's condition must match the
                            // row; otherwise the text dictionary is tried.
                            if ((dataRow.Table.Columns.Contains(variableInfo.DataName.Value) == true) &&
                                (variableInfo.Match(dataRow, this.Template.NumberFormatInfo) == true))
                            {
                                // Formatted with the placeholder's own number format, not the
                                // template's.
                                if (Util.ValueToString(dataRow[variableInfo.DataName.Value], variableInfo.NumberFormatInfo, out string dataText) == true)
                                {
                                    // In den Text für die aktuelle Zelle wird der umformatierte Dateninhalt eingesetzt.
                                    substituted = true;
                                    // Replace swaps every occurrence of this placeholder in the
                                    // cell.
                                    newCellText = newCellText.Replace(variableInfo.Placeholder, dataText);
                                    // An empty value is substituted but not remembered, so it
                                    // never triggers the single-value case.
                                    if (string.IsNullOrEmpty(dataText) == false)
                                    {
                                        variableValueText = dataText;
                                        variablePlaceholderInfo = variableInfo;
                                        // Whether the value is numeric is taken from the runtime
                                        // type of the column value.
                                        isPlaceholderNumeric = Util.IsNumeric(dataRow[variableInfo.DataName.Value].GetType());
                                    }
                                }
                            }
                            else if (this.PlaceholderTextDictionary.ContainsKey(variableInfo.DataName.Value) == true)
                            {
                                // Die Platzhaltervariable im Bezeichner wird ausgetauscht, falls sie im Dict der Textvariablen vorkommt
                                string text = this.PlaceholderTextDictionary[variableInfo.DataName.Value];
                                newCellText = newCellText.Replace(variableInfo.Placeholder, text);
                                substituted = true;
                            }
                        }
                        if (substituted == false)
                        {
                            // Wenn kein Datenwert für den Platzhalter gefunden wurde, wird der Platzhalter mit "" ersetzt
                            newCellText = newCellText.Replace(variableInfo.Placeholder, "");
                        }
                        // Every variable placeholder counts, including one replaced by an empty
                        // string.
                        placeholderCount += 1;
                    }
                    else if (placeholderInfo is PlaceholderTextInfo textInfo)
                    {
                        // Text placeholders are conditional: a match inserts their text and
                        // counts, a failed match removes them and does not count.
                        if (textInfo.Match(dataRow, this.Template.NumberFormatInfo) == true)
                        {
                            // Replaces the placeholder with the placeholder's fixed Text.
                            newCellText = newCellText.Replace(placeholderInfo.Placeholder, textInfo.Text);
                            // Counted only when its condition matched.
                            placeholderCount += 1;
                        }
                        else
                        {
                            // Die Platzhalterinstanz komplett ersetzen, wenn der Textbedingung nicht entsprochen wird.
                            newCellText = newCellText.Replace(textInfo.Placeholder, "");
                        }
                    }
                }

                // Für Summen-Platzhalter und Zusammensetzen-Platzhalter: Zelltext, der nur aus dem Datenwert eines Platzhalters besteht.
                if ((variableValueText != null) &&
                    (variablePlaceholderInfo != null) &&
                    (string.IsNullOrEmpty(variableValueText) == false) && (newCellText == variableValueText))
                {
                    // Reached only when the whole cell text equals one non-empty variable value.
                    // Example: a cell holding just a placeholder whose value is 12.5 yields text
                    // 12.5, which equals the value and creates the summand and concat data; a cell
                    // reading Total: 12.5 does not.
                    if (isPlaceholderNumeric == true)
                    {
                        // Datenwert ist eine Zahl

                        // Zelle als Zahl deklarieren
                        isNumeric = true;

                        // SummandData
                        PlaceholderSummandData.CreatePlaceholderData(
                            dataRow, status, variablePlaceholderInfo, cellReference, out summandData);
                    }

                    // ConcatData
                    PlaceholderConcatData.CreatePlaceholderData(
                        dataRow, status, variablePlaceholderInfo, cellReference, out concatData);
                }
            }
            // True when at least one variable placeholder or matched text placeholder was found.
            return placeholderCount > 0;
        }

        /// <summary>
        /// Header und Footer setzen.
        /// </summary>
        /// <param name="filePath">Dateiname des Templates mit Pfad.</param>
        /// <param name="sheetName">Name des aus dem Template zu importierenden Arbeitsblattes.</param>
        public void SetHeaderFooter(string filePath, string sheetName)
        {
            // Invalid input or a missing file is ignored silently, leaving earlier settings in
            // place.
            if (!string.IsNullOrEmpty(filePath) && 
                !string.IsNullOrEmpty(sheetName) && File.Exists(filePath))
            {
                // The source is only remembered here; it is read later during CreateExcel.
                this.HeaderFooterFilePath = filePath;
                // The sheet is looked up by name at import time.
                this.HeaderFooterSheetName = sheetName;
            }
        }

        /// <summary>
        /// Header/Footer-Bilder importieren und Header/Footer-Platzhalter im Dokument ersetzen.
        /// </summary>
        /// <returns>true: Header-/Footer-Bilder verarbeitet, false: Fehler beim Import.</returns>
        private bool ProcessHeaderFooter()
        {
            // Images are imported before the text placeholders are replaced; CreateExcel does not
            // use the returned value.
            bool result = this.ImportDrawingHeaderFooter();
            // Runs even when the image import failed, and also covers header/footer text that came
            // from the template itself.
            this.SubstituteHeaderFooterPlaceholders();
            // Reports only the outcome of the image import.
            return result;
        }

        /// <summary>
        /// Header- und Footer-Texte sowie Seitenränder importieren.
        /// </summary>
        /// <returns>true: Header importiert, false: Keine Header-Werte importiert.</returns>
        private bool ImportHeaderFooter()
        {
            // With no source configured there is nothing to do, and true is returned.
            bool result = true;
            // Both the path and the sheet name must be set, as SetHeaderFooter ensures.
            if (!string.IsNullOrEmpty(this.HeaderFooterFilePath) && 
                !string.IsNullOrEmpty(this.HeaderFooterSheetName))
            {
                // The file may have vanished since SetHeaderFooter checked it, so existence is
                // tested again.
                if ((result = File.Exists(this.HeaderFooterFilePath)) == true)
                {
                    // Exceptions while reading the source workbook are logged and give false.
                    try
                    {
                        // The source workbook is opened read-only.
                        using (SpreadsheetDocument document = SpreadsheetDocument.Open(this.HeaderFooterFilePath, false))
                        {
                            // Existing headers and footers of the output are cleared only when the
                            // source sheet is found.
                            if ((result = ExcelWorkbookPart.GetWorksheet(
                                document.WorkbookPart, this.HeaderFooterSheetName, out Worksheet mainWorksheet)) == true)
                            {
                                // Alle HeaderFooter aus der aktuellen Datei löschen
                                ExcelWorkbookPart.ClearHeaderFooters(this.Template.WorkbookPart);

                                // Kopieren Header und Footer aus der Mainsheet des Quelldokuments in die Zieldokumentes
                                if ((this.Template.GetWorksheetList(out List<Worksheet> destinationWorksheets) == true) &&
                                    (ExcelWorksheet.GetHeaderFooterList(mainWorksheet, out List<HeaderFooter> headerFooterList) == true))
                                {
                                    // Every worksheet of the output receives the same margins and
                                    // headers/footers.
                                    foreach (Worksheet destinationWorksheet in destinationWorksheets)
                                    {
                                        // A sheet whose margins cannot be copied gets no header or
                                        // footer.
                                        if (ExcelWorksheet.CopyPageMarginsFrom(destinationWorksheet, mainWorksheet, true, false) == true)
                                        {
                                            foreach (HeaderFooter headerFooter in headerFooterList)
                                            {
                                                // Only the leaf text elements are cloned into the
                                                // new element; attributes on the source HeaderFooter
                                                // element are not carried over.
                                                HeaderFooter newHeaderFooter = new HeaderFooter();
                                                // The leaf text elements of the source header/footer
                                                // are copied one by one.
                                                foreach (OpenXmlLeafTextElement element in headerFooter.Descendants<OpenXmlLeafTextElement>())
                                                {
                                                    // Each element is cloned before appending, because
                                                    // an element belonging to the source document cannot
                                                    // be attached to the output as well.
                                                    newHeaderFooter.AppendChild((OpenXmlLeafTextElement)element.Clone());
                                                }
                                                // The new element is appended as the last child of
                                                // the worksheet.
                                                destinationWorksheet.AppendChild(newHeaderFooter);
                                            }
                                        }
                                    }
                                }
                            }
                            else 
                            { 
                                // Reports the missing sheet through HandleError, honoring
                                // ShowErrors.
                                Util.HandleError(string.Format(TrtMsg.TranslateText("CAD#12232#Excel-Template '{0}' hat kein Arbeitsblatt '{1}'!"), this.HeaderFooterFilePath, this.HeaderFooterSheetName), this.ShowErrors);
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        // Any exception while reading the source turns the result into false.
                        result = false;
                        // The exception is logged and not passed on.
                        AppLogging.LogException(error);
                    }
                }
                else
                {
                    // Reports the missing source file through HandleError, honoring ShowErrors.
                    Util.HandleError(string.Format(TrtMsg.TranslateText("CAD#12233#Excel-Template '{0}' existiert nicht!"), this.HeaderFooterFilePath), this.ShowErrors);
                }
            }
            // True when nothing was configured or the import succeeded.
            return (result);
        }

        /// <summary>
        /// Bilder im Header und Footer importieren.
        /// </summary>
        /// <returns>true: Header importiert, false: Keine Header-Werte importiert.</returns>
        private bool ImportDrawingHeaderFooter()
        {
            // Same guards and result rules as ImportHeaderFooter, applied to header/footer
            // drawings.
            bool result = true;
            // Both the path and the sheet name must be set.
            if (!string.IsNullOrEmpty(this.HeaderFooterFilePath) && 
                !string.IsNullOrEmpty(this.HeaderFooterSheetName))
            {
                // The file's existence is checked again at this point.
                if ((result = File.Exists(this.HeaderFooterFilePath)) == true)
                {
                    // Exceptions while reading the source are logged and give false.
                    try
                    {
                        // Opened read-only, a second time after ImportHeaderFooter.
                        using (SpreadsheetDocument document = SpreadsheetDocument.Open(this.HeaderFooterFilePath, false))
                        {
                            // The source sheet must also have a WorksheetPart, because the drawing
                            // ids are resolved against it.
                            if ((result = ExcelWorkbookPart.GetWorksheet(
                                document.WorkbookPart, this.HeaderFooterSheetName, out Worksheet mainWorksheet) && 
                                (mainWorksheet.WorksheetPart != null)) == true)
                            {
                                // Relationship ids in LegacyDrawingHeaderFooter are resolved
                                // against this part.
                                WorksheetPart worksheetPart = mainWorksheet.WorksheetPart;

                                // Alle HeaderFooter-DrawingParts aus der aktuellen Datei löschen
                                ExcelWorkbookPart.ClearDrawingHeaderFooters(this.Template.WorkbookPart);

                                // Kopieren Header- und Footer-Bilder aus der Mainsheet des Quelldokuments in die Zieldokumentes
                                if (ExcelWorksheet.GetDrawingHeaderFooterList(mainWorksheet, out List<LegacyDrawingHeaderFooter> drawingHeaderFooterList) == true)
                                {
                                    // Each drawing reference of the source sheet is handled
                                    // separately.
                                    foreach (LegacyDrawingHeaderFooter drawingHeaderFooter in drawingHeaderFooterList)
                                    {
                                        // References that do not resolve to a VML drawing part are
                                        // passed over.
                                        if ((worksheetPart.GetPartById(drawingHeaderFooter.Id.Value) is VmlDrawingPart drawingPart) == true)
                                        {
                                            // Kopieren Header und Footer aus der Mainsheet des Quelldokuments in die Ziel-Worksheets des Zieldokumentes
                                            if ((this.Template.GetWorksheetList(out List<Worksheet> destinationWorksheets) == true))
                                            {
                                                // Every output worksheet receives its own reference
                                                // to the drawing.
                                                foreach (Worksheet destinationWorksheet in destinationWorksheets)
                                                {
                                                    // A sheet without a WorksheetPart, or one where no
                                                    // new id can be obtained, is left without the
                                                    // drawing.
                                                    if ((destinationWorksheet.WorksheetPart != null) && 
                                                        this.Template.GetNewPartId("rId", out string newPartId) == true)
                                                    {
                                                        // Drawing-Part aus dem Original übernehmen
                                                        VmlDrawingPart newVmlDrawingPart = destinationWorksheet.WorksheetPart.AddPart(drawingPart);

                                                        // Neue Id für den Part vergeben
                                                        destinationWorksheet.WorksheetPart.ChangeIdOfPart(newVmlDrawingPart, newPartId);

                                                        // Verweis aus dem Original kopieren und auf die neue Id setzen
                                                        LegacyDrawingHeaderFooter newDrawingHeaderFooter = (LegacyDrawingHeaderFooter)drawingHeaderFooter.Clone();
                                                        // The cloned reference gets the new id so that it
                                                        // points to the part added to this worksheet.
                                                        newDrawingHeaderFooter.Id = newPartId;

                                                        // Worksheet mit dem Verweis verbinden
                                                        destinationWorksheet.AppendChild(newDrawingHeaderFooter);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Same error report as in ImportHeaderFooter when the sheet is
                                // missing.
                                Util.HandleError(string.Format(TrtMsg.TranslateText("CAD#12232#Excel-Template '{0}' hat kein Arbeitsblatt '{1}'!"), this.HeaderFooterFilePath, this.HeaderFooterSheetName), this.ShowErrors);
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        // Any exception turns the result into false.
                        result = false;
                        // The exception is logged and not passed on.
                        AppLogging.LogException(error);
                    }
                }
                else
                {
                    // Reports the missing source file through HandleError.
                    Util.HandleError(string.Format(TrtMsg.TranslateText("CAD#12233#Excel-Template '{0}' existiert nicht!"), this.HeaderFooterFilePath), this.ShowErrors);
                }
            }
            // True when nothing was configured or every step succeeded.
            return (result);
        }

        /// <summary>
        /// Platzhalter im Header- und Footer-Text ersetzen.
        /// </summary>
        public void SubstituteHeaderFooterPlaceholders()
        {
            // Works on every worksheet of the output after the data export.
            if (this.Template.GetWorksheetList(out List<Worksheet> destinationWorksheets) == true)
            {
                // Each worksheet is handled on its own.
                foreach (Worksheet destinationWorksheet in destinationWorksheets)
                {
                    // Sheets without headers or footers are passed over.
                    if (ExcelWorksheet.GetHeaderFooterList(destinationWorksheet, out List<HeaderFooter> headerFooterList) == true)
                    {
                        // Covers every header/footer element of the sheet.
                        foreach (HeaderFooter headerFooter in headerFooterList)
                        {
                            // Placeholders are replaced in every leaf text element.
                            foreach (OpenXmlLeafTextElement element in headerFooter.Descendants<OpenXmlLeafTextElement>())
                            {
                                // Each element is rewritten in place.
                                this.SubstituteTextElementPlaceholders(element);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Textelement ggf. mit Platzhaltern anpassen.
        /// </summary>
        private void SubstituteTextElementPlaceholders(OpenXmlLeafTextElement textElement)
        {
            // Empty text and text without placeholders are left unchanged.
            if ((textElement != null) && (string.IsNullOrEmpty(textElement.Text) == false) && 
                (PlaceholderParser.GetPlaceholderList(textElement.Text, out List<string> placeholderList) == true))
            {
                // Both parsers are created for each element and interpret the placeholders found
                // in its text.
                PlaceholderVariableParser variablePlaceholderParser = new PlaceholderVariableParser(this.Template);
                // Used for any placeholder that is not a variable placeholder.
                PlaceholderTextParser textParser = new PlaceholderTextParser(this.Template);

                // Placeholders are replaced one after another in the order they were found in the
                // text.
                foreach (string placeholderData in placeholderList)
                {
                    // No data row exists here, so a variable placeholder can only be filled from
                    // PlaceholderTextDictionary.
                    if (variablePlaceholderParser.IsPlaceholder(placeholderData) == true)
                    {
                        // An unknown variable name leaves the placeholder in the text, unlike in
                        // cells, where it is removed.
                        if (variablePlaceholderParser.GetPlaceholderText(placeholderData, out string variableText) == true &&
                            this.PlaceholderTextDictionary.ContainsKey(variableText) == true)
                        {
                            // Replace swaps every occurrence of the placeholder.
                            textElement.Text = textElement.Text.Replace(placeholderData, this.PlaceholderTextDictionary[variableText]);
                        }
                    }
                    else
                    {
                        // Textstring ersetzen
                        if (textParser.CreatePlaceholderInfo(placeholderData, this.Template.NumberFormatInfo, out PlaceholderInfo textInfo) == true)
                        {
                            // No condition is checked against data here; the placeholder is always
                            // replaced by the info's Text.
                            textElement.Text = textElement.Text.Replace(placeholderData, ((PlaceholderTextInfo)textInfo).Text);
                        }
                    }
                }
            }
        }
    }
}
