using ApplicationBranding;
using Configuration;
using System.Runtime.CompilerServices;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyLocalizedTexts()
        {
            // The caption comes from WrapIntValue(16166) rather than from a localization key, and
            // the same wrapped value is passed again as the format argument of the version-notice
            // tooltip below.
            SetControlText(this, WrapIntValue(16166));

            // Each header line fetches dgvIssues' column collection again, finds the column by its
            // AppSettings name constant, and sets that column's header. The lookup name identifies
            // the column, while the second constant only picks the display text, so renaming a
            // column means changing the name constant, not the text key.
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_NR), GetLocalizedText(AppSettings.GUI_COLUMN_NR));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_MODIFIEDON), GetLocalizedText(AppSettings.GUI_COLUMN_MODIFIED));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_TITLE), GetLocalizedText(AppSettings.GUI_COLUMN_TITLE));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_STATUS), GetLocalizedText(AppSettings.GUI_COLUMN_STATUS));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_ASSIGNEDTO), GetLocalizedText(AppSettings.GUI_COLUMN_ASSIGNED));
            // Several headers reuse the GUI_LBL_ISSUE_* label keys instead of column keys, so
            // editing those label texts also changes the grid headers.
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_AUTHOR), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_CREATOR));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_FAVORITES), GetLocalizedText(AppSettings.GUI_COLUMN_FAVORITES));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_TOPUBLISH), GetLocalizedText(AppSettings.GUI_COLUMN_MODIFIED));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_AREA), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_AREA));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_TYPE), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_TYPE));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_LABELS), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_LABEL));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_MILESTONE), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_MILESTONE));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_DEADLINE), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_DEADLINE));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_PRIORITY), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_PRIORITY));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_VISIBLEFOR), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_VISIBILITY));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_APPROVAL), GetLocalizedText(AppSettings.GUI_LBL_ISSUE_APPROVAL));
            // The two custom-select columns take the generic first and second custom labels as
            // headers.
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT1), GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_ONE));
            SetColumnHeaderText(GetColumnByName(GetGridColumns(dgvIssues), AppSettings.ISSUE_COLUMNNAME_CUSTOMSELECT2), GetLocalizedText(AppSettings.GUI_LBL_CUSTOM_TWO));

            // Each embedded user control is handed to its own Localize helper, so texts inside
            // those controls are set there rather than in this method.
            LocalizeIssueDetails(ucIssueDetails);
            LocalizeQuickEditIssues(ucQuickEditIssues);
            LocalizeQuickComment(ucQuickComment);
            LocalizeQuickIssueInfo(ucQuickIssueInfo);
            LocalizeEditComment(ucEditComment);
            LocalizeSelectNotifiedUsers(ucSelectNotifiedUsers);

            // These are the menu item captions for the list view and the small, medium and large
            // tile views.
            SetToolStripItemText(tsMenuItem_View_List, GetLocalizedText(AppSettings.GUI_LIST));
            SetToolStripItemText(tsMenuItem_View_Tile_Small, GetLocalizedText(AppSettings.GUI_SMALL));
            SetToolStripItemText(tsMenuItem_View_Tile_Medium, GetLocalizedText(AppSettings.GUI_MEDIUM));
            SetToolStripItemText(tsMenuItem_View_Tile_Large, GetLocalizedText(AppSettings.GUI_LARGE));
            // The Settings, Info and Help entries get their caption here, and their tooltips are
            // set further down in this method.
            SetToolStripItemText(tsDropDownButton_Misc_Settings, GetLocalizedText(AppSettings.GUI_SETTINGS));
            SetToolStripItemText(tsDropDownButton_Misc_Info, GetLocalizedText(AppSettings.GUI_INFO));
            SetToolStripItemText(tsDropDownButton_Misc_Help, GetLocalizedText(AppSettings.GUI_HELP));
            // These set the captions for the filter dialog entry, the three favourite-colour
            // filters and the filter reset item.
            SetToolStripItemText(tsMenuItemFilter, GetLocalizedText(AppSettings.GUI_ISSUE_FILTER));
            SetToolStripItemText(tsMenuItemFavoritesRed, GetLocalizedText(AppSettings.GUI_MENU_SHOW_RED_FAVORITES));
            SetToolStripItemText(tsMenuItemFavoritesYellow, GetLocalizedText(AppSettings.GUI_MENU_SHOW_YELLOW_FAVORITES));
            SetToolStripItemText(tsMenuItemFavoritesGreen, GetLocalizedText(AppSettings.GUI_MENU_SHOW_GREEN_FAVORITES));
            SetToolStripItemText(tsMenuItemResetFilter, GetLocalizedText(AppSettings.GUI_RESET));
            // lblFilterInfo is an ordinary control, so its tooltip goes through the ToolTip1
            // component instead of a tool strip item's own tooltip.
            SetControlToolTip(ToolTip1, lblFilterInfo, GetLocalizedText(AppSettings.GUI_TLTP_FILTER_INFO));

            // The toolbar buttons show only icons, so they receive tooltips here. Captions are set
            // only for the menu entries.
            SetToolStripItemToolTip(tsButton_NewOfflineProject, GetLocalizedText(AppSettings.GUI_LBL_OFFLINE_PROJECT));
            SetToolStripItemToolTip(tsSplitButton_Open, GetLocalizedText(AppSettings.GUI_IMPORT_BCF_FILE));
            SetToolStripItemToolTip(tsButton_Save, GetLocalizedText(AppSettings.GUI_EXPORT_BCF_FILE));
            SetToolStripItemToolTip(tsSplitButton_Connect, GetLocalizedText(AppSettings.GUI_TLTP_CONNECT));
            SetToolStripItemToolTip(tsSplitButton_Publish, GetLocalizedText(AppSettings.GUI_SYNC_PROJECT));
            // This tooltip is built with Localization.GetText from a one-element argument array,
            // so the localized template is formatted with the wrapped value that is also used as
            // the caption.
            SetToolStripItemToolTip(tsButton_NewVersion, PRIVIVEX.Localization.GetText(AppSettings.TEXT_BCF_MANAGER_NOT_UP_TO_DATE, new object[] { WrapIntValue(16166) }));
            SetToolStripItemToolTip(tsDropDownButton_View, GetLocalizedText(AppSettings.GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW));
            SetToolStripItemToolTip(tsDropDownButton_Filter, GetLocalizedText(AppSettings.GUI_TLTP_SHOW_FILTER_DIALOG));
            SetToolStripItemToolTip(tsTextBox_DisplayFilter, GetLocalizedText(AppSettings.GUI_TLTP_SEARCH_ISSUE));
            SetToolStripItemToolTip(tsDropDownButton_Misc, GetLocalizedText(AppSettings.GUI_TLTP_SHOW_BCF_OPTIONS));
            SetToolStripItemToolTip(tsDropDownButton_Misc_Settings, GetLocalizedText(AppSettings.GUI_TLTP_OPEN_SETTINGS));
            SetToolStripItemToolTip(tsDropDownButton_Misc_Info, GetLocalizedText(AppSettings.GUI_TLTP_OPEN_INFO));
            SetToolStripItemToolTip(tsDropDownButton_Misc_Help, GetLocalizedText(AppSettings.GUI_TLTP_OPEN_HELP));
            SetToolStripItemToolTip(tsButton_VPLargeView, GetLocalizedText(AppSettings.GUI_TLTP_ZOOM_SNAPSHOT));
            SetToolStripItemToolTip(tsButton_VPViewpointInfo, GetLocalizedText(AppSettings.GUI_TLTP_SHOW_VIEWPOINT_INFO));
            SetToolStripItemToolTip(tsButton_VPBoundingBox, GetLocalizedText(AppSettings.GUI_TLTP_BOX));
            // The discard-and-reload and auto-sync items each get a caption and a tooltip as a
            // pair.
            SetToolStripItemText(tsmi_DiscardAndReloadProject, GetLocalizedText(AppSettings.GUI_DISCARD_AND_RELOAD_PROJECT));
            SetToolStripItemToolTip(tsmi_DiscardAndReloadProject, GetLocalizedText(AppSettings.GUI_TLTP_DISCARD_AND_RELOAD_PROJECT));
            SetToolStripItemText(tsMenuItem_AutoSync, GetLocalizedText(AppSettings.GUI_MENU_TOGGLE_AUTO_SYNC));
            SetToolStripItemToolTip(tsMenuItem_AutoSync, GetLocalizedText(AppSettings.GUI_TLTP_MENU_TOGGLE_AUTO_SYNC));
            SetToolStripItemToolTip(tsButton_VPZoomMessage, GetLocalizedText(AppSettings.GUI_TLTP_ZOOM_INFO));
            SetToolStripItemToolTip(tsSplitButton_VPCaptureViewpoint, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_TEXT));
            SetToolStripItemToolTip(tsButton_VPEditImage, GetLocalizedText(AppSettings.GUI_TLTP_EDIT_IMAGE));
            SetToolStripItemToolTip(tsButton_VPDelete, GetLocalizedText(AppSettings.GUI_TLTP_DELETE_VIEWPOINT));
            SetToolStripItemToolTip(tsSplitButton_VPZoomTo, GetLocalizedText(AppSettings.GUI_ZOOMTO_TTIP_TEXT));
            SetToolStripItemToolTip(tsButton_VPMakeDefault, GetLocalizedText(AppSettings.GUI_TLTP_OVERRIDE_DEFAULT_VP));

            // These are the captions for the capture-viewpoint submenu (paste or open an image,
            // the saved component sets, colour overrides) and for the three zoom modes.
            SetToolStripItemText(tsMenu_VPCaptureOrPasteImage, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_PASTEIMAGE));
            SetToolStripItemText(tsMenu_VPOpenImage, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_OPENIMAGE));
            SetToolStripItemText(tsMenu_VPSaveCameraPropertiesOnly, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_CAMERAONLY));
            SetToolStripItemText(tsMenu_VPSaveAutoVisibleHidden, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN));
            SetToolStripItemText(tsMenu_VPSaveVisible, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_VISIBLECOMPS));
            SetToolStripItemText(tsMenu_VPSaveHidden, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_HIDDENCOMPS));
            SetToolStripItemText(tsMenu_VPSaveSelected, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_SELECTEDCOMPS));
            SetToolStripItemText(tsMenu_VPSaveSelections, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_SAVESELECTION));
            SetToolStripItemText(tsMenu_VPSaveOverrideColors, GetLocalizedText(AppSettings.GUI_ADDVP_LBL_SAVECOLOROVERRIDE));
            SetToolStripItemText(tsMenu_VPSmartZoom, GetLocalizedText(AppSettings.GUI_ZOOMTO_LBL_SMART));
            SetToolStripItemText(tsMenu_VPFullZoom, GetLocalizedText(AppSettings.GUI_ZOOMTO_LBL_FULL));
            SetToolStripItemText(tsMenu_VPQuickZoom, GetLocalizedText(AppSettings.GUI_ZOOMTO_LBL_QUICK));

            // The same submenu items get their tooltips here, in the same order as their captions
            // above. An item added to one list needs an entry in the other as well.
            SetToolStripItemToolTip(tsMenu_VPCaptureOrPasteImage, GetLocalizedText(AppSettings.GUI_TLTP_PASTE_IMAGE));
            SetToolStripItemToolTip(tsMenu_VPOpenImage, GetLocalizedText(AppSettings.GUI_TLTP_OPEN_IMAGE));
            SetToolStripItemToolTip(tsMenu_VPSaveCameraPropertiesOnly, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_CAMERAONLY));
            SetToolStripItemToolTip(tsMenu_VPSaveAutoVisibleHidden, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN));
            SetToolStripItemToolTip(tsMenu_VPSaveVisible, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_VISIBLECOMPS));
            SetToolStripItemToolTip(tsMenu_VPSaveHidden, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_HIDDENCOMPS));
            SetToolStripItemToolTip(tsMenu_VPSaveSelected, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_SELECTEDCOMPS));
            SetToolStripItemToolTip(tsMenu_VPSaveSelections, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_SAVESELECTION));
            SetToolStripItemToolTip(tsMenu_VPSaveOverrideColors, GetLocalizedText(AppSettings.GUI_ADDVP_TTIP_SAVECOLOROVERRIDE));
            SetToolStripItemToolTip(tsMenu_VPSmartZoom, GetLocalizedText(AppSettings.GUI_ZOOMTO_TTIP_SMART));
            SetToolStripItemToolTip(tsMenu_VPFullZoom, GetLocalizedText(AppSettings.GUI_ZOOMTO_TTIP_FULL));
            SetToolStripItemToolTip(tsMenu_VPQuickZoom, GetLocalizedText(AppSettings.GUI_ZOOMTO_TTIP_QUICK));

            // The import tooltip is read from App_Interface.importIssuesToolTip instead of from a
            // localization key, so its text is whatever that field holds when this method runs.
            SetToolStripItemToolTip(tsButton_ImportIssues, App_Interface.importIssuesToolTip);
            SetToolStripItemToolTip(tsButton_EditIssue, GetLocalizedText(AppSettings.GUI_EDIT_ISSUE));
            SetToolStripItemToolTip(tsButton_AddIssue, GetLocalizedText(AppSettings.GUI_TLTP_ADD_NEW_ISSUE));
            SetToolStripItemToolTip(tsButton_DeleteIssue, GetLocalizedText(AppSettings.GUI_TLTP_DELETE_SELECTED_ISSUE));
            // The grid's tooltip is attached to the whole DataGridView through ToolTip1, not to
            // single cells.
            SetControlToolTip(ToolTip1, dgvIssues, GetLocalizedText(AppSettings.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO));
            // The logo's tooltip shows VersionInfo.sDisplayCopyRight as it is, with no
            // localization lookup.
            SetControlToolTip(ToolTip1, logoPrivivex, VersionInfo.sDisplayCopyRight);
        }
    }
}
