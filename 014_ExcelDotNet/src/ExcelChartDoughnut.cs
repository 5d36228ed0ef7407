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
            // The hole size is a percentage of the chart. 50 makes the hole half the diameter.
            return new DoughnutChart(new HoleSize() { Val = 50 });
        }
    }
}
