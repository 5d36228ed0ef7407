using System.Linq;
using System.Xml.Linq;
using static NativeHeap;

namespace ArCpi
{
    partial class Coordinate
    {
        /// <summary>
        /// Reads a point element in the unit named by its nearest enclosing element.
        /// </summary>
        public unsafe Coordinate(XElement point)
        {
            unit u = ConvertStringToUnit(point.Ancestors().Select(a => a.Attribute("unit")?.Value).FirstOrDefault(v => v != null));
            mPt_ = (GeRpt3*)gch_new((ulong)sizeof(GeRpt3));
            ParseValues(point, u);
        }
    }
}
