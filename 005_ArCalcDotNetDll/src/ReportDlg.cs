/*
 * Lets the user pick one or more Excel report definitions, narrow them by building, storey,
 * property set and object state, and create them through ExcelReport.CreateExcel. The constructor
 * fills the list and combo boxes, then ApplyStatus restores the choices kept in the static Status
 * from an earlier dialog. UpdateStatus writes them back when the close button is used.
 * AdjustToolbar enables or disables each filter to suit the current selection, and list events
 * keep group headers and their members selected together. The create button, a double click or
 * Ctrl+P run one of the two CreateExcel paths, which gather the filter values and record each
 * outcome in ReportStatusList.
 */
using ArCalcCad;
using static ArCalcCad.Util;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;

namespace ArCalcDotNetDll
{
    public partial class ReportDlg : utilUIDotNet.Forms.FormBase
    {
        /// <summary>
        /// Static, so it is shared by every dialog instance and keeps the last choices while the
        /// process runs; a new dialog reads it in ApplyStatus.
        /// </summary>
        private static DialogStatus Status { get; } = new DialogStatus();

        /// <summary>
        /// Choices kept between dialog openings: building and storey by Id, property and object
        /// state combos by index.
        /// </summary>
        private class DialogStatus
        {
            public string DestinationPath { get; set; }
            public int SelectedBuildingId { get; set; }
            public int SelectedStoreyId { get; set; }
            public int SelectedObstatIndex { get; set; }
            public int SelectedPropIndex { get; set; }
            public bool OpenReports { get; set; } = true;
        }

        /// <summary>
        /// Gets a clone of each report status whose Success is not Undefined, across every creation
        /// run in this dialog, so the caller can read the outcomes afterwards.
        /// </summary>
        public List<ExcelReportStatus> ReportStatusList { get; } = new List<ExcelReportStatus>();

        /// <summary>
        /// Set once in the constructor from the ini file and passed to every CreateExcel call.
        /// </summary>
        private bool includeReportData;

        /// <summary>
        /// Auto is treated as not silent for a single report but as silent for a batch; see both
        /// CreateExcel overloads.
        /// </summary>
        public enum eSilent
        {
            Auto, Yes, No
        }

        /// <summary>
        /// Starts as Auto, set in the constructor.
        /// </summary>
        public eSilent Silent { get; set; }

        /// <summary>
        /// Write-only; it writes into the shared static Status, so it also applies to later
        /// dialogs.
        /// </summary>
        public String DestinationPath
        {
            set { Status.DestinationPath = value; }
        }

        /// <summary>
        /// Write-only; the constructor has already restored the box from Status, so setting this
        /// afterwards overrides that value.
        /// </summary>
        public bool OpenReports
        {
            set { this.checkBoxOpenReports.Checked = value; }
        }

