namespace cadUIDotNet.Settings
{
    /// <summary>
    /// What the welcome screen shows; the same for every product line.
    /// </summary>
    public class WelcomeScreenInitSettings
    {
        public bool InitPageRecentlyUsedFilesTiles { get; } = true;
        public bool InitPageTemplate { get; } = true;
        public bool NewsBrowserVisible { get; } = true;
        /// <summary>Null: no courses page.</summary>
        public string PageCoursesHeader { get; }
        public bool PageCoursesUseTiles { get; } = true;
        public bool ProjectControlsVisible { get; } = true;
        public bool InnovationsVisible { get; } = true;
        /// <summary>Null: the designer's window title stays.</summary>
        public string HeaderText { get; }
        public bool SampleFilesVisible { get; } = true;
        public bool AdjustHeader { get; }
        public bool InitPageUpdate { get; } = true;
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
        public string GetBranchePath()
        {
            return name;
        }

        /// <summary>No news address: the news browser keeps its default page.</summary>
        public string GetNewsUrl(string language, bool useTestPage)
        {
            return "";
        }

        /// <summary>
        /// The picture shown while the news page cannot be loaded, as a file address inside the
        /// default folder of the installation.
        /// </summary>
        public string GetDefaultNewsPageImage(string installPathU, string eliteVersion)
        {
            return string.Format(@"file://{0}\{1}\cad\glob\dflt\welcome_{2}.png", installPathU, eliteVersion, GetBranchePath());
        }

        /// <summary>The help is left to the program.</summary>
        public bool UseCustomHelp(string installPathU, string eliteVersion, ref string fileName)
        {
            return false;
        }

        public string GetTrainingPath(string installPathU, string eliteVersion, string language)
        {
            return string.Format(@"{0}\{1}\doc\{2}\{3}\training", installPathU, eliteVersion, language, GetBranchePath());
        }

        /// <summary>Added to the training path for the courses of one area (country).</summary>
        public string GetSecondTrainingPath(string language, string area)
        {
            return string.IsNullOrEmpty(area) ? "" : @"\" + area.ToLower();
        }
    }

    public class AR : Branche
    {
        public AR() : base("ar") { }
    }

    public class ME : Branche
    {
        public ME() : base("me") { }
    }

    public class B2C : Branche
    {
        public B2C() : base("b2c") { }
    }

    public class GEO : Branche
    {
        public GEO() : base("geo") { }
    }

    /// <summary>The viewer; Module "free", "style" or "pro".</summary>
    public class VIEWER : Branche
    {
        public VIEWER(string module) : base("viewer", module) { }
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
                case "viewer": return new VIEWER(module);
                default: return new AR();
            }
        }
    }
}
