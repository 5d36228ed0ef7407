/*
 * Declares placeholder info types built on PlaceholderFilterInfo. Count and summand infos report
 * themselves as formulas, and the calc and text infos carry no data name. The image info adds its
 * size to equality, and the text info resolves its literal when it is constructed.
 */
using System;
using System.Globalization;

namespace ExcelDotNet
{
    public class PlaceholderCountInfo : PlaceholderFilterInfo
    {
        public PlaceholderCountInfo(string placeholder, DataName dataName, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
        }

        public override bool IsFormula()
        {
            return true;
        }
    }

    public class PlaceholderCalcInfo : PlaceholderFilterInfo
    {
        /// <summary>
        /// Passes a null data name; the formula is later taken from the placeholder text itself.
        /// </summary>
        public PlaceholderCalcInfo(string placeholder, DataNameValueFilterList filterList) : base(placeholder, null, filterList)
        {
        }
    }

    public class PlaceholderImageInfo : PlaceholderFilterInfo
    {
        public DrawingSize ImageSize { get; private set; }

        public PlaceholderImageInfo(string placeholder, DataName dataName, DrawingSize imageSize, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
            ImageSize = imageSize;
        }

        public override bool Equals(PlaceholderInfo info)
        {
            // Two image infos that are equal under the base check still differ when their sizes
            // differ.
            return base.Equals(info) && ImageSize.Equals(((PlaceholderImageInfo)info).ImageSize);
        }
    }

    public class PlaceholderSummandInfo : PlaceholderFilterInfo
    {
        public PlaceholderSummandInfo(string placeholder, DataName dataName, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
        }

        public override bool IsFormula()
        {
            return true;
        }
    }

    public class PlaceholderTextInfo : PlaceholderFilterInfo
    {
        public string Text { get; private set; }

        public PlaceholderTextInfo(string placeholder, string text, DataNameValueFilterList filterList) : base(placeholder, null, filterList)
        {
            if (text != null)
            {
                // Text wrapped in double quotes keeps what lies inside them, so a quoted abc gives
                // abc. Text starting with // gives an empty string, and any other text goes
                // through TrtMsg.TranslateText. A null text leaves Text null.
                if (text.StartsWith("\"") && text.EndsWith("\""))
                {
                    // 文字列リテラル
                    Text = text.Substring(1, text.Length - 2);
                }
                else if(text.StartsWith("//"))
                {
                    Text = string.Empty;
                }
                else
                {
                    Text = CutilDotNet.Translation.TrtMsg.TranslateText(text);
                }
            }
        }

        public override bool Equals(PlaceholderInfo info)
        {
            // Text is compared as well, so the same placeholder with different literals is
            // unequal.
            return base.Equals(info) && this.Text == ((PlaceholderTextInfo)info).Text;
        }
    }

    public class PlaceholderVariableInfo : PlaceholderFilterInfo
    {
        /// <summary>
        /// Not part of equality; variable infos use only the base Equals.
        /// </summary>
        public NumberFormatInfo NumberFormatInfo { get; private set; }

        public PlaceholderVariableInfo(string placeholder, DataName dataName, NumberFormatInfo numberFormatInfo, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
            NumberFormatInfo = numberFormatInfo;
        }
    }
}
