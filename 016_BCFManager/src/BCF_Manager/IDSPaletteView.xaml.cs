/*
 * Shows the IDS specification sets of the connected project as generated HTML in an embedded web
 * browser. It filters and highlights specifications by rewriting the text of two style elements in
 * the loaded page, without navigating again. The constructor builds one localization map and
 * shares it with the HTML generator and the palette model, and the controller and view model are
 * built around that model. View model property changes drive the rest: a connection change reloads
 * the sets, new HTML is navigated to, and selection or filter changes rewrite the style text. Each
 * page load reapplies zoom, filter and selection, because those styles live inside the loaded
 * document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ActionCatalog;
using ApplicationBranding;
using Commands;
using Configuration;
using IdsPaletteUi;
using mshtml;

namespace BCF_Manager
{
    /// <summary>
    /// Palette that shows the IDS specifications of the current project as HTML
    /// </summary>
    public partial class IDSPaletteView : UserControl
    {
        /// <summary>
        /// These become the first two arguments of the late-bound browser call in ApplyZoomLevel.
        /// The second is the standard OLE option that tells the browser not to show its own prompt
        /// UI.
        /// </summary>
        private const int OLECMDID_OPTICAL_ZOOM = 63;
        private const int OLECMDEXECOPT_DONTPROMPTUSER = 2;

        /// <summary>
        /// The handler is configured once in the constructor: the browser context menu is off,
        /// script errors are suppressed and the DPI-aware host flag is set.
        /// </summary>
        private readonly WPFWebBrowserHostUIHandler _webBrowserUIHandler;
        private readonly IDSPaletteModel _paletteModel;
        private readonly IdsPaletteViewModel _viewModel;
        private readonly IDSPaletteController _controller;
        private readonly IDSToHTMLGenerator _htmlGenerator;
        /// <summary>
        /// One parameter object is reused by every ApplyFilter call. Its class names and search
        /// text are overwritten only when the matching flag is true, so a call with false keeps the
        /// earlier values.
        /// </summary>
        private readonly IDSQueryParameter _filterParameter;
        /// <summary>
        /// Percentage before DPI scaling. SetZoom only stores it, and it takes effect at the next
        /// ApplyZoomLevel, which also runs on each page load.
        /// </summary>
        private int _zoomBase = 100;
        /// <summary>
        /// If AppSettings.sLanguage equals one of these strings, the constructor builds the map
        /// from localized texts. Otherwise it falls back to the fixed default map.
        /// </summary>
        private readonly string[] _supportedPaletteLanguages =
        {
            GetResourceString(12428),
            GetResourceString(12508),
            GetResourceString(12454),
            GetResourceString(12482),
            GetResourceString(12576),
            GetResourceString(12606)
        };
        private readonly IList<HTMLDocument> _onClickDocuments = new List<HTMLDocument>();
        /// <summary>
        /// While true, a finished page load skips reapplying zoom, filter and selection.
        /// </summary>
        private bool _IDSBrowser_OnLoadCompleted_Suspended;

        /// <summary>
        /// These are the same template keys that CreateDefaultLocalizationMap fills. The localized
        /// map looks each one up through the localization service instead of using a fixed resource
        /// string.
        /// </summary>
        private static readonly string[] LocalizedTemplateKeys =
        {
            AppSettings.TEMPLATE_IDS_LABEL_DESCRIPTION,
            AppSettings.TEMPLATE_IDS_LABEL_APPLICABILITY,
            AppSettings.TEMPLATE_IDS_LABEL_REQUIREMENTS,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_ENTITY,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_OPERATOR,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_MATERIAL,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL,
            AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_OPERATOR,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_START,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_ENTITY,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_MATERIAL,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL,
            AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS,
            AppSettings.TEMPLATE_IDS_OPERATOR_IS,
            AppSettings.TEMPLATE_IDS_OPERATOR_IS_DEFINED,
            AppSettings.TEMPLATE_IDS_OPERATOR_ONE_OF,
            AppSettings.TEMPLATE_IDS_UNSUPPORTED_FACET
        };

        public event EventHandler OnDisconnected;

        private int ZoomLevel
        {
            // The cast truncates, so a base of 110 at scale factor 1.33 gives 146.3, which becomes
            // 146.
            get { return (int)(_zoomBase * IconResources.IconLoader.GetScaleFactor()); }
        }

        internal IdsPaletteViewModel ViewModel
        {
            get { return _viewModel; }
        }

        private HTMLDocument IDSDocument
        {
            // Before any page has loaded, the browser document is null and the cast yields null.
            // The two style properties below rely on this through their null-conditional access.
            get { return (HTMLDocument)IDSBrowser.Document; }
        }

        private IHTMLElement FilterIDSStyle
        {
            // This style element holds the rules that hide non-matching specifications. It is
            // looked up again on each access and is null when there is no document or no element
            // with that id.
            get { return IDSDocument?.getElementById(_htmlGenerator.GetFilterStylesId()); }
        }

        private IHTMLElement SelectionIDSStyle
        {
            // This style element holds the highlight rules for the selected specification. It is
            // null under the same conditions as the filter style.
            get { return IDSDocument?.getElementById(_htmlGenerator.GetSelectionStylesId()); }
        }

        public IDSPaletteView()
        {
            try
            {
                InitializeComponent();

                // The map has to exist before the generator and the palette model are created,
                // because both take it in their constructors.
                LocalizationMap localizationMap = _supportedPaletteLanguages.Contains(AppSettings.sLanguage)
                    ? CreateLocalizedLocalizationMap()
                    : CreateDefaultLocalizationMap();

                var browserUIHandler = new WPFWebBrowserHostUIHandler(IDSBrowser);
                browserUIHandler.IsWebBrowserContextMenuEnabled = false;
                browserUIHandler.ScriptErrorsSuppressed = true;
                browserUIHandler.Flags = HostUIFlags.DPI_AWARE;
                _webBrowserUIHandler = browserUIHandler;

                JaltaTraLogo.Source = LoadImage(BcfManagerResources.Resources.JaltaTra_logo);
                JaltaTraLogo.ToolTip = VersionInfo.sDisplayCopyRight;
                SearchByModelSelection.ToolTip = PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION);

                _htmlGenerator = new IDSToHTMLGenerator(localizationMap);
                IDSSpecificatinSetSelectLabel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT);

                _paletteModel = new IDSPaletteModel(localizationMap);
                // The controller receives the localized text it uses for the disconnected state.
                _controller = new IDSPaletteController(_paletteModel, PRIVIVEX.Localization.GetText(AppSettings.GUI_IDS_PALETTE_DISCONNECTED));
                _viewModel = new IdsPaletteViewModel(_paletteModel);
                _filterParameter = new IDSQueryParameter();

                // The XAML bindings resolve against the view model. The PropertyChanged handler is
                // attached last, after every field it reads has been assigned.
                DataContext = _viewModel;
                _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up a string by numeric id in the shared resource table.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return global::ResourceLookup.ResourceLookup.GetString(id);
        }

        private static ImageSource LoadImage(object image)
        {
            return global::ImageConversion.ImageConverter.ConvertToImageSource(image);
        }

        /// <summary>
        /// Maps each template key to a fixed resource string. Several keys share the same id, for
        /// example the applicability and requirements operators both use 14066, and the part-of
        /// entries reuse the applicability strings. Only the requirements predefined-type key goes
        /// through the localization service here.
        /// </summary>
        private LocalizationMap CreateDefaultLocalizationMap()
        {
            var map = new LocalizationMap();
            map.Add(AppSettings.TEMPLATE_IDS_LABEL_DESCRIPTION, GetResourceString(13860));
            map.Add(AppSettings.TEMPLATE_IDS_LABEL_APPLICABILITY, GetResourceString(13886));
            map.Add(AppSettings.TEMPLATE_IDS_LABEL_REQUIREMENTS, GetResourceString(13916));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS, GetResourceString(13944));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_ENTITY, GetResourceString(13972));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE, GetResourceString(14010));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_OPERATOR, GetResourceString(14066));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE, GetResourceString(14076));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE, GetResourceString(14132));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE, GetResourceString(14176));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET, GetResourceString(14240));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY, GetResourceString(14290));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE, GetResourceString(14340));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE, GetResourceString(14380));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION, GetResourceString(14440));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM, GetResourceString(14478));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE, GetResourceString(14520));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE, GetResourceString(14574));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_MATERIAL, GetResourceString(14648));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE, GetResourceString(14690));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES, GetResourceString(14752));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP, GetResourceString(14786));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL, GetResourceString(14848));
            map.Add(AppSettings.TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS, GetResourceString(14892));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_OPERATOR, GetResourceString(14066));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_START, GetResourceString(14930));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_ENTITY, GetResourceString(14952));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE, PRIVIVEX.Localization.GetText(AppSettings.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE, GetResourceString(14990));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE, GetResourceString(14132));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE, GetResourceString(14176));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY, GetResourceString(14290));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET, GetResourceString(15034));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE, GetResourceString(14340));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE, GetResourceString(14380));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM, GetResourceString(14478));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE, GetResourceString(15082));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE, GetResourceString(15134));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION, GetResourceString(15206));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_MATERIAL, GetResourceString(15242));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE, GetResourceString(15282));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES, GetResourceString(14752));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP, GetResourceString(14786));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL, GetResourceString(14848));
            map.Add(AppSettings.TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS, GetResourceString(14892));
            map.Add(AppSettings.TEMPLATE_IDS_OPERATOR_IS, GetResourceString(15342));
            map.Add(AppSettings.TEMPLATE_IDS_OPERATOR_IS_DEFINED, GetResourceString(15350));
            map.Add(AppSettings.TEMPLATE_IDS_OPERATOR_ONE_OF, GetResourceString(15374));
            map.Add(AppSettings.TEMPLATE_IDS_UNSUPPORTED_FACET, GetResourceString(15390));
            return map;
        }

        /// <summary>
        /// Builds the map from LocalizedTemplateKeys, so any key added there is picked up here
        /// without further changes.
        /// </summary>
        private LocalizationMap CreateLocalizedLocalizationMap()
        {
            var map = new LocalizationMap();
            foreach (string key in LocalizedTemplateKeys)
            {
                map.Add(key, PRIVIVEX.Localization.GetText(key));
            }
            return map;
        }

        /// <summary>
        /// Only stores the base value. The page is not re-zoomed until ApplyZoomLevel runs.
        /// </summary>
        public void SetZoom(int zoom)
        {
            _zoomBase = zoom;
        }

        /// <summary>
        /// Highlights the selected specification in the document and scrolls it into view
        /// </summary>
        private void UpdateSelectionStyle()
        {
            // With no selection, this empties the selection style so no highlight remains.
            // Otherwise it builds the style text by interleaving resource fragments with the
            // selected specification's class name, the selection background and text colors, and
            // the applicability and requirement class names with their colors.
            try
            {
                IDSModelIndex selectedIndex = _viewModel.SelectedIDSModelIndex;
                if (selectedIndex == null)
                {
                    // SelectionIDSStyle looks up the element again on each access, so the check
                    // and the assignment below each query the document.
                    if (SelectionIDSStyle != null)
                    {
                        SelectionIDSStyle.innerText = string.Empty;
                    }
                    return;
                }

                string className = _htmlGenerator.GetClassNameFor(selectedIndex);
                string backgroundColor = _htmlGenerator.GetSelectionBgColor();
                string textColor = _htmlGenerator.GetSelectionTextColor();
                string applicabilityColor = _htmlGenerator.GetSelectionApplicabilityColor();
                string requirementColor = _htmlGenerator.GetSelectionRequirementColor();
                string applicabilityClassName = _htmlGenerator.GetApplicabilityClassName();
                string requirementClassName = _htmlGenerator.GetRequirementClassName();

                string style = string.Concat(new string[]
                {
                    GetResourceString(15492), className,
                    GetResourceString(15498), backgroundColor,
                    GetResourceString(15552), textColor,
                    GetResourceString(15580), className,
                    GetResourceString(15592), applicabilityClassName,
                    GetResourceString(15604), applicabilityColor,
                    GetResourceString(15580), className,
                    GetResourceString(15592), requirementClassName,
                    GetResourceString(15604), requirementColor,
                    GetResourceString(15636)
                });

                // If no page with the style element is loaded yet, nothing is applied.
                // OnLoadCompleted calls this method again once a page is ready.
                if (SelectionIDSStyle == null)
                {
                    return;
                }

                SelectionIDSStyle.innerText = style;
                // Page elements use the index's string form as their id. An index with no matching
                // element ends in the catch below.
                IDSDocument?.getElementById(selectedIndex.ToString()).scrollIntoView(Type.Missing);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A set id of -1 is treated as the first set. For example, (-1, 3) selects index (0, 3),
        /// while (2, 3) is kept as given.
        /// </summary>
        public void SelectModelSpecification(int specificationSetId, int specificationId)
        {
            int setId = specificationSetId == -1 ? 0 : specificationSetId;
            _viewModel.SelectedIDSModelIndex = new IDSModelIndex(setId, specificationId);
        }

        /// <summary>
        /// Each of these three project handlers only forwards the event to the controller. The view
        /// model notifications that follow do the UI work.
        /// </summary>
        public void OnProjectConnected(object sender, EventArgs e)
        {
            _controller.ConnectedToProject(true);
        }

        public void OnProjectDisconnected(object sender, EventArgs e)
        {
            _controller.ConnectedToProject(false);
        }

        public void OnProjectSynchronized(object sender, EventArgs e)
        {
            _controller.Synchronize();
        }

        /// <summary>
        /// These subscriptions mirror the unsubscriptions in Unloaded, so repeated load and unload
        /// cycles do not stack handlers on the main dialog. The controller is then synced with
        /// whether the data model is already open, before the selection and filter are applied.
        /// </summary>
        private void IDSPaletteView_Loaded(object sender, RoutedEventArgs e)
        {
            DlgMain.Instance.Connected += OnProjectConnected;
            DlgMain.Instance.Disconnected += OnProjectDisconnected;
            DlgMain.Instance.Synchronized += OnProjectSynchronized;

            _viewModel.ModelSelectionImageSource = LoadImage(BcfManagerResources.Resources.IDS_ModelSelection_Button_Gray_20);
            _controller.ConnectedToProject(AppSettings.mDataModel.IsOpen());

            UpdateSelectionStyle();
            ApplyFilter(true, true);
        }

        private void IDSPaletteView_Unloaded(object sender, RoutedEventArgs e)
        {
            DlgMain.Instance.Connected -= OnProjectConnected;
            DlgMain.Instance.Disconnected -= OnProjectDisconnected;
            DlgMain.Instance.Synchronized -= OnProjectSynchronized;
        }

        /// <summary>
        /// The property name is compared with resource strings to pick a reaction. A null name,
        /// which WPF uses for "all properties", is ignored.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            if (propertyName == null)
            {
                return;
            }

            if (propertyName == GetResourceString(15676))
            {
                // The cloud icon and the text search follow the connection state. The model search
                // toggle additionally needs a selection in the model.
                _viewModel.CloudIconSource = _viewModel.IsConnected
                    ? LoadImage(BcfManagerResources.Resources.Icon_CloudOnline_24)
                    : LoadImage(BcfManagerResources.Resources.Icon_CloudOffline_24);
                _viewModel.IsSearchByTextEnabled = _viewModel.IsConnected;
                _viewModel.ModelSearchToggleEnabled = _viewModel.IsConnected && _viewModel.HasSelectionInModel;
                LoadIDSSpecificationSets();
                ApplyFilter(true, true);
            }
            else if (propertyName == GetResourceString(15646))
            {
                // The browser can't navigate without a native window handle, so the new HTML is
                // dropped here.
                if (IDSBrowser.Handle == IntPtr.Zero)
                {
                    return;
                }

                // Empty HTML leaves the current page in place, but the filter is still reapplied.
                if (_viewModel.GeneratedHTML != string.Empty)
                {
                    IDSBrowser.NavigateToString(_viewModel.GeneratedHTML);
                }
                ApplyFilter(true, true);
            }
            else if (propertyName == GetResourceString(13362))
            {
                UpdateSelectionStyle();
            }
            else if (propertyName == GetResourceString(13540))
            {
                // The toggle image switches between the colored button and the gray one whenever
                // the toggle's enabled state changes.
                _viewModel.ModelSelectionImageSource = _viewModel.ModelSearchToggleEnabled
                    ? LoadImage(BcfManagerResources.Resources.IDS_ModelSelection_Button_20)
                    : LoadImage(BcfManagerResources.Resources.IDS_ModelSelection_Button_Gray_20);
            }
            else if (propertyName == GetResourceString(15702))
            {
                // Changing the specification set tells the controller first, then clears the
                // search box, the text filter, the class filter and the model selection flag. The
                // filter is then applied with both flags so the cleared values reach the filter
                // parameter.
                _controller.IDSSpecificationSetSelected();
                SearchText.Text = string.Empty;
                _viewModel.FilterBySearchText = string.Empty;
                _viewModel.FilterByIFCClasses = Array.Empty<string>();
                _viewModel.IsFilteredByModelSelection = false;
                ApplyFilter(true, true);
            }
            else
            {
                // For the remaining names, only the part of the filter that changed is refreshed,
                // and any other property is ignored.
                bool filterByClasses = propertyName == GetResourceString(13736);
                bool filterByText = propertyName == GetResourceString(13776);
                if (filterByClasses || filterByText)
                {
                    ApplyFilter(filterByClasses, filterByText);
                }
            }
        }

        private void JaltaTraLogo_Click(object sender, RoutedEventArgs e)
        {
            // Records an analytics event, then opens the configured address through the shell. A
            // failure to start the process is passed to HandleIgnoredException.
            SharedAnalytics.TrackEvent(AppLabels.Miscellaneous, CommandLabels.JaltaTraLogo);
            string url = AppSettings.TEXT_URL_JALTATRA_COM;
            try
            {
                var startInfo = new ProcessStartInfo(url);
                startInfo.UseShellExecute = true;
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                AppSettings.HandleIgnoredException(ex);
            }
        }

        private bool IDSDocument_OnClick(IHTMLEventObj eventObj)
        {
            // Walks up the parent chain from the clicked element until it finds an element with a
            // non-null id, reaches a tag equal to the resource string, or runs out of parents. The
            // result is true whatever the walk finds.
            IHTMLElement element = eventObj.srcElement;
            string id = element.id;
            while (element != null && id == null)
            {
                if (element.tagName.ToUpperInvariant() == GetResourceString(15782))
                {
                    break;
                }
                element = element.parentElement;
                id = element?.id;
            }
            return true;
        }

        /// <summary>
        /// A freshly loaded page gets the zoom level, the filter rules and the selection highlight,
        /// which live in its style elements.
        /// </summary>
        private void IDSBrowser_OnLoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Zoom comes first, and the filter runs with both flags false, so the stored filter
            // parameter is reused as it is instead of being reread from the view model.
            if (_IDSBrowser_OnLoadCompleted_Suspended)
            {
                return;
            }

            ApplyZoomLevel();
            ApplyFilter(false, false);
            UpdateSelectionStyle();
        }

        public void ApplyZoomLevel()
        {
            // Reads a non-public instance field of the WPF WebBrowser through reflection to reach
            // the underlying ActiveX browser object, which stays null until the native control
            // exists.
            FieldInfo browserField = IDSBrowser.GetType().GetField(GetResourceString(15794), BindingFlags.Instance | BindingFlags.NonPublic);
            object activeXBrowser = browserField.GetValue(IDSBrowser);
            if (activeXBrowser == null)
            {
                return;
            }

            int zoom = ZoomLevel;
            // The zoom value goes in as both input and output arguments. The ParameterModifier
            // marks the fourth argument as by-reference for the late-bound InvokeMember call.
            object[] arguments = { OLECMDID_OPTICAL_ZOOM, OLECMDEXECOPT_DONTPROMPTUSER, zoom, zoom };
            var modifier = new ParameterModifier(4);
            modifier[3] = true;
            activeXBrowser.GetType().InvokeMember(GetResourceString(15828), BindingFlags.InvokeMethod, null, activeXBrowser, arguments, new[] { modifier }, null, null);
        }

        private void SearchByModelSelection_Click(object sender, RoutedEventArgs e)
        {
        }

        public void LoadIDSSpecificationSets()
        {
            // The selected id is reset to -1 before the list is replaced, and it stays -1 when the
            // model has no sets.
            _viewModel.SelectedIDSSpecificationSetId = -1L;

            var specificationSets = new List<IDSSpecificationSet>();
            // The loop counts with a uint to match the model's count. GetSpecificationSetAt fills
            // a new object each time, so no entries share an instance.
            for (uint index = 0; index < _paletteModel.GetSpecificationSetCount(); index++)
            {
                var specificationSet = new IDSSpecificationSet();
                _paletteModel.GetSpecificationSetAt(index, specificationSet);
                specificationSets.Add(specificationSet);
            }

            long selectedId = -1L;
            if (specificationSets.Count > 0)
            {
                // The first set becomes the selection, so a reload always starts on the first set.
                selectedId = specificationSets.First().Id;
            }

            _viewModel.IDSSpecificationSets = specificationSets;
            _viewModel.SelectedIDSSpecificationSetId = selectedId;
        }

        /// <summary>
        /// Hides the specifications that don't match the current filter and updates the result info text
        /// </summary>
        private void ApplyFilter(bool updateClassFilter = true, bool updateTextFilter = true)
        {
            // When disconnected, only the info text is cleared, and the filter style in the page
            // is left as it is.
            if (!_viewModel.IsConnected)
            {
                _viewModel.FilterResultInfoText = string.Empty;
                return;
            }

            string resultInfo = string.Empty;
            try
            {
                _filterParameter.SetIdx = (uint)IDSSpecificatinSetSelect.SelectedIndex;

                if (updateClassFilter)
                {
                    // Distinct drops repeated class names, so a filter of IfcWall, IfcWall and
                    // IfcDoor stores two names. The model selection flag is set as soon as any
                    // class name remains.
                    _filterParameter.IfcClassNames.Clear();
                    foreach (string ifcClass in _viewModel.FilterByIFCClasses.Distinct())
                    {
                        _filterParameter.IfcClassNames.Add(ifcClass);
                    }
                    _viewModel.IsFilteredByModelSelection = _filterParameter.IfcClassNames.Count > 0;
                }

                if (updateTextFilter)
                {
                    _filterParameter.SearchText = _viewModel.FilterBySearchText;
                }

                // This unfiltered text is kept unless the filter parameter has content.
                string format = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_IDS_TEXT_IS_UNFILTERED);
                IDSQuerySystem querySystem = _controller.GetQuerySystem();
                uint totalCount = querySystem.GetSpecificationCountOf(_paletteModel, _filterParameter.SetIdx);
                uint visibleCount = totalCount;

                // An empty filter clears all hide rules, so the visible count stays equal to the
                // total.
                if (_filterParameter.IsEmpty())
                {
                    FilterIDSStyle.innerText = string.Empty;
                }
                else
                {
                    IDSModelIndices notMatching = querySystem.NotMatches(_paletteModel, _filterParameter);
                    // Builds one rule per non-matching specification from its class name between
                    // two resource fragments, and joins the rules with a resource separator.
                    string[] hiddenStyles = notMatching
                        .Select(index => _htmlGenerator.GetClassNameFor(index))
                        .Select(className => GetResourceString(15492) + className + GetResourceString(74860))
                        .ToArray();
                    FilterIDSStyle.innerText = string.Join(GetResourceString(15844), hiddenStyles);
                    // For example, 12 specifications in the set with 5 not matching give 7
                    // visible, and 7 and 12 are what the format below receives.
                    visibleCount = totalCount - (uint)notMatching.Count;

                    bool isFilteredByClass = _filterParameter.IfcClassNames.Count > 0;
                    bool isFilteredByText = !string.IsNullOrEmpty(_filterParameter.SearchText);
                    // Text plus classes, text alone, and any other non-empty filter each select
                    // their own label. A filter with only classes falls into the last case.
                    if (isFilteredByClass && isFilteredByText)
                    {
                        format = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS);
                    }
                    else if (isFilteredByText)
                    {
                        format = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT);
                    }
                    else
                    {
                        format = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_IDS_TEXT_IS_FILTERED);
                    }
                }

                // The format receives the visible count as {0} and the total as {1}.
                resultInfo = string.Format(format, visibleCount, totalCount);
            }
            catch (Exception)
            {
            }

            // If anything above throws, resultInfo is still empty, so the info text is cleared
            // instead of keeping a stale count.
            _viewModel.FilterResultInfoText = resultInfo;
        }

        private void SearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key commits the search, and the text is trimmed first, so "  wall "
            // is stored as "wall".
            if (e.Key == Key.Return)
            {
                _viewModel.FilterBySearchText = SearchText.Text.Trim();
            }
        }
    }
}
