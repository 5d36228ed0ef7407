/*
 * Shared constants: unit conversion factors between inches, points, DXA and EMU, default column
 * and row sizes, formula limits, and the drawing anchor kinds.
 */
using System.Resources;

namespace ExcelDotNet
{
  public class Excel
  {
    public const double cInch2EMU    = 914400.0;
    public const double cPoint2EMU   = 12700.0;
    public const double cDXA2EMU     = 635.0;
    public const double cInch2Point  = 72.0;
    public const double cPoint2DXA   = 20.0;

    public const double cDefaultColumnWidth = 11.42578125;
    public const double cDefaultRowHeight = 15.0;

    /// <summary>
    /// The summand export writes a SUM formula only when the formula text and the summand count
    /// stay within these two limits.
    /// </summary>
    public const int    cMaxFormulaLength = 8192;
    public const int    cMaxSummandCount  = 255;

    public enum eAnchorType { AbsoluteAnchor, OneCellAnchor, TwoCellAnchor };
  }
}