        /// <summary>
        /// Order matters: the controls are filled first and ApplyStatus runs last, because it looks
        /// for the stored building and storey Ids among the filled items.
        /// </summary>
        public ReportDlg()
        {
            InitializeComponent();

            // Vergrößerung der Dialogbox, falls Bildschirmauflösung höher als Standard-Dialoghöhe
            Size currScreenSize = Screen.GetWorkingArea( this.Location ).Size;
            // Width is pinned by equal min and max width, so only the height can change. E.g. work
            // area height 1040 gives a maximum of 1040, a minimum of 346 and a start height of
            // 693.
            if( currScreenSize.Height >= this.Size.Height )
            {
                this.MaximumSize = new Size( this.Size.Width, currScreenSize.Height );
                this.MinimumSize = new Size( this.Size.Width, currScreenSize.Height / 3 );
                this.Size = new Size( this.Size.Width, 2 * currScreenSize.Height / 3 );
            }

            // mit und ohne Datensätze ausgeben
            includeReportData = true;
            // A missing key reads as the default 0, so report data is left out unless the ini sets
            // a non-zero value.
            if( CadIniBroker.GetIniInt( "general", "report_data", 0 ) == 0 ) includeReportData = false;

            // ListBox
            this.lbxReports.ItemHeight = this.lbxReports.Font.Height + this.DefaultMargin.Top;
            // Stretches the list down to just above the close button, leaving both margins free.
            this.lbxReports.Height = this.btnClose.Top - ( this.lbxReports.Top + this.lbxReports.Margin.Bottom + this.btnClose.Margin.Top );

            // Status
            Silent = eSilent.Auto;

            // Excel-Nachrichten umleiten
            ExcelReport.SetOutputStringFunc( OutputString );

            // ListBox Reports
            foreach( ExcelReport excelReport in Reports.GetList( false ) )
            {
                // Hidden reports are never shown. Entries whose Valid is false are kept; they
                // serve as group headers, drawn in the title font and not creatable.
                if( !excelReport.Hidden ) lbxReports.Items.Add( excelReport );
            }
            if( lbxReports.Items.Count > 0 )
            {
                // Preselects the first entry so the create button is enabled at start.
                lbxReports.SelectedIndex = 0;
            }


            // ComboBox Obstat
            var UiNameList = GetCallArCalc2Dll.GetArStateUINames( true );
            // With no state names the combo stays empty and disabled; with names it is enabled
            // only if UseArState is true.
            if(( UiNameList != null )&&( UiNameList.Count > 0 ))
            {
                this.comboBoxObstat.Items.AddRange( UiNameList.ToArray() );
                // AdjustToolbar may change this again.
                this.comboBoxObstat.Enabled = GetCallArCalc2Dll.UseArState();
            }
            else
            {
                this.comboBoxObstat.Enabled = false;
            }

            // button
            AdjustToolbar();

            // ComboBox comboBoxProp
            this.comboBoxProp.Items.Add( TrtMsg.TranslateText( "CAD#3342#Standard" ) );
            // The index of these three entries is what GetReportProp reads: 0 standard, 1 free
            // attributes, 2 IFC and free attributes.
            this.comboBoxProp.Items.Add( TrtMsg.TranslateText( "AR#5639#Mit freien Attributen" ) );
            this.comboBoxProp.Items.Add( TrtMsg.TranslateText( "AR#5640#Mit IFC- und freien Attributen" ) );

            // ComboBox comboBoxBuilding
            this.comboBoxBuilding.Items.Add( new CadBuildingMod( 0, TrtMsg.TranslateText( "AR#2480#alle Baukörper" ) ) );
            // The first entry, with Id 0, stands for all buildings; AdjustToolbar turns the storey
            // filter off while it is chosen.
            foreach( var m in CadVariantBroker.CadVariant.Buildings.Values )
            {
                this.comboBoxBuilding.Items.Add( m );
            }

            // Tooltips
            new ToolTip().SetToolTip( this.comboBoxBuilding, TrtMsg.TranslateText( "AR#5749#Auswahl Baukörper" ) );
            // Each control gets its own ToolTip instance.
            new ToolTip().SetToolTip( this.comboBoxStorey, TrtMsg.TranslateText( "AR#5750#Auswahl Geschosse" ) );
            new ToolTip().SetToolTip( this.comboBoxProp, TrtMsg.TranslateText( "AR#5641#Auswahl Objekteigenschaften" ) );
            new ToolTip().SetToolTip( this.comboBoxObstat, TrtMsg.TranslateText( "AR#5235#Auswahl Umbauplanung" ) );
            
            // Assigning the building here raises SelectedIndexChanged, which fills the storey
            // combo before ApplyStatus searches it.
            this.ApplyStatus();

            // Icon
            base.SetIconFromResource( "calc_reports_" );
        }

        /// <summary>
        /// Called only from the close button handler; no selection is stored as Id 0, meaning all,
        /// and an empty combo as index -1.
        /// </summary>
        private void UpdateStatus()
        {
            Status.OpenReports = this.checkBoxOpenReports.Checked;
            // Id 0 is also stored when no building is chosen, so the next dialog starts with all
            // buildings.
            Status.SelectedBuildingId = ( ( this.comboBoxBuilding.SelectedItem as CadBuildingMod )?.Id ) ?? 0;
            Status.SelectedStoreyId = ( ( this.comboBoxStorey.SelectedItem as ValvaTrayMod )?.Id ) ?? 0;
            Status.SelectedPropIndex = this.comboBoxProp.SelectedIndex;
            Status.SelectedObstatIndex = this.comboBoxObstat.SelectedIndex;
        }

