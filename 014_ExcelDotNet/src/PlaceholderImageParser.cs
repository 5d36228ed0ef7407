/*
 * Recognizes "[img:name#WxH|filters]" placeholders. The name is a column name and the size is a
 * non-zero width and height, and together they form a PlaceholderImageInfo.
 */
namespace ExcelDotNet
{
    public class PlaceholderImageParser : PlaceholderFilterParser
    {
        private const string cTextRegex = @"(?<!\$)\b\w+((\.|::)\w+)*\b\#\d+?x\d+?";

        public PlaceholderImageParser(Template template) : base(template) { }

        protected override string PreText()
        {
            return "img:";
        }

        protected override string TextRegex()
        {
            return cTextRegex;
        }

        protected override PlaceholderInfo NewPlaceholderInfo(string placeholder, string text, DataNameValueFilterList filterList)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            var texts = text.Split('#');
            if (texts.Length != 2) 
                return null;

            // The part before '#' must be accepted as a column name.
            if (!this.DataNameColumnParser.CreateDataName(texts[0], out var dataName))
                return null;

            var sizeText = texts[1].Split('x');
            if (sizeText.Length != 2)
                return null;

            if (!uint.TryParse(sizeText[0], out var width))
                return null;
            if (!uint.TryParse(sizeText[1], out var height))
                return null;
            // The pattern allows zero, but a zero width or height is rejected here.
            if (width == 0 || height == 0)
                return null;

            var size = new DrawingSize(width, height);
            return new PlaceholderImageInfo(text, dataName, size, filterList);
        }
    }
}
