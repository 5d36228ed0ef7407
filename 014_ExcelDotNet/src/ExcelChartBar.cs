/*
 * Builds a bar chart on top of ExcelChart by supplying the plot area, the BarChart element, its
 * series element and a pair of category and value axes. Chart options decide whether each axis is
 * labelled, where the value axis crosses, whether gridlines appear and whether a legend is added.
 * Subclasses change the direction by overriding BarDirection or the chart element by overriding
 * GetChart, and they keep the rest.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;

namespace ExcelDotNet
{
    public class ExcelChartBar : ExcelChart
    {
        public ExcelChartBar(WorksheetPart worksheetPart, ChartPositioning positioning) : base(worksheetPart, positioning)
        { }

        /// <summary>
        /// Horizontal bars by default. ExcelChartColumn and ExcelChartColumn3D override this to
        /// return Column.
        /// </summary>
        protected virtual BarDirection BarDirection()
        {
            return new BarDirection() { Val = new DocumentFormat.OpenXml.EnumValue<BarDirectionValues>(BarDirectionValues.Bar) };
        }

        private bool LabelCategoryAxis()
        {
            return Options.Get(ChartOptions.eChartOption.LabelCatAxis);
        }

        private bool LabelValueAxis()
        {
            return Options.Get(ChartOptions.eChartOption.LabelValAxis);
        }

        /// <summary>
        /// With CrossAxesMaxCat set, the value axis crosses at the maximum category; otherwise it
        /// crosses at zero.
        /// </summary>
        private DocumentFormat.OpenXml.EnumValue<CrossesValues> GetValueCrosses()
        {
            if (Options.Get(ChartOptions.eChartOption.CrossAxesMaxCat))
            {
                return new DocumentFormat.OpenXml.EnumValue<CrossesValues>(CrossesValues.Maximum);
            }
            else
            {
                return new DocumentFormat.OpenXml.EnumValue<CrossesValues>(CrossesValues.AutoZero);
            }
        }

        /// <summary>
        /// True if either option is set. Minor gridlines can only be added after major ones in
        /// AddAxes, so the minor option alone also brings in major gridlines.
        /// </summary>
        private bool ShowGridlines()
        {
            return Options.Get(ChartOptions.eChartOption.MajorGridlines) || Options.Get(ChartOptions.eChartOption.MinorGridlines);
        }

        protected DocumentFormat.OpenXml.Drawing.Charts.BarGrouping BarGrouping()
        {
            return new BarGrouping() { Val = new DocumentFormat.OpenXml.EnumValue<BarGroupingValues>(BarGroupingValues.Clustered) };
        }

        protected override PlotArea GetPlotArea()
        {
            return new PlotArea(new Layout());
        }

        /// <summary>
        /// Direction and grouping come from separate methods, so derived charts can change just
        /// those parts.
        /// </summary>
        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChart()
        {
            return new BarChart(BarDirection(), BarGrouping());
        }

        protected override DocumentFormat.OpenXml.OpenXmlCompositeElement GetChartSeries()
        {
            return new BarChartSeries();
        }

        /// <summary>
        /// Each axis names the other through CrossingAxis, so cCategoryAxisId and cValueAxisId must
        /// stay paired. When an axis's label option is off, the axis is still written but marked
        /// deleted.
        /// </summary>
        protected override void AddAxes(PlotArea plotArea)
        {
            // Добавляется категориальная ось (категории отображаются горизонтально)
            plotArea.AppendChild(new CategoryAxis(
                new AxisId() { Val = cCategoryAxisId },
                new Scaling(new Orientation() { Val = OrientationValues.MinMax }),
                new DocumentFormat.OpenXml.Drawing.Charts.Delete() { Val = LabelCategoryAxis() ? False() : True() },
                new AxisPosition() { Val = AxisPositionValues.Bottom },
                new TickLabelPosition() { Val = TickLabelPositionValues.NextTo },
                new CrossingAxis() { Val = cValueAxisId },
                new Crosses() { Val = CrossesValues.AutoZero },
                new DocumentFormat.OpenXml.Drawing.Charts.AutoLabeled() { Val = True() },
                new LabelAlignment() { Val = LabelAlignmentValues.Center },
                new LabelOffset() { Val = 100 }));

            // Добавляется ось значений (численные значения отображаются вертикально)
            ValueAxis valueAxis = new ValueAxis(
                new AxisId() { Val = cValueAxisId },
                new Scaling(new Orientation() { Val = OrientationValues.MinMax }),
                new DocumentFormat.OpenXml.Drawing.Charts.Delete() { Val = LabelValueAxis() ? False() : True() },
                new AxisPosition() { Val = AxisPositionValues.Left },
                new NumberingFormat() { FormatCode = "General", SourceLinked = True() },
                new TickLabelPosition() { Val = TickLabelPositionValues.NextTo },
                new CrossingAxis() { Val = cCategoryAxisId },
                new Crosses() { Val = GetValueCrosses() },
                new CrossBetween() { Val = CrossBetweenValues.Between });

            // The value axis is kept in a variable because the gridline elements are inserted into
            // it after it has been appended.
            plotArea.AppendChild(valueAxis);

            // Отображение линий сетки
            if(ShowGridlines() == true)
            {
                // The chart schema fixes the order of child elements, so MajorGridlines goes
                // directly after AxisPosition and MinorGridlines directly after MajorGridlines.
                MajorGridlines majorGridlines = valueAxis.InsertAfter(new MajorGridlines(), valueAxis.GetFirstChild<AxisPosition>());

                if (Options.Get(ChartOptions.eChartOption.MinorGridlines))
                {
                    valueAxis.InsertAfter(new MinorGridlines(), majorGridlines);
                }
            }
        }

        // Если существует ось категорий, обеспечить отображение легенды
        protected override void AddLegend(DocumentFormat.OpenXml.Drawing.Charts.Chart chart)
        {
            if(LabelCategoryAxis() == true)
            {
                base.AddLegend(chart);
            }
        }
    }
}
