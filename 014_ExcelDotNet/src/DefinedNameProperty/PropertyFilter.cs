/*
 * Base for the properties that carry a DataNameValueFilterList, which is stored exactly as it is
 * passed in.
 */
namespace ExcelDotNet.DefinedNameProperty
{
    public abstract class PropertyFilter : Property
    {
        #region "FilterList"

        public DataNameValueFilterList FilterList { get; private set; }

        #endregion

        #region "Construction"

        public PropertyFilter(DataNameValueFilterList filterList)
        {
            FilterList = filterList;
        }

        #endregion
    }
}
