/*
 * Gives each controller its own grid on a tab page. The constructor stores the unit factor and tab
 * page, then builds the grid. Every cell value change on that grid is passed to the abstract
 * CellValueChanged, which each subclass implements. The shortcut properties forward to the grid
 * and return null or 0 when there is no grid.
 */
using System.Windows.Forms;
using utilUIDotNet.Controls;

namespace ArCalcDotNetDll.Controller
{
  public abstract class ControllerBase
  {
    /// <summary>
    /// Only CreateDataGridView sets this, so it can change only when that method is called.
    /// </summary>
    internal ControlDataGridView DataGridView { get; private set; }
    internal TabPage TabPage { get; private set; }
    internal UnitFactor UnitFactor { get; }

    internal DataGridViewColumnCollection Columns
    {
      get
      {
        return DataGridView?.Columns;
      }
    }

    internal int ColumnCount
    {
      get
      {
        // The fallback means a missing grid reads as zero columns instead of throwing.
        return DataGridView?.ColumnCount ?? 0;
      }
    }

    internal DataGridViewRowCollection Rows
    {
      get
      {
        return DataGridView?.Rows;
      }
    }

    internal DataGridViewRow CurrentRow
    {
      get
      {
        return DataGridView?.CurrentRow;
      }
    }

    internal int RowCount
    {
      get
      {
        return DataGridView?.RowCount ?? 0;
      }
    }

    /// <summary>
    /// Receives every cell edit that the grid commits, with its row and column indices, through the
    /// private handler below.
    /// </summary>
    protected abstract void CellValueChanged(DataGridViewCellEventArgs e);

    public ControllerBase(UnitFactor factor, TabPage tabPage)
    {
      UnitFactor = factor;
      TabPage = tabPage;

      // TabPage must already be assigned, because CreateDataGridView reads it to decide whether to
      // attach the grid.
      CreateDataGridView();
    }

    protected void CreateDataGridView()
    {
      DataGridView = new ControlDataGridView()
      {
        AllowUserToAddRows = false,
        AllowUserToDeleteRows = false,
        AllowUserToResizeRows = false,
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
        Dock = DockStyle.Fill,
        EditMode = DataGridViewEditMode.EditOnEnter,
        Location = new System.Drawing.Point(3, 3),
        MultiSelect = false,
        RowHeadersVisible = false,
        SelectionMode = DataGridViewSelectionMode.FullRowSelect,
        Size = new System.Drawing.Size(972, 554),
      };

      DataGridView.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_CellValueChanged);

      // Without a tab page the grid is still created and wired, but it is not placed on any form.
      if (TabPage != null)
      {
        Control.ControlCollection ctrls = TabPage.Controls;
        ctrls.Add(DataGridView);
        ctrls[ctrls.Count - 1].Dock = DockStyle.Fill;

        // WinForms docks child controls in reverse z-order, so moving the grid to index 0 makes it
        // dock last and fill whatever space docked siblings leave.
        if (ctrls.Count > 1) ctrls.SetChildIndex(DataGridView, 0);
      }
    }

    private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      CellValueChanged(e);
    }
  }
}
