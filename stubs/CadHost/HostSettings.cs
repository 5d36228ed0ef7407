// Stand-in of the native CAD program: its settings file (CadHost.exe.config next to the exe).
using System.Configuration;

namespace CadHost
{
    /// <summary>Reads the host's settings; tests read the same file.</summary>
    public static class HostSettings
    {
        static Configuration _config;

        public static string Get(string key)
        {
            if (_config == null)
                _config = ConfigurationManager.OpenExeConfiguration(typeof(HostSettings).Assembly.Location);
            return _config.AppSettings.Settings[key]?.Value;
        }
    }
}
