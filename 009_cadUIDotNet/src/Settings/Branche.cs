using System.Configuration;
using System.IO;

namespace cadUIDotNet.Settings
{
    /// <summary>
    /// What the welcome screen shows for a product line.
    /// </summary>
    public class WelcomeScreenInitSettings
    {
        public bool InitPageRecentlyUsedFilesTiles { get; set; } = true;
        public bool InitPageTemplate { get; set; } = true;
        public bool NewsBrowserVisible { get; set; } = true;
        /// <summary>Null: no courses page.</summary>
        public string PageCoursesHeader { get; set; }
        public bool PageCoursesUseTiles { get; set; } = true;
        public bool ProjectControlsVisible { get; set; } = true;
        public bool InnovationsVisible { get; set; } = true;
        /// <summary>Null: the designer's window title stays.</summary>
        public string HeaderText { get; set; }
        public bool SampleFilesVisible { get; set; } = true;
        public bool AdjustHeader { get; set; }
        public bool InitPageUpdate { get; set; } = true;
    }

    /// <summary>
    /// A product line (AR, ME, GEO, B2C, VIEWER). ToString gives the short name that the update
    /// check, the registry keys and the document folders use.
    /// </summary>
    public abstract class Branche
    {
        private readonly string name;

        protected Branche(string name, string module = "")
        {
            this.name = name;
            Module = module ?? "";
        }

        public string Module { get; }

        public WelcomeScreenInitSettings WelcomeScreenInitSettings { get; } = new WelcomeScreenInitSettings();

        public override string ToString()
        {
            return name;
        }

        /// <summary>Folder name of the line under doc\&lt;language&gt;.</summary>
        public virtual string GetBranchePath()
        {
            return name;
        }

        /// <summary>
        /// The news page of the line; the address of the news server comes from the setting
        /// "WelcomeNewsUrl" of the program.
        /// </summary>
        public virtual string GetNewsUrl(string language, bool useTestPage)
        {
            string server = ConfigurationManager.AppSettings["WelcomeNewsUrl"] ?? "";
            return string.Format("{0}?branche={1}&language={2}{3}", server, name, language, useTestPage ? "&test=1" : "");
        }

        /// <summary>
        /// The picture shown while the news page cannot be loaded, as a file address inside the
        /// default folder of the installation.
        /// </summary>
        public virtual string GetDefaultNewsPageImage(string installPathU, string eliteVersion)
        {
            return string.Format(@"file://{0}\{1}\cad\glob\dflt\welcome_{2}.png", installPathU, eliteVersion, GetBranchePath());
        }

        /// <summary>
        /// Lines with a help of their own give its file; the others leave the help to the program.
        /// </summary>
        public virtual bool UseCustomHelp(string installPathU, string eliteVersion, ref string fileName)
        {
            return false;
        }

        public virtual string GetTrainingPath(string installPathU, string eliteVersion, string language)
        {
            return string.Format(@"{0}\{1}\doc\{2}\{3}\training", installPathU, eliteVersion, language, GetBranchePath());
        }

        /// <summary>Added to the training path for the courses of one area (country).</summary>
        public virtual string GetSecondTrainingPath(string language, string area)
        {
            return string.IsNullOrEmpty(area) ? "" : @"\" + area.ToLower();
        }
    }

    public class AR : Branche
    {
        public AR() : base("ar")
        {
            WelcomeScreenInitSettings.PageCoursesHeader = "Schulungsunterlagen";
        }
    }

    public class ME : Branche
    {
        public ME() : base("me")
        {
            WelcomeScreenInitSettings.PageCoursesHeader = "Schulungsunterlagen";
            WelcomeScreenInitSettings.ProjectControlsVisible = false;
        }
    }

    public class B2C : Branche
    {
        public B2C() : base("b2c")
        {
            WelcomeScreenInitSettings.InitPageTemplate = false;
            WelcomeScreenInitSettings.SampleFilesVisible = false;
            WelcomeScreenInitSettings.InnovationsVisible = false;
        }
    }

    public class GEO : Branche
    {
        public GEO() : base("geo")
        {
            WelcomeScreenInitSettings.InitPageTemplate = false;
            WelcomeScreenInitSettings.NewsBrowserVisible = false;
            WelcomeScreenInitSettings.ProjectControlsVisible = false;
            WelcomeScreenInitSettings.InnovationsVisible = false;
            WelcomeScreenInitSettings.SampleFilesVisible = false;
            WelcomeScreenInitSettings.AdjustHeader = true;
            WelcomeScreenInitSettings.InitPageUpdate = false;
        }

        /// <summary>The GEO line opens its own help file when it is installed.</summary>
        public override bool UseCustomHelp(string installPathU, string eliteVersion, ref string fileName)
        {
            fileName = Path.Combine(installPathU, eliteVersion, "doc", GetBranchePath() + ".chm");
            return true;
        }
    }

    /// <summary>The viewer; Module "free", "style" or "pro". isViewerAr: the viewer of AR files.</summary>
    public class VIEWER : Branche
    {
        public VIEWER(string module, bool isViewerAr) : base("viewer", module)
        {
            IsViewerAr = isViewerAr;
            WelcomeScreenInitSettings.InitPageTemplate = false;
            WelcomeScreenInitSettings.ProjectControlsVisible = isViewerAr;
            WelcomeScreenInitSettings.InnovationsVisible = false;
            WelcomeScreenInitSettings.SampleFilesVisible = false;
        }

        public bool IsViewerAr { get; }

        /// <summary>The viewer keeps its files under the name the registry uses for it.</summary>
        public override string GetBranchePath()
        {
            return "gbr";
        }
    }

    public static class BrancheFactory
    {
        /// <summary>Unknown names give AR, the line the welcome screen starts with.</summary>
        public static Branche GetBranche(string br, string module, bool isViewerAr)
        {
            switch ((br ?? "").ToLower())
            {
                case "me": return new ME();
                case "geo": return new GEO();
                case "b2c": return new B2C();
                case "viewer":
                case "gbr": return new VIEWER(module, isViewerAr);
                default: return new AR();
            }
        }
    }
}
