using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    /// <summary>
    /// Factory object of ExcelChart concrete implementation.
    /// Created to unify interface and ease of introduction of new chart class.
    /// </summary>
    public class ExcelChartFactory
    {
        /// <summary>
        /// Static factory method.
        /// This looks up type specifier on positioning object and returns anyway object.
        /// The object is valid if success.
        /// </summary>
        /// <param name="worksheetPart">worksheet part to be embedded</param>
        /// <param name="positioning">receiver object to get infos</param>
        /// <param name="chart">out object</param>
        /// <returns>whether operation is succeeded</returns>
        public static bool GetExcelChart(WorksheetPart worksheetPart, ChartPositioning positioning, out ExcelChart chart)
        {
            // Each chart type maps to exactly one builder; a new type needs a case here or it
            // falls to the default and fails.
            switch (positioning.Type)
            {
                case ExcelChart.eChartType.Bar:
                    chart = new ExcelChartBar(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Bar3D:
                    chart = new ExcelChartBar3D(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.BarOfPie:
                    chart = new ExcelChartBarOfPie(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Column:
                    chart = new ExcelChartColumn(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Column3D:
                    chart = new ExcelChartColumn3D(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Doughnut:
                    chart = new ExcelChartDoughnut(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Line:
                    chart = new ExcelChartLine(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Pie:
                    chart = new ExcelChartPie(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.Pie3D:
                    chart = new ExcelChartPie3D(worksheetPart, positioning);
                    break;
                case ExcelChart.eChartType.PieOfPie:
                    chart = new ExcelChartPieOfPie(worksheetPart, positioning);
                    break;
                default:
                    // An unknown type yields a null chart together with a false result.
                    chart = null;
                    break;
            }
            // True only when a builder exists and reports itself valid; a built but invalid chart
            // is still returned through the out parameter.
            return chart != null && chart.Valid;
        }
    }
}
