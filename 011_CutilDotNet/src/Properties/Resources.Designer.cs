namespace CutilDotNet.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the entries of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CutilDotNet.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string URL_updateServer => ResourceManager.GetString("URL_updateServer", Culture);

        internal static string URL_updateServerTest => ResourceManager.GetString("URL_updateServerTest", Culture);

        internal static string URL_updateDefaultDevServer => ResourceManager.GetString("URL_updateDefaultDevServer", Culture);

        internal static string URL_oekobaudat => ResourceManager.GetString("URL_oekobaudat", Culture);
    }
}
