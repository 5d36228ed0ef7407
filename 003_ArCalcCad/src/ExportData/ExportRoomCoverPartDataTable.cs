/*
 * Exports the layers of room coverings as formula rows through the serial formula table. The
 * report picks the value kind and a layer object kind, with a fixed grandparent kind and the
 * parent and great-grandparent included. Each row additionally gets a thickness value from value
 * kind 109 and total material information taken from the layer's parent object.
 */
using System.Data;

using CutilDotNet;


namespace ArCalcCad.ExportData
{
    public class ExportRoomCoverPartDataTable : ExportFormulaSerialDataTable
    {
        public ExportRoomCoverPartDataTable(string reportName) : base(reportName) { }


        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "BodenBelagSchichten":
                    // Floor and ceiling layers use value kind 110, while wall layers use 24.
                    this.FormulaValueKindIdList.Add(110);
                    this.Initialized = true;
                    break;

                case "WandBelagSchichten":
                    this.FormulaValueKindIdList.Add(24);
                    this.Initialized = true;

                    break;

                case "DeckenBelagSchichten":
                    this.FormulaValueKindIdList.Add(110);
                    this.Initialized = true;
                    break;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            ObjectInformation objectInformation = null;

            switch (ReportName)
            {
                case "BodenBelagSchichten":

                    // The layer kind is listed with its parent included, the grandparent fixed to
                    // a given kind and the great-grandparent included; wall and ceiling layers
                    // follow the same pattern with other kinds.
                    objectInformation = new ObjectInformation(51);
                    objectInformation.Parent.Include = true;
                    objectInformation.GrandParent.ObjectKindId = 11;
                    objectInformation.GreatGrandParent.Include = true;
                    ObjectInformationList.Add(objectInformation);
                    break;

                case "WandBelagSchichten":

                    objectInformation = new ObjectInformation(54);
                    objectInformation.Parent.Include = true;
                    objectInformation.GrandParent.ObjectKindId = 34;
                    objectInformation.GreatGrandParent.Include = true;
                    ObjectInformationList.Add(objectInformation);
                    break;

                case "DeckenBelagSchichten":

                    objectInformation = new ObjectInformation(48);
                    objectInformation.Parent.Include = true;
                    objectInformation.GrandParent.ObjectKindId = 2;
                    objectInformation.GreatGrandParent.Include = true;
                    ObjectInformationList.Add(objectInformation);
                    break;
            }

            return ObjectInformationList.Count > 0;
        }

        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool retVal = false;

            // The thickness and material columns are added only if the base extra formula columns
            // were added; the material result becomes the overall result.
            if (retVal = base.AddExtraFormulaColumns(dataTable))
            {
                AddColumn(dataTable, cThicknessInCmColumnName, typeof(double));

                retVal = AddTotalMaterialInfoColumns(dataTable);
            }

            return retVal;
        }
 
        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool retVal = false;

            // A false result from the base or from the material fill keeps FillFormulaColumns from
            // adding the row.
            if (retVal = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
            {
                // The value of kind 109 is passed through GetValue with the arguments 100 and 2
                // and written to the thickness column.
                SetValue(dataRow, cThicknessInCmColumnName, cadObjectMod.GetValue(109, 100, 2));

                // Material totals come from the layer's parent object, not from the layer itself.
                retVal = FillTotalMaterialInfoColumns(dataRow, cadObjectMod.GetParent(), formulaMod);
            }

            return retVal;
        }
    }
}
