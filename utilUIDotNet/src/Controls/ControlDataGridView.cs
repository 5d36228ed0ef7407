/*
 * Gives a data grid and its text and combo columns the theme colours: the grid takes the theme
 * back colour when created, and UseWhiteBackground switches the grid or a column's cells to the
 * white variant.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace utilUIDotNet.Controls
{
    /// <summary>A data grid in the theme colours.</summary>
    public class ControlDataGridView : DataGridView
    {
        private bool useWhiteBackground;

        public ControlDataGridView()
        {
            BackgroundColor = utilUI.Colors.ActiveControlBackColor(false);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the theme background is set, then joins the
        /// designer container when one is given.
        /// </summary>
        public ControlDataGridView(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool UseWhiteBackground
        {
            get { return useWhiteBackground; }
            set
            {
                useWhiteBackground = value;
                // The area outside the cells follows the value, while the default cells take the
                // white back colour and theme fore colour whichever value is set.
                BackgroundColor = utilUI.Colors.ActiveControlBackColor(value);
                DefaultCellStyle.BackColor = utilUI.Colors.ActiveControlBackColor(true);
                DefaultCellStyle.ForeColor = utilUI.Colors.ActiveControlForeColor();
            }
        }
    }

    public class ControlDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        /// <summary>Cells of the column take the white (editing) back colour.</summary>
        public bool UseWhiteBackground
        {
            // Reads true only while the cell back colour equals the white variant, so a colour set
            // elsewhere reads as false.
            get { return DefaultCellStyle.BackColor == utilUI.Colors.ActiveControlBackColor(true); }
            set { DefaultCellStyle.BackColor = utilUI.Colors.ActiveControlBackColor(value); }
        }
    }

    public class ControlDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
    {
        public bool UseWhiteBackground
        {
            get { return DefaultCellStyle.BackColor == utilUI.Colors.ActiveControlBackColor(true); }
            set { DefaultCellStyle.BackColor = utilUI.Colors.ActiveControlBackColor(value); }
        }
    }

    public class ControlDataGridViewButtonColumn : DataGridViewButtonColumn
    {
    }
}
