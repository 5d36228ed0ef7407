using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace BCF_Manager
{
    /// <summary>Host options of the embedded browser control.</summary>
    [Flags]
    public enum HostUIFlags
    {
        DPI_AWARE = 0x40000000
    }

    /// <summary>
    /// Options for the WPF WebBrowser of the IDS palette. Script error dialogs are suppressed by
    /// setting the browser's Silent property on each navigation; the context-menu and DPI options
    /// are kept for the host of the document to read.
    /// </summary>
    public class WPFWebBrowserHostUIHandler
    {
        private readonly WebBrowser browser;

        public WPFWebBrowserHostUIHandler(WebBrowser browser)
        {
            this.browser = browser;
            browser.Navigated += OnNavigated;
        }

        public bool IsWebBrowserContextMenuEnabled { get; set; } = true;

        public bool ScriptErrorsSuppressed { get; set; }

        public HostUIFlags Flags { get; set; }

        private void OnNavigated(object sender, NavigationEventArgs e)
        {
            FieldInfo field = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            object activeX = field?.GetValue(browser);
            activeX?.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, activeX, new object[] { ScriptErrorsSuppressed });
        }
    }
}
