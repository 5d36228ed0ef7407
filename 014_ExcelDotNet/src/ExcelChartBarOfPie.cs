/*
 * Builds a bar-of-pie chart. It keeps the pie chart's plot area and series and replaces the chart
 * element with an OfPieChart, whose type comes from the overridable OfPieType.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartBarOfPie : ExcelChartPie
    {
        public ExcelChartBarOfPie(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new OfPieChart(OfPieType());
        }

        protected virtual OfPieType OfPieType()
        {
            return new OfPieType() { Val = new DocumentFormat.OpenXml.EnumValue<OfPieValues>(OfPieValues.Bar) };
        }
    }
}
