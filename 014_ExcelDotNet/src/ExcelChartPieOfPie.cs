/*
 * Pie-of-pie chart: reuses everything from ExcelChartBarOfPie and changes only the OfPieType value
 * from Bar to Pie.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartPieOfPie : ExcelChartBarOfPie
    {
        public ExcelChartPieOfPie(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override OfPieType OfPieType()
        {
            return new OfPieType() { Val = new DocumentFormat.OpenXml.EnumValue<OfPieValues>(OfPieValues.Pie) };
        }
    }
}