        /// <summary>
        /// The storey search works only because setting comboBoxBuilding.SelectedItem first runs
        /// comboBoxBuilding_SelectedIndexChanged, which rebuilds the storey items and selects index
        /// 0.
        /// </summary>
        private void ApplyStatus()
        {
            this.checkBoxOpenReports.Checked = Status.OpenReports;
            foreach( var item in this.comboBoxBuilding.Items )
            {
                // Match by Id, not by reference, since the items are new objects each time the
                // dialog opens.
                if(( item is CadBuildingMod cadBuildingMod ) && ( cadBuildingMod.Id == Status.SelectedBuildingId ))
                {
                    this.comboBoxBuilding.SelectedItem = item;

                    foreach( var item2 in this.comboBoxStorey.Items )
                    {
                        // If the stored storey is not in this building, the all-storeys entry
                        // picked by the handler stays selected.
                        if(( item2 is ValvaTrayMod valvaTrayMod ) && ( valvaTrayMod.Id == Status.SelectedStoreyId ))
                        {
                            this.comboBoxStorey.SelectedItem = item2;
                            break;
                        }
                    }

                    break;
                }
            }

            // No match (e.g. a building gone from the variant) falls back to all buildings; this
            // also fills the storey combo.
            if( this.comboBoxBuilding.SelectedItem == null ) this.comboBoxBuilding.SelectedIndex = 0;

            // Index 0, -1 or out of range falls back to the first entry; e.g. a stored 2 with
            // three items is kept.
            if(( Status.SelectedPropIndex > 0 )&&( Status.SelectedPropIndex < comboBoxProp.Items.Count ))
                this.comboBoxProp.SelectedIndex = Status.SelectedPropIndex;
            else if( this.comboBoxProp.Items.Count > 0 )
                this.comboBoxProp.SelectedIndex = 0;

            // Same rule as for the property combo; an empty state combo keeps no selection.
            if(( Status.SelectedObstatIndex > 0 )&&( Status.SelectedObstatIndex < comboBoxObstat.Items.Count ))
                this.comboBoxObstat.SelectedIndex = Status.SelectedObstatIndex;
            else if( this.comboBoxObstat.Items.Count > 0 )
                this.comboBoxObstat.SelectedIndex = 0;

            // The restored building can turn the storey filter off, so the enabled states are
            // worked out again here.
            this.AdjustToolbar();
        }

        /// <summary>
        /// Passed to ExcelReport in the constructor, so report messages go to
        /// GetCallArCalc2Dll.OutputString like this dialog's own summary.
        /// </summary>
        public static void OutputString( string msg )
        {
            GetCallArCalc2Dll.OutputString( msg );
        }

        //.............................................................................................................

        private bool CreateReport()
        {
            // Only the single item in SelectedItem is created, even if more rows are selected; a
            // group header (Valid false) gives false.
            if(( lbxReports.SelectedItem != null ) && ( lbxReports.SelectedItem is ExcelReport excelReport ) && excelReport.Valid )
            {
                // Goes through the single-report path, so no folder dialog is shown here.
                CreateExcel( excelReport );
                // The key handlers use the true result to mark the key as handled.
                return true;
            }
            return false;
        }

        //.............................................................................................................

        /// <summary>
        /// Bestimmung des Parameters ReportProp für den Ausgabeaufruf des RDBA 
        /// </summary>
        private string GetReportProp( string defaultReportProp )
        {
            // Null stays null for the standard entry or a disabled combo, and then the default is
            // returned as it is.
            StringBuilder reportPropBuilder = null;
            if( this.comboBoxProp.Enabled )
            {
                if( this.comboBoxProp.SelectedIndex == 1 )
                {
                    reportPropBuilder = new StringBuilder( "free" );
                }
                else if( this.comboBoxProp.SelectedIndex == 2 )
                {
                    reportPropBuilder = new StringBuilder( "free,ifc,cpixml" );
                }
                // The report's own value is appended unless it is empty or "none"; e.g. index 2
                // with default "abc" gives "free,ifc,cpixml,abc", with "none" just
                // "free,ifc,cpixml".
                if(( reportPropBuilder != null )&&( !String.IsNullOrEmpty( defaultReportProp ) )&&( defaultReportProp != "none" ))
                {
                    reportPropBuilder.AppendFormat( ",{0}", defaultReportProp );
                }
            }
            return reportPropBuilder?.ToString() ?? defaultReportProp;
        }


