/*
 * ArCalcMain is the entry point a host CAD application calls to drive cost calculation, and
 * AssignerDlg is a small progress window. The ArCalcMain constructor creates the two static
 * containers. InitDB connects the shared database and sets up the list container, and must run
 * before the list can work with data. UpdateObjects reads change tokens and sends each to insert,
 * refresh or delete, which keep CadVariantBroker and both containers in step; most other public
 * members just forward to the shared ListContainer. The drag-and-drop handlers accept only
 * clipboard data whose TypeInfo is "ArCalc", and AssignerDlg shows the current CAD object and cost
 * element and sets a Stop flag when cancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArCalcCost;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using System.Threading;
using System.Resources;
using ArCalcCad;
using arDotNet.Provider.Cad;
using CutilDotNet.Util;
using CutilDotNet.Clipboard;
using utilUIDotNet.Forms;
using System.Linq;
using Cutil2dll;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The containers are static, so every instance shares them, and building a second instance
    /// replaces the ones the first instance created.
    /// </summary>
    public class ArCalcMain
    {
        /// <summary>
        /// Guard for this instance only; InitDB sets it after a successful setup and resets it to
        /// false on failure, so a later call tries again.
        /// </summary>
        bool InitializedDb { get; set; }

        /// <summary>
        /// Shared by every member here; only the constructor assigns these two properties.
        /// </summary>
        internal static ListContainer ListContainer { get; private set; }
        internal static DetailContainer DetailContainer { get; private set; }

        public ArCalcMain()
        {
            // Makes resource lookups use the same culture as number and date formatting on the
            // calling thread.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            // If either container fails to build, the error is shown and not thrown, so a property
            // that was not reached keeps its earlier value (null on first construction).
            try
            {
                InitializedDb = false;
                DetailContainer = new DetailContainer();
                ListContainer = new ListContainer();
            }
            catch (Exception ex)
            {
                utilUIDotNet.Util.MessageControl.ShowError(ex.ToString(), "");
            }
        }

        #region: Public member

        /// <summary>
        /// Returns whether this instance is ready; once a call has succeeded, later calls return
        /// true at once without touching the database again.
        /// </summary>
        public bool InitDB(DatabaseConnection.DatabaseType dbType, string dbConnStr, string dbInfoConnStr, string dbLanguageName, bool maintenanceMode)
        {
            try
            {
                if (!InitializedDb)
                {
                    //MBInit nur wenn nicht schon von startcad und sprachenwechsel geschehen ist
                    if (!arDotNet.Provider.Cad.DB.Initialized())
                    {
                        arDotNet.Provider.Cad.DB.Create();
                        arDotNet.Provider.Cad.DB.Get().Init(dbType, dbConnStr, dbInfoConnStr, dbLanguageName, maintenanceMode);
                    }

                    // Runs even when the shared DB was already set up elsewhere, because the list
                    // container still needs this call, with the detail container passed to it.
                    ListContainer.InitDB(DetailContainer);

                    InitializedDb = true;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged, not shown or rethrown; the caller only sees false.
                CutilDotNet.Util.ExceptionHandler.Log(ex);
                InitializedDb = false;
            }

            return InitializedDb;
        }

        public void InsertObject(string cadid)                                                                  // erneutes Einfuegen eines geloeschten CAD-Objektes
        {
            var obj = CadVariantBroker.GetObjectByCADId(cadid);                                                 // CAD-Objekt in Verwaltung gefunden?

            if (obj == null)
            {
                obj = CadVariantBroker.NewCadObject(cadid);
            }

            // Still null means no CAD object could be built for this id; if the active variant
            // nevertheless holds it in the database, the whole project is reloaded instead of
            // inserting one row.
            if (obj == null)
            {
                if (CadVariantBroker.CadVariant != null && CadVariantBroker.CadVariant.IsObjectInDatabase(cadid, true))
                {
                    ListContainer.ReloadProject();
                }
            }
            else
            {
                // Mappings are applied before the object is handed to the list, so the list
                // receives the mapped data.
                obj.ApplyProdMappings();
                ListContainer.InsertCadObject(obj);
            }
        }

        /// <summary>
        /// Unknown ids are ignored. The object is removed from both views first and from the broker
        /// last.
        /// </summary>
        void DeleteObject(string cadid)
        {
            var obj = CadVariantBroker.GetObjectByCADId(cadid);

            if (obj == null) return;

            ListContainer.DeleteCadObject(obj);
            DetailContainer.DeleteCadObject(obj);

            CadVariantBroker.DelCadObject(obj);
        }

        /// <summary>
        /// A changed storey or object kind is handled as delete then insert; any other change is
        /// updated in place. An id the broker does not know is treated as new.
        /// </summary>
        void RefreshObject(string cadid)
        {
            var obj = CadVariantBroker.GetObjectByCADId(cadid);

            if (obj == null)
            {
                InsertObject(cadid);
                return;
            }

            // Compares the storey stored in the database with the one held in memory; for example
            // stored 4 against held 3 forces a full re-insert.
            var dbStoreyId = CadVariantBroker.GetStoreyOfObjectInDb(cadid);
            if (dbStoreyId != obj.StoreyId)
            {
                DeleteObject(cadid);
                InsertObject(cadid);
                return;
            }

            if (CadVariantBroker.HasObjectKindChanged(obj))
            {
                DeleteObject(cadid);
                InsertObject(cadid);
                return;
            }

            // Costs are cleared in the broker and on the object before ResetData, and mappings are
            // removed before being applied again, so no old cost or mapping survives the refresh.
            CostElementBroker.ClearAllCosts(obj);

            obj.DeleteAllCadObjectCosts();

            obj.ResetData();
            obj.RemoveProdMappings();
            obj.ApplyProdMappings();

            ListContainer.UpdateCadObject(obj);
        }

        /// <summary>
        /// Reads space-separated tokens made of a three-letter command and a CAD id: "NEW12 MOD5
        /// DEL7" inserts 12, refreshes 5 and deletes 7. Tokens of three characters or fewer,
        /// including the empty ones from double spaces, and unknown commands are skipped. The view
        /// is refreshed once after all tokens.
        /// </summary>
        public void UpdateObjects(string args)
        {
            string[] list = args.Trim().Split(' ');
            foreach (string item in list)
            {
                if (item.Length <= 3)
                {
                    continue;
                }

                string command = item.Substring(0, 3);
                string cadid = item.Substring(3);

                if (command == "NEW")
                {
                    InsertObject(cadid);
                }
                else if (command == "MOD")
                {
                    RefreshObject(cadid);
                }
                else if (command == "DEL")
                {
                    DeleteObject(cadid);
                }
            }

            ListContainer.RefreshViewAfterUpdateCadObjects();
        }

        public List<string> GetSelectedObjs()
        {
            return ListContainer.GetSelectedObjs();            
        }

        public bool ShowUnknownMaterialDlg()
        {
            return ListContainer.ShowUnknownMaterialDlg();
        }

        /// <summary>
        /// Prices are adjusted only after the assignment pass has finished.
        /// </summary>
        public void AssignCadObjects()
        {
            ListContainer.AssignCadObjects(true);
            ListContainer.AdjustPrices();
        }

        public void ManualCadObjects()
        {
            ListContainer.ManualCadObjects();
        }

        public void ManageVariants()
        {
            ListContainer.ManageVariants();
        }

        public void NewCostAssign()
        {
            ListContainer.NewCostAssign();
        }

        public void DelCostAssign()
        {
            ListContainer.DelCostAssign();
        }

        public void ModCostAssign()
        {
            ListContainer.ModCostAssign();
        }

        public void DelAllAssign()
        {
            ListContainer.DelAllAssign();
        }

        public void NewDetailElement()
        {
            ListContainer.NewDetailElement();
        }

        public void EditDetailElement()
        {
            ListContainer.EditDetailElement();
        }

        public void DelDetailElement()
        {
            ListContainer.DelDetailElement();
        }

        public void NewElementTypeGroup()
        {
            ListContainer.NewElementTypeGroup();
        }

        public void EditElementTypeGroup()
        {
            ListContainer.EditElementTypeGroup();
        }

        public void DelElementTypeGroup()
        {
            ListContainer.DelElementTypeGroup();
        }

        public void NewPartElement()
        {
            ListContainer.NewPartElement();
        }

        public void EditPartElement()
        {
            ListContainer.EditPartElement();
        }

        public void DelPartElement()
        {
            ListContainer.DelPartElement();
        }

        public void ShowAllEkp()
        {
            ListContainer.ShowAllEkp();
        }

        public void ShowEkpWithAssign()
        {
            ListContainer.ShowEkpWithAssign();
        }

        public void NotInDB()
        {
            ListContainer.NotInDB();
        }

        public void NotAssigned()
        {
            ListContainer.NotAssigned();
        }

        public void Assigned()
        {
            ListContainer.Assigned();
        }

        public void ShowReportDlg()
        {
            ListContainer.ShowReportDlg();
        }

        public void SetCadObjMode()
        {
            ListContainer.SetCadObjMode();
        }

        public void EkgTreeView()
        {
            ListContainer.EkgTreeView();
        }

        public void FollowObject()
        {
            ListContainer.FollowObject();
        }

        public void Project()
        {
            ListContainer.Project();
        }

        public void ToggleShowUnassignedOnly()
        {
            ListContainer.ToggleShowUnassignedOnly();
        }

        public void ToggleShowAllObjectKinds()
        {
            ListContainer.ToggleShowAllObjectKinds();
        }

        public void TogglePriceAmountOnly()
        {
            ListContainer.TogglePriceAmountOnly();
        }

        public void SaveRefPrices()
        {
            ListContainer.SaveRefPrices();
        }

        public void FillRefPrices()
        {
            ListContainer.FillRefPrices();
        }

        public void TogglePriceCadObjsOnly()
        {
            ListContainer.TogglePriceCadObjsOnly();
        }

        public void Texts()
        {
            ListContainer.Texts();
        }

        public void OnLoadDrawing()
        {
            ListContainer.OnLoadDrawing();
        }

        /// <summary>
        /// Unloads the EKP data and then releases Bauad before closing it.
        /// </summary>
        public void OnEndCad()
        {
            ArCalcWin32.UnloadEKP();

            Bauad.ReleaseBauad();
            Bauad.CloseBauad();
        }

        /// <summary>
        /// Shows the wait cursor while the list container loads the project and restores the
        /// default cursor afterwards.
        /// </summary>
        public void SelectProject(string projectname, string filename, bool isOnLoadDrawing, bool applyProdMappings)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ListContainer.SelectProject(projectname, filename, isOnLoadDrawing, applyProdMappings);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public void SelectCadObjectList(List<string> cadDbKeyList)
        {
            ListContainer.SelectCadObjectList(cadDbKeyList);
        }

        /// <summary>
        /// The shift value is narrowed to short for the list container.
        /// </summary>
        public void SelectCadObject(string cadDbKey, int shift)
        {
            ListContainer.SelectCadObject(cadDbKey, (short)shift);
        }

        /// <summary>
        /// Static, so it needs no instance. It takes the first valid report with id "Synonyme" from
        /// the list chosen by IsBimConnect, and does nothing when there is none.
        /// </summary>
        public static void GenerateSynonymReport()
        {
            ExcelReport report = Reports.GetList(SystemUtil.IsBimConnect()).FirstOrDefault(r => r.Valid && r.ReportId == "Synonyme");
            if (report != null)
                report.CreateExcel(true, string.Empty, null, null, false, false);
        }

        public void ShowPropertyPage()
        {
            DetailContainer.ShowPropertyPage();
        }

        public void TestFunction()
        {
        }

        #region used by Bentley

        /// <summary>
        /// Creates or updates the project with this number under the current norm and returns its
        /// id. With no match a record with a new id is built, one match is updated, and more than
        /// one throws before any transaction starts.
        /// </summary>
        public int UpdateProject(string number, string name, string description)
        {
            DataCollectionCadProject projects = DB.Get().NewDataCollectionCadProject();
            projects.SelectByNumber(DB.Get().Norm.Id, number);

            DataObjectCadProject project = null;

            //try to get an existing record or create a new one
            if (projects.Count == 0)
            {
                project = new DataObjectCadProject(projects);
                project.ProjectId.NewId();
                project.NormId.Value = DB.Get().Norm.Id;
            }
            else if (projects.Count == 1)
            {
                project = projects[0];
            }
            else
            {
                throw new ApplicationException("Nummer ist nicht eindeutig!");
            }

            // The fields are set and saved in one transaction. On error it is cancelled only if
            // still active, and the exception is rethrown, so the caller gets no id.
            Transaction t = DB.Get().NewTransaction();
            try
            {
                t.Start();

                project.Number.Value = number;
                project.Name.Value = name;
                project.Description.Value = description;
                project.Save(t);

                t.Commit();
            }
            catch (Exception)
            {
                if (t.Active)
                    t.Cancel();
                throw;
            }
            return project.ProjectId.Value;
        }

        /// <summary>
        /// Give the native window handles of the shared containers, so the host can embed them.
        /// </summary>
        public IntPtr GetListContainerHandle()
        {
            return ListContainer.Handle;
        }

        public IntPtr GetDetailContainerHandle()
        {
            return DetailContainer.Handle;
        }

        /// <summary>
        /// Makes the list fill its parent and resumes its layout.
        /// </summary>
        public void ShowListContainer()
        {
            ListContainer.Visible = true;
            ListContainer.Dock = DockStyle.Fill;
            ListContainer.ResumeLayout();
        }

        public void ShowDetailContainer()
        {
            DetailContainer.Visible = true;
            DetailContainer.Dock = DockStyle.Fill;
            DetailContainer.ResumeLayout();
            // Set up only after the detail container is visible and docked.
            ListContainer.SetPropertyFormParent();
        }

        #endregion

        #endregion

        #region: Drag and Drop

        /// <summary>
        /// Enter and Over behave alike and ignore the position: ArCalc data gets the Move effect
        /// and true, while any other data returns false and leaves the effect as it was.
        /// </summary>
        public bool HandleDragEnter(int x, int y, ClipboardData data, ref DragDropEffects effect)
        {
            // we can drop it anywhere if it was from ArCalc, the position of the current control is not so important here
            // the cad converter resets the button states too early, so we can't even check this
            if (data.TypeInfo == "ArCalc")
            {
                effect = DragDropEffects.Move;
                return true;
            }
            return false;
        }

        public bool HandleDragOver(int x, int y, ClipboardData data, ref DragDropEffects effect)
        {
            // we can drop it anywhere if it was from ArCalc, the position of the current control is not so important here
            // the cad converter resets the button states too early, so we can't even check this
            if (data.TypeInfo == "ArCalc")
            {
                effect = DragDropEffects.Move;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for any ArCalc data even when the "Value1" parameter is missing, in which
        /// case nothing is passed to the list. The key is handed to the list together with the
        /// dropped-on CAD keys.
        /// </summary>
        public bool HandleDragDrop(int x, int y, ClipboardData data, List<string> cadDbKeyList)
        {
            if (data.TypeInfo == "ArCalc")
            {
                var element = data.GetStringParamByName("Value1");
                if (element != null)
                {
                    string key = element.Value;
                    ListContainer.DoDragDrop(key, cadDbKeyList);
                }
                return true;
            }
            return false;
        }

        #endregion
    }

    #region: AssignerDlg

    /// <summary>
    /// Progress window for automatic assignment. The code running the work sets CadObject and
    /// CostElement, calls RefreshData, and can read Stop.
    /// </summary>
    public class AssignerDlg : FormDialog
    {
        private System.ComponentModel.IContainer components = null;

        public CadObjectMod CadObject { get; internal set; }
        public CostElementMod CostElement { get; internal set; }
        public bool Stop { get; internal set; }
        /// <summary>
        /// Write-only; before InitializeComponent has created the button, setting it does nothing.
        /// </summary>
        public bool CancelEnabled { set { if (btnCancel != null) btnCancel.Enabled = value; } }

        public AssignerDlg()
        {
            InitializeComponent();
            Stop = false;
            // The message label uses the active UI font instead of the one set in the designer.
            this.lblMessage.Font = utilUIDotNet.utilUI.Fonts.ActiveFont;
        }

        /// <summary>
        /// A text box is written only when its text differs from the new value, which avoids
        /// needless redraws on repeated calls. A null object or cost element clears its box.
        /// </summary>
        public void RefreshData()
        {
            if (CadObject != null)
            {
                if (this.tbCadObj.Text != CadObject.DisplayText)
                {
                    this.tbCadObj.Text = CadObject.DisplayText;
                }
            }
            else
            {
                this.tbCadObj.Text = "";
            }

            if (CostElement != null)
            {
                if (this.tbCostElem.Text != CostElement.ToString())
                {
                    this.tbCostElem.Text = CostElement.ToString();
                }
            }
            else
            {
                this.tbCostElem.Text = "";
            }
        }

        /// <summary>
        /// Only raises the flag; this method does not stop the work itself.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Stop = true;
        }

        //...Designer part of visual class.............................

        #region: Designer

        /// <summary> 
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components when disposing from managed code, then lets the base
            // form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region: Windows-Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new utilUIDotNet.Controls.ControlButton();
            this.label1 = new utilUIDotNet.Controls.ControlLabel();
            this.label2 = new utilUIDotNet.Controls.ControlLabel();
            this.tbCadObj = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.tbCostElem = new utilUIDotNet.Controls.Basic.ControlTextBox();
            this.lblMessage = new utilUIDotNet.Controls.ControlLabel();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(314, 67);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(178, 38);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CAD#333#Abbrechen";
            this.btnCancel.Click += btnCancel_Click;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "BIM#87#CAD Objekt";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "BIM#46#Kostenelement";
            // 
            // tbCadObj
            // 
            this.tbCadObj.Location = new System.Drawing.Point(111, 7);
            this.tbCadObj.Name = "tbCadObj";
            this.tbCadObj.ReadOnly = true;
            this.tbCadObj.Size = new System.Drawing.Size(381, 23);
            this.tbCadObj.TabIndex = 3;
            // 
            // tbCostElem
            // 
            this.tbCostElem.Location = new System.Drawing.Point(111, 37);
            this.tbCostElem.Name = "tbCostElem";
            this.tbCostElem.ReadOnly = true;
            this.tbCostElem.Size = new System.Drawing.Size(381, 23);
            this.tbCostElem.TabIndex = 4;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 67);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(296, 38);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "BIM#88#Anzeige wird aktualisiert. Bitte warten.";
            this.lblMessage.Visible = false;
            // 
            // AssignerDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 114);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.tbCostElem);
            this.Controls.Add(this.tbCadObj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssignerDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BIM#89#Automatisches Zuordnen läuft";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region: Designer-Variablen

        /// <summary>
        /// Designer-created controls; btnCancel is the one other members touch after construction.
        /// </summary>
        private utilUIDotNet.Controls.ControlButton btnCancel;
        private utilUIDotNet.Controls.ControlLabel label1;
        private utilUIDotNet.Controls.ControlLabel label2;
        private utilUIDotNet.Controls.Basic.ControlTextBox tbCadObj;
        private utilUIDotNet.Controls.Basic.ControlTextBox tbCostElem;
        private utilUIDotNet.Controls.ControlLabel lblMessage;

        #endregion
    }

    #endregion
}
