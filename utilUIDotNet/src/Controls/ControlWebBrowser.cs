using System;
using System.Diagnostics;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace utilUIDotNet.Controls
{
    /// <summary>
    /// The product's browser control on WebView2, with the settings its screens know from the
    /// older browser control (Url, Navigate, DisplayHtml, drop and menu switches), a white list of
    /// addresses it may show (others open in the system browser), and events once it is ready
    /// and when a download starts.
    /// </summary>
    public class ControlWebBrowser : WebView2
    {
        public enum eAutoZoom
        {
            None,
            Width,
            Height,
            Both,
        }

        public event EventHandler OnInitialized;
        public event EventHandler<CoreWebView2DownloadStartingEventArgs> OnDownloadStarting;

        private string pendingHtml;
        private bool initializing;

        public ControlWebBrowser()
        {
            CoreWebView2InitializationCompleted += ControlWebBrowser_CoreWebView2InitializationCompleted;
            NavigationStarting += ControlWebBrowser_NavigationStarting;
        }

        /// <summary>Only addresses containing this text are shown here; empty lets all through.</summary>
        public string WhitelistString { get; set; } = "";

        /// <summary>False: only the pages set by the program are shown, a click on a link is not followed.</summary>
        public bool AllowNavigation { get; set; } = true;

        public bool AllowWebBrowserDrop
        {
            get { return AllowExternalDrop; }
            set { AllowExternalDrop = value; }
        }

        public bool IsWebBrowserContextMenuEnabled { get; set; } = true;
        public bool WebBrowserShortcutsEnabled { get; set; } = true;
        public bool IsStatusbarEnabled { get; set; } = true;
        public bool ScrollBarsEnabled { get; set; } = true;

        public Uri Url
        {
            get { return Source; }
            set
            {
                programNavigation = true;
                Source = value;
            }
        }

        private bool programNavigation;

        public void Navigate(string url)
        {
            Url = new Uri(url);
        }

        public void Navigate(Uri url)
        {
            Url = url;
        }

        /// <summary>Shows the given HTML text (as soon as the browser is ready).</summary>
        public string DisplayHtml
        {
            set
            {
                programNavigation = true;
                if (CoreWebView2 != null)
                {
                    CoreWebView2.NavigateToString(value ?? "");
                    return;
                }
                pendingHtml = value ?? "";
                Initialize();
            }
        }

        private async void Initialize()
        {
            if (initializing)
                return;
            initializing = true;
            try
            {
                await EnsureCoreWebView2Async(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void ControlWebBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
                return;
            CoreWebView2Settings settings = CoreWebView2.Settings;
            settings.AreDefaultContextMenusEnabled = IsWebBrowserContextMenuEnabled;
            settings.AreBrowserAcceleratorKeysEnabled = WebBrowserShortcutsEnabled;
            settings.IsStatusBarEnabled = IsStatusbarEnabled;
            CoreWebView2.DownloadStarting += (s, args) => OnDownloadStarting?.Invoke(this, args);
            CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
            if (!ScrollBarsEnabled)
                CoreWebView2.DOMContentLoaded += async (s, args) => await ExecuteScriptAsync("document.body.style.overflow='hidden';");
            OnInitialized?.Invoke(this, EventArgs.Empty);
            if (pendingHtml != null)
            {
                CoreWebView2.NavigateToString(pendingHtml);
                pendingHtml = null;
            }
        }

        private static bool? runtimeAvailable;

        /// <summary>Whether a WebView2 runtime is installed here (else the browser part cannot start).</summary>
        private static bool RuntimeAvailable
        {
            get
            {
                if (runtimeAvailable == null)
                {
                    try
                    {
                        runtimeAvailable = !string.IsNullOrEmpty(CoreWebView2Environment.GetAvailableBrowserVersionString());
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                        runtimeAvailable = false;
                    }
                }
                return runtimeAvailable.Value;
            }
        }

        /// <summary>
        /// Without a runtime the browser part paints nothing: the window is only cleared and its
        /// paint request settled the platform's own way, not through the browser's Win32 calls.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_PAINT = 0x000F;
            if (m.Msg != WM_PAINT || RuntimeAvailable)
            {
                base.WndProc(ref m);
                return;
            }
            using (System.Drawing.Graphics graphics = CreateGraphics())
                graphics.Clear(BackColor);
            DefWndProc(ref m);
        }

        /// <summary>Whether the address may be shown in this control.</summary>
        protected bool IsAllowed(string uri)
        {
            if (string.IsNullOrEmpty(uri) || uri.StartsWith("about:") || uri.StartsWith("data:"))
                return true;
            return string.IsNullOrEmpty(WhitelistString) || uri.IndexOf(WhitelistString, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void ControlWebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            bool byProgram = programNavigation;
            programNavigation = false;
            if (IsAllowed(e.Uri) && (AllowNavigation || byProgram))
                return;
            e.Cancel = true;
            OpenExternal(e.Uri);
        }

        private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            e.Handled = true;
            if (IsAllowed(e.Uri) && AllowNavigation)
                CoreWebView2.Navigate(e.Uri);
            else
                OpenExternal(e.Uri);
        }

        private static void OpenExternal(string uri)
        {
            try
            {
                Process.Start(uri);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }
    }
}
