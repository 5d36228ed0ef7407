/*
 * Makes the bar chart three-dimensional by replacing the BarChart element with a Bar3DChart,
 * keeping the direction, grouping, axes and legend from ExcelChartBar.
 */
using DocumentFormat.OpenXml.Drawing.Charts;

namespace ExcelDotNet
{
    public class ExcelChartBar3D : ExcelChartBar
    {
        public ExcelChartBar3D(DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new Bar3DChart(BarDirection(), BarGrouping());
        }
    }
}
