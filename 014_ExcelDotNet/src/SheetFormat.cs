using System;
using System.Linq;

using DocumentFormat.OpenXml.Spreadsheet;

using CutilDotNet;

namespace ExcelDotNet
{
    /// <summary>
    /// An object for getting miscellaneous formatting information of a worksheet.
    /// </summary>
    public class SheetFormat : IDisposable
    {
        /// <summary>
        /// Whether Dispose of this object has been called or not.
        /// </summary>
        private bool disposed_;

        /// <summary>
        /// Bitmap backing the Graphics instance used for measurement.
        /// </summary>
        private System.Drawing.Image image_;

        /// <summary>
        /// Default column width.
        /// </summary>
        /// <remarks>
        /// Unit = No. of 0s in default font.
        /// </remarks>
        public double DefaultColumnWidth { get; private set; } = 11.42578125;

        /// <summary>
        /// Default row height.
        /// </summary>
        /// <remarks>
        /// Unit = Point.
        /// </remarks>
        public double DefaultRowHeight { get; private set; } = 15;

        /// <summary>
        /// Width of printable area, in points (given a standard DPI of 72).
        /// </summary>
        public double PrintableWidth { get; private set; }

        /// <summary>
        /// First height of printable area, in points (given a standard DPI of 72).
        /// </summary>
        public double PrintableHeight { get; private set; }

        /// <summary>
        /// Digit in default font with the widest width.
        /// </summary>
        private char MaxDigit { get; set; } = '0';

        /// <summary>
        /// Font of default workbook theme.
        /// </summary>
        private System.Drawing.Font DefaultFont { get; set; }

