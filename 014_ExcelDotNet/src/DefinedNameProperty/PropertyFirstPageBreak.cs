/*
 * A PropertyPageBreak that differs only in its key, so it can sit beside a plain page break in
 * PropertyDictionary.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    public class PropertyFirstPageBreak : PropertyPageBreak
    {
        #region "Construction"

        public PropertyFirstPageBreak(PageBreakInfo pageBreakInfo) : base(pageBreakInfo)
        {
        }

        #endregion

        #region "Name"

        public override string Name()
        {
            return Property.FirstPageBreak;
        }

        #endregion
    }
}
