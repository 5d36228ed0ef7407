using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>Members of IssueFilterView its partial files call and none holds.</summary>
    public partial class IssueFilterView : Form
    {
        /// <summary>A text of the hidden string store (see README); the stand-in answers the id.</summary>
        internal static string LookupValueById(int id) => ResourceLookup.ResourceLookup.GetString(id);

        internal static object GetIconResource() => BcfManagerResources.Resources.Icon;
    }
}
