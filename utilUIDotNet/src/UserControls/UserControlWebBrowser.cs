/*
 * Wraps a ControlWebBrowser that fills the control and adds a timer that falls back to DefaultPage
 * when a page has not loaded within TimeOut. Setting Url clears the loaded flag, starts the timer
 * and navigates. NavigationCompleted either shows the default page on failure, or marks the page
 * loaded, stops the timer and, unless the zoom mode is None, measures the page by script to set
 * the zoom factor. Virtual host mappings are kept in a dictionary so they can be applied at once
 * when the core exists and again when the browser raises OnInitialized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using utilUIDotNet.Controls;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// A framed ControlWebBrowser that shows DefaultPage when the address does not load within
    /// TimeOut, maps local folders to virtual host names and fits the page's zoom to its size.
    /// </summary>
    public class UserControlWebBrowser : UserControl
    {
        private readonly ControlWebBrowser browser = new ControlWebBrowser();
        private readonly Timer timeOut = new Timer();
        private readonly Dictionary<string, string> virtualPaths = new Dictionary<string, string>();
        /// <summary>
        /// Set by a successful navigation and cleared by each Url set; ShowDefaultPage swaps in
        /// DefaultPage only while this is false.
        /// </summary>
        private bool loaded;

        public UserControlWebBrowser()
        {
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            // The timer stays stopped until a Url is set, so a tick only follows a navigation.
            timeOut.Tick += (s, e) => ShowDefaultPage();
            browser.OnInitialized += (s, e) =>
            {
                // Every stored mapping is applied here, including those added before the core
                // existed.
                foreach (KeyValuePair<string, string> path in virtualPaths)
                    browser.CoreWebView2.SetVirtualHostNameToFolderMapping(path.Key, path.Value, CoreWebView2HostResourceAccessKind.Allow);
            };
            browser.NavigationCompleted += Browser_NavigationCompleted;
        }

        /// <summary>Milliseconds an address may take to load before DefaultPage shows.</summary>
        public int TimeOut { get; set; } = 10000;

        /// <summary>The HTML shown when the address cannot be loaded.</summary>
        public string DefaultPage { get; set; }

        public ControlWebBrowser.eAutoZoom AutomaticallyAdjustZoom { get; set; }

        public string WhitelistString
        {
            get { return browser.WhitelistString; }
            set { browser.WhitelistString = value; }
        }

        public bool AllowNavigation
        {
            get { return browser.AllowNavigation; }
            set { browser.AllowNavigation = value; }
        }

        public bool AllowWebBrowserDrop
        {
            get { return browser.AllowWebBrowserDrop; }
            set { browser.AllowWebBrowserDrop = value; }
        }

        public bool IsWebBrowserContextMenuEnabled
        {
            get { return browser.IsWebBrowserContextMenuEnabled; }
            set { browser.IsWebBrowserContextMenuEnabled = value; }
        }

        public bool WebBrowserShortcutsEnabled
        {
            get { return browser.WebBrowserShortcutsEnabled; }
            set { browser.WebBrowserShortcutsEnabled = value; }
        }

        public bool IsStatusbarEnabled
        {
            get { return browser.IsStatusbarEnabled; }
            set { browser.IsStatusbarEnabled = value; }
        }

        public bool ScrollBarsEnabled
        {
            get { return browser.ScrollBarsEnabled; }
            set { browser.ScrollBarsEnabled = value; }
        }

        public Uri Url
        {
            get { return browser.Url; }
            set
            {
                loaded = false;
                // A Windows Forms Timer rejects intervals below 1, so a zero or negative TimeOut
                // becomes 1 ms and the default page shows almost at once unless the page has
                // already loaded.
                timeOut.Interval = Math.Max(1, TimeOut);
                timeOut.Start();
                browser.Url = value;
            }
        }

        /// <summary>Makes the folder reachable as https://host/ in the pages shown.</summary>
        public void AddVirtualPath(string host, string folder)
        {
            // The indexer overwrites the folder of a host that is added again.
            virtualPaths[host] = folder;
            // Before initialization CoreWebView2 is null and this call is skipped; the stored
            // entry is applied in the OnInitialized handler.
            browser.CoreWebView2?.SetVirtualHostNameToFolderMapping(host, folder, CoreWebView2HostResourceAccessKind.Allow);
        }

        private void ShowDefaultPage()
        {
            // Stopping first makes the fallback one-shot, whether the timer or a failed navigation
            // triggered it.
            timeOut.Stop();
            if (!loaded && DefaultPage != null)
                browser.DisplayHtml = DefaultPage;
        }

        private async void Browser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
            {
                // A failed navigation shows the default page right away instead of waiting for the
                // timer.
                ShowDefaultPage();
                return;
            }
            loaded = true;
            timeOut.Stop();
            if (AutomaticallyAdjustZoom == ControlWebBrowser.eAutoZoom.None)
                return;
            string size = await browser.ExecuteScriptAsync("document.documentElement.scrollWidth + ',' + document.documentElement.scrollHeight");
            // Any quotes around the script result are trimmed before it is split into width and
            // height.
            string[] parts = size.Trim('"').Split(',');
            double width, height;
            // A result that is not two positive numbers leaves the zoom as it is.
            if (parts.Length != 2 || !double.TryParse(parts[0], out width) || !double.TryParse(parts[1], out height) || width <= 0 || height <= 0)
                return;
            // For example, ClientSize 600 x 300 and a page of 1200 x 400 at ZoomFactor 1 give
            // zoomX 0.5 and zoomY 0.75; Width picks 0.5, Height picks 0.75, and any other mode
            // takes the smaller value, 0.5, so the whole page fits.
            double zoomX = ClientSize.Width / width * browser.ZoomFactor, zoomY = ClientSize.Height / height * browser.ZoomFactor;
            browser.ZoomFactor = AutomaticallyAdjustZoom == ControlWebBrowser.eAutoZoom.Width ? zoomX
                : AutomaticallyAdjustZoom == ControlWebBrowser.eAutoZoom.Height ? zoomY : Math.Min(zoomX, zoomY);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timeOut.Dispose();
            base.Dispose(disposing);
        }
    }
}
