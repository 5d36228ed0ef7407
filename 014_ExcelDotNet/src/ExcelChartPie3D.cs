/*
 * Three-dimensional pie: replaces the chart element with Pie3DChart and raises Explosion from the
 * pie's 2 to 5, keeping the plot area, series and percent option.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartPie3D : ExcelChartPie
    {
        protected override uint Explosion { get; } = 5;


        public ExcelChartPie3D(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new Pie3DChart();
        }
    }
}
