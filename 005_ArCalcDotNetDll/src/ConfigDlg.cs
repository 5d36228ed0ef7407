/*
 * Builds the control tree of a modal master-data dialog: a tab control of eleven pages sits above
 * a command strip, and each page holds a material tree, nested category tabs, editable grids, list
 * boxes or preset toolbars. InitializeComponent creates every control, suspends layout, sets
 * properties, parents the controls and wires their events to handler methods of the partial class,
 * then resumes layout. No rows, tree nodes or list items are filled here, so all these controls
 * start empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;


using DbInterfaceDotNet;
using CutilDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// Konfigurationsdialog für AR-Plugin
    /// </summary>
    public partial class ConfigDlg : FormBase
    {
        /// <summary>
        /// Fills the form above panelCommand. It is added to the form before the bottom panel, so
        /// docking gives that panel its 36 pixels first and this control the rest. Switching pages
        /// raises TabConfig_SelectedIndexChanged.
        /// </summary>
        private ControlTabControl tabConfig;
        private TabPage tpSynonyms;
        private TabPage tpColors;
        private TabPage tpIni;
        private TabPage tpOption;
        private TabPage tpTexts;
        private TabPage tpElementTypes;
        private TabPage tpRules;
        /// <summary>
        /// Multi-select tree that fills the synonym page between the top combo panel and the bottom
        /// button strip. SelectedNodes is read from the resource entry tvMaterial.SelectedNodes and
        /// cast to ArrayList; without that entry the property is set to null. Six mouse, key and
        /// selection events feed the tv* handlers.
        /// </summary>
        private ArCalcTreeView tvMaterial;
        private TabControl tabTexts;
        private TabPage tpAttributes;
        private TabPage tpAttributeVal;
        /// <summary>
        /// Like the other text grids, this one lets users neither add nor delete rows, so rows
        /// exist only when code adds them. The Id column is read-only, while Name and Description
        /// are edited in place: CellValidating checks an edit before CellValidated runs.
        /// </summary>
        private ControlDataGridView dvAttributes;
        private System.Windows.Forms.ListBox lbxElementTypes;
        private ControlDataGridView dataGridView1;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private ControlDataGridView dataGridView2;
        private ControlDataGridView dataGridView4;
        private TabPage tabPage6;
        private ControlDataGridView dataGridView3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private ControlDataGridView dvAttrVal;
        private DataGridViewTextBoxColumn AttrValId;
        private DataGridViewTextBoxColumn AttrValAttributeId;
        private TabPage tpObjectKind;
        private ControlDataGridView dvObjectKind;
        private DataGridViewTextBoxColumn ObjectKindId;
        private DataGridViewTextBoxColumn AttrValObjectKind;
        private DataGridViewTextBoxColumn ObjectKindName;
        private DataGridViewTextBoxColumn AttrValName;
        private DataGridViewTextBoxColumn ObjectKindDesc;
        private TabPage tpValueKind;
        private ControlDataGridView dvValueKind;
        private DataGridViewTextBoxColumn ValueKindId;
        private DataGridViewTextBoxColumn ValueKindName;
        private DataGridViewTextBoxColumn ValueKindDesc;
        private DataGridViewTextBoxColumn AttrValDesc;
        /// <summary>
        /// Sorted list, so rules show alphabetically rather than in the order they are added;
        /// btnDelAllRules below is its only command.
        /// </summary>
        private ListBox lbxRules;
        private TabPage tpCraft;
        private ControlDataGridView dvCraft;
        private DataGridViewTextBoxColumn craftId;
        private DataGridViewTextBoxColumn craftName;
        private DataGridViewTextBoxColumn craftDesc;
        private DataGridViewTextBoxColumn AttrId;
        private DataGridViewTextBoxColumn AttrName;
        private DataGridViewTextBoxColumn AttrDesc;
        /// <summary>
        /// All five columns are read-only, so colours change only through CellMouseClick. The
        /// button column shows the same "..." caption on every row because
        /// UseColumnTextForButtonValue takes its Text.
        /// </summary>
        private ControlDataGridView dvColors;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Pen;
        private DataGridViewTextBoxColumn Color;
        private DataGridViewButtonColumn ColButton;
        /// <summary>
        /// Only the fourth column, the value, is editable; edits reach dvIni_CellValidated.
        /// </summary>
        private ControlDataGridView dvIni;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        /// <summary>
        /// Only optValue is editable. The grid is added to tpOption before panelTopOption, so the
        /// panel docks first and the grid fills what remains, starting at y = 43 (3 padding + 40
        /// panel height).
        /// </summary>
        private ControlDataGridView dvOption;
        private ControlPanel panelCommand;
        /// <summary>
        /// Has no Click handler: because DialogResult is OK, clicking it closes the dialog when it
        /// is shown modally and returns OK.
        /// </summary>
        private ControlButton btnClose;
        private ControlPanel panelCommandSynonym;
        private ControlButton btnUnknown;
        private ControlButton btnSynonymNew;
        private ControlButton btnEditDesc;
        private ControlButton btnDelElem;
        private ControlButton btnReset;
        private ControlButton btnExcel;
        private ControlButton btnFree;
        private ControlButton btnGroupNew;
        private ControlButton btnImport;
        private ControlButton btnExport;
        private TabPage tabPagePartition;
        /// <summary>
        /// Holds five category pages. Four of them hold Construction, ConstructionNS,
        /// SubConstruction and Enclosure sub-tabs, while tabPageRoomFloorPartition holds only
        /// SubConstruction and Enclosure. The leaf pages get no controls here, and
        /// buttonPartitionAdd and buttonPartitionRemove sit below the whole tab control.
        /// </summary>
        private TabControl tabControlPartition;
        private TabPage tabPageWallPartition;
        private TabControl tabControlWallPartition;
        private TabPage tabPageWallPartitionConstruction;
        private TabPage tabPageWallPartitionConstructionNS;
        private TabPage tabPageWallPartitionSubConstruction;
        private TabPage tabPageWallPartitionEnclosure;
        private TabPage tabPageRoomFooting;
        private TabControl tabControlRoomFooting;
        private TabPage tabPageFootingPartitionConstruction;
        private TabPage tabPageFootingPartitionConstructionNS;
        private TabPage tabPageFootingPartitionSubConstruction;
        private TabPage tabPageFootingPartitionEnclosure;
        private TabPage tabPageFloorPartition;
        private TabControl tabControlFloorPartition;
        private TabPage tabPageFloorPartitionConstruction;
        private TabPage tabPageFloorPartitionConstructionNS;
        private TabPage tabPageFloorPartitionSubConstruction;
        private TabPage tabPageFloorPartitionEnclosure;
        private TabPage tabPageRoofPartition;
        private TabControl tabControlRoofPartition;
        private TabPage tabPageRoofPartitionConstruction;
        private TabPage tabPageRoofPartitionConstructionNS;
        private TabPage tabPageRoofPartitionSubConstruction;
        private TabPage tabPageRoofPartitionEnclosure;
        private TabPage tabPageRoomFloorPartition;
        private TabControl tabControlRoomFloorPartition;
        private TabPage tabPageRoomFloorPartitionSubConstruction;
        private TabPage tabPageRoomFloorPartitionEnclosure;
        private ControlPanel panelCommandPartition;
        private ControlButton buttonPartitionRemove;
        private ControlButton buttonPartitionAdd;
        private DataGridViewTextBoxColumn optId;
        private DataGridViewTextBoxColumn optNorm;
        private DataGridViewTextBoxColumn optCraft;
        private DataGridViewTextBoxColumn optObjectKind;
        private DataGridViewTextBoxColumn optValueKind;
        private DataGridViewTextBoxColumn optValue;
        private TabPage tabPageSynonym;
        private ControlPanel panelCommandObjectTypes;
        private ControlButton buttonRemoveSynonym;
        private ControlButton buttonAddSynonym;
        /// <summary>
        /// Holds four object-kind groups with five, six, eight and ten leaf pages. Like the layer
        /// pages they carry no controls here, and they share one add/remove strip.
        /// </summary>
        private ControlTabControl tabControlObjectTypes;
        private TabPage tabPageWallPlyTypes;
        private ControlTabControl tabControlWallPlyTypes;
        private TabPage tabPageWallPlyTypesSiteMixedConcrete;
        private TabPage tabPageWallPlyTypesBrickWork;
        private TabPage tabPageWallPlyTypesHardPlasterWall;
        private TabPage tabPageWallPlyTypesOutsideInsulationPly;
        private TabPage tabPageWallPlyTypesOtherPlies;
        private TabPage tabPageCeilingSheathing;
        private ControlTabControl tabControlCeilingSheathing;
        private TabPage tabPageCeilingSheathingPlaster;
        private TabPage tabPageCeilingSheathingPainting;
        private TabPage tabPageCeilingSheathingWoodSheathing;
        private TabPage tabPageCeilingSheathingHardPlasterSheathing;
        private TabPage tabPageCeilingSheathingMetalSheathing;
        private TabPage tabPageCeilingSheathingOtherSheathing;
        private TabPage tabPageWallSheathing;
        private ControlTabControl tabControlWallSheathing;
        private TabPage tabPageWallSheathingPlaster;
        private TabPage tabPageWallSheathingPainting;
        private TabPage tabPageWallSheathingWallPaper;
        private TabPage tabPageWallSheathingPlates;
        private TabPage tabPageWallSheathingWoodSheathing;
        private TabPage tabPageWallSheathingHardPlasterSheathing;
        private TabPage tabPageWallSheathingMetalSheathing;
        private TabPage tabPageWallSheathingOtherSheathing;
        private TabPage tabPageFloorSheathing;
        private ControlTabControl tabControl5;
        private TabPage tabPageFloorSheathingPlates;
        private TabPage tabPageFloorSheathingElasticFloorCover;
        private TabPage tabPageFloorSheathingTextileFloorCover;
        private TabPage tabPageFloorSheathingWoodFloorCover;
        private TabPage tabPageFloorSheathingNaturalStoneFloorCover;
        private TabPage tabPageFloorSheathingArtificalStoneFloorCover;
        private TabPage tabPageFloorSheathingSurfaceCoating;
        private TabPage tabPageFloorSheathingScreed;
        private TabPage tabPageFloorSheathingJointlessFloorCover;
        private TabPage tabPageFloorSheathingOtherFloorCover;
        private TabPage tabPagePlasterThickness;
        private ControlPanel panelCommandThickness;
        private ControlButton buttonRemovePlasterThickness;
        private ControlButton buttonAddPlasterThickness;
        private ControlPanel panelCommandMapping;
        private ControlButton btnChangeMapping;
        private ControlButton btnRemoveMapping;
        private ControlButton btnAddMapping;
        private TabPage tabPageMapping;
        /// <summary>
        /// Leftmost control of the mapping toolbar, at x = 0. The preset combo starts at x = 206,
        /// so the 200-pixel width leaves a 6-pixel gap.
        /// </summary>
        private ControlComboBoxBase cbxMappingScope;
        private ControlComboBoxBase cbxAttrId;
        private ControlPanel panelTopSynonym;
        private ControlDataGridView dvAttributeMappings;
        private ControlButton btnExportMappings;
        private ControlButton btnImportMappings;
        /// <summary>
        /// Shares x = 463 with btnSaveMappingPreset and btnApplyMappingPreset.
        /// btnResetMappingPreset shares x = 501 with the Cancel and Delete buttons, and Ok sits
        /// alone at 539. Only this button and Reset start visible, so showing a hidden button in a
        /// slot needs the visible one there hidden, or the two overlap.
        /// </summary>
        private ControlButton btnMappingPresetAdministration;
        /// <summary>
        /// Anchored top-right with the mapping buttons; every change of FilterExpr raises
        /// FilterChanged.
        /// </summary>
        private utilUIDotNet.UserControls.UserControlDataFilter dataFilter;
        private ControlButton btnResetMappingPreset;
        private ControlButton btnCancelMappingPreset;
        private ControlButton btnDeleteMappingPreset;
        private ControlButton btnOkMappingPreset;
        private ControlButton btnSaveMappingPreset;
        private ControlButton btnApplyMappingPreset;
        /// <summary>
        /// A sorted DropDownList: entries are reordered alphabetically and cannot be typed, so an
        /// index read from it need not match insertion order. Both SelectedIndexChanged and
        /// TextChanged are wired.
        /// </summary>
        private ControlComboBoxBase cbxMappingPreset;
        private ControlDataGridView dvOptions;
        private ControlButton btnExportOptions;
        private ControlButton btnImportOptions;
        /// <summary>
        /// The five right-anchored 32-pixel buttons sit at x = 1096, 1134, 1172, 1210 and 1248, 38
        /// pixels apart (32 width + 6 gap), and keep their distance from the right edge when the
        /// dialog is resized.
        /// </summary>
        private ControlButton btnStoreyOptions;
        private ControlButton btnProjectOptions;
        private ControlButton btnProjectOptionOverrides;
        private ControlButton btnResetOptionPreset;
        private ControlButton btnCancelOptionPreset;
        private ControlButton btnDeleteOptionPreset;
        /// <summary>
        /// Unlike on the mapping toolbar, Ok and Cancel here share one handler,
        /// btnFinishOptionPreset_Click, so any difference between them has to come from the sender.
        /// </summary>
        private ControlButton btnOkOptionPreset;
        private ControlButton btnSaveOptionPreset;
        private ControlButton btnApplyOptionPreset;
        /// <summary>
        /// Same size, position and sorting as cbxMappingPreset, so index positions follow
        /// alphabetical order here too.
        /// </summary>
        private ControlComboBoxBase cbxOptionPreset;
        private ControlButton btnOptionPresetAdministration;
        private ControlButton btnDelAllRules;
        private ControlPanel panelCommandRules;
        private ControlButton button2;
        private ControlButton button1;
        private ControlPanel panel2;
        private ControlComboBoxBase cbxOptionScope;
        private ControlPanel panelTopOption;

        /// <summary>
        /// First creates all controls, then suspends layout on each container and calls BeginInit
        /// on each wired grid. After properties and events are set, EndInit and ResumeLayout(false)
        /// run in the same order, so no layout pass runs while properties are half set. The help
        /// button shows only because MaximizeBox and MinimizeBox are both false. Clicking it
        /// reaches ConfigDlg_HelpButtonClicked, and F1 reaches ConfigDlg_HelpRequested.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDlg));
            this.tabConfig = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tpSynonyms = new System.Windows.Forms.TabPage();
            this.tvMaterial = new ArCalcDotNetDll.ArCalcTreeView();
            this.panelTopSynonym = new utilUIDotNet.Controls.ControlPanel();
            this.cbxAttrId = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.panelCommandSynonym = new utilUIDotNet.Controls.ControlPanel();
            this.btnExcel = new utilUIDotNet.Controls.ControlButton();
            this.btnGroupNew = new utilUIDotNet.Controls.ControlButton();
            this.btnUnknown = new utilUIDotNet.Controls.ControlButton();
            this.btnFree = new utilUIDotNet.Controls.ControlButton();
            this.btnDelElem = new utilUIDotNet.Controls.ControlButton();
            this.btnSynonymNew = new utilUIDotNet.Controls.ControlButton();
            this.btnEditDesc = new utilUIDotNet.Controls.ControlButton();
            this.tabPagePartition = new System.Windows.Forms.TabPage();
            this.tabControlPartition = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageWallPartition = new System.Windows.Forms.TabPage();
            this.tabControlWallPartition = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageWallPartitionConstruction = new System.Windows.Forms.TabPage();
            this.tabPageWallPartitionConstructionNS = new System.Windows.Forms.TabPage();
            this.tabPageWallPartitionSubConstruction = new System.Windows.Forms.TabPage();
            this.tabPageWallPartitionEnclosure = new System.Windows.Forms.TabPage();
            this.tabPageRoomFooting = new System.Windows.Forms.TabPage();
            this.tabControlRoomFooting = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageFootingPartitionConstruction = new System.Windows.Forms.TabPage();
            this.tabPageFootingPartitionConstructionNS = new System.Windows.Forms.TabPage();
            this.tabPageFootingPartitionSubConstruction = new System.Windows.Forms.TabPage();
            this.tabPageFootingPartitionEnclosure = new System.Windows.Forms.TabPage();
            this.tabPageFloorPartition = new System.Windows.Forms.TabPage();
            this.tabControlFloorPartition = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageFloorPartitionConstruction = new System.Windows.Forms.TabPage();
            this.tabPageFloorPartitionConstructionNS = new System.Windows.Forms.TabPage();
            this.tabPageFloorPartitionSubConstruction = new System.Windows.Forms.TabPage();
            this.tabPageFloorPartitionEnclosure = new System.Windows.Forms.TabPage();
            this.tabPageRoofPartition = new System.Windows.Forms.TabPage();
            this.tabControlRoofPartition = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageRoofPartitionConstruction = new System.Windows.Forms.TabPage();
            this.tabPageRoofPartitionConstructionNS = new System.Windows.Forms.TabPage();
            this.tabPageRoofPartitionSubConstruction = new System.Windows.Forms.TabPage();
            this.tabPageRoofPartitionEnclosure = new System.Windows.Forms.TabPage();
            this.tabPageRoomFloorPartition = new System.Windows.Forms.TabPage();
            this.tabControlRoomFloorPartition = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageRoomFloorPartitionSubConstruction = new System.Windows.Forms.TabPage();
            this.tabPageRoomFloorPartitionEnclosure = new System.Windows.Forms.TabPage();
            this.panelCommandPartition = new utilUIDotNet.Controls.ControlPanel();
            this.buttonPartitionRemove = new utilUIDotNet.Controls.ControlButton();
            this.buttonPartitionAdd = new utilUIDotNet.Controls.ControlButton();
            this.tabPageSynonym = new System.Windows.Forms.TabPage();
            this.tabControlObjectTypes = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageWallPlyTypes = new System.Windows.Forms.TabPage();
            this.tabControlWallPlyTypes = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageWallPlyTypesSiteMixedConcrete = new System.Windows.Forms.TabPage();
            this.tabPageWallPlyTypesBrickWork = new System.Windows.Forms.TabPage();
            this.tabPageWallPlyTypesHardPlasterWall = new System.Windows.Forms.TabPage();
            this.tabPageWallPlyTypesOutsideInsulationPly = new System.Windows.Forms.TabPage();
            this.tabPageWallPlyTypesOtherPlies = new System.Windows.Forms.TabPage();
            this.tabPageCeilingSheathing = new System.Windows.Forms.TabPage();
            this.tabControlCeilingSheathing = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageCeilingSheathingPlaster = new System.Windows.Forms.TabPage();
            this.tabPageCeilingSheathingPainting = new System.Windows.Forms.TabPage();
            this.tabPageCeilingSheathingWoodSheathing = new System.Windows.Forms.TabPage();
            this.tabPageCeilingSheathingHardPlasterSheathing = new System.Windows.Forms.TabPage();
            this.tabPageCeilingSheathingMetalSheathing = new System.Windows.Forms.TabPage();
            this.tabPageCeilingSheathingOtherSheathing = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathing = new System.Windows.Forms.TabPage();
            this.tabControlWallSheathing = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageWallSheathingPlaster = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingPainting = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingWallPaper = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingPlates = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingWoodSheathing = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingHardPlasterSheathing = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingMetalSheathing = new System.Windows.Forms.TabPage();
            this.tabPageWallSheathingOtherSheathing = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathing = new System.Windows.Forms.TabPage();
            this.tabControl5 = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPageFloorSheathingPlates = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingElasticFloorCover = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingTextileFloorCover = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingWoodFloorCover = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingNaturalStoneFloorCover = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingArtificalStoneFloorCover = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingSurfaceCoating = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingScreed = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingJointlessFloorCover = new System.Windows.Forms.TabPage();
            this.tabPageFloorSheathingOtherFloorCover = new System.Windows.Forms.TabPage();
            this.panelCommandObjectTypes = new utilUIDotNet.Controls.ControlPanel();
            this.buttonRemoveSynonym = new utilUIDotNet.Controls.ControlButton();
            this.buttonAddSynonym = new utilUIDotNet.Controls.ControlButton();
            this.tabPagePlasterThickness = new System.Windows.Forms.TabPage();
            this.panelCommandThickness = new utilUIDotNet.Controls.ControlPanel();
            this.buttonRemovePlasterThickness = new utilUIDotNet.Controls.ControlButton();
            this.buttonAddPlasterThickness = new utilUIDotNet.Controls.ControlButton();
            this.tabPageMapping = new System.Windows.Forms.TabPage();
            this.panelCommandMapping = new utilUIDotNet.Controls.ControlPanel();
            this.cbxMappingScope = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.btnAddMapping = new utilUIDotNet.Controls.ControlButton();
            this.btnChangeMapping = new utilUIDotNet.Controls.ControlButton();
            this.btnRemoveMapping = new utilUIDotNet.Controls.ControlButton();
            this.btnExportMappings = new utilUIDotNet.Controls.ControlButton();
            this.btnImportMappings = new utilUIDotNet.Controls.ControlButton();
            this.dataFilter = new utilUIDotNet.UserControls.UserControlDataFilter();
            this.btnResetMappingPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnCancelMappingPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnDeleteMappingPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnOkMappingPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnSaveMappingPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnApplyMappingPreset = new utilUIDotNet.Controls.ControlButton();
            this.cbxMappingPreset = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.btnMappingPresetAdministration = new utilUIDotNet.Controls.ControlButton();
            this.tpRules = new System.Windows.Forms.TabPage();
            this.lbxRules = new System.Windows.Forms.ListBox();
            this.panelCommandRules = new utilUIDotNet.Controls.ControlPanel();
            this.btnDelAllRules = new utilUIDotNet.Controls.ControlButton();
            this.tpElementTypes = new System.Windows.Forms.TabPage();
            this.lbxElementTypes = new System.Windows.Forms.ListBox();
            this.tpTexts = new System.Windows.Forms.TabPage();
            this.tabTexts = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tpAttributes = new System.Windows.Forms.TabPage();
            this.dvAttributes = new utilUIDotNet.Controls.ControlDataGridView();
            this.AttrId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.AttrName = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.AttrDesc = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.tpAttributeVal = new System.Windows.Forms.TabPage();
            this.dvAttrVal = new utilUIDotNet.Controls.ControlDataGridView();
            this.AttrValId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.AttrValAttributeId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.AttrValObjectKind = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.AttrValName = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.AttrValDesc = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.tpObjectKind = new System.Windows.Forms.TabPage();
            this.dvObjectKind = new utilUIDotNet.Controls.ControlDataGridView();
            this.ObjectKindId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.ObjectKindName = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.ObjectKindDesc = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.tpValueKind = new System.Windows.Forms.TabPage();
            this.dvValueKind = new utilUIDotNet.Controls.ControlDataGridView();
            this.ValueKindId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.ValueKindName = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.ValueKindDesc = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.tpCraft = new System.Windows.Forms.TabPage();
            this.dvCraft = new utilUIDotNet.Controls.ControlDataGridView();
            this.craftId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.craftName = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.craftDesc = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.tpColors = new System.Windows.Forms.TabPage();
            this.dvColors = new utilUIDotNet.Controls.ControlDataGridView();
            this.dataGridViewTextBoxColumn1 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.Pen = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.Color = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.ColButton = new utilUIDotNet.Controls.ControlDataGridViewButtonColumn();
            this.tpIni = new System.Windows.Forms.TabPage();
            this.dvIni = new utilUIDotNet.Controls.ControlDataGridView();
            this.dataGridViewTextBoxColumn7 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.tpOption = new System.Windows.Forms.TabPage();
            this.dvOption = new utilUIDotNet.Controls.ControlDataGridView();
            this.optId = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.optNorm = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.optCraft = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.optObjectKind = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.optValueKind = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.optValue = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.panelTopOption = new utilUIDotNet.Controls.ControlPanel();
            this.btnExportOptions = new utilUIDotNet.Controls.ControlButton();
            this.btnImportOptions = new utilUIDotNet.Controls.ControlButton();
            this.btnStoreyOptions = new utilUIDotNet.Controls.ControlButton();
            this.btnProjectOptions = new utilUIDotNet.Controls.ControlButton();
            this.btnProjectOptionOverrides = new utilUIDotNet.Controls.ControlButton();
            this.btnResetOptionPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnCancelOptionPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnDeleteOptionPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnOkOptionPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnSaveOptionPreset = new utilUIDotNet.Controls.ControlButton();
            this.btnApplyOptionPreset = new utilUIDotNet.Controls.ControlButton();
            this.cbxOptionPreset = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.btnOptionPresetAdministration = new utilUIDotNet.Controls.ControlButton();
            this.cbxOptionScope = new utilUIDotNet.Controls.ControlComboBoxBase();
            this.tabControl1 = new utilUIDotNet.Controls.Basic.ControlTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new utilUIDotNet.Controls.ControlDataGridView();
            this.dataGridViewTextBoxColumn13 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn2 = new utilUIDotNet.Controls.ControlDataGridViewComboBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new utilUIDotNet.Controls.ControlDataGridView();
            this.dataGridViewTextBoxColumn14 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn3 = new utilUIDotNet.Controls.ControlDataGridViewComboBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridView3 = new utilUIDotNet.Controls.ControlDataGridView();
            this.dataGridViewTextBoxColumn15 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn4 = new utilUIDotNet.Controls.ControlDataGridViewComboBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dataGridView4 = new utilUIDotNet.Controls.ControlDataGridView();
            this.dataGridViewTextBoxColumn16 = new utilUIDotNet.Controls.ControlDataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn5 = new utilUIDotNet.Controls.ControlDataGridViewComboBoxColumn();
            this.panel2 = new utilUIDotNet.Controls.ControlPanel();
            this.button1 = new utilUIDotNet.Controls.ControlButton();
            this.button2 = new utilUIDotNet.Controls.ControlButton();
            this.panelCommand = new utilUIDotNet.Controls.ControlPanel();
            this.btnReset = new utilUIDotNet.Controls.ControlButton();
            this.btnImport = new utilUIDotNet.Controls.ControlButton();
            this.btnExport = new utilUIDotNet.Controls.ControlButton();
            this.btnClose = new utilUIDotNet.Controls.ControlButton();
            this.tabConfig.SuspendLayout();
            this.tpSynonyms.SuspendLayout();
            this.panelTopSynonym.SuspendLayout();
            this.panelCommandSynonym.SuspendLayout();
            this.tabPagePartition.SuspendLayout();
            this.tabControlPartition.SuspendLayout();
            this.tabPageWallPartition.SuspendLayout();
            this.tabControlWallPartition.SuspendLayout();
            this.tabPageRoomFooting.SuspendLayout();
            this.tabControlRoomFooting.SuspendLayout();
            this.tabPageFloorPartition.SuspendLayout();
            this.tabControlFloorPartition.SuspendLayout();
            this.tabPageRoofPartition.SuspendLayout();
            this.tabControlRoofPartition.SuspendLayout();
            this.tabPageRoomFloorPartition.SuspendLayout();
            this.tabControlRoomFloorPartition.SuspendLayout();
            this.panelCommandPartition.SuspendLayout();
            this.tabPageSynonym.SuspendLayout();
            this.tabControlObjectTypes.SuspendLayout();
            this.tabPageWallPlyTypes.SuspendLayout();
            this.tabControlWallPlyTypes.SuspendLayout();
            this.tabPageCeilingSheathing.SuspendLayout();
            this.tabControlCeilingSheathing.SuspendLayout();
            this.tabPageWallSheathing.SuspendLayout();
            this.tabControlWallSheathing.SuspendLayout();
            this.tabPageFloorSheathing.SuspendLayout();
            this.tabControl5.SuspendLayout();
            this.panelCommandObjectTypes.SuspendLayout();
            this.tabPagePlasterThickness.SuspendLayout();
            this.panelCommandThickness.SuspendLayout();
            this.tabPageMapping.SuspendLayout();
            this.panelCommandMapping.SuspendLayout();
            this.tpRules.SuspendLayout();
            this.panelCommandRules.SuspendLayout();
            this.tpElementTypes.SuspendLayout();
            this.tpTexts.SuspendLayout();
            this.tabTexts.SuspendLayout();
            this.tpAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvAttributes)).BeginInit();
            this.tpAttributeVal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvAttrVal)).BeginInit();
            this.tpObjectKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvObjectKind)).BeginInit();
            this.tpValueKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvValueKind)).BeginInit();
            this.tpCraft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvCraft)).BeginInit();
            this.tpColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvColors)).BeginInit();
            this.tpIni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvIni)).BeginInit();
            this.tpOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvOption)).BeginInit();
            this.panelTopOption.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.tpSynonyms);
            this.tabConfig.Controls.Add(this.tabPagePartition);
            this.tabConfig.Controls.Add(this.tabPageSynonym);
            this.tabConfig.Controls.Add(this.tabPagePlasterThickness);
            this.tabConfig.Controls.Add(this.tabPageMapping);
            this.tabConfig.Controls.Add(this.tpRules);
            this.tabConfig.Controls.Add(this.tpElementTypes);
            this.tabConfig.Controls.Add(this.tpTexts);
            this.tabConfig.Controls.Add(this.tpColors);
            this.tabConfig.Controls.Add(this.tpIni);
            this.tabConfig.Controls.Add(this.tpOption);
            this.tabConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabConfig.Location = new System.Drawing.Point(0, 0);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.tabConfig.Size = new System.Drawing.Size(1297, 766);
            this.tabConfig.TabIndex = 0;
            this.tabConfig.SelectedIndexChanged += new System.EventHandler(this.TabConfig_SelectedIndexChanged);
            // 
            // tpSynonyms
            // 
            this.tpSynonyms.Controls.Add(this.tvMaterial);
            this.tpSynonyms.Controls.Add(this.panelTopSynonym);
            this.tpSynonyms.Controls.Add(this.panelCommandSynonym);
            this.tpSynonyms.Location = new System.Drawing.Point(4, 24);
            this.tpSynonyms.Name = "tpSynonyms";
            this.tpSynonyms.Padding = new System.Windows.Forms.Padding(3);
            this.tpSynonyms.Size = new System.Drawing.Size(1289, 739);
            this.tpSynonyms.TabIndex = 0;
            this.tpSynonyms.Text = "BIM#189#Synonyme";
            // 
            // tvMaterial
            // 
            this.tvMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMaterial.FirstSelectedNode = null;
            this.tvMaterial.HideSelection = false;
            this.tvMaterial.Location = new System.Drawing.Point(3, 43);
            this.tvMaterial.Margin = new System.Windows.Forms.Padding(7);
            this.tvMaterial.MultiSelect = true;
            this.tvMaterial.Name = "tvMaterial";
            this.tvMaterial.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("tvMaterial.SelectedNodes")));
            this.tvMaterial.Size = new System.Drawing.Size(1283, 683);
            this.tvMaterial.TabIndex = 1;
            this.tvMaterial.SelectionChanged += new utilUIDotNet.Controls.Basic.MultiSelTreeView.SelectionChangedHandler(this.tvMaterial_SelectionChanged);
            this.tvMaterial.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMaterial_BeforeCollapse);
            this.tvMaterial.Click += new System.EventHandler(this.tvMaterial_Click);
            this.tvMaterial.DoubleClick += new System.EventHandler(this.tvMaterial_DoubleClick);
            this.tvMaterial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMaterial_KeyDown);
            this.tvMaterial.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMaterial_MouseDown);
            // 
            // panelTopSynonym
            // 
            this.panelTopSynonym.Controls.Add(this.cbxAttrId);
            this.panelTopSynonym.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopSynonym.Location = new System.Drawing.Point(3, 3);
            this.panelTopSynonym.Name = "panelTopSynonym";
            this.panelTopSynonym.Size = new System.Drawing.Size(1283, 40);
            this.panelTopSynonym.TabIndex = 14;
            // 
            // cbxAttrId
            // 
            this.cbxAttrId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAttrId.FormattingEnabled = true;
            this.cbxAttrId.Location = new System.Drawing.Point(0, 7);
            this.cbxAttrId.Name = "cbxAttrId";
            this.cbxAttrId.Size = new System.Drawing.Size(152, 24);
            this.cbxAttrId.TabIndex = 0;
            this.cbxAttrId.SelectedIndexChanged += new System.EventHandler(this.cbxAttrId_SelectedIndexChanged);
            // 
            // panelCommandSynonym
            // 
            this.panelCommandSynonym.Controls.Add(this.btnExcel);
            this.panelCommandSynonym.Controls.Add(this.btnUnknown);
            this.panelCommandSynonym.Controls.Add(this.btnFree);
            this.panelCommandSynonym.Controls.Add(this.btnGroupNew);
            this.panelCommandSynonym.Controls.Add(this.btnDelElem);
            this.panelCommandSynonym.Controls.Add(this.btnSynonymNew);
            this.panelCommandSynonym.Controls.Add(this.btnEditDesc);
            this.panelCommandSynonym.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommandSynonym.Location = new System.Drawing.Point(3, 709);
            this.panelCommandSynonym.Name = "panelCommandSynonym";
            this.panelCommandSynonym.Size = new System.Drawing.Size(1283, 30);
            this.panelCommandSynonym.TabIndex = 13;
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExcel.Location = new System.Drawing.Point(0, 5);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(152, 24);
            this.btnExcel.TabIndex = 13;
            this.btnExcel.Text = "CAD#10805#Excel-Bericht";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnUnknown
            // 
            this.btnUnknown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnknown.Location = new System.Drawing.Point(323, 5);
            this.btnUnknown.Name = "btnUnknown";
            this.btnUnknown.Size = new System.Drawing.Size(152, 24);
            this.btnUnknown.TabIndex = 9;
            this.btnUnknown.Text = "AR#5865#Unbekannte Materialien";
            this.btnUnknown.Click += new System.EventHandler(this.btnUnknown_Click);
            // 
            // btnFree
            // 
            this.btnFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFree.Location = new System.Drawing.Point(484, 5);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(152, 24);
            this.btnFree.TabIndex = 9;
            this.btnFree.Text = "AR#5866#Freie Materialien";
            this.btnFree.Click += new System.EventHandler(this.btnFree_Click);
            // 
            // btnGroupNew
            // 
            this.btnGroupNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupNew.Location = new System.Drawing.Point(645, 5);
            this.btnGroupNew.Name = "btnGroupNew";
            this.btnGroupNew.Size = new System.Drawing.Size(152, 24);
            this.btnGroupNew.TabIndex = 9;
            this.btnGroupNew.Text = "BIM#191#Neuer Oberbegriff";
            this.btnGroupNew.Click += new System.EventHandler(this.btnGroupNew_Click);
            // 
            // btnDelElem
            // 
            this.btnDelElem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelElem.Location = new System.Drawing.Point(1131, 5);
            this.btnDelElem.Name = "btnDelElem";
            this.btnDelElem.Size = new System.Drawing.Size(152, 24);
            this.btnDelElem.TabIndex = 12;
            this.btnDelElem.Text = "CAD#2176#Löschen";
            this.btnDelElem.Click += new System.EventHandler(this.btnDelElem_Click);
            // 
            // btnSynonymNew
            // 
            this.btnSynonymNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSynonymNew.Location = new System.Drawing.Point(806, 5);
            this.btnSynonymNew.Name = "btnSynonymNew";
            this.btnSynonymNew.Size = new System.Drawing.Size(152, 24);
            this.btnSynonymNew.TabIndex = 10;
            this.btnSynonymNew.Text = "BIM#63#Neues Synonym";
            this.btnSynonymNew.Click += new System.EventHandler(this.btnSynonymNew_Click);
            // 
            // btnEditDesc
            // 
            this.btnEditDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditDesc.Location = new System.Drawing.Point(969, 5);
            this.btnEditDesc.Name = "btnEditDesc";
            this.btnEditDesc.Size = new System.Drawing.Size(152, 24);
            this.btnEditDesc.TabIndex = 11;
            this.btnEditDesc.Text = "CAD#4745#Umbenennen";
            this.btnEditDesc.Click += new System.EventHandler(this.btnEditDesc_Click);
            // 
            // tabPagePartition
            // 
            this.tabPagePartition.Controls.Add(this.tabControlPartition);
            this.tabPagePartition.Controls.Add(this.panelCommandPartition);
            this.tabPagePartition.Location = new System.Drawing.Point(4, 24);
            this.tabPagePartition.Name = "tabPagePartition";
            this.tabPagePartition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePartition.Size = new System.Drawing.Size(1289, 739);
            this.tabPagePartition.TabIndex = 10;
            this.tabPagePartition.Text = "AR#4716#Schichtarten";
            // 
            // tabControlPartition
            // 
            this.tabControlPartition.Controls.Add(this.tabPageWallPartition);
            this.tabControlPartition.Controls.Add(this.tabPageRoomFooting);
            this.tabControlPartition.Controls.Add(this.tabPageFloorPartition);
            this.tabControlPartition.Controls.Add(this.tabPageRoofPartition);
            this.tabControlPartition.Controls.Add(this.tabPageRoomFloorPartition);
            this.tabControlPartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPartition.Location = new System.Drawing.Point(3, 3);
            this.tabControlPartition.Name = "tabControlPartition";
            this.tabControlPartition.SelectedIndex = 0;
            this.tabControlPartition.Size = new System.Drawing.Size(1283, 693);
            this.tabControlPartition.TabIndex = 12;
            // 
            // tabPageWallPartition
            // 
            this.tabPageWallPartition.Controls.Add(this.tabControlWallPartition);
            this.tabPageWallPartition.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPartition.Name = "tabPageWallPartition";
            this.tabPageWallPartition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPartition.Size = new System.Drawing.Size(1275, 665);
            this.tabPageWallPartition.TabIndex = 0;
            this.tabPageWallPartition.Text = "AR#161#Wand";
            // 
            // tabControlWallPartition
            // 
            this.tabControlWallPartition.Controls.Add(this.tabPageWallPartitionConstruction);
            this.tabControlWallPartition.Controls.Add(this.tabPageWallPartitionConstructionNS);
            this.tabControlWallPartition.Controls.Add(this.tabPageWallPartitionSubConstruction);
            this.tabControlWallPartition.Controls.Add(this.tabPageWallPartitionEnclosure);
            this.tabControlWallPartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlWallPartition.Location = new System.Drawing.Point(3, 3);
            this.tabControlWallPartition.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlWallPartition.Name = "tabControlWallPartition";
            this.tabControlWallPartition.SelectedIndex = 0;
            this.tabControlWallPartition.Size = new System.Drawing.Size(1269, 659);
            this.tabControlWallPartition.TabIndex = 9;
            // 
            // tabPageWallPartitionConstruction
            // 
            this.tabPageWallPartitionConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPartitionConstruction.Name = "tabPageWallPartitionConstruction";
            this.tabPageWallPartitionConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPartitionConstruction.Size = new System.Drawing.Size(1261, 631);
            this.tabPageWallPartitionConstruction.TabIndex = 1;
            this.tabPageWallPartitionConstruction.Text = "AR#4710#Konstruktion tragend";
            // 
            // tabPageWallPartitionConstructionNS
            // 
            this.tabPageWallPartitionConstructionNS.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPartitionConstructionNS.Name = "tabPageWallPartitionConstructionNS";
            this.tabPageWallPartitionConstructionNS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPartitionConstructionNS.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPartitionConstructionNS.TabIndex = 2;
            this.tabPageWallPartitionConstructionNS.Text = "AR#4711#Konstruktion nicht trag.";
            // 
            // tabPageWallPartitionSubConstruction
            // 
            this.tabPageWallPartitionSubConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPartitionSubConstruction.Name = "tabPageWallPartitionSubConstruction";
            this.tabPageWallPartitionSubConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPartitionSubConstruction.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPartitionSubConstruction.TabIndex = 3;
            this.tabPageWallPartitionSubConstruction.Text = "AR#4712#Unterkonstruktion";
            // 
            // tabPageWallPartitionEnclosure
            // 
            this.tabPageWallPartitionEnclosure.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPartitionEnclosure.Name = "tabPageWallPartitionEnclosure";
            this.tabPageWallPartitionEnclosure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPartitionEnclosure.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPartitionEnclosure.TabIndex = 4;
            this.tabPageWallPartitionEnclosure.Text = "AR#4713#Bekleidung";
            // 
            // tabPageRoomFooting
            // 
            this.tabPageRoomFooting.Controls.Add(this.tabControlRoomFooting);
            this.tabPageRoomFooting.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoomFooting.Name = "tabPageRoomFooting";
            this.tabPageRoomFooting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoomFooting.Size = new System.Drawing.Size(1275, 665);
            this.tabPageRoomFooting.TabIndex = 4;
            this.tabPageRoomFooting.Text = "AR#4107#Fundament";
            // 
            // tabControlRoomFooting
            // 
            this.tabControlRoomFooting.Controls.Add(this.tabPageFootingPartitionConstruction);
            this.tabControlRoomFooting.Controls.Add(this.tabPageFootingPartitionConstructionNS);
            this.tabControlRoomFooting.Controls.Add(this.tabPageFootingPartitionSubConstruction);
            this.tabControlRoomFooting.Controls.Add(this.tabPageFootingPartitionEnclosure);
            this.tabControlRoomFooting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRoomFooting.Location = new System.Drawing.Point(3, 3);
            this.tabControlRoomFooting.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlRoomFooting.Name = "tabControlRoomFooting";
            this.tabControlRoomFooting.SelectedIndex = 0;
            this.tabControlRoomFooting.Size = new System.Drawing.Size(1269, 659);
            this.tabControlRoomFooting.TabIndex = 13;
            // 
            // tabPageFootingPartitionConstruction
            // 
            this.tabPageFootingPartitionConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageFootingPartitionConstruction.Name = "tabPageFootingPartitionConstruction";
            this.tabPageFootingPartitionConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFootingPartitionConstruction.Size = new System.Drawing.Size(1261, 631);
            this.tabPageFootingPartitionConstruction.TabIndex = 1;
            this.tabPageFootingPartitionConstruction.Text = "AR#4710#Konstruktion tragend";
            // 
            // tabPageFootingPartitionConstructionNS
            // 
            this.tabPageFootingPartitionConstructionNS.Location = new System.Drawing.Point(4, 24);
            this.tabPageFootingPartitionConstructionNS.Name = "tabPageFootingPartitionConstructionNS";
            this.tabPageFootingPartitionConstructionNS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFootingPartitionConstructionNS.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFootingPartitionConstructionNS.TabIndex = 2;
            this.tabPageFootingPartitionConstructionNS.Text = "AR#4711#Konstruktion nicht trag.";
            // 
            // tabPageFootingPartitionSubConstruction
            // 
            this.tabPageFootingPartitionSubConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageFootingPartitionSubConstruction.Name = "tabPageFootingPartitionSubConstruction";
            this.tabPageFootingPartitionSubConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFootingPartitionSubConstruction.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFootingPartitionSubConstruction.TabIndex = 3;
            this.tabPageFootingPartitionSubConstruction.Text = "AR#4712#Unterkonstruktion";
            // 
            // tabPageFootingPartitionEnclosure
            // 
            this.tabPageFootingPartitionEnclosure.Location = new System.Drawing.Point(4, 24);
            this.tabPageFootingPartitionEnclosure.Name = "tabPageFootingPartitionEnclosure";
            this.tabPageFootingPartitionEnclosure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFootingPartitionEnclosure.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFootingPartitionEnclosure.TabIndex = 4;
            this.tabPageFootingPartitionEnclosure.Text = "AR#4713#Bekleidung";
            // 
            // tabPageFloorPartition
            // 
            this.tabPageFloorPartition.Controls.Add(this.tabControlFloorPartition);
            this.tabPageFloorPartition.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorPartition.Name = "tabPageFloorPartition";
            this.tabPageFloorPartition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorPartition.Size = new System.Drawing.Size(1275, 665);
            this.tabPageFloorPartition.TabIndex = 1;
            this.tabPageFloorPartition.Text = "AR#160#Boden##nicht Bodenplatte";
            // 
            // tabControlFloorPartition
            // 
            this.tabControlFloorPartition.Controls.Add(this.tabPageFloorPartitionConstruction);
            this.tabControlFloorPartition.Controls.Add(this.tabPageFloorPartitionConstructionNS);
            this.tabControlFloorPartition.Controls.Add(this.tabPageFloorPartitionSubConstruction);
            this.tabControlFloorPartition.Controls.Add(this.tabPageFloorPartitionEnclosure);
            this.tabControlFloorPartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFloorPartition.Location = new System.Drawing.Point(3, 3);
            this.tabControlFloorPartition.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlFloorPartition.Name = "tabControlFloorPartition";
            this.tabControlFloorPartition.SelectedIndex = 0;
            this.tabControlFloorPartition.Size = new System.Drawing.Size(1269, 659);
            this.tabControlFloorPartition.TabIndex = 10;
            // 
            // tabPageFloorPartitionConstruction
            // 
            this.tabPageFloorPartitionConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorPartitionConstruction.Name = "tabPageFloorPartitionConstruction";
            this.tabPageFloorPartitionConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorPartitionConstruction.Size = new System.Drawing.Size(1261, 631);
            this.tabPageFloorPartitionConstruction.TabIndex = 1;
            this.tabPageFloorPartitionConstruction.Text = "AR#4710#Konstruktion tragend";
            // 
            // tabPageFloorPartitionConstructionNS
            // 
            this.tabPageFloorPartitionConstructionNS.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorPartitionConstructionNS.Name = "tabPageFloorPartitionConstructionNS";
            this.tabPageFloorPartitionConstructionNS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorPartitionConstructionNS.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorPartitionConstructionNS.TabIndex = 2;
            this.tabPageFloorPartitionConstructionNS.Text = "AR#4711#Konstruktion nicht trag.";
            // 
            // tabPageFloorPartitionSubConstruction
            // 
            this.tabPageFloorPartitionSubConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorPartitionSubConstruction.Name = "tabPageFloorPartitionSubConstruction";
            this.tabPageFloorPartitionSubConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorPartitionSubConstruction.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorPartitionSubConstruction.TabIndex = 3;
            this.tabPageFloorPartitionSubConstruction.Text = "AR#4712#Unterkonstruktion";
            // 
            // tabPageFloorPartitionEnclosure
            // 
            this.tabPageFloorPartitionEnclosure.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorPartitionEnclosure.Name = "tabPageFloorPartitionEnclosure";
            this.tabPageFloorPartitionEnclosure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorPartitionEnclosure.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorPartitionEnclosure.TabIndex = 4;
            this.tabPageFloorPartitionEnclosure.Text = "AR#4713#Bekleidung";
            // 
            // tabPageRoofPartition
            // 
            this.tabPageRoofPartition.Controls.Add(this.tabControlRoofPartition);
            this.tabPageRoofPartition.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoofPartition.Name = "tabPageRoofPartition";
            this.tabPageRoofPartition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoofPartition.Size = new System.Drawing.Size(1275, 665);
            this.tabPageRoofPartition.TabIndex = 2;
            this.tabPageRoofPartition.Text = "AR#337#Dach";
            // 
            // tabControlRoofPartition
            // 
            this.tabControlRoofPartition.Controls.Add(this.tabPageRoofPartitionConstruction);
            this.tabControlRoofPartition.Controls.Add(this.tabPageRoofPartitionConstructionNS);
            this.tabControlRoofPartition.Controls.Add(this.tabPageRoofPartitionSubConstruction);
            this.tabControlRoofPartition.Controls.Add(this.tabPageRoofPartitionEnclosure);
            this.tabControlRoofPartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRoofPartition.Location = new System.Drawing.Point(3, 3);
            this.tabControlRoofPartition.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlRoofPartition.Name = "tabControlRoofPartition";
            this.tabControlRoofPartition.SelectedIndex = 0;
            this.tabControlRoofPartition.Size = new System.Drawing.Size(1269, 659);
            this.tabControlRoofPartition.TabIndex = 11;
            // 
            // tabPageRoofPartitionConstruction
            // 
            this.tabPageRoofPartitionConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoofPartitionConstruction.Name = "tabPageRoofPartitionConstruction";
            this.tabPageRoofPartitionConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoofPartitionConstruction.Size = new System.Drawing.Size(1261, 631);
            this.tabPageRoofPartitionConstruction.TabIndex = 1;
            this.tabPageRoofPartitionConstruction.Text = "AR#4710#Konstruktion tragend";
            // 
            // tabPageRoofPartitionConstructionNS
            // 
            this.tabPageRoofPartitionConstructionNS.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoofPartitionConstructionNS.Name = "tabPageRoofPartitionConstructionNS";
            this.tabPageRoofPartitionConstructionNS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoofPartitionConstructionNS.Size = new System.Drawing.Size(1261, 633);
            this.tabPageRoofPartitionConstructionNS.TabIndex = 2;
            this.tabPageRoofPartitionConstructionNS.Text = "AR#4711#Konstruktion nicht trag.";
            // 
            // tabPageRoofPartitionSubConstruction
            // 
            this.tabPageRoofPartitionSubConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoofPartitionSubConstruction.Name = "tabPageRoofPartitionSubConstruction";
            this.tabPageRoofPartitionSubConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoofPartitionSubConstruction.Size = new System.Drawing.Size(1261, 633);
            this.tabPageRoofPartitionSubConstruction.TabIndex = 3;
            this.tabPageRoofPartitionSubConstruction.Text = "AR#4712#Unterkonstruktion";
            // 
            // tabPageRoofPartitionEnclosure
            // 
            this.tabPageRoofPartitionEnclosure.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoofPartitionEnclosure.Name = "tabPageRoofPartitionEnclosure";
            this.tabPageRoofPartitionEnclosure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoofPartitionEnclosure.Size = new System.Drawing.Size(1261, 633);
            this.tabPageRoofPartitionEnclosure.TabIndex = 4;
            this.tabPageRoofPartitionEnclosure.Text = "AR#4713#Bekleidung";
            // 
            // tabPageRoomFloorPartition
            // 
            this.tabPageRoomFloorPartition.Controls.Add(this.tabControlRoomFloorPartition);
            this.tabPageRoomFloorPartition.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoomFloorPartition.Name = "tabPageRoomFloorPartition";
            this.tabPageRoomFloorPartition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoomFloorPartition.Size = new System.Drawing.Size(1275, 665);
            this.tabPageRoomFloorPartition.TabIndex = 3;
            this.tabPageRoomFloorPartition.Text = "AR#4717#Fußboden";
            // 
            // tabControlRoomFloorPartition
            // 
            this.tabControlRoomFloorPartition.Controls.Add(this.tabPageRoomFloorPartitionSubConstruction);
            this.tabControlRoomFloorPartition.Controls.Add(this.tabPageRoomFloorPartitionEnclosure);
            this.tabControlRoomFloorPartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRoomFloorPartition.Location = new System.Drawing.Point(3, 3);
            this.tabControlRoomFloorPartition.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlRoomFloorPartition.Name = "tabControlRoomFloorPartition";
            this.tabControlRoomFloorPartition.SelectedIndex = 0;
            this.tabControlRoomFloorPartition.Size = new System.Drawing.Size(1269, 659);
            this.tabControlRoomFloorPartition.TabIndex = 12;
            // 
            // tabPageRoomFloorPartitionSubConstruction
            // 
            this.tabPageRoomFloorPartitionSubConstruction.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoomFloorPartitionSubConstruction.Name = "tabPageRoomFloorPartitionSubConstruction";
            this.tabPageRoomFloorPartitionSubConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoomFloorPartitionSubConstruction.Size = new System.Drawing.Size(1261, 631);
            this.tabPageRoomFloorPartitionSubConstruction.TabIndex = 3;
            this.tabPageRoomFloorPartitionSubConstruction.Text = "AR#4712#Unterkonstruktion";
            // 
            // tabPageRoomFloorPartitionEnclosure
            // 
            this.tabPageRoomFloorPartitionEnclosure.Location = new System.Drawing.Point(4, 24);
            this.tabPageRoomFloorPartitionEnclosure.Name = "tabPageRoomFloorPartitionEnclosure";
            this.tabPageRoomFloorPartitionEnclosure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoomFloorPartitionEnclosure.Size = new System.Drawing.Size(1261, 633);
            this.tabPageRoomFloorPartitionEnclosure.TabIndex = 4;
            this.tabPageRoomFloorPartitionEnclosure.Text = "AR#4713#Bekleidung";
            // 
            // panelCommandPartition
            // 
            this.panelCommandPartition.Controls.Add(this.buttonPartitionRemove);
            this.panelCommandPartition.Controls.Add(this.buttonPartitionAdd);
            this.panelCommandPartition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommandPartition.Location = new System.Drawing.Point(3, 709);
            this.panelCommandPartition.Name = "panelCommandPartition";
            this.panelCommandPartition.Size = new System.Drawing.Size(1283, 30);
            this.panelCommandPartition.TabIndex = 11;
            // 
            // buttonPartitionRemove
            // 
            this.buttonPartitionRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPartitionRemove.Location = new System.Drawing.Point(969, 5);
            this.buttonPartitionRemove.Name = "buttonPartitionRemove";
            this.buttonPartitionRemove.Size = new System.Drawing.Size(152, 24);
            this.buttonPartitionRemove.TabIndex = 1;
            this.buttonPartitionRemove.Text = "CAD#2643#Entfernen";
            this.buttonPartitionRemove.Click += new System.EventHandler(this.buttonPartitionRemove_Click);
            // 
            // buttonPartitionAdd
            // 
            this.buttonPartitionAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPartitionAdd.Location = new System.Drawing.Point(1131, 5);
            this.buttonPartitionAdd.Name = "buttonPartitionAdd";
            this.buttonPartitionAdd.Size = new System.Drawing.Size(152, 24);
            this.buttonPartitionAdd.TabIndex = 0;
            this.buttonPartitionAdd.Text = "CAD#10011#Hinzufügen";
            this.buttonPartitionAdd.Click += new System.EventHandler(this.buttonPartitionAdd_Click);
            // 
            // tabPageSynonym
            // 
            this.tabPageSynonym.Controls.Add(this.tabControlObjectTypes);
            this.tabPageSynonym.Controls.Add(this.panelCommandObjectTypes);
            this.tabPageSynonym.Location = new System.Drawing.Point(4, 24);
            this.tabPageSynonym.Name = "tabPageSynonym";
            this.tabPageSynonym.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSynonym.Size = new System.Drawing.Size(1289, 739);
            this.tabPageSynonym.TabIndex = 8;
            this.tabPageSynonym.Text = "AR#4291#Objektarten";
            // 
            // tabControlObjectTypes
            // 
            this.tabControlObjectTypes.Controls.Add(this.tabPageWallPlyTypes);
            this.tabControlObjectTypes.Controls.Add(this.tabPageCeilingSheathing);
            this.tabControlObjectTypes.Controls.Add(this.tabPageWallSheathing);
            this.tabControlObjectTypes.Controls.Add(this.tabPageFloorSheathing);
            this.tabControlObjectTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlObjectTypes.Location = new System.Drawing.Point(3, 3);
            this.tabControlObjectTypes.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlObjectTypes.Name = "tabControlObjectTypes";
            this.tabControlObjectTypes.SelectedIndex = 0;
            this.tabControlObjectTypes.Size = new System.Drawing.Size(1283, 693);
            this.tabControlObjectTypes.TabIndex = 9;
            // 
            // tabPageWallPlyTypes
            // 
            this.tabPageWallPlyTypes.Controls.Add(this.tabControlWallPlyTypes);
            this.tabPageWallPlyTypes.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPlyTypes.Name = "tabPageWallPlyTypes";
            this.tabPageWallPlyTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPlyTypes.Size = new System.Drawing.Size(1275, 665);
            this.tabPageWallPlyTypes.TabIndex = 0;
            this.tabPageWallPlyTypes.Text = "BIM#222#Wandschichttypen";
            // 
            // tabControlWallPlyTypes
            // 
            this.tabControlWallPlyTypes.Controls.Add(this.tabPageWallPlyTypesSiteMixedConcrete);
            this.tabControlWallPlyTypes.Controls.Add(this.tabPageWallPlyTypesBrickWork);
            this.tabControlWallPlyTypes.Controls.Add(this.tabPageWallPlyTypesHardPlasterWall);
            this.tabControlWallPlyTypes.Controls.Add(this.tabPageWallPlyTypesOutsideInsulationPly);
            this.tabControlWallPlyTypes.Controls.Add(this.tabPageWallPlyTypesOtherPlies);
            this.tabControlWallPlyTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlWallPlyTypes.Location = new System.Drawing.Point(3, 3);
            this.tabControlWallPlyTypes.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlWallPlyTypes.Name = "tabControlWallPlyTypes";
            this.tabControlWallPlyTypes.SelectedIndex = 0;
            this.tabControlWallPlyTypes.Size = new System.Drawing.Size(1269, 659);
            this.tabControlWallPlyTypes.TabIndex = 8;
            // 
            // tabPageWallPlyTypesSiteMixedConcrete
            // 
            this.tabPageWallPlyTypesSiteMixedConcrete.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPlyTypesSiteMixedConcrete.Name = "tabPageWallPlyTypesSiteMixedConcrete";
            this.tabPageWallPlyTypesSiteMixedConcrete.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPlyTypesSiteMixedConcrete.Size = new System.Drawing.Size(1261, 631);
            this.tabPageWallPlyTypesSiteMixedConcrete.TabIndex = 1;
            this.tabPageWallPlyTypesSiteMixedConcrete.Text = "AR#4292#Ortbetonbau";
            // 
            // tabPageWallPlyTypesBrickWork
            // 
            this.tabPageWallPlyTypesBrickWork.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPlyTypesBrickWork.Name = "tabPageWallPlyTypesBrickWork";
            this.tabPageWallPlyTypesBrickWork.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPlyTypesBrickWork.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPlyTypesBrickWork.TabIndex = 2;
            this.tabPageWallPlyTypesBrickWork.Text = "AR#4293#Mauerwerk";
            // 
            // tabPageWallPlyTypesHardPlasterWall
            // 
            this.tabPageWallPlyTypesHardPlasterWall.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPlyTypesHardPlasterWall.Name = "tabPageWallPlyTypesHardPlasterWall";
            this.tabPageWallPlyTypesHardPlasterWall.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPlyTypesHardPlasterWall.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPlyTypesHardPlasterWall.TabIndex = 3;
            this.tabPageWallPlyTypesHardPlasterWall.Text = "AR#5867#Trockenbau";
            // 
            // tabPageWallPlyTypesOutsideInsulationPly
            // 
            this.tabPageWallPlyTypesOutsideInsulationPly.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPlyTypesOutsideInsulationPly.Name = "tabPageWallPlyTypesOutsideInsulationPly";
            this.tabPageWallPlyTypesOutsideInsulationPly.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPlyTypesOutsideInsulationPly.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPlyTypesOutsideInsulationPly.TabIndex = 4;
            this.tabPageWallPlyTypesOutsideInsulationPly.Text = "AR#4295#Außendämmschichten";
            // 
            // tabPageWallPlyTypesOtherPlies
            // 
            this.tabPageWallPlyTypesOtherPlies.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallPlyTypesOtherPlies.Name = "tabPageWallPlyTypesOtherPlies";
            this.tabPageWallPlyTypesOtherPlies.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallPlyTypesOtherPlies.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallPlyTypesOtherPlies.TabIndex = 5;
            this.tabPageWallPlyTypesOtherPlies.Text = "AR#4296#Übrige Schichten";
            // 
            // tabPageCeilingSheathing
            // 
            this.tabPageCeilingSheathing.Controls.Add(this.tabControlCeilingSheathing);
            this.tabPageCeilingSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathing.Name = "tabPageCeilingSheathing";
            this.tabPageCeilingSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathing.Size = new System.Drawing.Size(1275, 665);
            this.tabPageCeilingSheathing.TabIndex = 1;
            this.tabPageCeilingSheathing.Text = "AR#4297#Deckenbeläge";
            // 
            // tabControlCeilingSheathing
            // 
            this.tabControlCeilingSheathing.Controls.Add(this.tabPageCeilingSheathingPlaster);
            this.tabControlCeilingSheathing.Controls.Add(this.tabPageCeilingSheathingPainting);
            this.tabControlCeilingSheathing.Controls.Add(this.tabPageCeilingSheathingWoodSheathing);
            this.tabControlCeilingSheathing.Controls.Add(this.tabPageCeilingSheathingHardPlasterSheathing);
            this.tabControlCeilingSheathing.Controls.Add(this.tabPageCeilingSheathingMetalSheathing);
            this.tabControlCeilingSheathing.Controls.Add(this.tabPageCeilingSheathingOtherSheathing);
            this.tabControlCeilingSheathing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCeilingSheathing.Location = new System.Drawing.Point(3, 3);
            this.tabControlCeilingSheathing.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlCeilingSheathing.Name = "tabControlCeilingSheathing";
            this.tabControlCeilingSheathing.SelectedIndex = 0;
            this.tabControlCeilingSheathing.Size = new System.Drawing.Size(1269, 659);
            this.tabControlCeilingSheathing.TabIndex = 9;
            // 
            // tabPageCeilingSheathingPlaster
            // 
            this.tabPageCeilingSheathingPlaster.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathingPlaster.Name = "tabPageCeilingSheathingPlaster";
            this.tabPageCeilingSheathingPlaster.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathingPlaster.Size = new System.Drawing.Size(1261, 631);
            this.tabPageCeilingSheathingPlaster.TabIndex = 1;
            this.tabPageCeilingSheathingPlaster.Text = "AR#4298#Verputz";
            // 
            // tabPageCeilingSheathingPainting
            // 
            this.tabPageCeilingSheathingPainting.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathingPainting.Name = "tabPageCeilingSheathingPainting";
            this.tabPageCeilingSheathingPainting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathingPainting.Size = new System.Drawing.Size(1261, 633);
            this.tabPageCeilingSheathingPainting.TabIndex = 2;
            this.tabPageCeilingSheathingPainting.Text = "AR#4299#Anstriche";
            // 
            // tabPageCeilingSheathingWoodSheathing
            // 
            this.tabPageCeilingSheathingWoodSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathingWoodSheathing.Name = "tabPageCeilingSheathingWoodSheathing";
            this.tabPageCeilingSheathingWoodSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathingWoodSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageCeilingSheathingWoodSheathing.TabIndex = 3;
            this.tabPageCeilingSheathingWoodSheathing.Text = "AR#4300#Bekleidungen in Holz";
            // 
            // tabPageCeilingSheathingHardPlasterSheathing
            // 
            this.tabPageCeilingSheathingHardPlasterSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathingHardPlasterSheathing.Name = "tabPageCeilingSheathingHardPlasterSheathing";
            this.tabPageCeilingSheathingHardPlasterSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathingHardPlasterSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageCeilingSheathingHardPlasterSheathing.TabIndex = 4;
            this.tabPageCeilingSheathingHardPlasterSheathing.Text = "AR#4301#Bekleidungen in Gips";
            // 
            // tabPageCeilingSheathingMetalSheathing
            // 
            this.tabPageCeilingSheathingMetalSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathingMetalSheathing.Name = "tabPageCeilingSheathingMetalSheathing";
            this.tabPageCeilingSheathingMetalSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathingMetalSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageCeilingSheathingMetalSheathing.TabIndex = 5;
            this.tabPageCeilingSheathingMetalSheathing.Text = "AR#4302#Bekleidungen in Metall";
            // 
            // tabPageCeilingSheathingOtherSheathing
            // 
            this.tabPageCeilingSheathingOtherSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageCeilingSheathingOtherSheathing.Name = "tabPageCeilingSheathingOtherSheathing";
            this.tabPageCeilingSheathingOtherSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCeilingSheathingOtherSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageCeilingSheathingOtherSheathing.TabIndex = 6;
            this.tabPageCeilingSheathingOtherSheathing.Text = "AR#4303#Übrige Bekleidungen";
            // 
            // tabPageWallSheathing
            // 
            this.tabPageWallSheathing.Controls.Add(this.tabControlWallSheathing);
            this.tabPageWallSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathing.Name = "tabPageWallSheathing";
            this.tabPageWallSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathing.Size = new System.Drawing.Size(1275, 665);
            this.tabPageWallSheathing.TabIndex = 2;
            this.tabPageWallSheathing.Text = "AR#4315#Wandbeläge";
            // 
            // tabControlWallSheathing
            // 
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingPlaster);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingPainting);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingWallPaper);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingPlates);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingWoodSheathing);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingHardPlasterSheathing);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingMetalSheathing);
            this.tabControlWallSheathing.Controls.Add(this.tabPageWallSheathingOtherSheathing);
            this.tabControlWallSheathing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlWallSheathing.Location = new System.Drawing.Point(3, 3);
            this.tabControlWallSheathing.Margin = new System.Windows.Forms.Padding(7);
            this.tabControlWallSheathing.Name = "tabControlWallSheathing";
            this.tabControlWallSheathing.SelectedIndex = 0;
            this.tabControlWallSheathing.Size = new System.Drawing.Size(1269, 659);
            this.tabControlWallSheathing.TabIndex = 10;
            // 
            // tabPageWallSheathingPlaster
            // 
            this.tabPageWallSheathingPlaster.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingPlaster.Name = "tabPageWallSheathingPlaster";
            this.tabPageWallSheathingPlaster.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingPlaster.Size = new System.Drawing.Size(1261, 631);
            this.tabPageWallSheathingPlaster.TabIndex = 1;
            this.tabPageWallSheathingPlaster.Text = "AR#4298#Verputz";
            // 
            // tabPageWallSheathingPainting
            // 
            this.tabPageWallSheathingPainting.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingPainting.Name = "tabPageWallSheathingPainting";
            this.tabPageWallSheathingPainting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingPainting.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingPainting.TabIndex = 2;
            this.tabPageWallSheathingPainting.Text = "AR#4299#Anstriche";
            // 
            // tabPageWallSheathingWallPaper
            // 
            this.tabPageWallSheathingWallPaper.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingWallPaper.Name = "tabPageWallSheathingWallPaper";
            this.tabPageWallSheathingWallPaper.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingWallPaper.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingWallPaper.TabIndex = 3;
            this.tabPageWallSheathingWallPaper.Text = "AR#4316#Tapeten";
            // 
            // tabPageWallSheathingPlates
            // 
            this.tabPageWallSheathingPlates.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingPlates.Name = "tabPageWallSheathingPlates";
            this.tabPageWallSheathingPlates.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingPlates.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingPlates.TabIndex = 4;
            this.tabPageWallSheathingPlates.Text = "AR#4305#Platten##Fußboden";
            // 
            // tabPageWallSheathingWoodSheathing
            // 
            this.tabPageWallSheathingWoodSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingWoodSheathing.Name = "tabPageWallSheathingWoodSheathing";
            this.tabPageWallSheathingWoodSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingWoodSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingWoodSheathing.TabIndex = 5;
            this.tabPageWallSheathingWoodSheathing.Text = "AR#4300#Bekleidungen in Holz";
            // 
            // tabPageWallSheathingHardPlasterSheathing
            // 
            this.tabPageWallSheathingHardPlasterSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingHardPlasterSheathing.Name = "tabPageWallSheathingHardPlasterSheathing";
            this.tabPageWallSheathingHardPlasterSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingHardPlasterSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingHardPlasterSheathing.TabIndex = 6;
            this.tabPageWallSheathingHardPlasterSheathing.Text = "AR#4301#Bekleidungen in Gips";
            // 
            // tabPageWallSheathingMetalSheathing
            // 
            this.tabPageWallSheathingMetalSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingMetalSheathing.Name = "tabPageWallSheathingMetalSheathing";
            this.tabPageWallSheathingMetalSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingMetalSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingMetalSheathing.TabIndex = 7;
            this.tabPageWallSheathingMetalSheathing.Text = "AR#4302#Bekleidungen in Metall";
            // 
            // tabPageWallSheathingOtherSheathing
            // 
            this.tabPageWallSheathingOtherSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageWallSheathingOtherSheathing.Name = "tabPageWallSheathingOtherSheathing";
            this.tabPageWallSheathingOtherSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWallSheathingOtherSheathing.Size = new System.Drawing.Size(1261, 633);
            this.tabPageWallSheathingOtherSheathing.TabIndex = 8;
            this.tabPageWallSheathingOtherSheathing.Text = "AR#4303#Übrige Bekleidungen";
            // 
            // tabPageFloorSheathing
            // 
            this.tabPageFloorSheathing.Controls.Add(this.tabControl5);
            this.tabPageFloorSheathing.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathing.Name = "tabPageFloorSheathing";
            this.tabPageFloorSheathing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathing.Size = new System.Drawing.Size(1275, 665);
            this.tabPageFloorSheathing.TabIndex = 3;
            this.tabPageFloorSheathing.Text = "AR#4304#Bodenbeläge";
            // 
            // tabControl5
            // 
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingPlates);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingElasticFloorCover);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingTextileFloorCover);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingWoodFloorCover);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingNaturalStoneFloorCover);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingArtificalStoneFloorCover);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingSurfaceCoating);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingScreed);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingJointlessFloorCover);
            this.tabControl5.Controls.Add(this.tabPageFloorSheathingOtherFloorCover);
            this.tabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl5.Location = new System.Drawing.Point(3, 3);
            this.tabControl5.Margin = new System.Windows.Forms.Padding(7);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.Size = new System.Drawing.Size(1269, 659);
            this.tabControl5.TabIndex = 11;
            // 
            // tabPageFloorSheathingPlates
            // 
            this.tabPageFloorSheathingPlates.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingPlates.Name = "tabPageFloorSheathingPlates";
            this.tabPageFloorSheathingPlates.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingPlates.Size = new System.Drawing.Size(1261, 631);
            this.tabPageFloorSheathingPlates.TabIndex = 1;
            this.tabPageFloorSheathingPlates.Text = "AR#4305#Platten##Fußboden";
            // 
            // tabPageFloorSheathingElasticFloorCover
            // 
            this.tabPageFloorSheathingElasticFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingElasticFloorCover.Name = "tabPageFloorSheathingElasticFloorCover";
            this.tabPageFloorSheathingElasticFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingElasticFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingElasticFloorCover.TabIndex = 2;
            this.tabPageFloorSheathingElasticFloorCover.Text = "AR#4306#Elastische Bodenbeläge";
            // 
            // tabPageFloorSheathingTextileFloorCover
            // 
            this.tabPageFloorSheathingTextileFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingTextileFloorCover.Name = "tabPageFloorSheathingTextileFloorCover";
            this.tabPageFloorSheathingTextileFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingTextileFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingTextileFloorCover.TabIndex = 3;
            this.tabPageFloorSheathingTextileFloorCover.Text = "AR#4307#Textile Bodenbeläge";
            // 
            // tabPageFloorSheathingWoodFloorCover
            // 
            this.tabPageFloorSheathingWoodFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingWoodFloorCover.Name = "tabPageFloorSheathingWoodFloorCover";
            this.tabPageFloorSheathingWoodFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingWoodFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingWoodFloorCover.TabIndex = 4;
            this.tabPageFloorSheathingWoodFloorCover.Text = "AR#4308#Bodenbeläge in Holz";
            // 
            // tabPageFloorSheathingNaturalStoneFloorCover
            // 
            this.tabPageFloorSheathingNaturalStoneFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingNaturalStoneFloorCover.Name = "tabPageFloorSheathingNaturalStoneFloorCover";
            this.tabPageFloorSheathingNaturalStoneFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingNaturalStoneFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingNaturalStoneFloorCover.TabIndex = 5;
            this.tabPageFloorSheathingNaturalStoneFloorCover.Text = "AR#4309#Natursteinbeläge";
            // 
            // tabPageFloorSheathingArtificalStoneFloorCover
            // 
            this.tabPageFloorSheathingArtificalStoneFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingArtificalStoneFloorCover.Name = "tabPageFloorSheathingArtificalStoneFloorCover";
            this.tabPageFloorSheathingArtificalStoneFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingArtificalStoneFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingArtificalStoneFloorCover.TabIndex = 6;
            this.tabPageFloorSheathingArtificalStoneFloorCover.Text = "AR#4310#Kunststeinbeläge";
            // 
            // tabPageFloorSheathingSurfaceCoating
            // 
            this.tabPageFloorSheathingSurfaceCoating.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingSurfaceCoating.Name = "tabPageFloorSheathingSurfaceCoating";
            this.tabPageFloorSheathingSurfaceCoating.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingSurfaceCoating.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingSurfaceCoating.TabIndex = 7;
            this.tabPageFloorSheathingSurfaceCoating.Text = "AR#4311#Beschichtungen";
            // 
            // tabPageFloorSheathingScreed
            // 
            this.tabPageFloorSheathingScreed.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingScreed.Name = "tabPageFloorSheathingScreed";
            this.tabPageFloorSheathingScreed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingScreed.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingScreed.TabIndex = 8;
            this.tabPageFloorSheathingScreed.Text = "AR#4312#Estriche";
            // 
            // tabPageFloorSheathingJointlessFloorCover
            // 
            this.tabPageFloorSheathingJointlessFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingJointlessFloorCover.Name = "tabPageFloorSheathingJointlessFloorCover";
            this.tabPageFloorSheathingJointlessFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingJointlessFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingJointlessFloorCover.TabIndex = 9;
            this.tabPageFloorSheathingJointlessFloorCover.Text = "AR#4313#Spezielle fugenlose Bodenbeläge";
            // 
            // tabPageFloorSheathingOtherFloorCover
            // 
            this.tabPageFloorSheathingOtherFloorCover.Location = new System.Drawing.Point(4, 24);
            this.tabPageFloorSheathingOtherFloorCover.Name = "tabPageFloorSheathingOtherFloorCover";
            this.tabPageFloorSheathingOtherFloorCover.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFloorSheathingOtherFloorCover.Size = new System.Drawing.Size(1261, 633);
            this.tabPageFloorSheathingOtherFloorCover.TabIndex = 10;
            this.tabPageFloorSheathingOtherFloorCover.Text = "AR#4314#Übrige Bodenbeläge";
            // 
            // panelCommandObjectTypes
            // 
            this.panelCommandObjectTypes.Controls.Add(this.buttonRemoveSynonym);
            this.panelCommandObjectTypes.Controls.Add(this.buttonAddSynonym);
            this.panelCommandObjectTypes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommandObjectTypes.Location = new System.Drawing.Point(3, 709);
            this.panelCommandObjectTypes.Name = "panelCommandObjectTypes";
            this.panelCommandObjectTypes.Size = new System.Drawing.Size(1283, 30);
            this.panelCommandObjectTypes.TabIndex = 10;
            // 
            // buttonRemoveSynonym
            // 
            this.buttonRemoveSynonym.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveSynonym.Location = new System.Drawing.Point(969, 5);
            this.buttonRemoveSynonym.Name = "buttonRemoveSynonym";
            this.buttonRemoveSynonym.Size = new System.Drawing.Size(152, 24);
            this.buttonRemoveSynonym.TabIndex = 1;
            this.buttonRemoveSynonym.Text = "CAD#2643#Entfernen";
            this.buttonRemoveSynonym.Click += new System.EventHandler(this.buttonRemoveSynonym_Click);
            // 
            // buttonAddSynonym
            // 
            this.buttonAddSynonym.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddSynonym.Location = new System.Drawing.Point(1131, 5);
            this.buttonAddSynonym.Name = "buttonAddSynonym";
            this.buttonAddSynonym.Size = new System.Drawing.Size(152, 24);
            this.buttonAddSynonym.TabIndex = 0;
            this.buttonAddSynonym.Text = "CAD#10011#Hinzufügen";
            this.buttonAddSynonym.Click += new System.EventHandler(this.buttonAddSynonym_Click);
            // 
            // tabPagePlasterThickness
            // 
            this.tabPagePlasterThickness.Controls.Add(this.panelCommandThickness);
            this.tabPagePlasterThickness.Location = new System.Drawing.Point(4, 24);
            this.tabPagePlasterThickness.Name = "tabPagePlasterThickness";
            this.tabPagePlasterThickness.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePlasterThickness.Size = new System.Drawing.Size(1289, 739);
            this.tabPagePlasterThickness.TabIndex = 9;
            this.tabPagePlasterThickness.Text = "AR#4426#Wandbelagsdicke";
            // 
            // panelCommandThickness
            // 
            this.panelCommandThickness.Controls.Add(this.buttonRemovePlasterThickness);
            this.panelCommandThickness.Controls.Add(this.buttonAddPlasterThickness);
            this.panelCommandThickness.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommandThickness.Location = new System.Drawing.Point(3, 709);
            this.panelCommandThickness.Name = "panelCommandThickness";
            this.panelCommandThickness.Size = new System.Drawing.Size(1283, 30);
            this.panelCommandThickness.TabIndex = 0;
            // 
            // buttonRemovePlasterThickness
            // 
            this.buttonRemovePlasterThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemovePlasterThickness.Location = new System.Drawing.Point(969, 5);
            this.buttonRemovePlasterThickness.Name = "buttonRemovePlasterThickness";
            this.buttonRemovePlasterThickness.Size = new System.Drawing.Size(152, 24);
            this.buttonRemovePlasterThickness.TabIndex = 3;
            this.buttonRemovePlasterThickness.Text = "CAD#2643#Entfernen";
            this.buttonRemovePlasterThickness.Click += new System.EventHandler(this.buttonRemovePlasterThickness_Click);
            // 
            // buttonAddPlasterThickness
            // 
            this.buttonAddPlasterThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPlasterThickness.Location = new System.Drawing.Point(1131, 5);
            this.buttonAddPlasterThickness.Name = "buttonAddPlasterThickness";
            this.buttonAddPlasterThickness.Size = new System.Drawing.Size(152, 24);
            this.buttonAddPlasterThickness.TabIndex = 2;
            this.buttonAddPlasterThickness.Text = "CAD#10011#Hinzufügen";
            this.buttonAddPlasterThickness.Click += new System.EventHandler(this.buttonAddPlasterThickness_Click);
            // 
            // tabPageMapping
            // 
            this.tabPageMapping.Controls.Add(this.panelCommandMapping);
            this.tabPageMapping.Location = new System.Drawing.Point(4, 24);
            this.tabPageMapping.Name = "tabPageMapping";
            this.tabPageMapping.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMapping.Size = new System.Drawing.Size(1289, 739);
            this.tabPageMapping.TabIndex = 9;
            this.tabPageMapping.Text = "AR#5868#EPD / DPP";
            // 
            // panelCommandMapping
            // 
            this.panelCommandMapping.Controls.Add(this.cbxMappingScope);
            this.panelCommandMapping.Controls.Add(this.btnResetMappingPreset);
            this.panelCommandMapping.Controls.Add(this.dataFilter);
            this.panelCommandMapping.Controls.Add(this.btnCancelMappingPreset);
            this.panelCommandMapping.Controls.Add(this.btnDeleteMappingPreset);
            this.panelCommandMapping.Controls.Add(this.btnOkMappingPreset);
            this.panelCommandMapping.Controls.Add(this.btnSaveMappingPreset);
            this.panelCommandMapping.Controls.Add(this.btnApplyMappingPreset);
            this.panelCommandMapping.Controls.Add(this.cbxMappingPreset);
            this.panelCommandMapping.Controls.Add(this.btnMappingPresetAdministration);
            this.panelCommandMapping.Controls.Add(this.btnAddMapping);
            this.panelCommandMapping.Controls.Add(this.btnChangeMapping);
            this.panelCommandMapping.Controls.Add(this.btnRemoveMapping);
            this.panelCommandMapping.Controls.Add(this.btnExportMappings);
            this.panelCommandMapping.Controls.Add(this.btnImportMappings);
            this.panelCommandMapping.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCommandMapping.Location = new System.Drawing.Point(3, 3);
            this.panelCommandMapping.Name = "panelCommandMapping";
            this.panelCommandMapping.Size = new System.Drawing.Size(1283, 40);
            this.panelCommandMapping.TabIndex = 0;
            // 
            // cbxMappingScope
            // 
            this.cbxMappingScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMappingScope.FormattingEnabled = true;
            this.cbxMappingScope.Location = new System.Drawing.Point(0, 7);
            this.cbxMappingScope.Name = "cbxMappingScope";
            this.cbxMappingScope.Size = new System.Drawing.Size(200, 24);
            this.cbxMappingScope.TabIndex = 22;
            this.cbxMappingScope.SelectedIndexChanged += new System.EventHandler(this.cbxMappingScope_SelectedIndexChanged);
            // 
            // btnResetMappingPreset
            // 
            this.btnResetMappingPreset.Location = new System.Drawing.Point(501, 3);
            this.btnResetMappingPreset.Name = "btnResetMappingPreset";
            this.btnResetMappingPreset.Size = new System.Drawing.Size(32, 32);
            this.btnResetMappingPreset.TabIndex = 31;
            this.btnResetMappingPreset.Click += new System.EventHandler(this.btnResetMappingPreset_Click);
            // 
            // dataFilter
            // 
            this.dataFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataFilter.AllowDrop = true;
            this.dataFilter.FilterExpr = null;
            this.dataFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dataFilter.Location = new System.Drawing.Point(889, 6);
            this.dataFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataFilter.Name = "dataFilter";
            this.dataFilter.Size = new System.Drawing.Size(200, 28);
            this.dataFilter.TabIndex = 36;
            this.dataFilter.UseWhiteBackground = false;
            this.dataFilter.FilterExprChanged += new System.EventHandler(this.FilterChanged);
            // 
            // btnCancelMappingPreset
            // 
            this.btnCancelMappingPreset.Location = new System.Drawing.Point(501, 3);
            this.btnCancelMappingPreset.Name = "btnCancelMappingPreset";
            this.btnCancelMappingPreset.Size = new System.Drawing.Size(32, 32);
            this.btnCancelMappingPreset.TabIndex = 30;
            this.btnCancelMappingPreset.Visible = false;
            this.btnCancelMappingPreset.Click += new System.EventHandler(this.btnCancelMappingPreset_Click);
            // 
            // btnDeleteMappingPreset
            // 
            this.btnDeleteMappingPreset.Location = new System.Drawing.Point(501, 3);
            this.btnDeleteMappingPreset.Name = "btnDeleteMappingPreset";
            this.btnDeleteMappingPreset.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteMappingPreset.TabIndex = 29;
            this.btnDeleteMappingPreset.Visible = false;
            this.btnDeleteMappingPreset.Click += new System.EventHandler(this.btnDeleteMappingPreset_Click);
            // 
            // btnOkMappingPreset
            // 
            this.btnOkMappingPreset.Location = new System.Drawing.Point(539, 3);
            this.btnOkMappingPreset.Name = "btnOkMappingPreset";
            this.btnOkMappingPreset.Size = new System.Drawing.Size(32, 32);
            this.btnOkMappingPreset.TabIndex = 28;
            this.btnOkMappingPreset.Visible = false;
            this.btnOkMappingPreset.Click += new System.EventHandler(this.btnOkMappingPreset_Click);
            // 
            // btnSaveMappingPreset
            // 
            this.btnSaveMappingPreset.Location = new System.Drawing.Point(463, 3);
            this.btnSaveMappingPreset.Name = "btnSaveMappingPreset";
            this.btnSaveMappingPreset.Size = new System.Drawing.Size(32, 32);
            this.btnSaveMappingPreset.TabIndex = 27;
            this.btnSaveMappingPreset.Visible = false;
            this.btnSaveMappingPreset.Click += new System.EventHandler(this.btnSaveMappingPreset_Click);
            // 
            // btnApplyMappingPreset
            // 
            this.btnApplyMappingPreset.Location = new System.Drawing.Point(463, 3);
            this.btnApplyMappingPreset.Name = "btnApplyMappingPreset";
            this.btnApplyMappingPreset.Size = new System.Drawing.Size(32, 32);
            this.btnApplyMappingPreset.TabIndex = 26;
            this.btnApplyMappingPreset.Visible = false;
            this.btnApplyMappingPreset.Click += new System.EventHandler(this.btnApplyMappingPreset_Click);
            // 
            // cbxMappingPreset
            // 
            this.cbxMappingPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMappingPreset.FormattingEnabled = true;
            this.cbxMappingPreset.Location = new System.Drawing.Point(206, 7);
            this.cbxMappingPreset.Name = "cbxMappingPreset";
            this.cbxMappingPreset.Size = new System.Drawing.Size(250, 24);
            this.cbxMappingPreset.Sorted = true;
            this.cbxMappingPreset.TabIndex = 25;
            this.cbxMappingPreset.SelectedIndexChanged += new System.EventHandler(this.cbxMappingPreset_SelectedIndexChanged);
            this.cbxMappingPreset.TextChanged += new System.EventHandler(this.cbxMappingPreset_TextChanged);
            // 
            // btnMappingPresetAdministration
            // 
            this.btnMappingPresetAdministration.Location = new System.Drawing.Point(463, 3);
            this.btnMappingPresetAdministration.Name = "btnMappingPresetAdministration";
            this.btnMappingPresetAdministration.Size = new System.Drawing.Size(32, 32);
            this.btnMappingPresetAdministration.TabIndex = 24;
            this.btnMappingPresetAdministration.Click += new System.EventHandler(this.btnMappingPresetAdministration_Click);
            // 
            // btnAddMapping
            // 
            this.btnAddMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddMapping.Location = new System.Drawing.Point(1096, 3);
            this.btnAddMapping.Name = "btnAddMapping";
            this.btnAddMapping.Size = new System.Drawing.Size(32, 32);
            this.btnAddMapping.TabIndex = 2;
            this.btnAddMapping.Click += new System.EventHandler(this.btnAddMapping_Click);
            // 
            // btnChangeMapping
            // 
            this.btnChangeMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeMapping.Location = new System.Drawing.Point(1134, 3);
            this.btnChangeMapping.Name = "btnChangeMapping";
            this.btnChangeMapping.Size = new System.Drawing.Size(32, 32);
            this.btnChangeMapping.TabIndex = 3;
            this.btnChangeMapping.Click += new System.EventHandler(this.btnChangeMapping_Click);
            // 
            // btnRemoveMapping
            // 
            this.btnRemoveMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveMapping.Location = new System.Drawing.Point(1172, 3);
            this.btnRemoveMapping.Name = "btnRemoveMapping";
            this.btnRemoveMapping.Size = new System.Drawing.Size(32, 32);
            this.btnRemoveMapping.TabIndex = 3;
            this.btnRemoveMapping.Click += new System.EventHandler(this.btnRemoveMapping_Click);
            // 
            // btnExportMappings
            // 
            this.btnExportMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportMappings.Location = new System.Drawing.Point(1248, 3);
            this.btnExportMappings.Name = "btnExportMappings";
            this.btnExportMappings.Size = new System.Drawing.Size(32, 32);
            this.btnExportMappings.TabIndex = 35;
            this.btnExportMappings.Click += new System.EventHandler(this.btnExportMappings_Click);
            // 
            // btnImportMappings
            // 
            this.btnImportMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportMappings.Location = new System.Drawing.Point(1210, 3);
            this.btnImportMappings.Name = "btnImportMappings";
            this.btnImportMappings.Size = new System.Drawing.Size(32, 32);
            this.btnImportMappings.TabIndex = 34;
            this.btnImportMappings.Click += new System.EventHandler(this.btnImportMappings_Click);
            // 
            // tpRules
            // 
            this.tpRules.Controls.Add(this.lbxRules);
            this.tpRules.Controls.Add(this.panelCommandRules);
            this.tpRules.Location = new System.Drawing.Point(4, 24);
            this.tpRules.Name = "tpRules";
            this.tpRules.Padding = new System.Windows.Forms.Padding(3);
            this.tpRules.Size = new System.Drawing.Size(1289, 739);
            this.tpRules.TabIndex = 4;
            this.tpRules.Text = "BIM#71#Regeln";
            // 
            // lbxRules
            // 
            this.lbxRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxRules.FormattingEnabled = true;
            this.lbxRules.ItemHeight = 15;
            this.lbxRules.Location = new System.Drawing.Point(3, 3);
            this.lbxRules.Margin = new System.Windows.Forms.Padding(7);
            this.lbxRules.Name = "lbxRules";
            this.lbxRules.Size = new System.Drawing.Size(1283, 693);
            this.lbxRules.Sorted = true;
            this.lbxRules.TabIndex = 14;
            // 
            // panelCommandRules
            // 
            this.panelCommandRules.Controls.Add(this.btnDelAllRules);
            this.panelCommandRules.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommandRules.Location = new System.Drawing.Point(3, 696);
            this.panelCommandRules.Name = "panelCommandRules";
            this.panelCommandRules.Size = new System.Drawing.Size(1283, 40);
            this.panelCommandRules.TabIndex = 15;
            // 
            // btnDelAllRules
            // 
            this.btnDelAllRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelAllRules.Location = new System.Drawing.Point(1131, 5);
            this.btnDelAllRules.Name = "btnDelAllRules";
            this.btnDelAllRules.Size = new System.Drawing.Size(152, 24);
            this.btnDelAllRules.TabIndex = 13;
            this.btnDelAllRules.Text = "BIM#203#Alle Regeln löschen";
            this.btnDelAllRules.Click += new System.EventHandler(this.btnDelAllRules_Click);
            // 
            // tpElementTypes
            // 
            this.tpElementTypes.Controls.Add(this.lbxElementTypes);
            this.tpElementTypes.Location = new System.Drawing.Point(4, 24);
            this.tpElementTypes.Name = "tpElementTypes";
            this.tpElementTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tpElementTypes.Size = new System.Drawing.Size(1289, 739);
            this.tpElementTypes.TabIndex = 5;
            this.tpElementTypes.Text = "BIM#112#Elementarten";
            // 
            // lbxElementTypes
            // 
            this.lbxElementTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxElementTypes.FormattingEnabled = true;
            this.lbxElementTypes.ItemHeight = 15;
            this.lbxElementTypes.Location = new System.Drawing.Point(3, 3);
            this.lbxElementTypes.Margin = new System.Windows.Forms.Padding(7);
            this.lbxElementTypes.Name = "lbxElementTypes";
            this.lbxElementTypes.Size = new System.Drawing.Size(1283, 733);
            this.lbxElementTypes.TabIndex = 0;
            // 
            // tpTexts
            // 
            this.tpTexts.Controls.Add(this.tabTexts);
            this.tpTexts.Location = new System.Drawing.Point(4, 24);
            this.tpTexts.Name = "tpTexts";
            this.tpTexts.Padding = new System.Windows.Forms.Padding(3);
            this.tpTexts.Size = new System.Drawing.Size(1289, 739);
            this.tpTexts.TabIndex = 3;
            this.tpTexts.Text = "BIM#122#Texte";
            // 
            // tabTexts
            // 
            this.tabTexts.Controls.Add(this.tpAttributes);
            this.tabTexts.Controls.Add(this.tpAttributeVal);
            this.tabTexts.Controls.Add(this.tpObjectKind);
            this.tabTexts.Controls.Add(this.tpValueKind);
            this.tabTexts.Controls.Add(this.tpCraft);
            this.tabTexts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTexts.Location = new System.Drawing.Point(3, 3);
            this.tabTexts.Name = "tabTexts";
            this.tabTexts.SelectedIndex = 0;
            this.tabTexts.Size = new System.Drawing.Size(1283, 733);
            this.tabTexts.TabIndex = 6;
            // 
            // tpAttributes
            // 
            this.tpAttributes.Controls.Add(this.dvAttributes);
            this.tpAttributes.Location = new System.Drawing.Point(4, 24);
            this.tpAttributes.Name = "tpAttributes";
            this.tpAttributes.Padding = new System.Windows.Forms.Padding(0);
            this.tpAttributes.Size = new System.Drawing.Size(1275, 705);
            this.tpAttributes.TabIndex = 0;
            this.tpAttributes.Text = "BIM#2#Attribute";
            // 
            // dvAttributes
            // 
            this.dvAttributes.AllowUserToAddRows = false;
            this.dvAttributes.AllowUserToDeleteRows = false;
            this.dvAttributes.AllowUserToResizeRows = false;
            this.dvAttributes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvAttributes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AttrId,
            this.AttrName,
            this.AttrDesc});
            this.dvAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvAttributes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvAttributes.Location = new System.Drawing.Point(0, 0);
            this.dvAttributes.MultiSelect = false;
            this.dvAttributes.Name = "dvAttributes";
            this.dvAttributes.RowHeadersVisible = false;
            this.dvAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvAttributes.ShowRowErrors = false;
            this.dvAttributes.Size = new System.Drawing.Size(1275, 705);
            this.dvAttributes.TabIndex = 0;
            this.dvAttributes.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvAttribute_CellValidated);
            this.dvAttributes.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dvAttribute_CellValidating);
            // 
            // AttrId
            // 
            this.AttrId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AttrId.HeaderText = "BIM#176#Id";
            this.AttrId.Name = "AttrId";
            this.AttrId.ReadOnly = true;
            this.AttrId.Width = 50;
            // 
            // AttrName
            // 
            this.AttrName.HeaderText = "BIM#192#Name";
            this.AttrName.Name = "AttrName";
            // 
            // AttrDesc
            // 
            this.AttrDesc.HeaderText = "BIM#198#Beschreibung";
            this.AttrDesc.Name = "AttrDesc";
            // 
            // tpAttributeVal
            // 
            this.tpAttributeVal.Controls.Add(this.dvAttrVal);
            this.tpAttributeVal.Location = new System.Drawing.Point(4, 24);
            this.tpAttributeVal.Name = "tpAttributeVal";
            this.tpAttributeVal.Padding = new System.Windows.Forms.Padding(3);
            this.tpAttributeVal.Size = new System.Drawing.Size(1275, 705);
            this.tpAttributeVal.TabIndex = 1;
            this.tpAttributeVal.Text = "BIM#199#Attributwerte";
            // 
            // dvAttrVal
            // 
            this.dvAttrVal.AllowUserToAddRows = false;
            this.dvAttrVal.AllowUserToDeleteRows = false;
            this.dvAttrVal.AllowUserToResizeRows = false;
            this.dvAttrVal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvAttrVal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvAttrVal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvAttrVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AttrValId,
            this.AttrValAttributeId,
            this.AttrValObjectKind,
            this.AttrValName,
            this.AttrValDesc});
            this.dvAttrVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvAttrVal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvAttrVal.Location = new System.Drawing.Point(3, 3);
            this.dvAttrVal.MultiSelect = false;
            this.dvAttrVal.Name = "dvAttrVal";
            this.dvAttrVal.RowHeadersVisible = false;
            this.dvAttrVal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvAttrVal.Size = new System.Drawing.Size(1269, 699);
            this.dvAttrVal.TabIndex = 2;
            this.dvAttrVal.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvAttrVal_CellValidated);
            this.dvAttrVal.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dvAttrVal_CellValidating);
            // 
            // AttrValId
            // 
            this.AttrValId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AttrValId.HeaderText = "BIM#176#Id";
            this.AttrValId.Name = "AttrValId";
            this.AttrValId.ReadOnly = true;
            this.AttrValId.Width = 50;
            // 
            // AttrValAttributeId
            // 
            this.AttrValAttributeId.FillWeight = 50F;
            this.AttrValAttributeId.HeaderText = "BIM#200#Attribut";
            this.AttrValAttributeId.Name = "AttrValAttributeId";
            this.AttrValAttributeId.ReadOnly = true;
            // 
            // AttrValObjectKind
            // 
            this.AttrValObjectKind.FillWeight = 50F;
            this.AttrValObjectKind.HeaderText = "BIM#96#Objektart";
            this.AttrValObjectKind.Name = "AttrValObjectKind";
            this.AttrValObjectKind.ReadOnly = true;
            // 
            // AttrValName
            // 
            this.AttrValName.HeaderText = "BIM#192#Name";
            this.AttrValName.Name = "AttrValName";
            // 
            // AttrValDesc
            // 
            this.AttrValDesc.HeaderText = "BIM#198#Beschreibung";
            this.AttrValDesc.Name = "AttrValDesc";
            // 
            // tpObjectKind
            // 
            this.tpObjectKind.Controls.Add(this.dvObjectKind);
            this.tpObjectKind.Location = new System.Drawing.Point(4, 24);
            this.tpObjectKind.Name = "tpObjectKind";
            this.tpObjectKind.Padding = new System.Windows.Forms.Padding(3);
            this.tpObjectKind.Size = new System.Drawing.Size(1275, 705);
            this.tpObjectKind.TabIndex = 2;
            this.tpObjectKind.Text = "BIM#201#Objektarten";
            // 
            // dvObjectKind
            // 
            this.dvObjectKind.AllowUserToAddRows = false;
            this.dvObjectKind.AllowUserToDeleteRows = false;
            this.dvObjectKind.AllowUserToResizeRows = false;
            this.dvObjectKind.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvObjectKind.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvObjectKind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvObjectKind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectKindId,
            this.ObjectKindName,
            this.ObjectKindDesc});
            this.dvObjectKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvObjectKind.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvObjectKind.Location = new System.Drawing.Point(3, 3);
            this.dvObjectKind.MultiSelect = false;
            this.dvObjectKind.Name = "dvObjectKind";
            this.dvObjectKind.RowHeadersVisible = false;
            this.dvObjectKind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvObjectKind.Size = new System.Drawing.Size(1269, 699);
            this.dvObjectKind.TabIndex = 1;
            this.dvObjectKind.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvObjectKind_CellValidated);
            // 
            // ObjectKindId
            // 
            this.ObjectKindId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ObjectKindId.HeaderText = "BIM#176#Id";
            this.ObjectKindId.Name = "ObjectKindId";
            this.ObjectKindId.ReadOnly = true;
            this.ObjectKindId.Width = 50;
            // 
            // ObjectKindName
            // 
            this.ObjectKindName.HeaderText = "BIM#192#Name";
            this.ObjectKindName.Name = "ObjectKindName";
            // 
            // ObjectKindDesc
            // 
            this.ObjectKindDesc.HeaderText = "BIM#198#Beschreibung";
            this.ObjectKindDesc.Name = "ObjectKindDesc";
            // 
            // tpValueKind
            // 
            this.tpValueKind.Controls.Add(this.dvValueKind);
            this.tpValueKind.Location = new System.Drawing.Point(4, 24);
            this.tpValueKind.Name = "tpValueKind";
            this.tpValueKind.Padding = new System.Windows.Forms.Padding(3);
            this.tpValueKind.Size = new System.Drawing.Size(1275, 705);
            this.tpValueKind.TabIndex = 3;
            this.tpValueKind.Text = "BIM#202#Wertarten";
            // 
            // dvValueKind
            // 
            this.dvValueKind.AllowUserToAddRows = false;
            this.dvValueKind.AllowUserToDeleteRows = false;
            this.dvValueKind.AllowUserToResizeRows = false;
            this.dvValueKind.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvValueKind.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvValueKind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvValueKind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ValueKindId,
            this.ValueKindName,
            this.ValueKindDesc});
            this.dvValueKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvValueKind.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvValueKind.Location = new System.Drawing.Point(3, 3);
            this.dvValueKind.MultiSelect = false;
            this.dvValueKind.Name = "dvValueKind";
            this.dvValueKind.RowHeadersVisible = false;
            this.dvValueKind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvValueKind.Size = new System.Drawing.Size(1269, 699);
            this.dvValueKind.TabIndex = 2;
            this.dvValueKind.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvValueKind_CellValidated);
            this.dvValueKind.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dvValueKind_CellValidating);
            // 
            // ValueKindId
            // 
            this.ValueKindId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ValueKindId.HeaderText = "BIM#176#Id";
            this.ValueKindId.Name = "ValueKindId";
            this.ValueKindId.ReadOnly = true;
            this.ValueKindId.Width = 50;
            // 
            // ValueKindName
            // 
            this.ValueKindName.HeaderText = "BIM#192#Name";
            this.ValueKindName.Name = "ValueKindName";
            // 
            // ValueKindDesc
            // 
            this.ValueKindDesc.HeaderText = "BIM#198#Beschreibung";
            this.ValueKindDesc.Name = "ValueKindDesc";
            // 
            // tpCraft
            // 
            this.tpCraft.Controls.Add(this.dvCraft);
            this.tpCraft.Location = new System.Drawing.Point(4, 24);
            this.tpCraft.Name = "tpCraft";
            this.tpCraft.Padding = new System.Windows.Forms.Padding(3);
            this.tpCraft.Size = new System.Drawing.Size(1275, 705);
            this.tpCraft.TabIndex = 5;
            this.tpCraft.Text = "BIM#180#Gewerke";
            // 
            // dvCraft
            // 
            this.dvCraft.AllowUserToAddRows = false;
            this.dvCraft.AllowUserToDeleteRows = false;
            this.dvCraft.AllowUserToResizeRows = false;
            this.dvCraft.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvCraft.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvCraft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvCraft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.craftId,
            this.craftName,
            this.craftDesc});
            this.dvCraft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvCraft.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvCraft.Location = new System.Drawing.Point(3, 3);
            this.dvCraft.MultiSelect = false;
            this.dvCraft.Name = "dvCraft";
            this.dvCraft.RowHeadersVisible = false;
            this.dvCraft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvCraft.Size = new System.Drawing.Size(1269, 699);
            this.dvCraft.TabIndex = 2;
            this.dvCraft.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvCraft_CellValidated);
            this.dvCraft.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dvCraft_CellValidating);
            // 
            // craftId
            // 
            this.craftId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.craftId.HeaderText = "BIM#176#Id";
            this.craftId.Name = "craftId";
            this.craftId.ReadOnly = true;
            this.craftId.Width = 50;
            // 
            // craftName
            // 
            this.craftName.HeaderText = "BIM#192#Name";
            this.craftName.Name = "craftName";
            // 
            // craftDesc
            // 
            this.craftDesc.HeaderText = "BIM#198#Beschreibung";
            this.craftDesc.Name = "craftDesc";
            // 
            // tpColors
            // 
            this.tpColors.Controls.Add(this.dvColors);
            this.tpColors.Location = new System.Drawing.Point(4, 24);
            this.tpColors.Name = "tpColors";
            this.tpColors.Padding = new System.Windows.Forms.Padding(3);
            this.tpColors.Size = new System.Drawing.Size(1289, 739);
            this.tpColors.TabIndex = 1;
            this.tpColors.Text = "BIM#121#Farben";
            // 
            // dvColors
            // 
            this.dvColors.AllowUserToAddRows = false;
            this.dvColors.AllowUserToDeleteRows = false;
            this.dvColors.AllowUserToResizeRows = false;
            this.dvColors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvColors.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvColors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvColors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Pen,
            this.Color,
            this.ColButton});
            this.dvColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvColors.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvColors.Location = new System.Drawing.Point(3, 3);
            this.dvColors.Margin = new System.Windows.Forms.Padding(7);
            this.dvColors.MultiSelect = false;
            this.dvColors.Name = "dvColors";
            this.dvColors.RowHeadersVisible = false;
            this.dvColors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvColors.Size = new System.Drawing.Size(1283, 733);
            this.dvColors.TabIndex = 3;
            this.dvColors.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dvColors_CellMouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "BIM#176#Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 95;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "BIM#192#Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Pen
            // 
            this.Pen.FillWeight = 50F;
            this.Pen.HeaderText = "BIM#193#Stift";
            this.Pen.Name = "Pen";
            this.Pen.ReadOnly = true;
            // 
            // Color
            // 
            this.Color.FillWeight = 50F;
            this.Color.HeaderText = "BIM#194#Farbe";
            this.Color.Name = "Color";
            this.Color.ReadOnly = true;
            this.Color.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Color.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColButton
            // 
            this.ColButton.FillWeight = 50F;
            this.ColButton.HeaderText = "BIM#195#Ändern";
            this.ColButton.Name = "ColButton";
            this.ColButton.ReadOnly = true;
            this.ColButton.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColButton.Text = "...";
            this.ColButton.UseColumnTextForButtonValue = true;
            // 
            // tpIni
            // 
            this.tpIni.Controls.Add(this.dvIni);
            this.tpIni.Location = new System.Drawing.Point(4, 24);
            this.tpIni.Name = "tpIni";
            this.tpIni.Padding = new System.Windows.Forms.Padding(3);
            this.tpIni.Size = new System.Drawing.Size(1289, 739);
            this.tpIni.TabIndex = 2;
            this.tpIni.Text = "BIM#196#INI-Werte";
            // 
            // dvIni
            // 
            this.dvIni.AllowUserToAddRows = false;
            this.dvIni.AllowUserToDeleteRows = false;
            this.dvIni.AllowUserToResizeRows = false;
            this.dvIni.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvIni.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvIni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvIni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.dvIni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvIni.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvIni.Location = new System.Drawing.Point(3, 3);
            this.dvIni.Margin = new System.Windows.Forms.Padding(7);
            this.dvIni.MultiSelect = false;
            this.dvIni.Name = "dvIni";
            this.dvIni.RowHeadersVisible = false;
            this.dvIni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvIni.Size = new System.Drawing.Size(1283, 733);
            this.dvIni.TabIndex = 3;
            this.dvIni.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvIni_CellValidated);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn7.HeaderText = "BIM#176#Id";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 95;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 50F;
            this.dataGridViewTextBoxColumn8.HeaderText = "BIM#197#Gruppe";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 50F;
            this.dataGridViewTextBoxColumn9.HeaderText = "BIM#192#Name";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "BIM#108#Wert";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // tpOption
            // 
            this.tpOption.Controls.Add(this.dvOption);
            this.tpOption.Controls.Add(this.panelTopOption);
            this.tpOption.Location = new System.Drawing.Point(4, 24);
            this.tpOption.Name = "tpOption";
            this.tpOption.Padding = new System.Windows.Forms.Padding(3);
            this.tpOption.Size = new System.Drawing.Size(1289, 739);
            this.tpOption.TabIndex = 6;
            this.tpOption.Text = "BIM#120#Optionen";
            // 
            // dvOption
            // 
            this.dvOption.AllowUserToAddRows = false;
            this.dvOption.AllowUserToDeleteRows = false;
            this.dvOption.AllowUserToResizeRows = false;
            this.dvOption.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvOption.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvOption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvOption.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.optId,
            this.optNorm,
            this.optCraft,
            this.optObjectKind,
            this.optValueKind,
            this.optValue});
            this.dvOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvOption.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dvOption.Location = new System.Drawing.Point(3, 43);
            this.dvOption.Margin = new System.Windows.Forms.Padding(7);
            this.dvOption.MultiSelect = false;
            this.dvOption.Name = "dvOption";
            this.dvOption.RowHeadersVisible = false;
            this.dvOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvOption.Size = new System.Drawing.Size(1283, 693);
            this.dvOption.TabIndex = 3;
            this.dvOption.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dvOption_CellBeginEdit);
            this.dvOption.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvOption_CellEndEdit);
            this.dvOption.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvOption_KeyDown);
            // 
            // optId
            // 
            this.optId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.optId.HeaderText = "BIM#176#Id";
            this.optId.Name = "optId";
            this.optId.ReadOnly = true;
            // 
            // optNorm
            // 
            this.optNorm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.optNorm.HeaderText = "BIM#169#Norm";
            this.optNorm.Name = "optNorm";
            this.optNorm.ReadOnly = true;
            // 
            // optCraft
            // 
            this.optCraft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.optCraft.HeaderText = "BIM#107#Gewerk";
            this.optCraft.Name = "optCraft";
            this.optCraft.ReadOnly = true;
            // 
            // optObjectKind
            // 
            this.optObjectKind.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.optObjectKind.HeaderText = "BIM#96#Objektart";
            this.optObjectKind.Name = "optObjectKind";
            this.optObjectKind.ReadOnly = true;
            // 
            // optValueKind
            // 
            this.optValueKind.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.optValueKind.HeaderText = "BIM#97#Wertart";
            this.optValueKind.Name = "optValueKind";
            this.optValueKind.ReadOnly = true;
            // 
            // optValue
            // 
            this.optValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.optValue.HeaderText = "BIM#108#Wert";
            this.optValue.Name = "optValue";
            // 
            // panelTopOption
            // 
            this.panelTopOption.Controls.Add(this.btnExportOptions);
            this.panelTopOption.Controls.Add(this.btnImportOptions);
            this.panelTopOption.Controls.Add(this.btnStoreyOptions);
            this.panelTopOption.Controls.Add(this.btnProjectOptions);
            this.panelTopOption.Controls.Add(this.btnProjectOptionOverrides);
            this.panelTopOption.Controls.Add(this.btnResetOptionPreset);
            this.panelTopOption.Controls.Add(this.btnCancelOptionPreset);
            this.panelTopOption.Controls.Add(this.btnDeleteOptionPreset);
            this.panelTopOption.Controls.Add(this.btnOkOptionPreset);
            this.panelTopOption.Controls.Add(this.btnSaveOptionPreset);
            this.panelTopOption.Controls.Add(this.btnApplyOptionPreset);
            this.panelTopOption.Controls.Add(this.cbxOptionPreset);
            this.panelTopOption.Controls.Add(this.btnOptionPresetAdministration);
            this.panelTopOption.Controls.Add(this.cbxOptionScope);
            this.panelTopOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopOption.Location = new System.Drawing.Point(3, 3);
            this.panelTopOption.Name = "panelTopOption";
            this.panelTopOption.Size = new System.Drawing.Size(1283, 40);
            this.panelTopOption.TabIndex = 23;
            // 
            // btnExportOptions
            // 
            this.btnExportOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportOptions.Location = new System.Drawing.Point(1248, 3);
            this.btnExportOptions.Name = "btnExportOptions";
            this.btnExportOptions.Size = new System.Drawing.Size(32, 32);
            this.btnExportOptions.TabIndex = 35;
            this.btnExportOptions.Click += new System.EventHandler(this.btnExportOptions_Click);
            // 
            // btnImportOptions
            // 
            this.btnImportOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportOptions.Location = new System.Drawing.Point(1210, 3);
            this.btnImportOptions.Name = "btnImportOptions";
            this.btnImportOptions.Size = new System.Drawing.Size(32, 32);
            this.btnImportOptions.TabIndex = 34;
            this.btnImportOptions.Click += new System.EventHandler(this.btnImportOptions_Click);
            // 
            // btnStoreyOptions
            // 
            this.btnStoreyOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoreyOptions.Location = new System.Drawing.Point(1096, 3);
            this.btnStoreyOptions.Name = "btnStoreyOptions";
            this.btnStoreyOptions.Size = new System.Drawing.Size(32, 32);
            this.btnStoreyOptions.TabIndex = 33;
            this.btnStoreyOptions.Click += new System.EventHandler(this.btnStoreyOptions_Click);
            // 
            // btnProjectOptions
            // 
            this.btnProjectOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProjectOptions.Location = new System.Drawing.Point(1134, 3);
            this.btnProjectOptions.Name = "btnProjectOptions";
            this.btnProjectOptions.Size = new System.Drawing.Size(32, 32);
            this.btnProjectOptions.TabIndex = 32;
            this.btnProjectOptions.Click += new System.EventHandler(this.btnProjectOptions_Click);
            // 
            // btnProjectOptionOverrides
            // 
            this.btnProjectOptionOverrides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProjectOptionOverrides.Location = new System.Drawing.Point(1172, 3);
            this.btnProjectOptionOverrides.Name = "btnProjectOptionOverrides";
            this.btnProjectOptionOverrides.Size = new System.Drawing.Size(32, 32);
            this.btnProjectOptionOverrides.TabIndex = 32;
            this.btnProjectOptionOverrides.Click += new System.EventHandler(this.btnProjectOptionOverrides_Click);
            // 
            // btnResetOptionPreset
            // 
            this.btnResetOptionPreset.Location = new System.Drawing.Point(501, 3);
            this.btnResetOptionPreset.Name = "btnResetOptionPreset";
            this.btnResetOptionPreset.Size = new System.Drawing.Size(32, 32);
            this.btnResetOptionPreset.TabIndex = 31;
            this.btnResetOptionPreset.Click += new System.EventHandler(this.btnResetOptionPreset_Click);
            // 
            // btnCancelOptionPreset
            // 
            this.btnCancelOptionPreset.Location = new System.Drawing.Point(501, 3);
            this.btnCancelOptionPreset.Name = "btnCancelOptionPreset";
            this.btnCancelOptionPreset.Size = new System.Drawing.Size(32, 32);
            this.btnCancelOptionPreset.TabIndex = 30;
            this.btnCancelOptionPreset.Visible = false;
            this.btnCancelOptionPreset.Click += new System.EventHandler(this.btnFinishOptionPreset_Click);
            // 
            // btnDeleteOptionPreset
            // 
            this.btnDeleteOptionPreset.Location = new System.Drawing.Point(501, 3);
            this.btnDeleteOptionPreset.Name = "btnDeleteOptionPreset";
            this.btnDeleteOptionPreset.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteOptionPreset.TabIndex = 29;
            this.btnDeleteOptionPreset.Visible = false;
            this.btnDeleteOptionPreset.Click += new System.EventHandler(this.btnDeleteOptionPreset_Click);
            // 
            // btnOkOptionPreset
            // 
            this.btnOkOptionPreset.Location = new System.Drawing.Point(539, 3);
            this.btnOkOptionPreset.Name = "btnOkOptionPreset";
            this.btnOkOptionPreset.Size = new System.Drawing.Size(32, 32);
            this.btnOkOptionPreset.TabIndex = 28;
            this.btnOkOptionPreset.Visible = false;
            this.btnOkOptionPreset.Click += new System.EventHandler(this.btnFinishOptionPreset_Click);
            // 
            // btnSaveOptionPreset
            // 
            this.btnSaveOptionPreset.Location = new System.Drawing.Point(463, 3);
            this.btnSaveOptionPreset.Name = "btnSaveOptionPreset";
            this.btnSaveOptionPreset.Size = new System.Drawing.Size(32, 32);
            this.btnSaveOptionPreset.TabIndex = 27;
            this.btnSaveOptionPreset.Visible = false;
            this.btnSaveOptionPreset.Click += new System.EventHandler(this.btnSaveOptionPreset_Click);
            // 
            // btnApplyOptionPreset
            // 
            this.btnApplyOptionPreset.Location = new System.Drawing.Point(463, 3);
            this.btnApplyOptionPreset.Name = "btnApplyOptionPreset";
            this.btnApplyOptionPreset.Size = new System.Drawing.Size(32, 32);
            this.btnApplyOptionPreset.TabIndex = 26;
            this.btnApplyOptionPreset.Visible = false;
            this.btnApplyOptionPreset.Click += new System.EventHandler(this.btnApplyOptionPreset_Click);
            // 
            // cbxOptionPreset
            // 
            this.cbxOptionPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOptionPreset.FormattingEnabled = true;
            this.cbxOptionPreset.Location = new System.Drawing.Point(206, 7);
            this.cbxOptionPreset.Name = "cbxOptionPreset";
            this.cbxOptionPreset.Size = new System.Drawing.Size(250, 24);
            this.cbxOptionPreset.Sorted = true;
            this.cbxOptionPreset.TabIndex = 25;
            this.cbxOptionPreset.SelectedIndexChanged += new System.EventHandler(this.cbxOptionPreset_SelectedIndexChanged);
            this.cbxOptionPreset.TextChanged += new System.EventHandler(this.cbxOptionPreset_TextChanged);
            // 
            // btnOptionPresetAdministration
            // 
            this.btnOptionPresetAdministration.Location = new System.Drawing.Point(463, 3);
            this.btnOptionPresetAdministration.Name = "btnOptionPresetAdministration";
            this.btnOptionPresetAdministration.Size = new System.Drawing.Size(32, 32);
            this.btnOptionPresetAdministration.TabIndex = 24;
            this.btnOptionPresetAdministration.Click += new System.EventHandler(this.btnOptionPresetAdministration_Click);
            // 
            // cbxOptionScope
            // 
            this.cbxOptionScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOptionScope.FormattingEnabled = true;
            this.cbxOptionScope.Location = new System.Drawing.Point(0, 7);
            this.cbxOptionScope.Name = "cbxOptionScope";
            this.cbxOptionScope.Size = new System.Drawing.Size(200, 24);
            this.cbxOptionScope.TabIndex = 22;
            this.cbxOptionScope.SelectedIndexChanged += new System.EventHandler(this.cbxOptionScope_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1098, 586);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1090, 560);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "BIM#223#Betonwandschichten";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewComboBoxColumn2});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1084, 554);
            this.dataGridView1.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn13.HeaderText = "BIM#224#Nr";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn13.Width = 50;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.FillWeight = 50F;
            this.dataGridViewComboBoxColumn2.HeaderText = "BIM#225#Synonym";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1090, 560);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "BIM#226#Ziegelwandschichten";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewComboBoxColumn3});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView2.Location = new System.Drawing.Point(3, 3);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(1084, 554);
            this.dataGridView2.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn14.HeaderText = "BIM#224#Nr";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 50;
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.FillWeight = 50F;
            this.dataGridViewComboBoxColumn3.HeaderText = "BIM#225#Synonym";
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            this.dataGridViewComboBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridView3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1090, 560);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "BIM#227#Außendämmschichten Verputze und Anstriche";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewComboBoxColumn4});
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView3.Location = new System.Drawing.Point(3, 3);
            this.dataGridView3.MultiSelect = false;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new System.Drawing.Size(1084, 554);
            this.dataGridView3.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn15.HeaderText = "BIM#224#Nr";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 50;
            // 
            // dataGridViewComboBoxColumn4
            // 
            this.dataGridViewComboBoxColumn4.FillWeight = 50F;
            this.dataGridViewComboBoxColumn4.HeaderText = "BIM#225#Synonym";
            this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
            this.dataGridViewComboBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dataGridView4);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1090, 560);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "SynonymsSiteMixedConcrete";
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.AllowUserToDeleteRows = false;
            this.dataGridView4.AllowUserToResizeRows = false;
            this.dataGridView4.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewComboBoxColumn5});
            this.dataGridView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView4.Location = new System.Drawing.Point(3, 3);
            this.dataGridView4.MultiSelect = false;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.RowHeadersVisible = false;
            this.dataGridView4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView4.Size = new System.Drawing.Size(1084, 554);
            this.dataGridView4.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn16.HeaderText = "BIM#224#Nr";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn16.Width = 50;
            // 
            // dataGridViewComboBoxColumn5
            // 
            this.dataGridViewComboBoxColumn5.FillWeight = 50F;
            this.dataGridViewComboBoxColumn5.HeaderText = "BIM#225#Synonym";
            this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
            this.dataGridViewComboBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 589);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1098, 44);
            this.panel2.TabIndex = 8;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(745, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 28);
            this.button1.TabIndex = 1;
            this.button1.Text = "CAD#2643#Entfernen";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(880, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(129, 28);
            this.button2.TabIndex = 0;
            this.button2.Text = "CAD#10011#Hinzufügen";
            // 
            // panelCommand
            // 
            this.panelCommand.Controls.Add(this.btnReset);
            this.panelCommand.Controls.Add(this.btnImport);
            this.panelCommand.Controls.Add(this.btnExport);
            this.panelCommand.Controls.Add(this.btnClose);
            this.panelCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCommand.Location = new System.Drawing.Point(0, 767);
            this.panelCommand.Name = "panelCommand";
            this.panelCommand.Size = new System.Drawing.Size(1297, 36);
            this.panelCommand.TabIndex = 1;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(6, 6);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(228, 24);
            this.btnReset.TabIndex = 19;
            this.btnReset.Text = "CAD#12124#Alle Stammdaten zurücksetzen";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(244, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(152, 24);
            this.btnImport.TabIndex = 20;
            this.btnImport.Text = "CAD#7092#Importieren";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(406, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(152, 24);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "CAD#3155#Exportieren";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(1139, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(152, 24);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "BIM#170#Schließen";
            // 
            // ConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1297, 812);
            this.Controls.Add(this.tabConfig);
            this.Controls.Add(this.panelCommand);
            this.FormState = utilUIDotNet.Forms.ConfigState.FIRST_CALL;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Padding = new System.Windows.Forms.Padding(2);
            this.HelpButton = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ConfigDlg_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigDlg_HelpRequested);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1160, 420);
            this.Name = "ConfigDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BIM#148#Stammdaten";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigDlg_FormClosed);
            this.Load += new System.EventHandler(this.ConfigDlg_Load);
            this.tabConfig.ResumeLayout(false);
            this.tpSynonyms.ResumeLayout(false);
            this.panelTopSynonym.ResumeLayout(false);
            this.panelCommandSynonym.ResumeLayout(false);
            this.tabPagePartition.ResumeLayout(false);
            this.tabControlPartition.ResumeLayout(false);
            this.tabPageWallPartition.ResumeLayout(false);
            this.tabControlWallPartition.ResumeLayout(false);
            this.tabPageRoomFooting.ResumeLayout(false);
            this.tabControlRoomFooting.ResumeLayout(false);
            this.tabPageFloorPartition.ResumeLayout(false);
            this.tabControlFloorPartition.ResumeLayout(false);
            this.tabPageRoofPartition.ResumeLayout(false);
            this.tabControlRoofPartition.ResumeLayout(false);
            this.tabPageRoomFloorPartition.ResumeLayout(false);
            this.tabControlRoomFloorPartition.ResumeLayout(false);
            this.panelCommandPartition.ResumeLayout(false);
            this.tabPageSynonym.ResumeLayout(false);
            this.tabControlObjectTypes.ResumeLayout(false);
            this.tabPageWallPlyTypes.ResumeLayout(false);
            this.tabControlWallPlyTypes.ResumeLayout(false);
            this.tabPageCeilingSheathing.ResumeLayout(false);
            this.tabControlCeilingSheathing.ResumeLayout(false);
            this.tabPageWallSheathing.ResumeLayout(false);
            this.tabControlWallSheathing.ResumeLayout(false);
            this.tabPageFloorSheathing.ResumeLayout(false);
            this.tabControl5.ResumeLayout(false);
            this.panelCommandObjectTypes.ResumeLayout(false);
            this.tabPagePlasterThickness.ResumeLayout(false);
            this.panelCommandThickness.ResumeLayout(false);
            this.tabPageMapping.ResumeLayout(false);
            this.panelCommandMapping.ResumeLayout(false);
            this.tpRules.ResumeLayout(false);
            this.panelCommandRules.ResumeLayout(false);
            this.tpElementTypes.ResumeLayout(false);
            this.tpTexts.ResumeLayout(false);
            this.tabTexts.ResumeLayout(false);
            this.tpAttributes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvAttributes)).EndInit();
            this.tpAttributeVal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvAttrVal)).EndInit();
            this.tpObjectKind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvObjectKind)).EndInit();
            this.tpValueKind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvValueKind)).EndInit();
            this.tpCraft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvCraft)).EndInit();
            this.tpColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvColors)).EndInit();
            this.tpIni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvIni)).EndInit();
            this.tpOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvOption)).EndInit();
            this.panelTopOption.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelCommand.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
