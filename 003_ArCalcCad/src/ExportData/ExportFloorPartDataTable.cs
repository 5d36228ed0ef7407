/*
 * Exports formula rows for floor layers of object kind 41 in two reports: "BodenBeton", limited to
 * craft 8, and "BodenSchichten", with the craft filter off. Each layer is evaluated together with
 * its parent and a grandparent of kind 9. The floor kind columns and the total material info are
 * filled from the layer's parent. The thickness column comes from the layer itself.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen für die Bodenschichten und Beton.
    public class ExportFloorPartDataTable : ExportFloorDataTable
    {
        // Konstruktor.
        public ExportFloorPartDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "BodenBeton":
                    FormulaValueKindIdList.Add(110);
                    // CraftIdToUse 8 with IgnoreCraft false keeps only objects whose craft value,
                    // read in FilterCraft, equals 8.
                    CraftIdToUse = 8; IgnoreCraft = false;
                    Initialized = true;
                    break;
                case "BodenSchichten":
                    FormulaValueKindIdList.Add(110);
                    // Every craft passes; CraftIdToUse is left unchanged here.
                    IgnoreCraft = true;
                    Initialized = true;
                    break;
            }
        }

        // Initialisiert die Objekt-Informations-Liste. Die Liste enthält die Informationen für die Objektauswertungen.
        protected override bool InitializeObjectInformationList()
        {
            ObjectInformation objectInfo;

            switch (ReportName)
            {
                case "BodenBeton":
                case "BodenSchichten":
                    objectInfo = new ObjectInformation(41);
                    objectInfo.Parent.Include = true;
                    // The grandparent kind is fixed to 9, while the parent's kind is left as
                    // constructed.
                    objectInfo.GrandParent.Include = true; objectInfo.GrandParent.ObjectKindId = 9;
                    ObjectInformationList.Add(objectInfo);
                    break;
            }

            // False when the report name matched neither case.
            return ObjectInformationList.Count > 0;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool result = false;

            if (result = base.AddExtraFormulaColumns(dataTable))
            {
                AddColumn(dataTable, cThicknessInCmColumnName, typeof(double));

                // The result of the total material columns replaces the earlier result.
                result = AddTotalMaterialInfoColumns(dataTable);
            }

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            if (cadObjectMod != null)
            {
                // The parent goes to the base, so FloorKindSort and FloorKindText describe the
                // parent's kind rather than kind 41.
                var floorMod = cadObjectMod.GetParent();

                if (result = base.FillExtraFormulaColumns(dataRow, floorMod, formulaMod))
                {
                    // Value kind 109 is read from the layer, not from its parent.
                    SetValue(dataRow, cThicknessInCmColumnName, cadObjectMod.GetValue(109, 100d, 2));

                    // Material info is also taken from the parent.
                    result = FillTotalMaterialInfoColumns(dataRow, floorMod, formulaMod);
                }
            }

            return result;
        }
    }
}
