/*
 * Exports formula rows for floor plies in two reports, both using formula value kind 110.
 * "BodenListe" covers kinds 10, 69, 70 and 12 below parents of kind 9 and drops objects of craft
 * 8. "BodenRaum" covers kinds 63 and 64 below parents of kind 61. Each row gets the floor kind
 * columns, computed from the object itself, and the total material info.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen für die Böden und Bodenräume.
    public class ExportFloorPlyDataTable : ExportFloorDataTable
    {
        // Konstruktor.
        public ExportFloorPlyDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "BodenListe":
                    FormulaValueKindIdList.Add(110);
                    // A negative value inverts the craft check: CheckCraftId then passes every
                    // craft id except 8.
                    CraftIdToUse = -8;
                    Initialized = true;
                    break;
                case "BodenRaum":
                    // No craft setting here, so the craft filter stays as the base initialization
                    // left it.
                    FormulaValueKindIdList.Add(110);
                    Initialized = true;
                    break;
            }
        }

        // Initialisiert die Objekt-Informations-Liste. Die Liste enthält die Informationen für die Objektauswertungen.
        protected override bool InitializeObjectInformationList()
        {
            ObjectInformation objectInfo = null;

            switch (ReportName)
            {
                case "BodenListe":
                    objectInfo = new ObjectInformation(10);
                    objectInfo.Parent.Include = true; objectInfo.Parent.ObjectKindId = 9;
                    ObjectInformationList.Add(objectInfo);
                    // Each Clone adds a further entry for another kind, built from the same
                    // objectInfo.
                    ObjectInformationList.Add(objectInfo.Clone(69));
                    ObjectInformationList.Add(objectInfo.Clone(70));
                    ObjectInformationList.Add(objectInfo.Clone(12));
                    break;
                case "BodenRaum":
                    objectInfo = new ObjectInformation(63);
                    objectInfo.Parent.Include = true; objectInfo.Parent.ObjectKindId = 61;
                    ObjectInformationList.Add(objectInfo);
                    ObjectInformationList.Add(objectInfo.Clone(64));
                    break;
            }

            // False when the report name matched no case.
            return ObjectInformationList.Count > 0;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool result = false;

            if (result = base.AddExtraFormulaColumns(dataTable))
                result = AddTotalMaterialInfoColumns(dataTable);

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            // Material info is filled only after the base and floor kind columns succeeded.
            if (result = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
                result = FillTotalMaterialInfoColumns(dataRow, cadObjectMod, formulaMod);

            return result;
        }
    }
}
