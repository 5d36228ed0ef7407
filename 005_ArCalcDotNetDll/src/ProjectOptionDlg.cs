/*
 * A Windows Forms dialog that edits a project's parcel data: three text attributes kept by
 * CadProjectAttributeBroker and three numeric values kept by CadProjectValueBroker. The
 * constructor sets up button images, tooltips and labels, then calls Read, which refreshes both
 * brokers and fills the text boxes. OK calls Write, which stores the attributes, writes each
 * number that parses and deletes each one that doesn't, then rereads both brokers. Import writes
 * the objects from an XML file through the brokers and calls Read again. Export calls Write first
 * and then saves both brokers to XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using arDotNet.Provider;
using ArCalcCad;
using ArCalcCost;
using Cutil2dll;
using CutilDotNet;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using CutilDotNet.Xml;
using DbInterfaceDotNet;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using TrtMsg = CutilDotNet.Translation.TrtMsg;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// ProjectOptionDlg
    /// </summary>
    public partial class ProjectOptionDlg : FormDialog
    {
        //========================================================================================

        #region global data

        private const int ARK_PRO_ATT_KG = 55;
        /// <summary>
        /// The attribute ids, including ARK_PRO_ATT_KG above, are used by Read to fetch the three
        /// text boxes and by Write to store them, so one id maps to one box in both directions.
        /// </summary>
        private const int ARK_PRO_ATT_GSTNR = 56;
        private const int ARK_PRO_ATT_ELZNR = 57;

        /// <summary>
        /// Ids of the numeric values, which Read turns into text with ToString and Write turns back
        /// into numbers with double.TryParse.
        /// </summary>
        private const int ARK_PRO_VAR_GRST_GROESSE = 288;
        private const int ARK_PRO_VAR_ZUL_GRUNDFLAECHENZAHL = 277;
        private const int ARK_PRO_VAR_ZUL_GESCHOSSFLAECHENZAHL = 276;

        #endregion

        #region ctor, dtor

        //----------------------------------------------------------------------------------------

        public ProjectOptionDlg()
        {
            InitializeComponent();

            #region Graphisches Format von Button-Tasten

            //-- Abschnitte auslesen --------------------------------------------------------------

            utilUIDotNet.Util.ResourceImageList ril = utilUI.ResourceImageList;
            // Images are fetched at the scaled tool-button size. If GetBitmap returns null, the
            // button keeps the null Image set in InitializeComponent.
            var buttonSize = utilUI.DpiScale.ScaledSize(utilUI.ToolButtonSize);

            //-- Bilder für Button-Tasten aus Ressource holen -------------------------------------

            Bitmap? img_open = ril.GetBitmap("open_24_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
            if (img_open != null)
            {
                this.buttonImport.Image = img_open;
            }
            Bitmap? img_save = ril.GetBitmap("save_24_", buttonSize.Width, buttonSize.Height, utilUI.Colors.TransparencyImage);
            if (img_save != null)
            {
                this.buttonExport.Image = img_save;
            }

            //-- Menü-Hinweise für Button-Tasten einstellen ---------------------------------------

            new ToolTip().SetToolTip(this.buttonImport, TrtMsg.TranslateText("AR#2546#Import"));
            new ToolTip().SetToolTip(this.buttonExport, TrtMsg.TranslateText("AR#2545#Export"));

            #endregion

            #region Texte

            // Only under the DIN norm are the three parcel labels replaced. Otherwise they keep
            // the texts set in InitializeComponent.
            if (arDotNet.Provider.Cad.DB.Get().Norm.IsDIN)
            {
                this.labelCadastralCommunity.Text = TrtMsg.Get(TrtMsg.Group.AR, 5739, "Gemarkung");
                this.labelPropertyNumber.Text = TrtMsg.Get(TrtMsg.Group.AR, 5740, "Flur");
                this.labelEntryNumber.Text = TrtMsg.Get(TrtMsg.Group.AR, 5741, "Flurstück");
            }

            #endregion

            // Must follow InitializeComponent, because Read fills the text boxes created there.
            Read();

            this.SetIconFromResource("calc_masterdata_project_options_");
        }

        //----------------------------------------------------------------------------------------

        private void ProjectOptionDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ManualHelper.CallManualHelp("RULES_OPTIONS_PROJECT");
            // Cancelling keeps the form out of the standard context-help mode, so the button only
            // opens the manual.
            e.Cancel = true;
        }

        //----------------------------------------------------------------------------------------

        private void ProjectOptionDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ManualHelper.CallManualHelp("RULES_OPTIONS_PROJECT");
            // Marking the event handled stops it from bubbling up to parent controls.
            hlpevent.Handled = true;
        }

        #endregion

        #region read, write

        //----------------------------------------------------------------------------------------

        private void Read()
        {
            // Both brokers are reloaded first, so the boxes show the stored state. A missing
            // attribute or value yields null, and the fallback leaves its box empty.
            CadProjectAttributeBroker.ReadAttributes();
            CadProjectValueBroker.ReadValues();

            textBoxCadastralCommunity.Text = CadProjectAttributeBroker.GetAttribute(ARK_PRO_ATT_KG)?.Value ?? string.Empty;
            textBoxPropertyNumber.Text = CadProjectAttributeBroker.GetAttribute(ARK_PRO_ATT_GSTNR)?.Value ?? string.Empty;
            textBoxEntryNumber.Text = CadProjectAttributeBroker.GetAttribute(ARK_PRO_ATT_ELZNR)?.Value ?? string.Empty;

            // Numbers are formatted in the current culture. For example, 512.5 shows as "512,5"
            // under a German culture, which double.TryParse in Write reads back under the same
            // culture.
            textBoxPropertySize.Text = CadProjectValueBroker.GetValue(ARK_PRO_VAR_GRST_GROESSE)?.Value.ToString() ?? string.Empty;
            textBoxBuildingCoverageRatio.Text = CadProjectValueBroker.GetValue(ARK_PRO_VAR_ZUL_GRUNDFLAECHENZAHL)?.Value.ToString() ?? string.Empty;
            textBoxFloorAreaRatio.Text = CadProjectValueBroker.GetValue(ARK_PRO_VAR_ZUL_GESCHOSSFLAECHENZAHL)?.Value.ToString() ?? string.Empty;
        }

        //----------------------------------------------------------------------------------------

        private void Write()
        {
            //-- Attribute schreiben -----------------------------------------------------------------

            CadProjectAttributeBroker.WriteToDB(new()
            {
                new CadProjectAttributeMod(CadVariantBroker.ProjectId,ARK_PRO_ATT_KG, textBoxCadastralCommunity.Text),
                new CadProjectAttributeMod(CadVariantBroker.ProjectId,ARK_PRO_ATT_GSTNR, textBoxPropertyNumber.Text),
                new CadProjectAttributeMod(CadVariantBroker.ProjectId,ARK_PRO_ATT_ELZNR, textBoxEntryNumber.Text),
            });

            // Attributes are reloaded after writing, so later GetAttribute calls return the texts
            // just stored.
            CadProjectAttributeBroker.ReadAttributes();

            // Projekt-Werte schreiben

            List<CadProjectValueMod> mods = new();

            // A box that fails to parse, an empty one included, removes its stored value instead
            // of keeping the old one. For example, clearing the size box deletes that value, and
            // "300" stores 300.0.
            if (double.TryParse(textBoxPropertySize.Text, out double grdGroesse))
            {
                mods.Add(new(CadVariantBroker.ProjectId, ARK_PRO_VAR_GRST_GROESSE, grdGroesse));
            }
            else
            {
                CadProjectValueBroker.RemoveFromDb(CadVariantBroker.ProjectId, ARK_PRO_VAR_GRST_GROESSE);

            }
            if (double.TryParse(textBoxBuildingCoverageRatio.Text, out double zulGRZ))
            {
                mods.Add(new(CadVariantBroker.ProjectId, ARK_PRO_VAR_ZUL_GRUNDFLAECHENZAHL, zulGRZ));
            }
            else
            {
                CadProjectValueBroker.RemoveFromDb(CadVariantBroker.ProjectId, ARK_PRO_VAR_ZUL_GRUNDFLAECHENZAHL);

            }
            if (double.TryParse(textBoxFloorAreaRatio.Text, out double zulGFZ))
            {
                mods.Add(new(CadVariantBroker.ProjectId, ARK_PRO_VAR_ZUL_GESCHOSSFLAECHENZAHL, zulGFZ));
            }
            else
            {
                CadProjectValueBroker.RemoveFromDb(CadVariantBroker.ProjectId, ARK_PRO_VAR_ZUL_GESCHOSSFLAECHENZAHL);

            }
            // All parsed numbers go out in one WriteToDB call. The list is empty when no box
            // parses, and then only the removals above take effect.
            CadProjectValueBroker.WriteToDB(mods);
            CadProjectValueBroker.ReadValues();

            // Comes last, after both brokers have been written and reloaded.
            CadVariantBroker.SetProjValMacVar();
        }

        #endregion

        #region Events

        //----------------------------------------------------------------------------------------

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Write runs before the form closes through the button's DialogResult.OK. Cancel
            // closes the form without writing anything.
            Write();
        }

        #endregion

        #region Import/export

        //----------------------------------------------------------------------------------------

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // GetPath returns false when no file is chosen, and then nothing changes.
            if (XmlImport.GetPath(out string xmlPath))
            {
                XmlImportNorm xmlImport = new();
                if (xmlImport.LoadFromFile(xmlPath))
                {
                    List<object> objects;
                    // The loaded objects are passed whole to two WriteToDB calls, each invoked by
                    // name and given one type, first the attribute mods and then the value mods.
                    xmlImport.Get(out objects);
                    xmlImport.InvokeMethod("WriteToDB", objects, typeof(CadProjectAttributeMod));
                    xmlImport.InvokeMethod("WriteToDB", objects, typeof(CadProjectValueMod));

                    // Reloads both brokers and shows the imported data in the boxes.
                    Read();
                }
            }
        }

        //----------------------------------------------------------------------------------------

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The suggested file name is derived from the dialog's caption text.
            if (XmlExport.GetPath(XmlExportNorm.GetFileName(Text), out string xmlPath))
            {
                // Stores the current box contents before exporting, so the file matches what the
                // dialog shows. These changes stay in the database even if the dialog is then
                // cancelled.
                Write();

                XmlExportNorm xmlExport = new("EliteXmlExport");
                CadProjectAttributeBroker.Export(xmlExport);
                CadProjectValueBroker.Export(xmlExport);

                xmlExport.SaveToFile(xmlPath);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The controls themselves go through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxKeyValues = new utilUIDotNet.Controls.ControlGroupBox();
            this.textBoxFloorAreaRatio = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.labelFloorAreaRatio = new utilUIDotNet.Controls.ControlLabel();
            this.labelPropertySizeUnit = new utilUIDotNet.Controls.ControlLabel();
            this.textBoxPropertySize = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.textBoxBuildingCoverageRatio = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.labelBuildingCoverageRatio = new utilUIDotNet.Controls.ControlLabel();
            this.labelPropertySize = new utilUIDotNet.Controls.ControlLabel();
            this.groupBoxProperty = new utilUIDotNet.Controls.ControlGroupBox();
            this.textBoxEntryNumber = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.labelEntryNumber = new utilUIDotNet.Controls.ControlLabel();
            this.textBoxPropertyNumber = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.labelPropertyNumber = new utilUIDotNet.Controls.ControlLabel();
            this.textBoxCadastralCommunity = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.labelCadastralCommunity = new utilUIDotNet.Controls.ControlLabel();
            this.buttonOk = new utilUIDotNet.Controls.ControlButton();
            this.buttonCancel = new utilUIDotNet.Controls.ControlButton();
            this.buttonImport = new utilUIDotNet.Controls.ControlButton();
            this.buttonExport = new utilUIDotNet.Controls.ControlButton();
            this.groupBoxKeyValues.SuspendLayout();
            this.groupBoxProperty.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxKeyValues
            //
            this.groupBoxKeyValues.Controls.Add(this.textBoxFloorAreaRatio);
            this.groupBoxKeyValues.Controls.Add(this.labelFloorAreaRatio);
            this.groupBoxKeyValues.Controls.Add(this.labelPropertySizeUnit);
            this.groupBoxKeyValues.Controls.Add(this.textBoxPropertySize);
            this.groupBoxKeyValues.Controls.Add(this.textBoxBuildingCoverageRatio);
            this.groupBoxKeyValues.Controls.Add(this.labelBuildingCoverageRatio);
            this.groupBoxKeyValues.Controls.Add(this.labelPropertySize);
            this.groupBoxKeyValues.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBoxKeyValues.Location = new System.Drawing.Point(15, 129);
            this.groupBoxKeyValues.Name = "groupBoxKeyValues";
            this.groupBoxKeyValues.Size = new System.Drawing.Size(368, 108);
            this.groupBoxKeyValues.TabIndex = 7;
            this.groupBoxKeyValues.TabStop = false;
            this.groupBoxKeyValues.Text = "CAD#12125#Kennwerte";
            //
            // textBoxFloorAreaRatio
            //
            this.textBoxFloorAreaRatio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxFloorAreaRatio.Location = new System.Drawing.Point(276, 75);
            this.textBoxFloorAreaRatio.Name = "textBoxFloorAreaRatio";
            this.textBoxFloorAreaRatio.Size = new System.Drawing.Size(58, 23);
            this.textBoxFloorAreaRatio.TabIndex = 16;
            this.textBoxFloorAreaRatio.TooltipText = "";
            this.textBoxFloorAreaRatio.UseWhiteBackground = true;
            //
            // labelFloorAreaRatio
            //
            this.labelFloorAreaRatio.AutoSize = true;
            this.labelFloorAreaRatio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelFloorAreaRatio.Location = new System.Drawing.Point(6, 78);
            this.labelFloorAreaRatio.Name = "labelFloorAreaRatio";
            this.labelFloorAreaRatio.Size = new System.Drawing.Size(253, 15);
            this.labelFloorAreaRatio.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelFloorAreaRatio.TabIndex = 15;
            this.labelFloorAreaRatio.Text = "AR#5742#Zulässige Geschossflächenzahl (GFZ)";
            this.labelFloorAreaRatio.TooltipText = "";
            this.labelFloorAreaRatio.WordWrap = false;
            //
            // labelPropertySizeUnit
            //
            this.labelPropertySizeUnit.AutoSize = true;
            this.labelPropertySizeUnit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelPropertySizeUnit.Location = new System.Drawing.Point(340, 18);
            this.labelPropertySizeUnit.Name = "labelPropertySizeUnit";
            this.labelPropertySizeUnit.Size = new System.Drawing.Size(22, 15);
            this.labelPropertySizeUnit.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelPropertySizeUnit.TabIndex = 10;
            this.labelPropertySizeUnit.Text = "m²";
            this.labelPropertySizeUnit.TooltipText = "";
            this.labelPropertySizeUnit.WordWrap = false;
            //
            // textBoxPropertySize
            //
            this.textBoxPropertySize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxPropertySize.Location = new System.Drawing.Point(276, 15);
            this.textBoxPropertySize.Name = "textBoxPropertySize";
            this.textBoxPropertySize.Size = new System.Drawing.Size(58, 23);
            this.textBoxPropertySize.TabIndex = 9;
            this.textBoxPropertySize.TooltipText = "";
            this.textBoxPropertySize.UseWhiteBackground = true;
            //
            // textBoxBuildingCoverageRatio
            //
            this.textBoxBuildingCoverageRatio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxBuildingCoverageRatio.Location = new System.Drawing.Point(276, 45);
            this.textBoxBuildingCoverageRatio.Name = "textBoxBuildingCoverageRatio";
            this.textBoxBuildingCoverageRatio.Size = new System.Drawing.Size(58, 23);
            this.textBoxBuildingCoverageRatio.TabIndex = 12;
            this.textBoxBuildingCoverageRatio.TooltipText = "";
            this.textBoxBuildingCoverageRatio.UseWhiteBackground = true;
            //
            // labelBuildingCoverageRatio
            //
            this.labelBuildingCoverageRatio.AutoSize = true;
            this.labelBuildingCoverageRatio.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelBuildingCoverageRatio.Location = new System.Drawing.Point(6, 48);
            this.labelBuildingCoverageRatio.Name = "labelBuildingCoverageRatio";
            this.labelBuildingCoverageRatio.Size = new System.Drawing.Size(238, 15);
            this.labelBuildingCoverageRatio.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelBuildingCoverageRatio.TabIndex = 11;
            this.labelBuildingCoverageRatio.Text = "AR#5743#Zulässige Grundflächenzahl (GRZ)";
            this.labelBuildingCoverageRatio.TooltipText = "";
            this.labelBuildingCoverageRatio.WordWrap = false;
            //
            // labelPropertySize
            //
            this.labelPropertySize.AutoSize = true;
            this.labelPropertySize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelPropertySize.Location = new System.Drawing.Point(6, 18);
            this.labelPropertySize.Name = "labelPropertySize";
            this.labelPropertySize.Size = new System.Drawing.Size(157, 15);
            this.labelPropertySize.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelPropertySize.TabIndex = 8;
            this.labelPropertySize.Text = "AR#5744#Grundstücksgröße";
            this.labelPropertySize.TooltipText = "";
            this.labelPropertySize.WordWrap = false;
            //
            // groupBoxProperty
            //
            this.groupBoxProperty.Controls.Add(this.textBoxEntryNumber);
            this.groupBoxProperty.Controls.Add(this.labelEntryNumber);
            this.groupBoxProperty.Controls.Add(this.textBoxPropertyNumber);
            this.groupBoxProperty.Controls.Add(this.labelPropertyNumber);
            this.groupBoxProperty.Controls.Add(this.textBoxCadastralCommunity);
            this.groupBoxProperty.Controls.Add(this.labelCadastralCommunity);
            this.groupBoxProperty.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBoxProperty.Location = new System.Drawing.Point(15, 15);
            this.groupBoxProperty.Name = "groupBoxProperty";
            this.groupBoxProperty.Size = new System.Drawing.Size(368, 108);
            this.groupBoxProperty.TabIndex = 0;
            this.groupBoxProperty.TabStop = false;
            this.groupBoxProperty.Text = "AR#5748#Grundstück";
            //
            // textBoxEntryNumber
            //
            this.textBoxEntryNumber.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxEntryNumber.Location = new System.Drawing.Point(190, 75);
            this.textBoxEntryNumber.Name = "textBoxEntryNumber";
            this.textBoxEntryNumber.Size = new System.Drawing.Size(144, 23);
            this.textBoxEntryNumber.TabIndex = 6;
            this.textBoxEntryNumber.TooltipText = "";
            this.textBoxEntryNumber.UseWhiteBackground = true;
            //
            // labelEntryNumber
            //
            this.labelEntryNumber.AutoSize = true;
            this.labelEntryNumber.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelEntryNumber.Location = new System.Drawing.Point(6, 78);
            this.labelEntryNumber.Name = "labelEntryNumber";
            this.labelEntryNumber.Size = new System.Drawing.Size(119, 15);
            this.labelEntryNumber.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelEntryNumber.TabIndex = 5;
            this.labelEntryNumber.Text = "AR#5747#Einlagezahl";
            this.labelEntryNumber.TooltipText = "";
            this.labelEntryNumber.WordWrap = false;
            //
            // textBoxPropertyNumber
            //
            this.textBoxPropertyNumber.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxPropertyNumber.Location = new System.Drawing.Point(189, 45);
            this.textBoxPropertyNumber.Name = "textBoxPropertyNumber";
            this.textBoxPropertyNumber.Size = new System.Drawing.Size(145, 23);
            this.textBoxPropertyNumber.TabIndex = 4;
            this.textBoxPropertyNumber.TooltipText = "";
            this.textBoxPropertyNumber.UseWhiteBackground = true;
            //
            // labelPropertyNumber
            //
            this.labelPropertyNumber.AutoSize = true;
            this.labelPropertyNumber.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelPropertyNumber.Location = new System.Drawing.Point(6, 48);
            this.labelPropertyNumber.Name = "labelPropertyNumber";
            this.labelPropertyNumber.Size = new System.Drawing.Size(172, 15);
            this.labelPropertyNumber.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelPropertyNumber.TabIndex = 3;
            this.labelPropertyNumber.Text = "AR#5746#Grundstücksnummer";
            this.labelPropertyNumber.TooltipText = "";
            this.labelPropertyNumber.WordWrap = false;
            //
            // textBoxCadastralCommunity
            //
            this.textBoxCadastralCommunity.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxCadastralCommunity.Location = new System.Drawing.Point(190, 15);
            this.textBoxCadastralCommunity.Name = "textBoxCadastralCommunity";
            this.textBoxCadastralCommunity.Size = new System.Drawing.Size(144, 23);
            this.textBoxCadastralCommunity.TabIndex = 2;
            this.textBoxCadastralCommunity.TooltipText = "";
            this.textBoxCadastralCommunity.UseWhiteBackground = true;
            //
            // labelCadastralCommunity
            //
            this.labelCadastralCommunity.AutoSize = true;
            this.labelCadastralCommunity.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelCadastralCommunity.Location = new System.Drawing.Point(6, 18);
            this.labelCadastralCommunity.Name = "labelCadastralCommunity";
            this.labelCadastralCommunity.Size = new System.Drawing.Size(158, 15);
            this.labelCadastralCommunity.Style = utilUIDotNet.Controls.ControlLabelStyle.Normal;
            this.labelCadastralCommunity.TabIndex = 1;
            this.labelCadastralCommunity.Text = "AR#5745#Katastralgemeinde";
            this.labelCadastralCommunity.TooltipText = "";
            this.labelCadastralCommunity.WordWrap = false;
            //
            // buttonOk
            //
            this.buttonOk.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.OwnerDraw;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonOk.Image = null;
            this.buttonOk.Label = "CAD#255#OK";
            this.buttonOk.Location = new System.Drawing.Point(203, 243);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(87, 27);
            this.buttonOk.TabIndex = 16;
            this.buttonOk.Text = "CAD#255#OK";
            this.buttonOk.TooltipText = "";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.OwnerDraw;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonCancel.Image = null;
            this.buttonCancel.Label = "CAD#333#Abbrechen";
            this.buttonCancel.Location = new System.Drawing.Point(296, 243);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "CAD#333#Abbrechen";
            this.buttonCancel.TooltipText = "";
            this.buttonCancel.UseVisualStyleBackColor = false;
            //
            // buttonImport
            //
            this.buttonImport.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.OwnerDraw;
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonImport.Image = null;
            this.buttonImport.Label = "";
            this.buttonImport.Location = new System.Drawing.Point(15, 243);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(32, 32);
            this.buttonImport.TabIndex = 17;
            this.buttonImport.TooltipText = "";
            this.buttonImport.UseVisualStyleBackColor = false;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            //
            // buttonExport
            //
            this.buttonExport.ButtonStyle = utilUIDotNet.Controls.ButtonStyles.OwnerDraw;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonExport.Image = null;
            this.buttonExport.Label = "";
            this.buttonExport.Location = new System.Drawing.Point(53, 243);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(32, 32);
            this.buttonExport.TabIndex = 18;
            this.buttonExport.TooltipText = "";
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            //
            // ProjectOptionDlg
            //
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(398, 282);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxProperty);
            this.Controls.Add(this.groupBoxKeyValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ProjectOptionDlg_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProjectOptionDlg_HelpRequested);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectOptionDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AR#5737#Projektoptionen";
            this.groupBoxKeyValues.ResumeLayout(false);
            this.groupBoxKeyValues.PerformLayout();
            this.groupBoxProperty.ResumeLayout(false);
            this.groupBoxProperty.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private ControlGroupBox groupBoxKeyValues;
        private ControlLabel labelBuildingCoverageRatio;
        private ControlLabel labelPropertySize;
        private utilUIDotNet.Controls.Basic.ControlTextBox textBoxPropertySize;
        private utilUIDotNet.Controls.Basic.ControlTextBox textBoxBuildingCoverageRatio;
        private ControlLabel labelCadastralCommunity;
        private ControlLabel labelPropertyNumber;
        private ControlLabel labelEntryNumber;
        private ControlGroupBox groupBoxProperty;
        private utilUIDotNet.Controls.Basic.ControlTextBox textBoxEntryNumber;
        private utilUIDotNet.Controls.Basic.ControlTextBox textBoxPropertyNumber;
        private utilUIDotNet.Controls.Basic.ControlTextBox textBoxCadastralCommunity;
        private ControlButton buttonOk;
        private ControlButton buttonCancel;
        private ControlLabel labelPropertySizeUnit;
        private utilUIDotNet.Controls.Basic.ControlTextBox textBoxFloorAreaRatio;
        private ControlLabel labelFloorAreaRatio;
        private ControlButton buttonImport;
        private ControlButton buttonExport;

        #endregion
    }
}
