namespace PlanradarDotNet
{
    /// <summary>
    /// A component (layer) of a Planradar project. Depth 2 is a layer right under the project;
    /// deeper layers hang under the component ParentId.
    /// </summary>
    public class PR_Component : PR_Base
    {
        public string ParentId { get; set; }
        public int Depth { get; set; }

        public PR_Component(string name = "", string iD = "", string parentId = null, int depth = 0) : base(name, iD)
        {
            ParentId = parentId;
            Depth = depth;
        }
    }
}
