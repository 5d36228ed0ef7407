namespace PlanradarDotNet
{
    /// <summary>
    /// A project of the Planradar customer.
    /// </summary>
    public class PR_Project : PR_Base
    {
        public PR_Project(string name = "", string iD = "") : base(name, iD)
        {
        }
    }
}
