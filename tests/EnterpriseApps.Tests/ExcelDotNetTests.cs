/*
 * Tests for ExcelDotNet's export classes. Each test builds a template workbook with MakeWorkbook,
 * in which cell texts are shared strings and optional defined names mark ranges. It passes the
 * template and in-memory DataTable or DataSet data to ExportTemplate, ExportTemplateTable or
 * ExportDataSet. The output is then reopened with the Open XML SDK and compared either as cell
 * text from ReadCells or by inspecting drawings and charts. In the ExportTemplate tests, a
 * "settings" defined name points at lines such as "name:datatable=Table|Child=Parent" that bind
 * the other named ranges to tables, and the bracketed cell texts are placeholders the export fills
 * in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using ExcelDotNet;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class ExcelDotNetTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so tests running at the same time
        /// never share a file; nothing deletes the files afterwards.
        /// </summary>
        static string TempFile(string name) => Path.Combine(Path.GetTempPath(), "excel_" + Guid.NewGuid().ToString("N") + "_" + name);

        /// <summary>Writes a small template: sheets of "A1"=text cells (shared strings), defined names, A4 page.</summary>
        internal static string MakeWorkbook(string path, Dictionary<string, Dictionary<string, string>> sheets, Dictionary<string, string> definedNames = null)
        {
            // Disposing the document at the end of the using block writes the package out, so the
            // path is returned only after the file is complete.
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook(new Sheets());
                // sst and strings are kept in step: a text's index in strings is its position in
                // the table, and that position is what a shared-string cell stores as its value.
                var sst = new SharedStringTable();
                var strings = new List<string>();
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = sst;
                // A minimal stylesheet with one font, fill, border and cell format, each Count
                // matching its single element.
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(
                    new Fonts(new Font(new FontSize { Val = 11 }, new FontName { Val = "Arial" })) { Count = 1 },
                    new Fills(new Fill(new PatternFill { PatternType = PatternValues.None })) { Count = 1 },
                    new Borders(new Border()) { Count = 1 },
                    new CellFormats(new CellFormat()) { Count = 1 });
                uint id = 1;
                foreach (var sheet in sheets)
                {
                    var ws = wb.AddNewPart<WorksheetPart>();
                    var data = new SheetData();
                    // Cells are grouped by row number and rows are added in ascending order,
                    // because SheetData holds rows in order.
                    foreach (var row in sheet.Value.GroupBy(c => RowOf(c.Key)).OrderBy(g => g.Key))
                    {
                        var r = new Row { RowIndex = row.Key };
                        // Ordering by reference length first puts B1 before AA1, whereas plain
                        // text order would put AA1 first; this keeps one- and two-letter columns
                        // in order.
                        foreach (var c in row.OrderBy(c => c.Key.Length).ThenBy(c => c.Key))
                        {
                            // Repeated texts reuse one entry.
                            // ExportTableReadsTemplateWithRepeatedSharedString adds a duplicate
                            // entry later, on purpose.
                            if (!strings.Contains(c.Value))
                            {
                                strings.Add(c.Value);
                                sst.AppendChild(new SharedStringItem(new Text(c.Value)));
                            }
                            r.AppendChild(new Cell { CellReference = c.Key, DataType = CellValues.SharedString, CellValue = new CellValue(strings.IndexOf(c.Value).ToString()) });
                        }
                        data.AppendChild(r);
                    }
                    ws.Worksheet = new Worksheet(new SheetFormatProperties { DefaultRowHeight = 15, BaseColumnWidth = 10 }, data,
                        new PageMargins { Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3 },
                        new PageSetup { PaperSize = 9 });
                    // Id is the relationship id that links the sheet entry to its worksheet part;
                    // SheetId counts up from 1.
                    wb.Workbook.Sheets.AppendChild(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = id++, Name = sheet.Key });
                }
                if (definedNames != null)
                {
                    wb.Workbook.AppendChild(new DefinedNames(definedNames.Select(d => new DefinedName { Name = d.Key, Text = d.Value })));
                }
            }
            return path;
        }

        /// <summary>
        /// The letters are skipped and the rest is parsed: "AB12" gives 12. A reference with no
        /// digits makes uint.Parse throw.
        /// </summary>
        static uint RowOf(string reference) => uint.Parse(new string(reference.SkipWhile(char.IsLetter).ToArray()));

        /// <summary>Cell texts of one sheet of a produced workbook, shared strings resolved.</summary>
        static Dictionary<string, string> ReadCells(string path, string sheetName)
        {
            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                var wb = doc.WorkbookPart;
                // The list holds the shared string texts in table order, so a shared-string cell's
                // value is an index into it.
                var sst = wb.SharedStringTablePart?.SharedStringTable.Elements<SharedStringItem>().Select(i => i.InnerText).ToList();
                var sheet = wb.Workbook.Sheets.Elements<Sheet>().First(s => s.Name == sheetName);
                var ws = (WorksheetPart)wb.GetPartById(sheet.Id);
                // Cells with neither a value nor a formula are left out, and formula text wins
                // over the stored value. ToDictionary throws if a reference appears twice.
                return ws.Worksheet.Descendants<Cell>().Where(c => c.CellValue != null || c.CellFormula != null).ToDictionary(c => c.CellReference.Value,
                    c => c.CellFormula != null ? c.CellFormula.Text : c.DataType?.Value == CellValues.SharedString ? sst[int.Parse(c.CellValue.Text)] : c.CellValue.Text);
            }
        }

        static DataTable Rooms()
        {
            var t = new DataTable("Rooms");
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Area", typeof(double));
            t.Rows.Add("Kitchen", 12.5);
            t.Rows.Add("Hall", 30.25);
            return t;
        }

        /// <summary>
        /// Project 7 owns Kitchen, Hall and Bath; Garage belongs to project 8, so any range related
        /// by ProjectId=Id leaves it out. Kitchen and Bath are the "Wet" rooms.
        /// </summary>
        static DataSet ProjectData()
        {
            var ds = new DataSet();
            var project = ds.Tables.Add("Project");
            project.Columns.Add("Id", typeof(int));
            project.Columns.Add("Name", typeof(string));
            project.Rows.Add(7, "School");
            var rooms = ds.Tables.Add("Rooms");
            rooms.Columns.Add("ProjectId", typeof(int));
            rooms.Columns.Add("Name", typeof(string));
            rooms.Columns.Add("Type", typeof(string));
            rooms.Columns.Add("Area", typeof(double));
            rooms.Rows.Add(7, "Kitchen", "Wet", 12.5);
            rooms.Rows.Add(7, "Hall", "Dry", 30.25);
            rooms.Rows.Add(8, "Garage", "Dry", 20.0);
            rooms.Rows.Add(7, "Bath", "Wet", 6.0);
            return ds;
        }

        [Fact]
        public void CreateExcelFillsTemplateFromDataSet()
        {
            // In the settings, report reads Project, and rooms and wet read Rooms related by
            // ProjectId=Id. rooms is sorted by Area descending, wet is filtered to Type=Wet, and
            // detail is given data level Detail. The defined names place rooms on row 3, wet on
            // row 5 and detail on row 6 inside report.
            string template = MakeWorkbook(TempFile("template.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["Report"] = new Dictionary<string, string>
                {
                    ["A1"] = "[REPORT_TITLE]", ["B1"] = "[Name]",
                    ["A2"] = "Room", ["B2"] = "Area",
                    ["A3"] = "[Name]", ["B3"] = "[$area][Area(1)]", ["C3"] = "[=$area*2]", ["D3"] = "[=Area+1]",
                    ["A4"] = "[\"Total\"]", ["B4"] = "[sum:Area]", ["C4"] = "[count:Type]", ["D4"] = "[concat:Name]",
                    ["A5"] = "[Name]",
                    ["A6"] = "[Name]",
                },
                ["Settings"] = new Dictionary<string, string>
                {
                    ["A1"] = "report:datatable=Project",
                    ["A2"] = "rooms:datatable=Rooms|ProjectId=Id",
                    ["A3"] = "rooms:sort=Area desc",
                    ["A4"] = "wet:datatable=Rooms|ProjectId=Id",
                    ["A5"] = "wet|Type=Wet",
                    ["A6"] = "detail:datalevel=Detail",
                    ["A7"] = "report:serialize=Id",
                    ["A8"] = "rooms:serialize=Name",
                    ["A9"] = "wet:serialize=Name",
                }
            }, new Dictionary<string, string>
            {
                ["report"] = "Report!$A$1:$D$6", ["rooms"] = "Report!$A$3:$D$3", ["wet"] = "Report!$A$5:$C$5",
                ["detail"] = "Report!$A$6:$C$6", ["settings"] = "Settings!$A$1:$A$9",
            });
            // A second workbook supplies the header, footer and a top margin of 1.5. The asserts
            // after the export expect these in the output, with the placeholders filled.
            string headerFooter = MakeWorkbook(TempFile("headerfooter.xlsx"), new Dictionary<string, Dictionary<string, string>> { ["HeaderFooter"] = new Dictionary<string, string>() });
            using (var doc = SpreadsheetDocument.Open(headerFooter, true))
            {
                var ws = doc.WorkbookPart.WorksheetParts.First().Worksheet;
                ws.GetFirstChild<PageMargins>().Top = 1.5;
                // &C and &L place text in the centre and left sections and &P inserts the page
                // number; the bracketed parts are placeholders.
                ws.AppendChild(new HeaderFooter(new OddHeader("&C[REPORT_TITLE]"), new OddFooter("&L[\"Page\"] &P")));
            }
            string output = TempFile("report.xlsx");
            // The export runs at level Summary, so the detail range (level Detail) produces no
            // rows; that is why A9 must be absent.
            var export = new ExportTemplate { DataLevel = "Summary" };
            export.PlaceholderTextDictionary.SetText("REPORT_TITLE", "Rooms");
            // Two digits is the default, but Area(1) in B3 overrides it to one: 30.25 is written
            // as 30.2 and 6 as 6.0.
            export.SetDecimalDigits(2);
            export.SetHeaderFooter(headerFooter, "HeaderFooter");

            // CreateExcel reports success with true; CreateExcelFailsWhenTemplateTableIsMissing
            // expects false for a missing table.
            Assert.True(export.CreateExcel(ProjectData(), template, output));

            var cells = ReadCells(output, "Report");
            // rooms of project 7 sorted by area, descending; "wet" keeps only Type=Wet; "detail" is of another data level
            var expected = new Dictionary<string, string>
            {
                ["A1"] = "Rooms", ["B1"] = "School", ["A2"] = "Room",
                ["A3"] = "Hall", ["B3"] = "30.2", ["C3"] = "=B3*2", ["D3"] = "=30.25+1",
                ["A4"] = "Kitchen", ["B4"] = "12.5", ["C4"] = "=B4*2",
                ["A5"] = "Bath", ["B5"] = "6.0",
                ["A6"] = "Total", ["B6"] = "=SUM(B3:B5)", ["C6"] = "2", ["D6"] = "=CONCATENATE(B1,A3,A4,A5)",
                ["A7"] = "Kitchen", ["A8"] = "Bath",
            };
            // Only the expected references are compared, and a missing cell maps to null so a
            // failure shows which one is absent. The three room rows push the totals row from 4 to
            // 6 and the wet rows to 7 and 8.
            Assert.Equal(expected, expected.Keys.ToDictionary(k => k, k => cells.TryGetValue(k, out var v) ? v : null));
            Assert.DoesNotContain("A9", cells.Keys);
            using (var doc = SpreadsheetDocument.Open(output, false))
            {
                // The first worksheet part that contains any cell is checked for the copied
                // header, footer and margin.
                var ws = doc.WorkbookPart.WorksheetParts.First(p => p.Worksheet.Descendants<Cell>().Any()).Worksheet;
                // [REPORT_TITLE] is replaced by the text set earlier, and the quoted literal
                // "Page" loses its brackets and quotes.
                Assert.Equal("&CRooms", ws.GetFirstChild<HeaderFooter>().OddHeader.Text);
                Assert.Equal("&LPage &P", ws.GetFirstChild<HeaderFooter>().OddFooter.Text);
                Assert.Equal(1.5, ws.GetFirstChild<PageMargins>().Top.Value);
            }
        }

        [Fact]
        public void CreateExcelInsertsPictureAndCharts()
        {
            // Every chart takes its categories from the $room column and its values from the $area
            // column. Only the Bar chart gives a fourth field, Areas, which becomes its title.
            string template = MakeWorkbook(TempFile("charts.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["Chart"] = new Dictionary<string, string>
                {
                    ["A1"] = "[img:Logo#2x3]",
                    ["A2"] = "[$room][Name]", ["B2"] = "[$area][Area]",
                    ["A3"] = "[chart:Bar#3x5;$room=$area;;Areas]", ["E3"] = "[chart:Column#3x5;$room=$area]",
                    ["I3"] = "[chart:Pie#3x5;$room=$area]", ["M3"] = "[chart:Line#3x5;$room=$area]",
                },
                ["Settings"] = new Dictionary<string, string>
                {
                    ["A1"] = "report:datatable=Project", ["A2"] = "report:serialize=Id",
                    ["A3"] = "rooms:datatable=Rooms|ProjectId=Id", ["A4"] = "rooms:serialize=Name",
                }
            }, new Dictionary<string, string>
            {
                ["report"] = "Chart!$A$1:$P$3", ["rooms"] = "Chart!$A$2:$P$2", ["settings"] = "Settings!$A$1:$A$4",
            });
            var data = ProjectData();
            // The image placeholder reads the Logo column, so the Project table gets an Image
            // column holding a blank bitmap.
            data.Tables["Project"].Columns.Add("Logo", typeof(System.Drawing.Image));
            data.Tables["Project"].Rows[0]["Logo"] = new System.Drawing.Bitmap(40, 20);
            string output = TempFile("charts_out.xlsx");

            Assert.True(new ExportTemplate().CreateExcel(data, template, output));

            using (var doc = SpreadsheetDocument.Open(output, false))
            {
                // Single asserts that exactly one worksheet carries drawings: the picture and all
                // four charts.
                var drawings = doc.WorkbookPart.WorksheetParts.Single(p => p.DrawingsPart != null).DrawingsPart;
                Assert.Single(drawings.ImageParts);
                var charts = drawings.ChartParts.Select(p => p.ChartSpace).ToList();
                // Bar and column charts are told apart by their bar direction; pie and line charts
                // have none, so their chart element decides the kind.
                var kinds = charts.Select(c => c.Descendants<C.BarDirection>().FirstOrDefault()?.Val.Value.ToString()
                    ?? (c.Descendants<C.PieChart>().Any() ? "Pie" : c.Descendants<C.LineChart>().Any() ? "Line" : null));
                Assert.Equal(new[] { "Bar", "Column", "Line", "Pie" }, kinds.OrderBy(k => k));
                foreach (var chart in charts)
                {
                    // The three room rows expand into rows 2 to 4, so each chart must cover that
                    // whole range.
                    Assert.Equal("'Chart'!$A$2:$A$4", chart.Descendants<C.CategoryAxisData>().Single().InnerText);
                    Assert.Equal("'Chart'!$B$2:$B$4", chart.Descendants<C.Values>().Single().InnerText);
                }
                Assert.Equal("Areas", charts.Single(c => c.Descendants<C.Title>().Any()).Descendants<C.Title>().Single().InnerText);
            }
        }

        [Fact]
        public void CreateExcelWritesSchemaValidCharts()
        {
            // The third chart field lists options, here both gridline kinds; a doughnut chart is
            // added to the kinds covered.
            string template = MakeWorkbook(TempFile("validcharts.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["Chart"] = new Dictionary<string, string>
                {
                    ["A2"] = "[$room][Name]", ["B2"] = "[$area][Area]",
                    ["A3"] = "[chart:Column#3x5;$room=$area;MajorGridlines,MinorGridlines]", ["E3"] = "[chart:Line#3x5;$room=$area]",
                    ["I3"] = "[chart:Pie#3x5;$room=$area]", ["M3"] = "[chart:Doughnut#3x5;$room=$area]",
                },
                ["Settings"] = new Dictionary<string, string>
                {
                    ["A1"] = "report:datatable=Project", ["A2"] = "report:serialize=Id",
                    ["A3"] = "rooms:datatable=Rooms|ProjectId=Id", ["A4"] = "rooms:serialize=Name",
                }
            }, new Dictionary<string, string>
            {
                ["report"] = "Chart!$A$1:$P$3", ["rooms"] = "Chart!$A$2:$P$2", ["settings"] = "Settings!$A$1:$A$4",
            });
            string output = TempFile("validcharts_out.xlsx");

            Assert.True(new ExportTemplate().CreateExcel(ProjectData(), template, output));

            using (var doc = SpreadsheetDocument.Open(output, false))
            {
                var chartParts = doc.WorkbookPart.WorksheetParts.Single(p => p.DrawingsPart != null).DrawingsPart.ChartParts.ToList();
                Assert.Equal(4, chartParts.Count);
                var validator = new DocumentFormat.OpenXml.Validation.OpenXmlValidator();
                // Each validation error becomes an XPath and its description, so a failing assert
                // shows where the chart XML breaks the schema.
                Assert.Empty(chartParts.SelectMany(p => validator.Validate(p)).Select(e => e.Path?.XPath + ": " + e.Description));
            }
        }

        [Fact]
        public void CreateExcelTotalsAndFiltersWithDefaultDigits()
        {
            // rooms has no sort and sits on row 1, so the rooms come in table order. The totals
            // row, with a count filtered to Name=Bath, moves to row 4, and wet moves to row 5.
            string template = MakeWorkbook(TempFile("totals.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["Report"] = new Dictionary<string, string>
                {
                    ["A1"] = "[Name]", ["B1"] = "[Area]",
                    ["A2"] = "[sum:Area]", ["B2"] = "[count:Type|Name=Bath]",
                    ["A3"] = "[Name]",
                },
                ["Settings"] = new Dictionary<string, string>
                {
                    ["A1"] = "report:datatable=Project", ["A2"] = "report:serialize=Id",
                    ["A3"] = "rooms:datatable=Rooms|ProjectId=Id", ["A4"] = "rooms:serialize=Name",
                    ["A5"] = "wet:datatable=Rooms|ProjectId=Id", ["A6"] = "wet|Type=Wet||Name=Bath", ["A7"] = "wet:serialize=Name",
                }
            }, new Dictionary<string, string>
            {
                ["report"] = "Report!$A$1:$B$3", ["rooms"] = "Report!$A$1:$B$1", ["wet"] = "Report!$A$3:$B$3", ["settings"] = "Settings!$A$1:$A$7",
            });
            string output = TempFile("totals_out.xlsx");

            // no SetDecimalDigits: values are written unrounded
            Assert.True(new ExportTemplate().CreateExcel(ProjectData(), template, output));

            var cells = ReadCells(output, "Report");
            // Bath is the only room named Bath, though Kitchen came first with the same type; "wet" skips the empty filter list
            var expected = new Dictionary<string, string>
            {
                ["A1"] = "Kitchen", ["B1"] = "12.5", ["A2"] = "Hall", ["B2"] = "30.25", ["A3"] = "Bath", ["B3"] = "6",
                ["A4"] = "=SUM(B1:B3)", ["B4"] = "1", ["A5"] = "Bath",
            };
            Assert.Equal(expected, expected.Keys.ToDictionary(k => k, k => cells.TryGetValue(k, out var v) ? v : null));
            // Only Bath passes the wet filter, so wet fills a single row and A6 stays empty.
            Assert.DoesNotContain("A6", cells.Keys);
        }

        [Fact]
        public void CreateExcelFailsWhenTemplateTableIsMissing()
        {
            string template = MakeWorkbook(TempFile("missing.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["Report"] = new Dictionary<string, string> { ["A1"] = "[Name]" },
                ["Settings"] = new Dictionary<string, string> { ["A1"] = "report:datatable=Floors" },
            }, new Dictionary<string, string> { ["report"] = "Report!$A$1:$A$1", ["settings"] = "Settings!$A$1:$A$1" });

            Assert.False(new ExportTemplate().CreateExcel(ProjectData(), template, TempFile("missing_out.xlsx")));
        }

        [Fact]
        public void ExportDataSetWritesOneSheetPerTable()
        {
            var ds = new DataSet();
            ds.Tables.Add(Rooms());
            var floors = ds.Tables.Add("Floors");
            floors.Columns.Add("Level", typeof(int));
            floors.Rows.Add(2);
            string output = TempFile("dump.xlsx");

            var export = new ExportDataSet();
            // With two digits, 12.5 is written as 12.50, while the integer Level column is written
            // as 2.
            export.SetDecimalDigits(2);
            Assert.True(export.DataSetToExcel(ds, output));

            var rooms = ReadCells(output, "Rooms");
            // Each table gets a sheet named after it, with column names in row 1 and data from row
            // 2.
            Assert.Equal(new[] { "Name", "Area", "Kitchen", "12.50", "Hall", "30.25" },
                new[] { "A1", "B1", "A2", "B2", "A3", "B3" }.Select(r => rooms[r]));
            Assert.Equal("2", ReadCells(output, "Floors")["A2"]);
        }

        [Fact]
        public void ExportTableCopiesTemplateRowPerDataRow()
        {
            string template = MakeWorkbook(TempFile("table.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["List"] = new Dictionary<string, string> { ["A1"] = "[Name]", ["B1"] = "[Area]", ["C1"] = "fixed" }
            });
            string output = TempFile("table_out.xlsx");

            var export = new ExportTemplateTable();
            export.SetDecimalDigits(2);
            Assert.True(export.ExportTable(Rooms(), template, output));

            var cells = ReadCells(output, "List");
            // Row 1 of the template yields data rows starting at row 2, one per DataRow; the
            // constant text "fixed" is copied into each.
            Assert.Equal(new[] { "Kitchen", "12.50", "fixed", "Hall", "30.25" },
                new[] { "A2", "B2", "C2", "A3", "B3" }.Select(r => cells[r]));
        }

        [Fact]
        public void ExportTableReadsTemplateWithRepeatedSharedString()
        {
            // spreadsheet programs may store the same text twice in the shared string table
            string template = MakeWorkbook(TempFile("repeated.xlsx"), new Dictionary<string, Dictionary<string, string>>
            {
                ["List"] = new Dictionary<string, string> { ["A1"] = "[Name]", ["B1"] = "fixed" }
            });
            using (var doc = SpreadsheetDocument.Open(template, true))
            {
                // This entry is not used by any cell; it only makes "fixed" appear twice in the
                // shared string table.
                doc.WorkbookPart.SharedStringTablePart.SharedStringTable.AppendChild(new SharedStringItem(new Text("fixed")));
            }
            string output = TempFile("repeated_out.xlsx");

            Assert.True(new ExportTemplateTable().ExportTable(Rooms(), template, output));

            var cells = ReadCells(output, "List");
            Assert.Equal(new[] { "Kitchen", "fixed", "Hall", "fixed" }, new[] { "A2", "B2", "A3", "B3" }.Select(r => cells[r]));
        }
    }
}
