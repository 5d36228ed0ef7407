/*
 * Passes the placeholder text, data name and filters unchanged to PlaceholderFilterInfo and adds
 * no members.
 */
namespace ExcelDotNet
{
    public class PlaceholderCellNameInfo : PlaceholderFilterInfo
    {
        public PlaceholderCellNameInfo(string placeholder, DataName dataName, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
        }
    }
}
