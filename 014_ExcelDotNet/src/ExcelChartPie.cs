/*
 * Supplies the parts of a pie chart: a plot area, a PieChart element, a PieChartSeries, an
 * Explosion of 2 and a ShowPercent value read from the ShowPercent option. The 3D and of-pie
 * charts derive from this class and replace only the parts they need.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartPie : ExcelChart
    {
        protected override uint Explosion { get; } = 2;

        public ExcelChartPie(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override bool ShowPercent()
        {
            return Options.Get(ChartOptions.eChartOption.ShowPercent);
        }

        protected override PlotArea GetPlotArea()
        {
            PlotArea plotArea = new PlotArea(new Layout());
            // The plot area gets no fill and a white solid outline.
            plotArea.Append(new DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties(
                new NoFill(),
                new DocumentFormat.OpenXml.Drawing.Outline(
                    new SolidFill(new RgbColorModelHex() { Val = "FFFFFF" }))));

            return plotArea;
        }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new DocumentFormat.OpenXml.Drawing.Charts.PieChart();
        }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChartSeries()
        {
            return new PieChartSeries();
        }
    }
}
