/*
 * Vertical 3D bar chart: takes the Bar3DChart element from ExcelChartBar3D and overrides
 * BarDirection to return Column, as ExcelChartColumn does for the flat chart.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartColumn3D : ExcelChartBar3D
    {
        public ExcelChartColumn3D(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override BarDirection BarDirection()
        {
            return new BarDirection() { Val = new DocumentFormat.OpenXml.EnumValue<BarDirectionValues>(BarDirectionValues.Column) };
        }
    }
}
