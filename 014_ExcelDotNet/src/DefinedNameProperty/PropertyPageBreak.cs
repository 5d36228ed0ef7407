/*
 * Wraps a PageBreakInfo under the pagebreak key. Subclasses can override Name() to store the same
 * data under another key.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    public class PropertyPageBreak : Property
    {
        #region "PageBreakInfo"

        public PageBreakInfo PageBreakInfo { get; private set; }

        #endregion

        #region "Construction"

        public PropertyPageBreak(PageBreakInfo pageBreakInfo)
        {
            PageBreakInfo = pageBreakInfo;
        }

        #endregion

        #region "Name"

        /// <summary>
        /// PropertyFirstPageBreak overrides this, so the two page-break kinds never collide in
        /// PropertyDictionary.
        /// </summary>
        public override string Name()
        {
            return Property.PageBreak;
        }

        #endregion
    }
}
