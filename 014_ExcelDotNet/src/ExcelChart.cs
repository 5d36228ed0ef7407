/*
 * Builds one single-series chart in an Excel worksheet using the Open XML SDK. The constructor
 * checks its inputs and sets Valid. InsertChart then optionally sorts the data and derives the
 * category and value formulas. It makes sure a drawings part exists and is linked from the
 * worksheet, then creates a chart part whose plot area, chart-type element and series come from
 * the derived class. It adds the title, series, data labels, axis ids, axes and legend, and
 * finally anchors the chart between two cells through PositionChart and GetTwoCellAnchor.
 */
using System;
using System.Globalization;
using System.Linq;

using CutilDotNet.Translation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;

namespace ExcelDotNet {
  /// <summary>
  /// Derived classes supply the plot area, chart-type element and series element, and may override
  /// sorting, explosion, percentage labels, axes and the legend.
  /// </summary>
  public abstract class ExcelChart {
    protected abstract PlotArea GetPlotArea();
    protected abstract OpenXmlCompositeElement GetChart();
    protected abstract OpenXmlCompositeElement GetChartSeries();
    /// <summary>
    /// These ids go into the AxisId elements InsertChart writes for charts that have axes, and they
    /// are protected so the axes a derived class adds in AddAxes can carry matching ids.
    /// </summary>
    protected const uint cCategoryAxisId = 1198373;
    protected const uint cValueAxisId = 178481;
    public enum eChartType {
      Bar,
      Bar3D,
      BarOfPie,
      Column,
      Column3D,
      Doughnut,
      Line,
      Pie,
      Pie3D,
      PieOfPie
    }
    /// <summary>
    /// True only when both constructor arguments are non-null and chartPos.IsValid() holds;
    /// InsertChart clears it when the formulas cannot be built, and once false InsertChart and
    /// PositionChart return false.
    /// </summary>
    public bool Valid { get; protected set; }
    WorksheetPart WorksheetPart { get; }
    ChartPositioning Positioning { get; }
    /// <summary>
    /// Null when Positioning is null, so Options.Get may only be reached after Valid has been
    /// checked, as InsertChart does.
    /// </summary>
    protected ChartOptions Options => Positioning?.Options;
    /// <summary>
    /// The default of 0 is written only when the Explosion option is set.
    /// </summary>
    protected virtual uint Explosion => 0;
    /// <summary>
    /// When the check fails, WorksheetPart and Positioning stay null, which is why every entry
    /// point tests Valid before touching them.
    /// </summary>
    public ExcelChart(WorksheetPart worksheetPart, ChartPositioning chartPos) {
      Valid = worksheetPart != null
          && chartPos != null
          && chartPos.IsValid();
      if(Valid) {
        WorksheetPart = worksheetPart;
        Positioning = chartPos;
      }
    }
    protected BooleanValue True() => new BooleanValue(true);
    protected BooleanValue False() => new BooleanValue(false);
    protected virtual bool ValueSort()
      => Options.Get(ChartOptions.eChartOption.ValueSort);
    /// <summary>
    /// Asking for legend entries in the labels also turns on category names, and AddLegend then
    /// leaves out the separate legend.
    /// </summary>
    bool ShowCategoryName()
      => Options.Get(ChartOptions.eChartOption.ShowCatName)
      || Options.Get(ChartOptions.eChartOption.ShowLegendEntry);
    protected virtual bool ShowPercent() => false;
    public bool InsertChart() {
      if(Valid == false) {
        return false;
      }
      // Sorting comes before GetFormulaStrings so the formulas are built from the sorted data.
      if(ValueSort()) {
        Positioning.Data.SortValues();
      }
      // No part has been created yet at this point, so a failure here leaves the workbook
      // unchanged.
      if(Positioning.Data.GetFormulaStrings(
        out var categoryFormula, out var valueFormula) == false) {
        Valid = false;
        return false;
      }
      var drawingsPart = WorksheetPart.DrawingsPart
        ?? WorksheetPart.AddNewPart<DrawingsPart>();
      #region ChartPart

      #region DrawingPart

      // A worksheet holds a single Drawing reference, so a later chart on the same sheet reuses
      // the existing one instead of adding a second.
      if(WorksheetPart.Worksheet.ChildElements
          .OfType<DocumentFormat.OpenXml.Spreadsheet.Drawing>().Any() == false) {
        WorksheetPart.Worksheet.Append(new DocumentFormat.OpenXml.Spreadsheet.Drawing() {
          Id = new StringValue(
            WorksheetPart.GetIdOfPart(drawingsPart))
        });
      }

      #endregion

      var chartPart = drawingsPart.AddNewPart<ChartPart>();
      // The culture name, for example "de-DE", becomes the chart's editing language.
      chartPart.ChartSpace = new ChartSpace(
          new EditingLanguage() {
            // Sprache automatisch festlegen
            Val = new StringValue(
                CultureInfo.CurrentCulture.Name)
          });
      var chart = chartPart.ChartSpace.AppendChild(new Chart());
      AddChartTitle(chart);
      var plotArea = chart.AppendChild(GetPlotArea());
      // The chart-type element goes before the shape properties that a pie plot area already
      // holds, since they follow the charts in the schema.
      var seriesElement = plotArea.InsertBefore(GetChart(),
        plotArea.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>());
      // This is the only series, so its index and order are both 0; its children are appended in
      // the order index, order, text, explosion, categories, values, which the chart schema
      // requires.
      var commonSeries = seriesElement.AppendChild(GetChartSeries());
      // Index
      commonSeries.Append(new Index() { Val = new UInt32Value(
        (uint)(0)) });
      // Order
      commonSeries.Append(new Order() { Val = new UInt32Value(
        (uint)(0)) });
      // Text
      commonSeries.Append(new SeriesText(
        new NumericValue() {
            Text = TrtMsg.Get(TrtMsg.Group.DocExcel, 9940, "Reihe")
          }));
      // The explosion value comes from the overridable Explosion property.
      if(Options.Get(ChartOptions.eChartOption.Explosion)) {
        commonSeries.Append(new Explosion() { Val = new UInt32Value(Explosion) });
      }
      // The labels are appended to the chart-type element after the series, so they apply to the
      // whole chart group.
      AddDataLabels(seriesElement);
      // Categories are referenced as text through a StringReference, while the values below use a
      // NumberReference.
      var catAxisData = new CategoryAxisData(
        new StringReference(
          new Formula() { Text = categoryFormula }));
      commonSeries.Append(catAxisData);
      var values = new Values(
        new NumberReference(
          new Formula() { Text = valueFormula }));
      commonSeries.Append(values);
      // Id
      if(!(seriesElement is PieChart || seriesElement is Pie3DChart
          || seriesElement is DoughnutChart || seriesElement is OfPieChart)) {
        // Pie, 3D pie, doughnut and of-pie charts have no axes and get no axis ids; all other
        // types reference the two constant ids.
        seriesElement.Append(new AxisId() {
          Val = new UInt32Value(cCategoryAxisId) });
        seriesElement.Append(new AxisId() {
          Val = new UInt32Value(cValueAxisId) });
      }
      // Axes of plot area
      AddAxes(plotArea);
      // The legend follows the plot area, and PlotVisibleOnly is appended last.
      AddLegend(chart);

      // done
      chart.AppendChild(new PlotVisibleOnly() { Val = Options.Get(
        ChartOptions.eChartOption.VisibleOnly) ? True() : False() });

      #endregion

      // The chart part already exists at this point, so a false result from PositionChart leaves
      // an unanchored chart part behind.
      return PositionChart(drawingsPart, chartPart);
    }