        //.............................................................................................................

        /// <summary>
        /// Bestimmung des Objektzustands (= Obstat) für den Ausgabeaufruf des RDBA 
        /// </summary>
        private List<String> GetObjectStates()
        {
            // Null means the object state filter is off; an enabled combo always gives a list,
            // though it may be empty.
            List<String> retv = ( this.comboBoxObstat.Enabled )
                ? new List<string>()
                : null;
            if( retv != null )
            {
                // One entry in the combo can stand for several states, so the chosen UI name is
                // expanded into a list of UI names.
                var obStateUiNameList = GetCallArCalc2Dll.GetStateNameUIListByUIName( this.comboBoxObstat.SelectedItem.ToString() );
                foreach( var stateUIName in obStateUiNameList )
                {
                    if( !String.IsNullOrEmpty( stateUIName ) )
                    {
                        // Each UI name is turned into its neutral state name and looked up; names
                        // not found are skipped without notice.
                        var neutralObjState = CadAttributeValBroker.GetByNeutralName(
                            48, 0, GetCallArCalc2Dll.GetStateNameByUIName( stateUIName ) );
                        if( neutralObjState != null )
                        {
                            retv.Add( neutralObjState.Name );
                        }
                    }
                }
            }
            return retv;
        }

        //.............................................................................................................

        private ExcelReportDataLevel GetDataLevel()
        {
            // A level whose combo is disabled is passed as null; the storey is read only when the
            // building combo is enabled too.
            CadBuildingMod selectedBuilding = null;
            ValvaTrayMod selectedStorey = null;
            if( this.comboBoxBuilding.Enabled )
            {
                selectedBuilding = this.comboBoxBuilding.SelectedItem as CadBuildingMod;
                if( this.comboBoxStorey.Enabled )
                {
                    selectedStorey = this.comboBoxStorey.SelectedItem as ValvaTrayMod;
                }
            }

            return new ExcelReportDataLevel( selectedBuilding, selectedStorey );
        }


        //.............................................................................................................

        private void CreateExcel( ExcelReport excelReport )
        {
            // Here only Yes is silent; Auto shows whatever CreateExcel shows for one report.
            bool silent = Silent == eSilent.Yes;
            excelReport.Silent = silent;
            // May still be null if no folder was chosen before; the single path never asks for
            // one.
            excelReport.DestinationPath = Status.DestinationPath;
            excelReport.CreateExcel( checkBoxOpenReports.Checked, GetReportProp( excelReport.ReportProp ), GetObjectStates(), GetDataLevel(), includeReportData, true );
            // An Undefined result is neither recorded nor counted.
            if( excelReport.Status.Success != ExcelReportStatus.eSuccess.Undefined )
            {
                ReportStatusList.Add( excelReport.Status.Clone() );
                if( silent )
                {
                    // Reports one success or one failure in the same form as a batch summary.
                    OutputStatusSummary( (excelReport.Status.Success == ExcelReportStatus.eSuccess.Yes) ? 1 :0, (excelReport.Status.Success == ExcelReportStatus.eSuccess.No) ? 1 : 0  );
                }
            }
        }


        //.............................................................................................................

