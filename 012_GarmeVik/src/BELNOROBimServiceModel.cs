/*
 * Talks to the SOAP service and steers the view, and is usually reached through the static
 * Instance. SetView must run before Connect, which reads the credentials from the view, opens a
 * session and loads the home page; every later service call uses the stored session id. Selecting
 * an object loads a page either by its key or by registering its feature set to obtain one. Each
 * page address goes through the Url setter, which fires UrlChanged so the view navigates. Adopting
 * reads the service's current key into the selected object and raises eAdoptParameters with its
 * values.
 */
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace GarmeVik
{
    public class BELNOROBimServiceModel
    {
        public delegate void NavigateUrl(string url);

        private BELNOROBimServiceReference.BIMServiceSoapClient client_;
        private BELNOROBimServiceReference.BIMSession session_;
        private string url_;

        public string Url
        {
            get { return url_; }
            // Raises UrlChanged on every set, even with an unchanged address; the view subscribes
            // in its constructor.
            set { url_ = value; UrlChanged(url_); }
        }
        public event CutilDotNet.Util.DotNetCallbackEventHandler eAdoptParameters;

        public event NavigateUrl UrlChanged;

        public static BELNOROBimServiceModel Instance { get; } = new BELNOROBimServiceModel();

        protected BELNOROBimServiceView view_;

        public BELNOROBimServiceModel()
        {
            client_ = CreateClient();
            session_ = null;
        }

        public void SetView(BELNOROBimServiceView view)
        {
            view_ = view;
        }

        public BELNOROBimServiceReference.BIMServiceSoapClient CreateClient()
        {
            BasicHttpBinding httpBinding = new BasicHttpBinding();
            httpBinding.Name = BELNOROBimAppConstants.ServiceName;
            // The host's setting may point the client at another service address.
            EndpointAddress address = new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings[BELNOROBimAppConstants.ServiceAddressSetting] ?? BELNOROBimAppConstants.ServiceAddress);
            // Transport security matches an https service address.
            httpBinding.Security.Mode = address.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
            return new BELNOROBimServiceReference.BIMServiceSoapClient(httpBinding, address);
        }

        public void Connect()
        {
            try
            {
                string username = view_.tbUserName.Text;
                string password = view_.tbPassword.Password;
                BELNOROBimServiceReference.BIMBeginSessionResult sessionResult =
                    client_.BeginSession(username, password, BELNOROBimAppConstants.ApplicationGuid, BELNOROBimAppConstants.DefaultLanguage);
                // A session is stored only when the result carries one; otherwise the previous
                // session_ stays in place.
                if (sessionResult.Session != null)
                {
                    session_ = sessionResult.Session;
                }
                client_.InitializeGui(session_.Id, "", false);
                LoadHome();
            }
            catch (Exception e)
            {
                // Any failure, from reading the view to a service call, is logged and not
                // rethrown, so the caller never sees it.
                ExceptionHandler.Log(e);
            }
        }

        public void ArObjectSelected(BELNOROBimObject obj)
        {
            if (obj != null)
            {
                // The list is replaced by a one-item list and that item is selected, which raises
                // the view's SelectionChanged and so loads the matching page.
                view_.lvSelectedObjects.ItemsSource = new List<BELNOROBimObject>() { obj };
                view_.lvSelectedObjects.SelectedIndex = 0;
            }
        }

        public void LoadHome()
        {
            try
            {
                view_.ShowWindow(BELNOROBimServiceView.cPageHome);
                BELNOROBimServiceReference.BIMPresetGuiHomeResult presetResult = client_.PresetGuiHome(session_.Id);
                // An empty GuiUrl leaves the current address unchanged.
                if (!string.IsNullOrEmpty(presetResult.GuiUrl))
                {
                    Url = presetResult.GuiUrl;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Log(e);
            }
        }
        public void LoadBimKey(string bimKey)
        {
            // With no key there is nothing to look up, so the home page loads and the selection
            // list is cleared.
            if (string.IsNullOrEmpty(bimKey))
            {
                ResetGui();
                return;
            }

            try
            {
                view_.ShowWindow(BELNOROBimServiceView.cPageHome);
                BELNOROBimServiceReference.BIMPresetGuiBIMKeyResult presetResult = client_.PresetGuiBIMKey(session_.Id, bimKey);
                if (!string.IsNullOrEmpty(presetResult.GuiUrl))
                {
                    Url = presetResult.GuiUrl;
                }
            }
            catch (Exception e)
            {
                // ResetGui shows the home page and empties the selection list before the error is
                // logged.
                ResetGui();
                ExceptionHandler.Log(e);
            }
        }
        public void LoadFromDINSpec(BELNOROBimObject obj)
        {
            try
            {
                view_.ShowWindow(BELNOROBimServiceView.cPageHome);
                // Without an element id no feature set can be built, so the home page loads
                // instead.
                if (string.IsNullOrEmpty(obj.ObjectDinSpecId))
                {
                    LoadHome();
                    return;
                }
                
                BELNOROBimServiceReference.DINSPECFeatureSet fs = obj.GetFeatureSet();

                // The feature set is sent first; the key the service returns for it then presets
                // the page, just as LoadBimKey does for a stored key.
                BELNOROBimServiceReference.BIMSetDINSPECFeaturesResult res = client_.SetDINSPECFeatures(session_.Id, fs, "");
                BELNOROBimServiceReference.BIMPresetGuiBIMKeyResult presetResult = client_.PresetGuiBIMKey(session_.Id, res.BIMKey);
                if (!string.IsNullOrEmpty(presetResult.GuiUrl))
                {
                    Url = presetResult.GuiUrl;
                }
            }
            catch (Exception e)
            {
                ResetGui();
                ExceptionHandler.Log(e);
            }
        }

        public void UserSettings()
        {
            view_.ShowWindow(BELNOROBimServiceView.cPageSettings);
        }

        public void LaunchHelp()
        {
            if (!string.IsNullOrEmpty(BELNOROBimAppConstants.UrlHelp))
            {
                Process.Start(BELNOROBimAppConstants.UrlHelp);
            }
        }
        public void LaunchAbout()
        {
            if (!string.IsNullOrEmpty(BELNOROBimAppConstants.UrlHelp))
            {
                Process.Start(BELNOROBimAppConstants.UrlAbout);
            }
        }

        public void AdoptParametersClicked(object sender)
        {
            // Only the object currently selected in the view's list is adopted; with none, nothing
            // happens.
            BELNOROBimObject selectedObj = view_.GetSelectedBELNOROBimObject();
            if (selectedObj != null)
            {
                try
                {
                    BELNOROBimServiceReference.BIMGetCurrentBIMKeyResult getKeyResult = client_.GetCurrentBIMKey(session_.Id);
                    // The service reports the key of its current state, which overwrites the
                    // object's key before the arguments are built.
                    selectedObj.BimKey = getKeyResult.BIMKey;
                    DotNetCallbackArgs args = selectedObj.CreateArgs();
                    eAdoptParameters(sender, args);
                }
                catch (Exception e)
                {
                    ExceptionHandler.Log(e);
                }
            }
        }

        public void ResetGui()
        {
            // Clearing ItemsSource afterwards does not reload a page, because the view's selection
            // handler ignores a null item.
            LoadHome();
            view_.ClearSelectedObject();
        }

        public void SelectedBimItemChanged(BELNOROBimObject item)
        {
            // An object without a key is resolved through its element id and features; one with a
            // key is loaded directly.
            if (string.IsNullOrEmpty(item.BimKey))
            {
                LoadFromDINSpec(item);
            }
            else
            {
                LoadBimKey(item.BimKey);
            }
        }
    }
}
