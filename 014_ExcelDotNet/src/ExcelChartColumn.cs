/*
 * Turns the bar chart vertical by overriding only BarDirection to return Column. Axes, grouping,
 * series and legend come unchanged from ExcelChartBar.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartColumn : ExcelChartBar
    {
        public ExcelChartColumn(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override BarDirection BarDirection()
        {
            return new BarDirection() { Val = new DocumentFormat.OpenXml.EnumValue<BarDirectionValues>(BarDirectionValues.Column) };
        }
    }
}