        private void CreateExcel( List<ExcelReport> reportList )
        {
            // A null or empty list does nothing.
            if(( reportList == null )||( reportList.Count == 0 ))
                return;
            if( reportList.Count == 1 )
            {
                // One report skips the folder dialog and the batch counters.
                CreateExcel( reportList[0] );
                return;
            }
            
            // The folder dialog is skipped only when Silent is Yes and the stored folder exists;
            // otherwise the user must confirm or choose a folder.
            if(( Silent != eSilent.Yes ) || ( !Directory.Exists( Status.DestinationPath ) ) )
            {
                using( var folderDialog = new FolderBrowserDialog() )
                {
                    if( Directory.Exists( Status.DestinationPath ) )
                        folderDialog.SelectedPath = Status.DestinationPath;
                    folderDialog.Description = TrtMsg.TranslateText( "CAD#6697#Bitte wählen Sie das Zielverzeichnis." );
                    var result = folderDialog.ShowDialog();
                    if(( result == DialogResult.OK ) || ( result == DialogResult.Yes ))
                    {
                        // Stored in the shared Status, so it is kept for later batches and later
                        // dialogs.
                        Status.DestinationPath = folderDialog.SelectedPath;
                    }
                    else
                        return;
                }
            }
            if( Directory.Exists( Status.DestinationPath ) )
            {
                int countListOk = 0;
                int countListFail = 0;
                // Auto counts as silent here, unlike the single-report path; only No keeps each
                // report from running silently.
                bool siletnt = !(Silent == eSilent.No);
                // Computed once for the whole batch; property string and data level are asked for
                // per report, since they hinge on each report's own values.
                var stateObjects = GetObjectStates();
                foreach( var excelReport in reportList )
                {
                    excelReport.Silent = siletnt;
                    excelReport.DestinationPath = Status.DestinationPath;
                    // Each report gets the same folder and the same open-reports choice; the final
                    // argument is false here and true in the single-report path.
                    excelReport.CreateExcel( checkBoxOpenReports.Checked, GetReportProp( excelReport.ReportProp ), stateObjects, GetDataLevel(), includeReportData, false );
                    if( excelReport.Status.Success != ExcelReportStatus.eSuccess.Undefined )
                    {
                        ReportStatusList.Add( excelReport.Status.Clone() );
                        // Every outcome other than Yes counts as a failure.
                        if( excelReport.Status.Success == ExcelReportStatus.eSuccess.Yes ) ++countListOk;
                        else ++countListFail;
                    }
                }
                if( siletnt )
                {
                    // One summary for the batch, e.g. 3 successes and 1 failure give the
                    // translated form of "Export: 3 successful, 1 failed".
                    OutputStatusSummary( countListOk, countListFail );
                }
            }
        }

        //.............................................................................................................

        private void OutputStatusSummary( int countSuccess, int countFail )
        {
            OutputString( String.Format( "{0}: {1} {2}, {3} {4}" , TrtMsg.TranslateText( "AR#2545#Export" ),
                countSuccess, TrtMsg.TranslateText( "CAD#11415#erfolgreich" ),
                countFail,  TrtMsg.TranslateText( "CAD#11416#fehlgeschlagen" ) ) );
        }


        //.............................................................................................................

        private void AdjustToolbar()
        {
            // itemSelected: a valid report is selected; itemsSelected: a selected valid report has
            // a ReportProp, which enables the property combo.
            bool itemSelected = false;
            bool itemsSelected = false;
            bool useDataLevelBuilding = true;
            bool useDataLevelStorey = true;
            // The object state filter also needs entries and UseArState; any selected report that
            // disables it turns it off.
            bool useObState = ( comboBoxObstat.Items.Count > 0 ) && GetCallArCalc2Dll.UseArState();
            if(( lbxReports.SelectedItems != null )&&(lbxReports.SelectedItems.Count > 0 ))
            {
                foreach( var item in lbxReports.SelectedItems )
                {
                    if(( item is ExcelReport excelReport )&&( excelReport.Valid ))
                    {
                        itemSelected = true;
                        itemsSelected = itemsSelected || (!String.IsNullOrEmpty( excelReport.ReportProp ));
                        if(!String.IsNullOrEmpty( excelReport.ReportDataLevel ))
                        {
                            if( excelReport.ReportDataLevel == "project" )
                            {
                                useDataLevelBuilding = false;
                                useDataLevelStorey = false;
                            }
                            else
                            {
                                // Storey stays on only while every level seen is "storey";
                                // building stays on for "storey" or "building". E.g. "storey" then
                                // "building" leaves building on and storey off. An empty level
                                // changes nothing, and "project" turns both off for good.
                                useDataLevelStorey = useDataLevelStorey && (excelReport.ReportDataLevel == "storey");
                                useDataLevelBuilding = useDataLevelStorey || useDataLevelBuilding && (excelReport.ReportDataLevel == "building");
                            }
                        }
                        if( !excelReport.ReportObStateEnabled ) useObState = false;

                        // Once the property combo is needed and all other filters are off, later
                        // reports can change nothing.
                        if( itemsSelected && ( !useDataLevelBuilding ) && ( !useDataLevelStorey ) && (!useObState ) )
                            break;      //schnellerer Abbruch. Bei Mehrfachauswahl alle wichtigen Bedingungen erreicht.
                    }
                }
            }

            // storey <-> buildings
            if( itemSelected && useDataLevelStorey )
            {
                if( comboBoxBuilding.SelectedItem is CadBuildingMod selectedBuilding )
                {
                    // With all buildings (Id 0) chosen there is no storey list to filter by.
                    if( selectedBuilding.Id == 0 ) useDataLevelStorey = false;
                }
            }
            
            // Group headers alone (no valid report) disable every filter and the create button.
            comboBoxProp.Enabled = itemSelected && itemsSelected;
            comboBoxBuilding.Enabled = itemSelected && useDataLevelBuilding;
            comboBoxStorey.Enabled = itemSelected && useDataLevelStorey;
            comboBoxObstat.Enabled = itemSelected && useObState;
            buttonCreate.Enabled = itemSelected;
            checkBoxOpenReports.Enabled = itemSelected;
        }

