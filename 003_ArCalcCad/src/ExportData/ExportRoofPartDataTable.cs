/*
 * Exports formula rows for roof layers of object kind 42 in two reports: "DachBoden", limited to
 * craft 8, and "DachSchichten", with the craft filter off. Each layer is evaluated with its parent
 * and a grandparent of kind 20. The roof kind columns are filled from the layer's parent, and the
 * thickness from the layer itself.
 */
using System.Data;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Die Listen für die Dachschichten.
    public class ExportRoofPartDataTable : ExportRoofDataTable
    {
        // Konstruktor.
        public ExportRoofPartDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "DachBoden":
                    FormulaValueKindIdList.Add(110);
                    // Only objects whose craft value equals 8 pass CheckCraftId.
                    CraftIdToUse = 8; IgnoreCraft = false;
                    Initialized = true;
                    break;
                case "DachSchichten":
                    FormulaValueKindIdList.Add(110);
                    // Every craft passes; CraftIdToUse is left unchanged.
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
                case "DachBoden":
                case "DachSchichten":
                    objectInfo = new ObjectInformation(42);
                    objectInfo.Parent.Include = true;
                    // The parent is included with its kind left open; the grandparent kind is
                    // fixed to 20.
                    objectInfo.GrandParent.Include = true; objectInfo.GrandParent.ObjectKindId = 20;
                    ObjectInformationList.Add(objectInfo);
                    break;
            }

            return this.ObjectInformationList.Count > 0;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool result = base.AddExtraFormulaColumns(dataTable);

            if (result)
                AddColumn(dataTable, cThicknessInCmColumnName, typeof(double));

            return result;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool result = false;

            if (cadObjectMod != null)
            {
                // The parent goes to the base, so RoofKindSort and RoofKindText follow the
                // parent's kind rather than kind 42.
                var roofFace = cadObjectMod.GetParent();

                // Value kind 109 is read from the layer itself and written only after the base
                // succeeded.
                if (result = base.FillExtraFormulaColumns(dataRow, roofFace, formulaMod))
                    SetValue(dataRow, cThicknessInCmColumnName, cadObjectMod.GetValue(109, 100d, 2));
            }

            return result;
        }
    }
}
