/*
 * Carries only a filter list for a defined name and is stored under the definednamefilter key.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    /// <summary>
    ///     Defined Name
    /// </summary>
    public class PropertyDefinedName : PropertyFilter
    {
        #region "Construction"

        public PropertyDefinedName(DataNameValueFilterList filterList) : base(filterList)
        {
        }

        #endregion

        #region Property

        public override string Name()
        {
            return Property.DefinedNameFilter;
        }

        #endregion
    }
}