        //.............................................................................................................

        private void UpdateGroupSelection( ExcelReport report )
        {
            // Only invalid entries act as group headers; a valid report or null changes no other
            // selection.
            if ((report == null ) || report.Valid )
                return;

            var affectedReports = new List<ExcelReport>();
            // The header's own state decides: selected means select the whole group, not selected
            // means clear it.
            bool allReportsSelected = this.lbxReports.SelectedItems.Contains( report );
            // BeginUpdate and EndUpdate bundle the selection changes into one repaint.
            this.lbxReports.BeginUpdate();
            foreach( var item in this.lbxReports.Items )
            {
                if(( item is ExcelReport excelReport )&&(excelReport != report ))
                {
                    // Members are the entries that follow whose ReportNumber starts with the
                    // header's; e.g. header "3" takes "3.1" and "3.2" and stops at "4".
                    if( excelReport.ReportNumber.StartsWith( report.ReportNumber ) )
                    {
                        affectedReports.Add( excelReport );
                    }
                    else if( affectedReports.Count > 0 )
                    {
                        // The first non-matching entry after a match ends the scan, so this relies
                        // on the list order.
                        break;      // nächste Gruppe, dank Sortierung
                    }
                }
            }

            foreach( var excelReport in affectedReports )
            {
                if( allReportsSelected ) this.lbxReports.SelectedItems.Add( excelReport );
                else this.lbxReports.SelectedItems.Remove( excelReport );
            }
            this.lbxReports.EndUpdate();
        }


        //.............................................................................................................

        private void btnClose_Click( object sender, EventArgs e )
        {
            // Stores the choices before closing; Escape also lands here, since this button is the
            // form's CancelButton.
            UpdateStatus();
            Close();
        }

        //.............................................................................................................

        private void lbxReports_DoubleClick( object sender, EventArgs e )
        {
            // Double click creates only the entry in SelectedItem.
            CreateReport();
        }

        //.............................................................................................................

        private void lbxReports_Click( object sender, EventArgs e )
        {
            // A plain click leaves one row selected; a header clicked this way selects its whole
            // group.
            if( lbxReports.SelectedItems.Count == 1 )
            {
                // A non-report item gives null, which UpdateGroupSelection ignores.
                UpdateGroupSelection( lbxReports.SelectedItem as ExcelReport );
            }
            AdjustToolbar();
        }

        //.............................................................................................................

        private void buttonCreate_Click( object sender, EventArgs e )
        {
            // Invalid entries are filtered out below, so a selection of headers alone ends with an
            // empty list and nothing is created.
            if(( lbxReports.SelectedItems == null )||( lbxReports.SelectedItems.Count == 0 ))
                return;

            var creationReportList = new List<ExcelReport>();
            foreach( var item in lbxReports.SelectedItems )
            {
                if(( item is ExcelReport excelReport ) && excelReport.Valid )
                {
                    creationReportList.Add( excelReport );
                }
            }
            CreateExcel( creationReportList );
        }

