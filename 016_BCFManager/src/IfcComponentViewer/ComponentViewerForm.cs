/*
 * Shows the components recorded in a BCF viewpoint in a read-only grid and reports summary counts
 * for the viewpoint. SetViewpoint stores the native viewpoint handle, builds the DataTable schema,
 * fills it through EnumerateComponents and then opens the form modally. The grid runs in virtual
 * mode, so every cell is pulled from dataTable on demand; sorting replaces dataTable with a sorted
 * copy and repaints. The presence check looks up each GUID against the loaded model and writes the
 * result back into the table. Only after that first check does changing the row selection select
 * the component in the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BCF_Manager;
using Bindings;
using Configuration;
using Native.Handles;
using BcfExport;

namespace IfcComponentViewer
{
    internal class ComponentViewerForm : Form
    {
        /// <summary>
        /// Viewpoint handle kept from SetViewpoint; EnumerateComponents, the presence check and the
        /// summary text all read from it.
        /// </summary>
        private NativeProxy vpT;
        /// <summary>
        /// Backing store for the virtual-mode grid. Grid row i shows dataTable.Rows[i], so
        /// replacing this table, as sorting does, reorders the grid without touching its rows.
        /// </summary>
        DataTable dataTable = new DataTable();
        /// <summary>
        /// Sort state, passed by ref to SortGridByColumn. It defaults to Ascending, which is the
        /// enum's zero value.
        /// </summary>
        ListSortDirection direction;
        private DataGridViewColumn newColumn;
        private DataGridViewColumn oldColumn;
        private DataGridViewColumn previousSortedColumn;
        /// <summary>
        /// Stays false until the first presence check; while false, dgvIFC_SelectionChanged ignores
        /// selection changes.
        /// </summary>
        private bool checkComponentsClicked;
        /// <summary>
        /// Summary built by EnumerateComponents and shown after the camera label; it is appended
        /// to, never reset.
        /// </summary>
        string componentInfoString = String.Empty;

        /// <summary>
        /// Replaces the designer's default captions with localized ones. The window title is the
        /// literal "Viewpoint" followed by a localized suffix.
        /// </summary>
        public void ApplyLocalizedTexts()
        {
            btnOk.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CLOSE);
            lblCopyRevitId.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_REVIT_ID_COPY);
            btnCheckPresence.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CHECK_COMPONENTS);
            lblCopyIfcGuid.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_IFC_GUID_COPY);
            ifcColored.HeaderText = PRIVIVEX.Localization.GetText(AppSettings.GUI_COLUMN_COLOR);
            ifcVisible.HeaderText = PRIVIVEX.Localization.GetText(AppSettings.GUI_COLUMN_VISIBLE);
            ifcSelected.HeaderText = PRIVIVEX.Localization.GetText(AppSettings.GUI_COLUMN_SELECTED);
            ifcCategory.HeaderText = PRIVIVEX.Localization.GetText(AppSettings.GUI_COLUMN_IFC_TYPE);
            ifcGUID.HeaderText = PRIVIVEX.Localization.GetText(AppSettings.GUI_COLUMN_IFC_GUID);
            this.Text = Convert.ToString("Viewpoint", CultureInfo.InvariantCulture) + PRIVIVEX.Localization.GetText(AppSettings.GUI_VIEWPOINT_INFO);
        }

        /// <summary>
        /// Scales row height, header height and column widths by the icon scale factor before any
        /// other layout changes; with a factor of 1.5, the 18 px row template becomes 27. It then
        /// hides the extra column, the Revit ID label and its box, and hooks the virtual-mode value
        /// callback.
        /// </summary>
        public ComponentViewerForm()
        {
            float scalingFactor;
            int diff;
            InitializeComponent();
            scalingFactor = IconResources.IconLoader.GetScaleFactor();
            dgvIFC.RowTemplate.Height = (int)(dgvIFC.RowTemplate.Height * scalingFactor);
            dgvIFC.ColumnHeadersHeight = (int)(dgvIFC.ColumnHeadersHeight * scalingFactor);
            foreach (DataGridViewColumn dataGridViewColumn in dgvIFC.Columns)
            {
                dataGridViewColumn.Width = (int)(dataGridViewColumn.Width * scalingFactor);
            }
            ApplyLocalizedTexts();
            // Hides the grid column whose name equals this resource string; the designer gives the
            // revitId column that same string as its header text.
            dgvIFC.Columns[LookupString(18928)].Visible = false;
            DataGridViewColumn guidColumn = dgvIFC.Columns["ifcGUID"];
            // The GUID column takes over the hidden column's already scaled width, so the visible
            // columns keep the grid's total width.
            guidColumn.Width = guidColumn.Width + dgvIFC.Columns["revitId"].Width;
            lblCopyRevitId.Visible = false;
            txtRevitId.Visible = false;
            // Vertical distance between the two copy rows; in the designer layout this is 635 -
            // 583 = 52. The grid grows by it and the GUID label and box move down by it, filling
            // the gap left by the hidden Revit ID row.
            diff = lblCopyRevitId.Location.Y - lblCopyIfcGuid.Location.Y;
            dgvIFC.Height += diff;
            lblCopyIfcGuid.Location = new System.Drawing.Point(lblCopyIfcGuid.Location.X, lblCopyIfcGuid.Location.Y + diff);
            txtIFCguid.Location = new System.Drawing.Point(txtIFCguid.Location.X, txtIFCguid.Location.Y + diff);
            dgvIFC.VirtualMode = true;
            dgvIFC.CellValueNeeded += new DataGridViewCellValueEventHandler(dgvIFC_CellValueNeeded);
            // Starting the sort state on the first column means a first header click on that
            // column finds it already "ascending" and sorts it descending.
            previousSortedColumn = dgvIFC.Columns[0];
        }

        /// <summary>
        /// Entry point: always ends in ShowDialog, which blocks until the form is closed. With a
        /// null viewpoint the form opens with an empty grid, a message and the check button
        /// disabled.
        /// </summary>
        public void SetViewpoint(ref NativeProxy viewpoint)
        {
            vpT = viewpoint;
            string componentName;
            string messageString;
            prepareDataTable();
            if (viewpoint == null)
            {
                btnCheckPresence.Enabled = false;
                lblInfo1.Text = PRIVIVEX.Localization.GetText(AppSettings.TEXT_VIEWPOINT_INFO_NO_VIEWPOINT);
                this.ShowDialog();
                return;
            }
            // The flag value selects the camera case: 1 is an orthogonal camera, 2 a perspective
            // camera, 3 a 2D view, and anything else means no camera. Only cases 1 and 2 enumerate
            // components and append the summary.
            uint cameraType = vpT.GetFlags();
            vpT.GetProject().GetProjectionTypeLabelByIndex(cameraType);
            cameraType = vpT.GetFlags();
            if (cameraType == 1u || cameraType == 2u)
            {
                EnumerateComponents();
                if (vpT.GetFlags() == 1u)
                {
                    componentName = PRIVIVEX.Localization.GetText(AppSettings.TEXT_VIEWPOINT_INFO_ORTHO_CAM);
                }
                else
                {
                    componentName = PRIVIVEX.Localization.GetText(AppSettings.TEXT_VIEWPOINT_INFO_PERSP_CAM);
                }
                messageString = componentName + ": " + componentInfoString;
            }
            else if (cameraType == 3u)
            {
                messageString = PRIVIVEX.Localization.GetText(AppSettings.TEXT_VIEWPOINT_INFO_2D, vpT.GetName(), vpT.GetLabel());
            }
            else
            {
                messageString = PRIVIVEX.Localization.GetText(AppSettings.TEXT_VIEWPOINT_INFO_NO_CAMERA);
            }
            lblInfo1.Text = messageString;
            // The presence check needs a loaded model and at least one row; otherwise the button
            // is disabled before the dialog opens.
            if (BCF_Manager.App_Interface.hasModel == false)
            {
                btnCheckPresence.Enabled = false;
            }
            else if (dgvIFC.Rows.Count == 0)
            {
                btnCheckPresence.Enabled = false;
            }
            this.ShowDialog();
        }

        /// <summary>
        /// Column names must equal the grid column Name values, because the value callback and the
        /// sort string both look columns up by grid name. "Color" holds each row's text color and
        /// has no grid column.
        /// </summary>
        private void prepareDataTable()
        {
            dataTable.Columns.Add(new DataColumn("ifcGUID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcVisible", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcSelected", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcColored", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcCategory", typeof(string)));
            dataTable.Columns.Add(new DataColumn("Color", typeof(Color)));
        }

        /// <summary>
        /// Reading Cell.Value here raises CellValueNeeded in virtual mode, so it returns the GUID
        /// from the current dataTable row. Because MultiSelect is off, SelectedRows[0] is the
        /// single selected row. The GUID goes to the read-only box for copying and is passed on to
        /// select the component.
        /// </summary>
        private void dgvIFC_SelectionChanged(object sender, EventArgs e)
        {
            string ifcGuid;
            if (checkComponentsClicked != true)
            {
                return;
            }
            if (dgvIFC.Rows.Count <= 0)
            {
                return;
            }
            if (dgvIFC.SelectedRows.Count <= 0)
            {
                return;
            }
            ifcGuid = dgvIFC.SelectedRows[0].Cells["ifcGUID"].Value.ToString();
            txtIFCguid.Text = ifcGuid;
            BCF_Manager.App_Interface.SelectComponent(ifcGuid);
        }

        /// <summary>
        /// Walks the viewpoint's component cursor and adds one row per record, counting the
        /// visible, selected and colored marks as it goes. It then composes the summary text with
        /// singular or plural labels.
        /// </summary>
        private void EnumerateComponents()
        {
            uint visibleCount = 0u;
            uint selectedCount = 0u;
            uint coloredCount = 0u;
            uint componentCount = vpT.GetCapacity();
            string marker;
            dgvIFC.Visible = true;
            lblCopyIfcGuid.Visible = true;
            txtIFCguid.Visible = true;
            btnCheckPresence.Visible = true;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                dataTable.Rows.Clear();
                try
                {
                    // A capacity of zero skips the loop, because the do-while would otherwise read
                    // a record before checking MoveNext.
                    if (componentCount > 0u)
                    {
                        marker = LookupString(19104);
                        // Flush resets the cursor; GetRecord then returns the current component,
                        // and MoveNext returns false after the last one.
                        vpT.Flush();
                        do
                        {
                            NativeObject component = vpT.GetRecord();
                            DataRow dataRow = dataTable.NewRow();
                            dataRow["ifcGUID"] = component.GetName();
                            // A cell holds the marker string when the flag is set and an empty
                            // string otherwise, so sorting groups marked rows together.
                            dataRow["ifcVisible"] = component.IsLocked() ? marker : "";
                            dataRow["ifcSelected"] = component.IsVisible() ? marker : "";
                            dataRow["ifcColored"] = !string.IsNullOrEmpty(component.GetDescription()) ? marker : "";
                            dataRow["ifcCategory"] = PRIVIVEX.Localization.GetText(AppSettings.TEXT_NOT_CHECKED);
                            dataRow["Color"] = Color.Black;
                            dataTable.Rows.Add(dataRow);
                            if (component.IsLocked())
                            {
                                visibleCount++;
                            }
                            if (component.IsVisible())
                            {
                                selectedCount++;
                            }
                            if (!string.IsNullOrEmpty(component.GetDescription()))
                            {
                                coloredCount++;
                            }
                        }
                        while (vpT.MoveNext());
                    }
                }
                catch (Exception exception)
                {
                    AppSettings.HandleIgnoredException(exception);
                }
            }
            catch (Exception exception)
            {
                AppSettings.HandleIgnoredException(exception);
            }
            // In virtual mode the grid learns its row count only from this assignment.
            dgvIFC.RowCount = dataTable.Rows.Count;
            // The count in the summary is read again from the viewpoint, not from the number of
            // rows added. It picks the singular label only for exactly 1, so 0 and 2 both use the
            // plural label.
            uint listedCount = vpT.GetCapacity();
            componentInfoString += listedCount.ToString() + " ";
            if (listedCount == 1u)
            {
                componentInfoString += PRIVIVEX.Localization.GetText(AppSettings.TEXT_COMPONENT_LC_S);
            }
            else
            {
                componentInfoString += PRIVIVEX.Localization.GetText(AppSettings.TEXT_COMPONENT_LC_P);
            }
            componentInfoString += ", " + visibleCount + " " + PRIVIVEX.Localization.GetText(AppSettings.TEXT_VISIBLE_LC) + ", " + selectedCount + " " + PRIVIVEX.Localization.GetText(AppSettings.TEXT_SELECTED_LC) + ", " + coloredCount + " " + PRIVIVEX.Localization.GetText(AppSettings.TEXT_COLORED_LC) + ", " + vpT.GetCount() + " ";
            if (vpT.GetCount() == 1u)
            {
                componentInfoString += PRIVIVEX.Localization.GetText(AppSettings.TEXT_CLIPPING_PLANE_LC_S);
            }
            else
            {
                componentInfoString += PRIVIVEX.Localization.GetText(AppSettings.TEXT_CLIPPING_PLANE_LC_P);
            }
            componentInfoString += ", " + vpT.GetIndex() + " ";
            if (vpT.GetIndex() == 1u)
            {
                componentInfoString += PRIVIVEX.Localization.GetText(AppSettings.TEXT_LINE_LC_S);
            }
            else
            {
                componentInfoString += PRIVIVEX.Localization.GetText(AppSettings.TEXT_LINE_LC_P);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnCheckPresence_Click(object sender, EventArgs e)
        {
            CheckComponentPresence();
        }

        /// <summary>
        /// Builds the component cache from the viewpoint, then fills the type column for every row.
        /// A GUID with an empty lookup result gets the "not found" text and red text color.
        /// </summary>
        private void CheckComponentPresence()
        {
            Cursor.Current = Cursors.WaitCursor;
            BCF_Manager.App_Interface.CreateComponentCache((BCF_Manager.ViewPoint)ViewPointConverter.BuildViewPoint(vpT));
            foreach (DataRow dataRow in dataTable.Rows)
            {
                string comPonentIfcType = BCF_Manager.App_Interface.GetComponentIfcType(dataRow["ifcGUID"].ToString());
                System.Drawing.Color color = Color.Black;
                if (string.IsNullOrEmpty(comPonentIfcType) == true)
                {
                    comPonentIfcType = PRIVIVEX.Localization.GetText(AppSettings.TEXT_COMPONENT_NOT_FOUND);
                    color = Color.Red;
                }
                dataRow["ifcCategory"] = comPonentIfcType;
                dataRow["Color"] = color;
            }
            // Invalidate makes the grid pull the updated values and colors through CellValueNeeded
            // again.
            dgvIFC.Invalidate();
            // Selection is cleared before the handler is attached, so the refresh itself does not
            // select a component.
            dgvIFC.ClearSelection();
            Cursor.Current = Cursors.Default;
            // Guarded by the flag, so this code adds its subscription only on the first check.
            if (checkComponentsClicked != true)
            {
                checkComponentsClicked = true;
                dgvIFC.SelectionChanged += new EventHandler(dgvIFC_SelectionChanged);
            }
        }

        /// <summary>
        /// Reacts only to clicks on a column header. A header hit has row -1 and a valid column
        /// index; a click in empty space has column -1 and is ignored.
        /// </summary>
        private void dgvIFC_MouseDown(object sender, MouseEventArgs e)
        {
            var ht = dgvIFC.HitTest(e.X, e.Y);
            if (ht.RowIndex != -1)
            {
                return;
            }
            if (ht.ColumnIndex < 0)
            {
                return;
            }
            if (ht.ColumnIndex >= dgvIFC.ColumnCount)
            {
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            SortGridByColumn(dgvIFC, ref dataTable, ht.ColumnIndex, ref direction, ref newColumn, ref oldColumn, ref previousSortedColumn);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Supplies each cell from the current dataTable by grid column name. It also sets the
        /// row's text color from the hidden Color value, which is how rows marked not found turn
        /// red.
        /// </summary>
        private void dgvIFC_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Guards against requests past the table's end, for example while RowCount and the
            // table briefly differ.
            if (e.RowIndex <= dataTable.Rows.Count - 1)
            {
                DataRow dataRow = dataTable.Rows[e.RowIndex];
                string headerText = dgvIFC.Columns[e.ColumnIndex].Name;
                e.Value = dataRow[headerText];
                dgvIFC.Rows[e.RowIndex].DefaultCellStyle.ForeColor = (System.Drawing.Color)dataRow["Color"];
            }
        }

        /// <summary>
        /// Formatting errors are passed to the ignored-exception handler; the designer already
        /// turns off cell and row error display.
        /// </summary>
        private void dgvIFC_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            AppSettings.HandleIgnoredException(e.Exception);
        }

        /// <summary>
        /// Works out the direction and rebuilds the table sorted by the clicked column. Clicking
        /// the same column while it is ascending sorts it descending. Clicking a different column,
        /// or the same column while it is descending, sorts ascending and clears the old column's
        /// glyph. For example, clicking ifcCategory gives the sort string "ifcCategory asc".
        /// </summary>
        public static void SortGridByColumn(object grid, ref DataTable dataTable, int columnIndex, ref ListSortDirection direction, ref DataGridViewColumn newColumn, ref DataGridViewColumn oldColumn, ref DataGridViewColumn previousSortedColumn)
        {
            DataGridView dataGridView1 = (DataGridView)grid;
            string rootCategory;
            newColumn = dataGridView1.Columns[columnIndex];
            oldColumn = previousSortedColumn;
            if (oldColumn == null)
            {
                direction = ListSortDirection.Ascending;
            }
            else if (oldColumn != newColumn || direction != ListSortDirection.Ascending)
            {
                direction = ListSortDirection.Ascending;
                oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            else
            {
                direction = ListSortDirection.Descending;
            }
            previousSortedColumn = newColumn;
            if (direction == ListSortDirection.Ascending)
                rootCategory = "asc";
            else
                rootCategory = "desc";
            dataGridView1.ClearSelection();
            DataView dv = dataTable.DefaultView;
            dv.Sort = newColumn.Name.ToString() + " " + rootCategory;
            // ToTable returns a new table in the view's order; the caller's field is replaced
            // through ref, so later CellValueNeeded calls read the sorted rows.
            dataTable = dv.ToTable();
            dataGridView1.Invalidate();
        }

        /// <summary>
        /// Clears the selection and current cell once the form is shown, so no row starts out
        /// selected.
        /// </summary>
        private void ComponentViewerForm_Shown(object sender, EventArgs e)
        {
            dgvIFC.ClearSelection();
            dgvIFC.CurrentCell = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fetches a string resource by numeric id and casts the result to string.
        /// </summary>
        private static string LookupString(int id)
        {
            return (string)ResourceLookup.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Designer layout: a six-row TableLayoutPanel holds the info label, a hidden camera label,
        /// the grid (the only row with percent height, so it takes extra space), the two copy rows
        /// and the button row. Because btnOk returns Cancel and is the form's CancelButton,
        /// pressing Esc closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.btnCheckPresence = new System.Windows.Forms.Button();
            this.lblCopyIfcGuid = new System.Windows.Forms.Label();
            this.txtIFCguid = new System.Windows.Forms.TextBox();
            this.dgvIFC = new System.Windows.Forms.DataGridView();
            this.ifcGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.revitId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcColored = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifcCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRevitId = new System.Windows.Forms.TextBox();
            this.lblCopyRevitId = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblCam = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIFC)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.lblInfo1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblInfo1, 2);
            this.lblInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo1.Location = new System.Drawing.Point(6, 6);
            this.lblInfo1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.lblInfo1.MaximumSize = new System.Drawing.Size(750, 0);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(750, 25);
            this.lblInfo1.TabIndex = 0;
            this.lblInfo1.Text = "Information1";
            this.btnCheckPresence.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCheckPresence.Location = new System.Drawing.Point(6, 690);
            this.btnCheckPresence.Name = "btnCheckPresence";
            this.btnCheckPresence.Size = new System.Drawing.Size(291, 33);
            this.btnCheckPresence.TabIndex = 5;
            this.btnCheckPresence.Text = "Create Component Cache";
            this.btnCheckPresence.UseVisualStyleBackColor = true;
            this.btnCheckPresence.Click += new System.EventHandler(btnCheckPresence_Click);
            this.lblCopyIfcGuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyIfcGuid.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCopyIfcGuid.Location = new System.Drawing.Point(6, 583);
            this.lblCopyIfcGuid.Name = "lblCopyIfcGuid";
            this.lblCopyIfcGuid.Size = new System.Drawing.Size(508, 52);
            this.lblCopyIfcGuid.TabIndex = 3;
            this.lblCopyIfcGuid.Text = "Copy IFC GUID:";
            this.lblCopyIfcGuid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtIFCguid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtIFCguid.Location = new System.Drawing.Point(520, 593);
            this.txtIFCguid.Name = "txtIFCguid";
            this.txtIFCguid.ReadOnly = true;
            this.txtIFCguid.Size = new System.Drawing.Size(338, 31);
            this.txtIFCguid.TabIndex = 4;
            this.dgvIFC.AllowUserToAddRows = false;
            this.dgvIFC.AllowUserToDeleteRows = false;
            this.dgvIFC.AllowUserToResizeRows = false;
            this.dgvIFC.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvIFC.CausesValidation = false;
            this.dgvIFC.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvIFC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvIFC.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIFC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIFC.ColumnHeadersHeight = 34;
            this.dgvIFC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIFC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ifcGUID,
            this.revitId,
            this.ifcVisible,
            this.ifcSelected,
            this.ifcColored,
            this.ifcCategory});
            this.tableLayoutPanel1.SetColumnSpan(this.dgvIFC, 2);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIFC.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIFC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIFC.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvIFC.Location = new System.Drawing.Point(6, 62);
            this.dgvIFC.MultiSelect = false;
            this.dgvIFC.Name = "dgvIFC";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIFC.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIFC.RowHeadersVisible = false;
            this.dgvIFC.RowHeadersWidth = 62;
            this.dgvIFC.RowTemplate.Height = 18;
            this.dgvIFC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIFC.ShowCellErrors = false;
            this.dgvIFC.ShowRowErrors = false;
            this.dgvIFC.Size = new System.Drawing.Size(852, 518);
            this.dgvIFC.TabIndex = 1;
            this.dgvIFC.SelectionChanged += new System.EventHandler(dgvIFC_SelectionChanged);
            this.dgvIFC.MouseDown += new System.Windows.Forms.MouseEventHandler(dgvIFC_MouseDown);
            dataGridViewCellStyle4.Format = LookupString(19406);
            dataGridViewCellStyle4.NullValue = null;
            this.ifcGUID.DefaultCellStyle = dataGridViewCellStyle4;
            this.ifcGUID.FillWeight = 35.90664F;
            this.ifcGUID.HeaderText = "IFC GUID";
            this.ifcGUID.MinimumWidth = 8;
            this.ifcGUID.Name = "ifcGUID";
            this.ifcGUID.ReadOnly = true;
            this.ifcGUID.Width = 146;
            this.revitId.HeaderText = LookupString(18928);
            this.revitId.MinimumWidth = 8;
            this.revitId.Name = "revitId";
            this.revitId.Width = 50;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            this.ifcVisible.DefaultCellStyle = dataGridViewCellStyle5;
            this.ifcVisible.FillWeight = 143.7071F;
            this.ifcVisible.HeaderText = "Visible";
            this.ifcVisible.MinimumWidth = 8;
            this.ifcVisible.Name = "ifcVisible";
            this.ifcVisible.ReadOnly = true;
            this.ifcVisible.Width = 55;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ifcSelected.DefaultCellStyle = dataGridViewCellStyle6;
            this.ifcSelected.FillWeight = 242.6295F;
            this.ifcSelected.HeaderText = "Selected";
            this.ifcSelected.MinimumWidth = 8;
            this.ifcSelected.Name = "ifcSelected";
            this.ifcSelected.ReadOnly = true;
            this.ifcSelected.Width = 55;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ifcColored.DefaultCellStyle = dataGridViewCellStyle7;
            this.ifcColored.HeaderText = "Color";
            this.ifcColored.MinimumWidth = 8;
            this.ifcColored.Name = "ifcColored";
            this.ifcColored.ReadOnly = true;
            this.ifcColored.Width = 55;
            this.ifcCategory.HeaderText = "IFC Type / Name";
            this.ifcCategory.MinimumWidth = 8;
            this.ifcCategory.Name = "ifcCategory";
            this.ifcCategory.ReadOnly = true;
            this.ifcCategory.Width = 162;
            this.txtRevitId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtRevitId.Location = new System.Drawing.Point(520, 645);
            this.txtRevitId.Name = "txtRevitId";
            this.txtRevitId.ReadOnly = true;
            this.txtRevitId.Size = new System.Drawing.Size(338, 31);
            this.txtRevitId.TabIndex = 8;
            this.lblCopyRevitId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyRevitId.Location = new System.Drawing.Point(6, 635);
            this.lblCopyRevitId.Name = "lblCopyRevitId";
            this.lblCopyRevitId.Size = new System.Drawing.Size(508, 52);
            this.lblCopyRevitId.TabIndex = 7;
            this.lblCopyRevitId.Text = "Copy Revit ID:";
            this.lblCopyRevitId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.lblInfo1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCheckPresence, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtRevitId, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtIFCguid, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCopyRevitId, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.dgvIFC, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCam, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCopyIfcGuid, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = LookupString(12832);
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(864, 729);
            this.tableLayoutPanel1.TabIndex = 9;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.Location = new System.Drawing.Point(756, 690);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(102, 33);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Close";
            this.btnOk.UseVisualStyleBackColor = true;
            this.lblCam.AutoSize = true;
            this.lblCam.Location = new System.Drawing.Point(6, 34);
            this.lblCam.Name = "lblCam";
            this.lblCam.Size = new System.Drawing.Size(153, 25);
            this.lblCam.TabIndex = 9;
            this.lblCam.Text = "Camera Type:";
            this.lblCam.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(864, 729);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = global::BcfManagerResources.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(871, 330);
            this.Name = "BCF Component List";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BCF Component List";
            this.Shown += new System.EventHandler(ComponentViewerForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIFC)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.Button btnCheckPresence;
        private System.Windows.Forms.Label lblCopyIfcGuid;
        private System.Windows.Forms.TextBox txtIFCguid;
        /// <summary>
        /// The grid is not data-bound; values arrive only through dgvIFC_CellValueNeeded once
        /// VirtualMode is on.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvIFC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn revitId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcColored;
        private System.Windows.Forms.DataGridViewTextBoxColumn ifcCategory;
        private System.Windows.Forms.TextBox txtRevitId;
        private System.Windows.Forms.Label lblCopyRevitId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblCam;
    }
}
