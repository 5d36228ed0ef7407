/*
 * Recognizes chart placeholders of the form "[chart:<type>#WxH;$a=$b,...;options;comment]" and
 * turns them into PlaceholderChartInfo. The pattern checks the overall shape. NewPlaceholderInfo
 * then takes the text apart by ';', '#', 'x', ',' and '=', and rejects the placeholder on the
 * first part that does not parse. It returns a chart type, a non-zero size, a list of category
 * pairs of cell names, chart options and an optional comment or translated text.
 */
using CutilDotNet.Translation;
using System;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
    public class PlaceholderChartParser : PlaceholderFilterParser
    {
        private const string cCommentRegex = @"^//.*";
        // a translation regex with a somewhat smaller chance to not be interpreted as a comment
        private const string cTranslationRegex = @"^\w+\#\d+\#.+?";
        private string TextRegexInternal { get; set; } = null;

        public PlaceholderChartParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "chart:";
        }
        protected override string TextRegex()
        {
            // Built once on first use and cached.
            if (this.TextRegexInternal == null)
            {
                var chartType = Util.GetEnumNameRegex<ExcelChart.eChartType>();
                var colCellAndCell = @"\${1}\b\w+(\.\w+){0,1}\b";
                var colCellAndOptCell = colCellAndCell + "=" + colCellAndCell;
                // One or more "$name=$name" pairs separated by ',', introduced by ';', e.g.
                // ";$a=$b,$c=$d".
                var rangeList = ";" + colCellAndOptCell + "(," + colCellAndOptCell + ")*";
                var optionList = Util.GetEnumNameRegex<ChartOptions.eChartOption>();
                // An optional ';' with comma-separated option names, optionally followed by ';'
                // and any comment text.
                var chartOptionList = @"(;((" + optionList + "),?)*?(;.*)?)?";

                this.TextRegexInternal = chartType + cDrawingSizeRegex + rangeList + chartOptionList;
            }
            return this.TextRegexInternal;
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            // Splits into at most four parts, so a comment may itself contain ';'.
            // "<type>#400x300;$a=$b;opt;x;y" gives a last part of "x;y".
            var chartOptions = text.Split(";".ToCharArray(), 4);
            // Is at least chart* and rangeList*  given?
            if (chartOptions.Length < 2) return null;

            // The first part must be exactly "<type>#<size>". Its type must parse as an eChartType
            // name.
            var typeAndSizeText = chartOptions[0].Split('#');
            if (typeAndSizeText.Length != 2) return null;

            if (!Enum.TryParse<ExcelChart.eChartType>(typeAndSizeText[0], out var type))
                return null;

            var sizeText = typeAndSizeText[1].Split('x');
            if (sizeText.Length != 2) return null;

            if (!uint.TryParse(sizeText[0], out var width))
                return null;
            if (!uint.TryParse(sizeText[1], out var height))
                return null;
            // A zero width or height rejects the chart, although the pattern allows it.
            if (width == 0 || height == 0)
                return null;

            var size = new DrawingSize(width, height);

            PlaceholderChartInfo.CategoryList categoryList = new PlaceholderChartInfo.CategoryList();
            
            var valueRangeListText = chartOptions[1].Split(',');

            foreach (var valueRangeText in valueRangeListText)
            {
                // Each range must split on '=' into exactly two accepted cell names. Any failure
                // rejects the whole placeholder.
                if (!this.DataNameCellParser.CreateDataNameList(valueRangeText.Split('='), out var dataNameList))
                    return null;
                if (dataNameList.Count != 2)
                    return null;
                categoryList.Add(new PlaceholderChartInfo.Category(dataNameList[0], dataNameList[1]));
            }


            // create chart options
            ChartOptions chartOption = new ChartOptions();
            if (chartOptions.Length > 2)
            {
                var chartOptionText = chartOptions[2];
                // An empty options part, as in "...;$a=$b;;comment", leaves the default
                // ChartOptions.
                if (chartOptionText.Length > 0)
                    chartOption.Set(chartOptionText.Split(','), true);
            }

            string comment = string.Empty;
            // The fourth part is translated through TrtMsg when it looks like a translation key.
            // Text starting with "//" yields no comment, and any other text is used literally.
            if (chartOptions.Length == 4)
            {
                // recognize translation
                if (Regex.Match(chartOptions[3], cTranslationRegex).Success)
                    comment = TrtMsg.TranslateText(chartOptions[3]);
                // recognize comment
                else if (!Regex.Match(chartOptions[3], cCommentRegex).Success)
                    comment = chartOptions[3];
                // else: no comment
            }

            return new PlaceholderChartInfo(text, categoryList, type, size, chartOption, comment, filterList);
        }
    }
}
