/*
 * Marker subclass of PageBreakInfo that adds no members of its own.
 */
namespace ExcelDotNet
{
    public class FirstPageBreakInfo : PageBreakInfo
    {
    }
}