        /// <summary>
        /// Graphics instance used to measure default font.
        /// </summary>
        private System.Drawing.Graphics Graphics { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SheetFormat()
        {
            // The 1x1 bitmap only supplies a Graphics for text measurement, and nothing is drawn
            // on it.
            image_ = new System.Drawing.Bitmap(1, 1);
            {
                Graphics = System.Drawing.Graphics.FromImage(image_);
                // Measuring in points makes MeasureString widths match the point units used for
                // row heights and paper sizes, and lets ConvertColumnWidthToEMU scale by 12700 EMU
                // per point.
                Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
                Graphics.PageScale = 1f;
            }
        }

        /// <summary>
        /// Initializes default values of column width and row height.
        /// </summary>
        /// <param name="worksheet">Worksheet.</param>
        /// <param name="stylesheet">Stylesheet.</param>
        /// <param name="defaultPaperWidthPt">Default paper width specified by user, in points.</param>
        /// <param name="defaultPaperHeightPt">Default paper height specified by user, in points.</param>
        /// <returns>
        /// <para>True if succeeded, false otherwise.</para>
        /// <para>Failure conditions:
        /// <list type="bullet">
        /// <item><description>Stylesheet is NULL.</description></item>
        /// <item><description>No default font in stylesheet (error).</description></item>
        /// <item><description>No default column width and base column width associated with worksheet (won't stop, just a warning).</description></item>
        /// <item><description>No default row height associated with worksheet (default row height is used, just a warning).</description></item>
        /// <item><description>No paper size setting associated with worksheet (default values are used for no paper size setting at all, too).</description></item>
        /// </list>
        /// </para>
        /// </returns>
        public bool SetDefaults(Worksheet worksheet, Stylesheet stylesheet, double defaultPaperWidthPt, double defaultPaperHeightPt)
        {
            // parameters
            bool flag = false;
            // Without SheetFormatProperties the method fails before the font is read, so no
            // DefaultFont is created.
            flag = (worksheet != null && worksheet.SheetFormatProperties != null);
            if (flag)
            {
                // font
                flag = (stylesheet != null && stylesheet.Fonts != null);
                if (flag)
                {
                    var font = (Font)stylesheet.Fonts.FirstChild; // default font is the first (NOT indexed font of 0!!!)
                    flag = (font != null && font.FontName != null && font.FontName.Val != null);
                    if (flag)
                    {
                        flag = (font.FontSize != null && font.FontSize.Val != null);
                        if (flag)
                        {
                            // The Font size is in points, matching the sheet's font size.
                            DefaultFont = new System.Drawing.Font(font.FontName.Val.Value, (float)font.FontSize.Val.Value);
                        }
                    }
                }
            }
            // check
            if (flag)
            {
                // width of each digit
                float temp = 0;
                // Column widths count characters of the widest digit in the default font, so that
                // digit is found once here and reused for every conversion.
                for (char digit = '0'; digit <= '9'; digit++)
                {
                    float width = Graphics.MeasureString(digit.ToString(), DefaultFont).Width;
                    // A strict comparison keeps the first widest digit on ties, so '0' wins when
                    // all digits measure the same.
                    if (width > temp)
                    {
                        temp = width;
                        MaxDigit = digit;
                    }
                }
                // default column width and row height
                if (worksheet.SheetFormatProperties.DefaultColumnWidth != null)
                {
                    DefaultColumnWidth = worksheet.SheetFormatProperties.DefaultColumnWidth.Value;
                }
                else if (worksheet.SheetFormatProperties.BaseColumnWidth != null)
                {
                    // DefaultColumnWidth takes precedence, and BaseColumnWidth is the fallback.
                    DefaultColumnWidth = worksheet.SheetFormatProperties.BaseColumnWidth.Value;
                }
                else
                {
                    // This repeats the property initializer, so a later call on a sheet without
                    // widths resets the value instead of keeping the previous sheet's.
                    DefaultColumnWidth = 11.42578125;
                    Util.HandleWarning(string.Format("No default column width found: {0} is used!", DefaultColumnWidth));
                }
                if (worksheet.SheetFormatProperties.DefaultRowHeight != null)
                {
                    DefaultRowHeight = worksheet.SheetFormatProperties.DefaultRowHeight.Value;
                }
                else
                {
                    DefaultRowHeight = 15;
                    Util.HandleWarning(string.Format("No default row height found: {0} is used!", DefaultRowHeight));
                }
                // printable area
                flag = ExcelWorksheet.GetPaperSize(worksheet, out double x, out double y);
                // paper size
                if (flag)
                {
                    PrintableWidth = x;
                    PrintableHeight = y;
                }
                else if (defaultPaperWidthPt > 0 && defaultPaperHeightPt > 0)
                {
                    // Caller defaults are used only when both are positive. Otherwise the flag
                    // stays false and the printable size keeps its earlier value.
                    PrintableWidth = defaultPaperWidthPt;
                    PrintableHeight = defaultPaperHeightPt;
                    flag = true;
                }
            }
            // Margins are subtracted only when a paper size was set, either read from the sheet or
            // taken from the caller.
            if (flag)
            {
                // If margins are missing, the printable size stays at the full paper size, but the
                // method still returns false.
                flag = ExcelWorksheet.GetPageMargins(worksheet, out PageMargins margins);
                if (flag)
                {
                    // 1 inch = 72 point
                    PrintableWidth -= (margins.Left.Value + margins.Right.Value) * 72;
                    // Margins are in inches. For example, 0.75 inch top and bottom on a 792 pt
                    // page leaves 792 - 1.5 * 72 = 684 pt.
                    PrintableHeight -= (margins.Top.Value + margins.Bottom.Value) * 72;
                }
            }
            // return
            return flag;
        }

       /// <summary>
        /// Converts column width from no. of 0s in default font to EMU.
        /// </summary>
        /// <param name="columnWidth">Column width to convert, in no. of 0s in default font.</param>
        /// <param name="columnWidthEMU">Converted column width, in EMU.</param>
        /// <returns>
        /// <para>True if succeeded, false otherwise.</para>
        /// <para>Failure conditions:
        /// <list type="bullet">
        /// <item><description>column width given is negative or no default font has been set.</description></item>
        /// </list>
        /// </para>
        /// </returns>
        public bool ConvertColumnWidthToEMU(int columnWidth, out double columnWidthEMU)
        {
            // returned value
            bool flag = false;

            // setup
            columnWidthEMU = 0;

            // check
            flag = (columnWidth >= 0 && DefaultFont != null && Graphics != null);

            // convert
            if (flag)
            {
                string temp = "";
                // The string holds columnWidth copies of the widest digit, so it is empty when
                // columnWidth is zero.
                for (int i = 0; i < columnWidth; i++)
                {
                    temp += MaxDigit.ToString();
                }
                columnWidthEMU = Graphics.MeasureString(temp, DefaultFont).Width;
                // One point is 12700 EMU (914400 EMU per inch divided by 72), so a 10 pt wide
                // string becomes 127000 EMU.
                columnWidthEMU *= 12700;
            }

            // return
            return flag;
        }

        #region Dispose ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Frees the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is no longer needed once Dispose has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal implementation of freeing unmanaged resources.
        /// </summary>
        /// <param name="disposing">True if the object is currently called by Dispose, false otherwise.</param>
        protected virtual void Dispose(bool disposing)
        {
            // disposed check
            if (!disposed_)
            {
                // free managed objects
                if (disposing)
                {
                    // The font is disposed only on an explicit Dispose, and the finalizer path
                    // leaves managed objects alone.
                    DefaultFont?.Dispose();
                    Graphics?.Dispose();
                    image_?.Dispose();
                }
                // allow other objects to free themselves
                {
                    // Marking the object disposed makes a second Dispose call do nothing.
                    disposed_ = true;
                }
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SheetFormat()
        {
            Dispose(false);
        }

        #endregion
    }
}
