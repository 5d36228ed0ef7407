using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    /// <summary>
    /// Derives from the column chart to reuse its axes and legend. The bar direction and bar grouping
    /// are not used, because the LineChart is built with its own standard grouping.
    /// </summary>
    public class ExcelChartLine : ExcelChartColumn
    {
        public ExcelChartLine(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        /// <summary>
        /// Turns off value sorting for line charts. The base class decides what sorting means.
        /// </summary>
        protected override bool ValueSort()
        {
            return false;
        }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new LineChart(new Grouping() { Val = GroupingValues.Standard });
        }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChartSeries()
        {
            return new LineChartSeries();
        }
    }
}
