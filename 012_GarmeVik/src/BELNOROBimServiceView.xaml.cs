/*
 * Hosts the WPF side: a tab control whose pages are chosen by index, a web view, credential fields
 * and a list holding the selected object. On construction it labels controls through translations,
 * starts web view setup, fills the credentials from the current user's registry key and subscribes
 * to the model's UrlChanged so each new address navigates the web view. User actions go to the
 * shared model; saving stores the credentials, with the password protected per user, then
 * reconnects.
 */
using CutilDotNet.Util;
using Microsoft.Web.WebView2.Core;
using Microsoft.Win32;
using CutilDotNet.Translation;
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace GarmeVik
{
    /// <summary>
    /// Interaction logic for BELNOROBimServiceView.xaml
    /// </summary>
    public partial class BELNOROBimServiceView : UserControl
    {
        /// <summary>
        /// Tab indexes passed to ShowWindow; they must match the tab order of tabControl.
        /// </summary>
        public const int cPageHome = 0;
        public const int cPageSettings = 1;
        private const string cUserDataSubKey = @"SOFTWARE\EVNEDEX\BELNOROBim";

        public BELNOROBimServiceView()
        {
            InitializeComponent();
            TranslateUI();
            InitializeWebView();
            RegistryKey myKey = Registry.CurrentUser.OpenSubKey(cUserDataSubKey);
            if (myKey != null)
            {
                tbUserName.Text = myKey.GetValue("Username").ToString();
                // The stored password is Base64 protected data and becomes text again through
                // Decrypt.
                tbPassword.Password = Decrypt(myKey.GetValue("Password").ToString());
            }

            BELNOROBimServiceModel.Instance.UrlChanged += new BELNOROBimServiceModel.NavigateUrl(OnUrlChanged);
        }

        private async void InitializeWebView()
        {
            // The user data folder is placed in the temp directory; since the method is async
            // void, a failure here does not reach the constructor.
            CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(null, Path.GetTempPath());
            await webView.EnsureCoreWebView2Async(env);
        }
        private void CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            webView.CoreWebView2.Settings.IsStatusBarEnabled = false;
        }

        public void TranslateUI()
        {
            btnAdopt.Content = TrtMsg.Get(TrtMsg.Group.Basis, 4982, "Parameter übernehmen");
            btnSaveSettings.Content = TrtMsg.Get(TrtMsg.Group.Basis, 2012, "Speichern");
            gvColBimKey.Header = TrtMsg.Get(TrtMsg.Group.Basis, 11823, "BELNORO-BIM Key");
            gvColObject.Header = TrtMsg.Get(TrtMsg.Group.Basis, 913, "Objekt");
            lUserName.Content = TrtMsg.Get(TrtMsg.Group.Basis, 11979, "Benutzername");
            lPassword.Content = TrtMsg.Get(TrtMsg.Group.Basis, 11980, "Passwort");
        }

        public void ShowWindow(int pageIndex = cPageHome)
        {
            if (tabControl.SelectedIndex != pageIndex)
            {
                tabControl.SelectedIndex = pageIndex;
            }
        }
        public BELNOROBimObject GetSelectedBELNOROBimObject()
        {
            return lvSelectedObjects.SelectedItem as BELNOROBimObject;
        }

        public void ClearSelectedObject()
        {
            lvSelectedObjects.ItemsSource = null;
        }

        private void btnAdopt_Click(object sender, RoutedEventArgs e)
        {
            BELNOROBimServiceModel.Instance.AdoptParametersClicked(sender);
        }

        private void OnUrlChanged(string url)
        {
            // The model only passes GuiUrl values that are not empty; new Uri still throws on a
            // relative or malformed string.
            webView.Source = new Uri(url);
        }

        private void wBELNOROBimWindow_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the control alive when its window is closed.
            e.Cancel = true;
        }

        private void lvSelectedObjects_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BELNOROBimObject item = lvSelectedObjects.SelectedItem as BELNOROBimObject;
            if (item != null)
            {
                BELNOROBimServiceModel.Instance.SelectedBimItemChanged(item);
            }
        }

        private void btnSaveSettings_Click(object sender, RoutedEventArgs e)
        {
            // Both fields must be filled; otherwise nothing is saved and no reconnect happens.
            if (string.IsNullOrEmpty(tbUserName.Text) || string.IsNullOrEmpty(tbPassword.Password))
            {
                return;
            }

            RegistryKey myKey = Registry.CurrentUser.OpenSubKey(cUserDataSubKey, true);
            if (myKey == null)
            {
                myKey = Registry.CurrentUser.CreateSubKey(cUserDataSubKey);
            }
            if (myKey != null)
            {
                myKey.SetValue("Username", tbUserName.Text);
                myKey.SetValue("Password", Encrypt(tbPassword.Password));
                // Connect reads the credentials from the fields again, not from the registry.
                BELNOROBimServiceModel.Instance.Connect();
            }
        }

        public string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return "";
            }
            // The UTF-16 bytes are protected with DPAPI under CurrentUser scope, tying them to
            // this Windows user, and stored as Base64. Empty input returns an empty string, which
            // Decrypt maps back to empty.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.Unicode.GetBytes(plainText), null, DataProtectionScope.CurrentUser));
        }

        public string Decrypt(string cipher)
        {
            if (string.IsNullOrEmpty(cipher))
            {
                return "";
            }
            // Reverses Encrypt; bad Base64 throws FormatException, and data protected for another
            // user throws CryptographicException.
            var data = ProtectedData.Unprotect(Convert.FromBase64String(cipher), null, DataProtectionScope.CurrentUser);
            return Encoding.Unicode.GetString(data);
        }
    }
}
