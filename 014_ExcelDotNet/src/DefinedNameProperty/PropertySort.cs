/*
 * Wraps one SortCriterium for a defined name's sort property and stores it as given. It is kept
 * under the sort key.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    /// <summary>
    ///  :sort=Column1,Column2,...
    /// </summary>
    public class PropertySort : Property
    {        
        #region "SortCriterium"

        public SortCriterium SortCriterium { get; private set; }

        #endregion

        #region "Construction"

        public PropertySort(SortCriterium sortCriterium)
        {
            SortCriterium = sortCriterium;
        }

        #endregion

        #region "Name"

        /// <summary>
        /// This key lets PropertyDictionary hold this sort property beside the other kinds.
        /// </summary>
        public override string Name()
        {
            return Property.Sort;
        }

        #endregion
    }
}
