/*
 * Sets up the main dialog in one pass before it is shown. It picks and loads a language and adds a
 * palette button after the publish split button. It scales grid, tool strip and splitter sizes by
 * one DPI ratio, binds icons to buttons and menu items, and builds the zoom and capture radio
 * menus. It also registers host callbacks and grid events, and shows or hides buttons according to
 * App_Interface flags. The steps run in a fixed order: texts are localized after the language file
 * loads, and the dialog is left disabled before the issues section is applied last.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BCF_Manager.ControlExtension;
using Configuration;
using DropDownButtonIcons;
using MenuItemIcons;
using SplitButtonIcons;
using ToolStripIcons;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region dialog helper methods
        /// <summary>
        /// Both arguments are optional. An empty language keeps the stored setting, and an empty
        /// languagePath makes the file path follow from the chosen language.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyDialogLayoutState(string language = "", string languagePath = "")
        {
            // Resets the session, applies pending changes, hides the new-version button and turns
            // on multi-select in both the issue grid and the tile list.
            ResetSessionId();
            ApplyPendingChanges();
            SetToolStripItemVisible(tsButton_NewVersion, false);
            SetGridMultiSelect(dgvIssues, true);
            SetListMultiSelect(lvIssueTiles, true);

            #region language
            // A non-empty argument overwrites AppSettings.sLanguage, so it stays in effect after
            // this call. If both the argument and the stored value are empty, the
            // WrapIntValue(12428) value is stored instead.
            if (!IsNullOrEmptyText(language))
                AppSettings.sLanguage = language;
            if (IsNullOrEmptyText(AppSettings.sLanguage))
                AppSettings.sLanguage = (string)WrapIntValue(12428);

            // An explicit languagePath always wins. Otherwise a language equal to the
            // WrapIntValue(12614) value selects CUSTOM_LANGUAGE_PATH, and any other language
            // selects DEFAULT_LANGUAGE_PATH.
            string languageFile;
            if (!IsNullOrEmptyText(languagePath))
                languageFile = languagePath;
            else if (EqualsText(AppSettings.sLanguage, WrapIntValue(12614)))
                languageFile = SettingsLanguage.CUSTOM_LANGUAGE_PATH;
            else
                languageFile = SettingsLanguage.DEFAULT_LANGUAGE_PATH;

            try
            {
                // DEFAULT_LANGUAGE_PATH is passed alongside the chosen file, even when the chosen
                // file is that same path. Any exception goes to SaveAutoSyncSetting and setup
                // carries on.
                LoadLanguageFile(languageFile, AppSettings.sLanguage, SettingsLanguage.DEFAULT_LANGUAGE_PATH);
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }
            #endregion

            #region palette button
            // A new ToolStripButton is created each time this method runs and is stored in the
            // field, replacing any earlier reference.
            tsButton_ShowIDSPalette = new ToolStripButton();
            SetToolStripItemAccessibleName(tsButton_ShowIDSPalette, WrapIntValue(20728));
            // AutoSize is switched off so that the fixed 32×27 size set below takes effect, with 4
            // pixels of padding on the left and 3 on the right.
            SetToolStripItemAutoSize(tsButton_ShowIDSPalette, false);
            SetToolStripItemDisplayStyle(tsButton_ShowIDSPalette, ToolStripItemDisplayStyle.Image);
            SetToolStripItemImage(tsButton_ShowIDSPalette, GetPaletteButtonIcon());
            // The name and the accessible name come from the same WrapIntValue(20728) value. The
            // text stays empty because only the image is displayed.
            SetToolStripItemName(tsButton_ShowIDSPalette, WrapIntValue(20728));
            SetToolStripItemPadding(tsButton_ShowIDSPalette, new Padding(4, 0, 3, 0));
            SetToolStripItemSize(tsButton_ShowIDSPalette, new Size(32, 27));
            SetToolStripItemText(tsButton_ShowIDSPalette, "");
            SetToolStripItemToolTip(tsButton_ShowIDSPalette, GetLocalizedText(AppSettings.GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE));
            AddToolStripItemClickHandler(tsButton_ShowIDSPalette, new EventHandler(ExecuteCommandClick));
            SetToolStripItemVisible(tsButton_ShowIDSPalette, true);
            // The button is placed at the index of tsSplitButton_Publish plus one. For example, if
            // publish is at index 4, the palette goes to 5 and later items move up by one.
            InsertToolStripItem(GetToolStripItems(tsMain), IndexOfToolStripItem(GetToolStripItems(tsMain), tsSplitButton_Publish) + 1, tsButton_ShowIDSPalette);
            #endregion

            // Localized texts are applied only after the language file has been loaded above.
            InitializeAnalytics();
            ApplyLocalizedTexts();

            #region status colors
            // Five issue-status colours are built from fixed RGB components and kept in fields.
            colIssueStatusActive = CreateColorFromRgb(76, 75, 75);
            colIssueStatusDue = CreateColorFromRgb(244, 111, 93);
            colIssueStatusToApprove = CreateColorFromRgb(113, 63, 234);
            colIssueStatusResolved = CreateColorFromRgb(0, 197, 229);
            colIssueStatusClosed = CreateColorFromRgb(204, 202, 200);
            #endregion

            // ApplyTileSize runs between enabling the tile list and enabling the grid.
            ApplyEnabledState(lvIssueTiles, true);
            ApplyTileSize();
            ApplyEnabledState(dgvIssues, true);
            ApplyEnabledState(ucIssueDetails, true);
            ApplyEnabledState(ucQuickEditIssues, true);
            ApplyEnabledState(ucQuickComment, true);

            // Selection colours for ucIssueDetails are set for both the active and the inactive
            // state. The back colours are read from brushes through GetBrushColor.
            SetIssueSelectionBackColor(ucIssueDetails, GetBrushColor(ColorSelected));
            SetIssueSelectionForeColor(ucIssueDetails, ColorSelectedText);
            SetIssueSelectionBackColorNonActive(ucIssueDetails, GetBrushColor(ColorSelectedNonActive));
            SetIssueSelectionForeColorNonActive(ucIssueDetails, ColorSelectedTextNonActive);

            try
            {
                // SEM_FAILCRITICALERRORS is ORed in only when it is not already set, so other
                // error-mode bits are kept. With this flag, Windows returns critical errors to the
                // caller instead of showing a system message box. Failures go to
                // SaveAutoSyncSetting.
                if ((BoundsSetter.GetErrorMode() & Native3.ErrorMode.SEM_FAILCRITICALERRORS) != Native3.ErrorMode.SEM_FAILCRITICALERRORS)
                {
                    BoundsSetter.SetErrorMode(BoundsSetter.GetErrorMode() | Native3.ErrorMode.SEM_FAILCRITICALERRORS);
                }
            }
            catch (Exception ex)
            {
                SaveAutoSyncSetting(ex);
            }

            #region set sizes
            // The ratio is read once and reused for the splitter below. For example, 1.5 turns a
            // 22-pixel row template into 33. The cast to int truncates fractions.
            float ratio = GetDpiScale();
            SetGridRowHeight(GetGridRowTemplate(dgvIssues), (int)(GetGridRowHeight(GetGridRowTemplate(dgvIssues)) * ratio));
            SetGridColumnHeadersHeight(dgvIssues, (int)(GetGridColumnHeadersHeight(dgvIssues) * ratio));

            // The value from GetSessionCount is used as both the width and the height of the image
            // scaling size on three tool strips.
            int iconSize = GetSessionCount();
            SetToolStripImageScalingSize(tsMain, new Size(iconSize, iconSize));
            SetToolStripImageScalingSize(tsFilterBar, new Size(iconSize, iconSize));
            SetToolStripImageScalingSize(tsViewpointManagement, new Size(iconSize, iconSize));
            #endregion

            #region assign icons to buttons and menus
            // Each entry pairs a control with an icon key. Some keys are shared: VPEditImage
            // reuses the edit-issue key, the filter button and filter menu item share 16140, and
            // the view button and list menu item share 21390.
            ToolStripButtonIcon[] namePButtons = new ToolStripButtonIcon[]
            {
                new ToolStripButtonIcon(tsButton_NewOfflineProject, (string)WrapIntValue(20778)),
                new ToolStripButtonIcon(tsButton_Save, (string)WrapIntValue(20798)),
                new ToolStripButtonIcon(tsButton_NewVersion, (string)WrapIntValue(20820)),
                new ToolStripButtonIcon(tsButton_Large, (string)WrapIntValue(20864)),
                new ToolStripButtonIcon(tsButton_Small, (string)WrapIntValue(20898)),
                new ToolStripButtonIcon(tsButton_ImportIssues, (string)WrapIntValue(20930)),
                new ToolStripButtonIcon(tsButton_EditIssue, (string)WrapIntValue(20956)),
                new ToolStripButtonIcon(tsButton_AddIssue, (string)WrapIntValue(20978)),
                new ToolStripButtonIcon(tsButton_DeleteIssue, (string)WrapIntValue(20998)),
                new ToolStripButtonIcon(tsButton_VPViewpointInfo, (string)WrapIntValue(21024)),
                new ToolStripButtonIcon(tsButton_VPLargeView, (string)WrapIntValue(21064)),
                new ToolStripButtonIcon(tsButton_VPEditImage, (string)WrapIntValue(20956)),
                new ToolStripButtonIcon(tsButton_VPMakeDefault, (string)WrapIntValue(21098)),
                new ToolStripButtonIcon(tsButton_VPDelete, (string)WrapIntValue(21142)),
                new ToolStripButtonIcon(tsButton_VPBoundingBox, (string)WrapIntValue(21168)),
                new ToolStripButtonIcon(tsButton_VPZoomMessage, (string)WrapIntValue(21204)),
                new ToolStripButtonIcon(tsButton_ShowIDSPalette, (string)WrapIntValue(21228))
            };
            SplitButtonIcon[] nameSplitButtons = new SplitButtonIcon[]
            {
                new SplitButtonIcon(tsSplitButton_Open, (string)WrapIntValue(21268)),
                new SplitButtonIcon(tsSplitButton_Connect, (string)WrapIntValue(21290)),
                new SplitButtonIcon(tsSplitButton_Publish, (string)WrapIntValue(21308)),
                new SplitButtonIcon(tsSplitButton_VPZoomTo, (string)WrapIntValue(21338)),
                new SplitButtonIcon(tsSplitButton_VPCaptureViewpoint, (string)WrapIntValue(21364))
            };
            DropDownButtonIcon[] nameMenuButtons = new DropDownButtonIcon[]
            {
                new DropDownButtonIcon(tsDropDownButton_View, (string)WrapIntValue(21390)),
                new DropDownButtonIcon(tsDropDownButton_Filter, (string)WrapIntValue(16140)),
                new DropDownButtonIcon(tsDropDownButton_Misc, (string)WrapIntValue(21420))
            };
            MenuItemIcon[] nameMenuStrip = new MenuItemIcon[]
            {
                new MenuItemIcon(tsMenuItemFilter, (string)WrapIntValue(16140)),
                new MenuItemIcon(tsMenuItemFavoritesRed, (string)WrapIntValue(21442)),
                new MenuItemIcon(tsMenuItemFavoritesYellow, (string)WrapIntValue(21468)),
                new MenuItemIcon(tsMenuItemFavoritesGreen, (string)WrapIntValue(21494)),
                new MenuItemIcon(tsMenuItem_View_List, (string)WrapIntValue(21390)),
                new MenuItemIcon(tsMenuItem_View_Tile_Small, (string)WrapIntValue(21520)),
                new MenuItemIcon(tsMenuItem_View_Tile_Medium, (string)WrapIntValue(21562)),
                new MenuItemIcon(tsMenuItem_View_Tile_Large, (string)WrapIntValue(21606)),
                new MenuItemIcon(tsDropDownButton_Misc_Settings, (string)WrapIntValue(21648)),
                new MenuItemIcon(tsDropDownButton_Misc_Info, (string)WrapIntValue(21678)),
                new MenuItemIcon(tsDropDownButton_Misc_Help, (string)WrapIntValue(21700))
            };
            // Each item kind goes to its own method: plain buttons, split buttons, drop-down
            // buttons and menu items.
            ApplyCoreSettings(namePButtons);
            ReleaseHandle2(nameSplitButtons);
            DisposeHelper(nameMenuButtons);
            ResetHelper(nameMenuStrip);
            #endregion

            #region show viewpoint
            ShowViewpoint();
            #endregion
            // After ShowViewpoint, the filter drop-down and three viewpoint buttons start out
            // disabled.
            SetToolStripItemEnabled(tsDropDownButton_Filter, false);
            SetToolStripItemEnabled(tsButton_VPLargeView, false);
            SetToolStripItemEnabled(tsButton_VPViewpointInfo, false);
            SetToolStripItemEnabled(tsButton_VPMakeDefault, false);

            SetToolStripRenderer(tsMain, new ArrowRenderer());
            SetToolStripRenderer(tsViewpointManagement, new BorderlessToolStripRenderer());
            // The renderers are assigned first. The fields are passed by ref, so
            // ConfigureToolStrip can replace the references.
            ConfigureToolStrip(ref tsMain);
            ConfigureToolStrip(ref tsViewpointManagement);

            SetupIssueList();
            InitializeColumnMenu();
            // The publish drop-down's image scaling size is set to the image list size, so its
            // images are drawn unscaled.
            SetToolStripImageScalingSize(GetToolStripDropDown(tsSplitButton_Publish), GetImageListSize(ilToolStripImages));
            SetToolStripImageList(GetToolStripDropDown(tsSplitButton_Publish), ilToolStripImages);
            UpdateAutoSyncMenu();

            #region initialize menus
            // The stored zoomToMode checks the matching item. Any other value leaves both items
            // unchecked.
            ToolStripExtension.InitializeRadioGroup(tsSplitButton_VPZoomTo, (string)WrapIntValue(21722), new ToolStripMenuItem[] { tsMenu_VPFullZoom, tsMenu_VPQuickZoom });
            ZoomToMode zoomToMode = AppSettings.zoomToMode;
            if (zoomToMode == ZoomToMode.FullZoom)
                ToolStripExtension.CheckMenuItem(tsMenu_VPFullZoom, true, true);
            else if (zoomToMode == ZoomToMode.QuickZoom)
                ToolStripExtension.CheckMenuItem(tsMenu_VPQuickZoom, true, true);
            // Handlers are attached only after the initial check, so that check is not delivered
            // to OnZoomMenuItemClicked.
            AddMenuItemCheckedChangedHandler(tsMenu_VPFullZoom, new ToolStripItemClickedEventHandler(OnZoomMenuItemClicked));
            AddMenuItemCheckedChangedHandler(tsMenu_VPQuickZoom, new ToolStripItemClickedEventHandler(OnZoomMenuItemClicked));
            SetToolStripItemEnabled(tsSplitButton_VPZoomTo, false);

            // The seven capture modes form one radio group, while saving selections and saving
            // override colours are independent check items. Three entries are then marked
            // unavailable before UpdateCaptureMenuChecks syncs the checks.
            ToolStripExtension.InitializeRadioGroup(tsSplitButton_VPCaptureViewpoint, (string)WrapIntValue(21738), new ToolStripMenuItem[] { tsMenu_VPOpenImage, tsMenu_VPCaptureOrPasteImage, tsMenu_VPSaveCameraPropertiesOnly, tsMenu_VPSaveAutoVisibleHidden, tsMenu_VPSaveVisible, tsMenu_VPSaveHidden, tsMenu_VPSaveSelected });
            ToolStripExtension.InitializeCheckItems(tsSplitButton_VPCaptureViewpoint, new ToolStripMenuItem[] { tsMenu_VPSaveSelections, tsMenu_VPSaveOverrideColors });
            SetToolStripItemAvailable(tsMenu_VPSaveOverrideColors, false);
            SetToolStripItemAvailable(tsMenu_VPSaveAutoVisibleHidden, false);
            SetToolStripItemAvailable(tsMenu_VPSaveHidden, false);
            UpdateCaptureMenuChecks();
            #endregion

            #region events subscriptions
            // All eight listed capture items share OnViewpointMenuItemClicked2.
            AddMenuItemCheckedChangedHandler(tsMenu_VPOpenImage, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPCaptureOrPasteImage, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPSaveCameraPropertiesOnly, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPSaveAutoVisibleHidden, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPSaveVisible, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPSaveHidden, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPSaveSelected, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));
            AddMenuItemCheckedChangedHandler(tsMenu_VPSaveSelections, new ToolStripItemClickedEventHandler(OnViewpointMenuItemClicked2));

            // These six delegates are registered on App_Interface, so the host can call back into
            // this dialog for zoom messages, adding issues, dictionaries and field rules.
            RegisterShowZoomMessageHandler(new App_Interface.ShowZoomMessageDelegate(UpdateZoomMessageVisibility2));
            RegisterAddZoomMessageHandler(new App_Interface.AddZoomMessageDelegate(ShowMessage));
            RegisterAddIssuesHandler(new App_Interface.AddIssuesDelegate(AddIssues));
            RegisterGetDictionariesHandler(new App_Interface.GetDictionariesDelegate(GetDictionaries));
            RegisterGetMandatoryFieldsHandler(new App_Interface.GetMandatoryFieldsDelegate(GetMandatoryFields));
            RegisterGetEnabledFieldsHandler(new App_Interface.GetEnabledFieldsDelegate(GetEnabledFields));

            AddGridColumnDisplayIndexChangedHandler(dgvIssues, new DataGridViewColumnEventHandler(OnColumnDisplayIndexChanged));
            // Width changes of grid columns are routed to OnColumnAdded.
            AddGridColumnWidthChangedHandler(dgvIssues, new DataGridViewColumnEventHandler(OnColumnAdded));
            AddGridColumnStateChangedHandler(dgvIssues, new DataGridViewColumnStateChangedEventHandler(OnColumnStateChanged));
            #endregion

            // In virtual mode the grid asks for cell values through events instead of storing
            // them.
            SetGridVirtualMode(dgvIssues, true);
            // The initial width and height are recorded before the splitter is resized.
            iInitialDialogWidth = GetControlWidth(this);
            iInitialDialogHeight = GetControlHeight(this);

            #region set tool tips and buttons
            // The double-click tooltip is set only when App_Interface.hasModel is true.
            if (App_Interface.hasModel)
            {
                SetControlToolTip(ToolTip1, dgvIssues, GetLocalizedText(AppSettings.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO));
                ApplyCommentsToolTip(ucIssueDetails, ToolTip1, GetLocalizedText(AppSettings.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO));
            }
            SetToolStripItemToolTip(tsButton_VPLargeView, GetLocalizedText(AppSettings.GUI_TLTP_ZOOM_SNAPSHOT));
            SetControlVisible(logoPrivivex, true);
            SetToolStripItemVisible(tsButton_VPLargeView, true);
            SetToolStripItemVisible(tsButton_VPViewpointInfo, true);
            SetToolStripItemVisible(tsButton_VPMakeDefault, true);
            SetToolStripItemVisible(tsButton_VPBoundingBox, App_Interface.hasButtonBoundingBox);
            SetToolStripItemVisible(tsButton_VPZoomMessage, false);
            if (!App_Interface.hasButtonImportIssues)
                SetToolStripItemVisible(tsButton_ImportIssues, false);
            SetToolStripItemVisible(tsButton_Large, false);
            SetToolStripItemVisible(tsButton_Small, false);
            // The Misc drop-down copies its margin from tsButton_Small, even though that button is
            // hidden just above.
            SetToolStripItemMargin(tsDropDownButton_Misc, GetToolStripItemMargin(tsButton_Small));
            #endregion

            #region splitter
            // Both minimum sizes are scaled first. The distance is then the scaled panel height
            // minus the new Panel2 minimum; for example, 600 × 1.25 − 150 = 600. If the result is
            // below the Panel1 minimum, that minimum is used instead.
            SetSplitPanel2MinSize(splitContainer1, (int)(GetSplitPanel2MinSize(splitContainer1) * ratio));
            SetSplitPanel1MinSize(splitContainer1, (int)(GetSplitPanel1MinSize(splitContainer1) * ratio));
            float splitterDistance = GetPanelHeight(splitContainer1) * ratio - GetSplitPanel2MinSize(splitContainer1);
            if (splitterDistance >= GetSplitPanel1MinSize(splitContainer1))
                SetSplitterDistance(splitContainer1, (int)splitterDistance);
            else
                SetSplitterDistance(splitContainer1, GetSplitPanel1MinSize(splitContainer1));
            #endregion

            // This replaces the DPI-scaled row height set earlier with the font height plus 6. For
            // example, a 15-pixel font gives 21-pixel rows.
            SetGridRowHeight(GetGridRowTemplate(dgvIssues), GetFontHeight(GetControlFont2(dgvIssues)) + 6);
            AppSettings.sMinimizedState = (string)WrapIntValue(17098);
            UpdateToolbarButtons();
            sMessageBoxCaption = (string)WrapIntValue(16166);
            // The selected project index starts at −1, which is outside any valid list index.
            iSelectedProjectIndex = -1;
            AppSettings.mWS_Params.IsEnabled = false;

            // The handler is attached before the label is cleared. If the label held text,
            // clearing it raises TextChanged and reaches OnProjectStatusChanged.
            AddControlTextChangedHandler(lblProjectTitle, new EventHandler(OnProjectStatusChanged));
            SetControlText(lblProjectTitle, string.Empty);
            SetControlToolTip(ToolTip1, lblProjectTitle, string.Empty);

            // The recent-files menus are rebuilt, then the columns and their headers are sized
            // before the view is refreshed.
            RebuildRecentMenu();
            RebuildRecentProjectsMenu();
            AutoSizeIssueColumns();
            AutoResizeGridColumnHeaders(dgvIssues);
            RefreshIssueView();
            // The whole dialog is left disabled when setup finishes.
            SetControlEnabled(this, false);
            HookMouseEvents((Control)GetSplitPanel1(splitContainer1));

            // The issues section is applied as the very last step, after mouse events on Panel1
            // have been hooked.
            ApplySection(IssueSection.IssuesSection, true);
        }
        #endregion
    }
}