    /// <summary>
    /// Adds a graphic frame inside a new two-cell anchor that links the drawing to the chart part.
    /// </summary>
    bool PositionChart(DrawingsPart drawingsPart, ChartPart chartPart) {
      if(Valid == false
          || drawingsPart == null
          || chartPart == null) {
        return false;
      }

      if(drawingsPart.WorksheetDrawing == null) {
        drawingsPart.WorksheetDrawing = new DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing();
      }

      if(GetTwoCellAnchor(drawingsPart, out var twoCellAnchor)) {
        var graphicFrame = twoCellAnchor.AppendChild(new DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame());
        graphicFrame.Macro = string.Empty;
        var cNvProps = drawingsPart.WorksheetDrawing
          .Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>();
        // The new anchor has no drawing properties yet, so only existing objects count: with ids 1
        // and 3 present this gives 4 and the name "Chart 4", and with none it gives 1.
        var cId = (uint)(cNvProps.Count() > 0
          ? cNvProps.Max(p => p.Id.Value) + 1 : 1);
        graphicFrame.Append(
          new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGraphicFrameProperties(
            new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties() {
                Id = new UInt32Value(cId),
                Name = string.Format("Chart {0}", cId)
              },
            new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGraphicFrameDrawingProperties())
        );
        // The offset and extents stay zero because the anchor's two markers decide where the chart
        // sits and how large it is.
        graphicFrame.Append(
          new DocumentFormat.OpenXml.Drawing.Spreadsheet.Transform(
            new Offset() {
                X = 0,
                Y = 0
              },
            new Extents() {
                Cx = 0,
                Cy = 0
              })
        );
        // The chart is found through the relationship id of the chart part within the drawings
        // part.
        graphicFrame.Append(
          new Graphic(
            new GraphicData(
              new ChartReference() {
                  Id = drawingsPart.GetIdOfPart(chartPart)
                })
            { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" })
        );
        // ClientData must be the last child of the anchor.
        twoCellAnchor.Append(
          new DocumentFormat.OpenXml.Drawing.Spreadsheet.ClientData()
        );
        return true;
      }
      return false;
    }

    /// <summary>
    /// Appends a new anchor to the worksheet drawing and gives it from and to markers with zero
    /// offsets; it returns false only when drawingsPart is null, and the caller has already created
    /// WorksheetDrawing.
    /// </summary>
    bool GetTwoCellAnchor(DrawingsPart drawingsPart, out DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor twoCellAnchor) {
      twoCellAnchor = drawingsPart?.WorksheetDrawing
        .AppendChild(new DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor());
      if(twoCellAnchor == null) {
        return false;
      }

      twoCellAnchor.Append(new DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker(
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnId(
          Positioning.StartColumnId.ToString()),
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnOffset("0"),
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowId(
          Positioning.StartRowId.ToString()),
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowOffset("0")));

      twoCellAnchor.Append(new DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker(
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnId(
          Positioning.EndColumnId.ToString()),
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.ColumnOffset("0"),
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowId(
          Positioning.EndRowId.ToString()),
        new DocumentFormat.OpenXml.Drawing.Spreadsheet.RowOffset("0")));
      return true;
    }
    /// <summary>
    /// The title is trimmed, and a null or blank title produces no Title element.
    /// </summary>
    void AddChartTitle(Chart chart) {
      var title = Positioning?.Title?.Trim()
        ?? string.Empty;
      if(chart == null || string.IsNullOrEmpty(title)) {
        return;
      }
      // Diagrammüberschrift
      var chartTitle = chart.AppendChild(new Title());
      var titleText = chartTitle
        .AppendChild(new ChartText())
        .AppendChild(new RichText());
      titleText.AppendChild(new BodyProperties());
      titleText.AppendChild(new ListStyle());
      var paragraph = titleText.AppendChild(new Paragraph());
      paragraph.AppendChild(new ParagraphProperties())
        .AppendChild(new DefaultRunProperties());
      var run = paragraph.AppendChild(new Run());
      run.AppendChild(new RunProperties() {
        // Sprache automatisch festlegen
        Language = CultureInfo.CurrentCulture.Name
      });
      run.AppendChild(new Text(title));
      // An overlay of false keeps the title from being drawn over the plot area.
      chartTitle.AppendChild<Overlay>(new Overlay() {
        Val = False() });
    }
    protected virtual void AddAxes(PlotArea plotArea) {/* default coding doesn't handle axes */}

    /// <summary>
    /// Adds a legend at the bottom or on the right, except when category names appear in the data
    /// labels.
    /// </summary>
    protected virtual void AddLegend(Chart chart) {
      if(chart == null
          || ShowCategoryName()) {
        return;
      }
      var legPosValue = Options.Get(ChartOptions.eChartOption.LegendPosBottom)
        ? LegendPositionValues.Bottom
        : LegendPositionValues.Right;
      var pos = new LegendPosition() {
        Val = new EnumValue<LegendPositionValues>(legPosValue)
      };
      chart.AppendChild<Legend>(new Legend(pos, new Layout(), new Overlay() {
        Val = False() }));
    }
    /// <summary>
    /// Leader lines are shown only when legend entries are not, and the percentage flag comes from
    /// ShowPercent, which is false unless it is overridden.
    /// </summary>
    private void AddDataLabels(OpenXmlCompositeElement chartElement) {
      if(chartElement == null) {
        return;
      }
      var dataLabels = new DataLabels(
          // legend entry
          new ShowLegendKey() {
              Val = new BooleanValue(
                Options.Get(ChartOptions.eChartOption.ShowLegendEntry))
            },
          // values
          new ShowValue() {
              Val = new BooleanValue(
              Options.Get(ChartOptions.eChartOption.ShowValue))
            },
          // category name
          new ShowCategoryName() {
              Val = new BooleanValue(ShowCategoryName())
            },
          // series name
          new ShowSeriesName() { Val = False() },
          // percentage value
          new ShowPercent() { Val = new BooleanValue(ShowPercent()) },
          // bubble size
          new ShowBubbleSize() { Val = False() },
          // leader lines
          new ShowLeaderLines() {
            Val = new BooleanValue(
              Options.Get(ChartOptions.eChartOption.ShowLegendEntry) == false) });

      chartElement.Append(dataLabels);
    }
  }
}
