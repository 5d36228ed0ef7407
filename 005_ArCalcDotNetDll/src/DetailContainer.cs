using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using utilUIDotNet.Controls;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The detail panel of the ArCalc add-in, docked by the host beside the list: the property page
    /// of the CAD object chosen in the list, with its values, attributes and costs.
    /// </summary>
    public class DetailContainer : UserControl
    {
        private readonly ControlDataGridView gridProperties;

        /// <summary>The object the property page shows (null: none).</summary>
        internal CadObjectMod CadObject { get; private set; }

        public DetailContainer()
        {
            gridProperties = new ControlDataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            gridProperties.Columns.Add("Property", CutilDotNet.Translation.TrtMsg.TranslateText("BIM#192#Name"));
            gridProperties.Columns.Add("Value", CutilDotNet.Translation.TrtMsg.TranslateText("BIM#108#Wert"));
            Controls.Add(gridProperties);
            // shown by the host (ArCalcMain.ShowDetailContainer), which resumes the layout
            Visible = false;
            SuspendLayout();
        }

        internal void ShowCadObject(CadObjectMod cadObject)
        {
            CadObject = cadObject;
            ShowPropertyPage();
        }

        /// <summary>Fills the property page anew from the object shown.</summary>
        public void ShowPropertyPage()
        {
            gridProperties.Rows.Clear();
            if (CadObject == null)
                return;
            gridProperties.Rows.Add(CadObject.DisplayText, CadObject.CadId);
            foreach (CadObjectValueMod value in CadObject.Values.Values.OrderBy(v => v.ValueKindName))
                gridProperties.Rows.Add(value.ValueKindName, value.DisplayValue);
            foreach (CadObjectAttributeMod attribute in CadObject.Attributes.Values.OrderBy(a => a.Attribute))
                gridProperties.Rows.Add(attribute.Attribute, attribute.DisplayValue);
            foreach (CadObjectCostMod cost in CadObject.Costs.Values.OrderBy(c => c.CostName))
                gridProperties.Rows.Add(cost.CostName, $"{cost.Value:0.###}  ({ArCalcExpression.DBFormulaToText(cost.Formula)})");
        }

        public void DeleteCadObject(CadObjectMod cadObject)
        {
            if (cadObject == CadObject)
                ShowCadObject(null);
        }
    }
}
