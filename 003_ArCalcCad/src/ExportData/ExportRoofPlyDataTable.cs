/*
 * Exports formula rows for roof plies under the report name "DachFlaechenKanten": object kinds 21,
 * 66, 67, 22 and 68 below parents of kind 20. It uses formula value kind 110 and excludes craft 8.
 * Each row gets the roof kind columns, computed from the ply itself, plus the total material info.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen für die Dachflächen.
    public class ExportRoofPlyDataTable : ExportRoofDataTable
    {
        // Konstruktor.
        public ExportRoofPlyDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "DachFlaechenKanten":
                    FormulaValueKindIdList.Add(110);
                    // A negative value means every craft id except 8 passes CheckCraftId.
                    CraftIdToUse = -8;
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
                case "DachFlaechenKanten":
                    objectInfo = new ObjectInformation(21);
                    objectInfo.Parent.Include = true; objectInfo.Parent.ObjectKindId = 20;
                    ObjectInformationList.Add(objectInfo);
                    // Each Clone adds an entry for a further kind, built from the same objectInfo.
                    ObjectInformationList.Add(objectInfo.Clone(66));
                    ObjectInformationList.Add(objectInfo.Clone(67));
                    ObjectInformationList.Add(objectInfo.Clone(22));
                    ObjectInformationList.Add(objectInfo.Clone(68));
                    break;
            }

            // False when the report name did not match.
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

            // Material info is filled only after the base and roof kind columns succeeded, and its
            // result becomes the return value.
            if (result = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
                result = FillTotalMaterialInfoColumns(dataRow, cadObjectMod, formulaMod);

            return result;
        }
    }
}
