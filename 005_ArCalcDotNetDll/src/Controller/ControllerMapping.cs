/*
 * Shows the material/product mappings in a grid where each row's Tag holds its mapping object, so
 * an edit in a cell is written back to that object. Load rebuilds the type and object kind choices
 * first and then the rows, with the loading flag set so that filling rows does not count as edits.
 * CellValueChanged copies the edited cell into the tagged mapping; in the default preset mode a
 * valid mapping is then saved, and the row stored under its old key is deleted. StoreSelection and
 * LoadSelection keep the selected rows by their tagged mappings across a reload or a filter, and
 * ScrollToSelection brings the topmost one into view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;

namespace ArCalcDotNetDll.Controller
{
    /// <summary>
    /// The material/product mappings (EPD, DPP) of the configuration dialog: one row per mapping
    /// with material, object kind (or '*' for all), constraints, mapping type and value. In the
    /// default mode a valid edited row is stored at once; in the preset modes the rows are only
    /// kept in Mappings, which a preset saves.
    /// </summary>
    internal class ControllerMapping : ControllerBase
    {
        /// <summary>
        /// Set once and never replaced; IsDefault decides whether edits and removals are written to
        /// storage at once or only kept in Mappings.
        /// </summary>
        internal ConfigDlg.PresetGuiMode PresetMode { get; } = new ConfigDlg.PresetGuiMode();
        internal MatProdMappingList Mappings { get; private set; } = new MatProdMappingList();
        internal string Filter { get; set; }
        /// <summary>
        /// Asked from the broker on each read, so it follows the current scope.
        /// </summary>
        internal int ScopedProjectId => CadMatProdMappingBroker.GetScopedProjectId();
        internal int Count => Mappings.Count;
        internal bool ReadOnly
        {
            get => DataGridView.ReadOnly;
            set => DataGridView.ReadOnly = value;
        }

        /// <summary>
        /// Serves both as the first item of the object kind column and as the context name of a new
        /// mapping.
        /// </summary>
        private const string AllObjectKinds = "*";
        private readonly DataGridViewTextBoxColumn columnMaterial = new DataGridViewTextBoxColumn { HeaderText = "CAD#6754#Materialien" };
        private readonly DataGridViewComboBoxColumn columnContext = new DataGridViewComboBoxColumn { HeaderText = "BIM#96#Objektart", FlatStyle = FlatStyle.Flat };
        private readonly DataGridViewTextBoxColumn columnConstraints = new DataGridViewTextBoxColumn { HeaderText = "Bedingungen" };
        private readonly DataGridViewComboBoxColumn columnType = new DataGridViewComboBoxColumn { HeaderText = "Typ", FlatStyle = FlatStyle.Flat };
        private readonly DataGridViewTextBoxColumn columnValue = new DataGridViewTextBoxColumn { HeaderText = "BIM#108#Wert" };
        /// <summary>
        /// Same order as the items of columnType, because Load fills both from this list; an index
        /// into one is an index into the other.
        /// </summary>
        private List<CadMatProdMappingTypeMod> types = new List<CadMatProdMappingTypeMod>();
        /// <summary>
        /// Mappings remembered by StoreSelection for LoadSelection.
        /// </summary>
        private List<CadMatProdMappingMod> selection = new List<CadMatProdMappingMod>();
        /// <summary>
        /// While true, CellValueChanged ignores changes, so rows filled by code are not saved.
        /// </summary>
        private bool loading;

        internal ControllerMapping(UnitFactor factor, TabPage tabPage) : base(factor, tabPage)
        {
            DataGridView.MultiSelect = true;
            Columns.AddRange(columnMaterial, columnContext, columnConstraints, columnType, columnValue);
        }

        /// <summary>The mappings of the current scope merged with the preset (null: none).</summary>
        internal void Load(CadMatProdMappingPresetMod preset, bool prioritizeChanges)
        {
            loading = true;
            // A preset with an empty or null PresetId counts as no preset.
            Mappings = CadMatProdMappingPresetBroker.GetMergedMappingList(string.IsNullOrEmpty(preset?.PresetId) ? null : preset, prioritizeChanges);
            types = CadMatProdMappingTypeBroker.Types.ToList();
            columnType.Items.Clear();
            // Each item reads "source: name"; a type with no source gets ": name".
            columnType.Items.AddRange(types.Select(TypeText).ToArray<object>());
            columnContext.Items.Clear();
            // '*' comes first, ahead of the object kind names.
            columnContext.Items.Add(AllObjectKinds);
            columnContext.Items.AddRange(CadObjectKindBroker.GetObjectKindList(false, true).Select(k => k.Name).ToArray<object>());
            Rows.Clear();
            foreach (CadMatProdMappingMod mapping in Mappings)
                AddRow(mapping);
            loading = false;
            // Runs after loading is reset; it also clears the current cell.
            ApplyFilter();
        }

        private static string TypeText(CadMatProdMappingTypeMod type) => $"{type.Source?.Name}: {type.Name}";

        private string ContextText(CadMatProdMappingMod mapping)
        {
            // Takes the object kind's name, else the context name, else '*'. A name not yet listed
            // is added, because a combo box cell's value must be among its column's items.
            string text = mapping.Context.ObjectKind?.Name ?? (string.IsNullOrEmpty(mapping.Context.Name) ? AllObjectKinds : mapping.Context.Name);
            if (!columnContext.Items.Contains(text))
                columnContext.Items.Add(text);
            return text;
        }

        private int AddRow(CadMatProdMappingMod mapping)
        {
            // The type must match both by reference and by source; with no match the index is -1
            // and the type cell stays empty.
            int type = types.FindIndex(t => t == mapping.Type && t.Source == mapping.Source);
            int row = Rows.Add(mapping.Material.ToString(), ContextText(mapping), mapping.Constraints.Text,
                               type < 0 ? null : columnType.Items[type], mapping.Value.Guid);
            // GetMapping, Remove and the selection methods find the mapping through this Tag.
            Rows[row].Tag = mapping;
            return row;
        }

        internal bool GetMapping(int rowIndex, out CadMatProdMappingMod mapping)
        {
            // An index outside the rows, or a row without a mapping Tag, gives null and false.
            mapping = rowIndex >= 0 && rowIndex < RowCount ? Rows[rowIndex].Tag as CadMatProdMappingMod : null;
            return mapping != null;
        }

        /// <summary>A new mapping of the scoped project, filled in its row.</summary>
        internal void Add()
        {
            var mapping = new CadMatProdMappingMod { ProjectId = ScopedProjectId };
            mapping.Context.Name = AllObjectKinds;
            Mappings.Add(mapping);
            // Keeps the new row from reaching CellValueChanged while its empty mapping is added.
            loading = true;
            int row = AddRow(mapping);
            loading = false;
            // The edit opens on the material cell with its text selected.
            DataGridView.CurrentCell = Rows[row].Cells[columnMaterial.Index];
            DataGridView.BeginEdit(true);
        }

        internal void Change()
        {
            if (CurrentRow == null || ReadOnly)
                return;
            DataGridView.CurrentCell = CurrentRow.Cells[columnMaterial.Index];
            DataGridView.BeginEdit(true);
        }

        internal void Remove()
        {
            DataGridViewRow row = CurrentRow;
            if (!(row?.Tag is CadMatProdMappingMod mapping))
                return;
            // an edit still open in the row ends before the mapping goes
            DataGridView.CurrentCell = null;
            Rows.Remove(row);
            Mappings.Remove(mapping);
            // In preset modes the mapping only leaves Mappings; a mapping that fails IsValid is
            // not deleted from storage.
            if (PresetMode.IsDefault && mapping.IsValid())
                mapping.Delete();
        }

        protected override void CellValueChanged(DataGridViewCellEventArgs e)
        {
            if (loading || !GetMapping(e.RowIndex, out CadMatProdMappingMod mapping))
                return;
            // Copy taken before the change, compared below to find a changed key.
            var before = new CadMatProdMappingMod(mapping);
            // a mapping of another level (a global one in the project's scope) becomes the scope's own
            if (PresetMode.IsDefault && mapping.ProjectId != ScopedProjectId && mapping.IsValid())
            {
                CadMatProdMappingMod global = mapping;
                // The copy gets the scope's project id and points to the global mapping, or to the
                // one the global already points to, so the link stays one level deep.
                mapping = new CadMatProdMappingMod(global) { ProjectId = ScopedProjectId, GlobalMapping = global.GlobalMapping ?? global };
                int index = Mappings.IndexOf(global);
                // The copy takes the original's place in Mappings and in the row's Tag, so later
                // edits of the row reach it.
                if (index >= 0)
                    Mappings[index] = mapping;
                Rows[e.RowIndex].Tag = mapping;
            }
            // The cell text is trimmed; a null value becomes an empty string.
            string text = Convert.ToString(Rows[e.RowIndex].Cells[e.ColumnIndex].Value)?.Trim() ?? string.Empty;
            if (e.ColumnIndex == columnMaterial.Index)
                mapping.Material.Name = text;
            else if (e.ColumnIndex == columnContext.Index)
            {
                // Matched by exact name; text that names no object kind, such as '*', stays as the
                // context's name.
                CadObjectKindMod objectKind = CadObjectKindBroker.ObjectKinds.Values.FirstOrDefault(k => k.Name == text);
                if (objectKind != null)
                    mapping.Context.ObjectKind = objectKind;
                else
                    mapping.Context.Name = text;
                // The constraints follow the chosen object kind, and become null when the text
                // names none.
                mapping.Constraints.ObjectKind = objectKind;
            }
            else if (e.ColumnIndex == columnConstraints.Index)
            {
                // The constraint text is taken against the context's object kind.
                mapping.Constraints.ObjectKind = mapping.Context.ObjectKind;
                mapping.Constraints.Text = text;
            }
            else if (e.ColumnIndex == columnType.Index)
            {
                // The item's index gives the type because both lists share one order; an unknown
                // text clears type and source.
                int type = columnType.Items.IndexOf(text);
                mapping.Type = type < 0 ? null : types[type];
                mapping.Source = type < 0 ? null : types[type].Source;
            }
            else if (e.ColumnIndex == columnValue.Index)
                mapping.Value.Guid = text;

            if (PresetMode.IsDefault && mapping.IsValid())
            {
                // the key (material, object kind, type) changed: the row stored under the old key goes
                if (before.IsValid() && before.ProjectId == mapping.ProjectId && !before.Is(mapping))
                    before.Delete();
                // Saved after the row under the old key has gone.
                mapping.Save();
            }
        }

        /// <summary>Shows the rows whose texts contain the filter (all without filter).</summary>
        internal void ApplyFilter()
        {
            // The current cell is cleared first, since the grid will not hide the row that holds
            // it.
            DataGridView.CurrentCell = null;
            // A row stays visible if any of its cells contains the filter, ignoring case in the
            // current culture; the filter "con" matches the material "Concrete".
            foreach (DataGridViewRow row in Rows)
                row.Visible = string.IsNullOrEmpty(Filter) || row.Cells.Cast<DataGridViewCell>()
                    .Any(c => Convert.ToString(c.Value)?.IndexOf(Filter, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        internal void StoreSelection()
        {
            // Only rows tagged with a mapping are kept.
            selection = DataGridView.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Tag as CadMatProdMappingMod).Where(m => m != null).ToList();
        }

        internal void LoadSelection()
        {
            // Hidden rows are not selected again.
            DataGridView.ClearSelection();
            foreach (DataGridViewRow row in Rows)
                if (row.Visible && selection.Contains(row.Tag))
                    row.Selected = true;
        }

        internal void ScrollToSelection()
        {
            // SelectedRows is not in row order, so the rows are sorted to find the topmost.
            DataGridViewRow row = DataGridView.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).FirstOrDefault();
            if (row != null)
                DataGridView.FirstDisplayedScrollingRowIndex = row.Index;
        }
    }
}
