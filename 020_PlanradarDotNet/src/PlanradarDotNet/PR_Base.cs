/*
 * Holds a name and an identifier, both empty strings unless the constructor is given values, which
 * it stores exactly as passed.
 */
using CutilDotNet.Util;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Forms;

namespace PlanradarDotNet
{
    public class PR_Base
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public PR_Base(string name = "", string iD = "")
        {
            Name = name;
            ID = iD;
        }
    }
}
