using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    /// <summary>
    /// Keeps the pie plot area and options and only replaces the chart element.
    /// </summary>
    public class ExcelChartDoughnut : ExcelChartPie
    {
        public ExcelChartDoughnut(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new DoughnutChart();
        }
        /// <summary>
        /// A doughnut has no axes. The hole size follows the series and data labels in the chart
        /// schema, so it is added here, once those are in place.
        /// </summary>
        protected override void AddAxes(PlotArea plotArea)
        {
            // The hole size is a percentage of the chart. 50 makes the hole half the diameter.
            plotArea.GetFirstChild<DoughnutChart>()?.Append(new HoleSize() { Val = 50 });
        }
    }
}
