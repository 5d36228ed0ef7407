/*
 * Four integer edge coordinates (left, top, right, bottom) in sequential layout.
 */
namespace ArCalcCost;

public struct RECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}