        //.............................................................................................................

        private void lbxReports_KeyUp( object sender, KeyEventArgs e )
        {
            // Ctrl+P creates the single selected report; any other key (e.g. arrow keys moving the
            // selection) only refreshes the enabled states.
            if( e.KeyCode == Keys.P && e.Modifiers == Keys.Control )
            {
                if(CreateReport() )
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                this.AdjustToolbar();
            }
        }

        //.............................................................................................................

        private void lbxReports_MouseUp( object sender, MouseEventArgs e )
        {
            // Ctrl+click toggles one row; the group follows the header's new state. A plain click
            // is handled in lbxReports_Click.
            if( ( e.Button == MouseButtons.Left ) && ( ModifierKeys == Keys.Control ) )
            {
                // IndexFromPoint gives -1 when the point hits no item, which the range check
                // skips.
                int index = lbxReports.IndexFromPoint( e.Location );
                if(( index >= 0 )&&(index< lbxReports.Items.Count ))
                {
                    UpdateGroupSelection( lbxReports.Items[index] as ExcelReport );
                }
                AdjustToolbar();
            }
        }

        /// <summary>
        /// Same Ctrl+P shortcut at form level, but without the toolbar refresh for other keys.
        /// </summary>
        private void ReportDlg_KeyUp( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.P && e.Modifiers == Keys.Control )
            {
                if( CreateReport() )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cancel stops the default help-cursor mode, since the manual is opened directly.
        /// </summary>
        private void ReportDlg_HelpButtonClicked( object sender, CancelEventArgs e )
        {
            ManualHelper.CallManualHelp( "LIST" );
            e.Cancel = true;
        }

        /// <summary>
        /// Marked handled so F1 does not pass the request on to a parent.
        /// </summary>
        private void ReportDlg_HelpRequested( object sender, HelpEventArgs hlpevent )
        {
            ManualHelper.CallManualHelp( "LIST" );
            hlpevent.Handled = true;
        }

        /// <summary>
        /// Used only for group headers (invalid entries); valid reports use the list's own font.
        /// </summary>
        private Font lbxReportsFontTitle = utilUI.Fonts.ActiveFont;

        private void lbxReports_DrawItem( object sender, DrawItemEventArgs e )
        {
            // The background is drawn before the checks, so empty rows and non-report items are
            // still cleared.
            e.DrawBackground();
            if( e.Index == -1 ) return;
            if( !( lbxReports.Items[e.Index] is ExcelReport excelReport ) ) return;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The brush is disposed once the text is drawn.
            using( Brush brush = utilUI.Brushes.ActiveControlForeColorBrush() )
                e.Graphics.DrawString( lbxReports.Items[e.Index].ToString(), ( excelReport.Valid )
                ? e.Font
                : this.lbxReportsFontTitle, brush, e.Bounds.Left, e.Bounds.Top );
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Rebuilds the storey list on each building change, with an Id 0 all-storeys entry first.
        /// </summary>
        private void comboBoxBuilding_SelectedIndexChanged( object sender, EventArgs e )
        {
            this.comboBoxStorey.Items.Clear();
            this.comboBoxStorey.Items.Add( new ValvaTrayMod( 0, TrtMsg.TranslateText( "AR#247#alle Geschosse" ) ) );

            CadBuildingMod selectedBuilding = this.comboBoxBuilding.SelectedItem as CadBuildingMod;
            // Without a building or its Storeys the combo keeps only the all-storeys entry and is
            // disabled; AdjustToolbar may set Enabled again later.
            this.comboBoxStorey.Enabled = ( selectedBuilding != null ) && ( selectedBuilding.Storeys != null );
            if( this.comboBoxStorey.Enabled )
            {
                foreach( var storey in selectedBuilding.Storeys.Values )
                {
                    this.comboBoxStorey.Items.Add( storey );
                }
            }
            // Always resets to all storeys, which is why ApplyStatus picks the stored storey only
            // after setting the building.
            this.comboBoxStorey.SelectedIndex = 0;
        }
    }
}
