/*
 * Extends the generic object export table with wall-only behaviour: only the "WallOverview" report
 * is marked initialized and gets a single wall-kind object entry, and each row gains a thickness
 * column after the base columns. Both column steps run only when the base step succeeded, so a
 * failed base result is passed through unchanged.
 */
using System.Data;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    public class ExportObjectWallDataTable : ExportObjectDataTable
    {
        public ExportObjectWallDataTable(string reportName) : base(reportName) { }

        public override void Initialize()
        {
            base.Initialize();
            switch (ReportName)
            {
                case "WallOverview":
                    Initialized = true;
                    break;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            switch (ReportName)
            {
                case "WallOverview":
                    ObjectInformationList.Add(new ObjectInformation((int)eObjectKind.OBJECT_KIND_WALL));
                    break;
            }
            // Any other report name leaves the list empty, so the method reports failure.
            return ObjectInformationList.Count > 0;
        }

        protected override bool AddExtraColumns(DataTable dataTable)
        {
            bool succeeded = base.AddExtraColumns(dataTable);
            if (succeeded)
            {
                AddColumn(dataTable, cThicknessInCmColumnName, typeof(double));
            }
            return succeeded;
        }

        protected override bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
        {
            bool succeeded = base.FillExtraColumns(dataRow, cadObjectMod);
            if (succeeded)
            {
                double thickness = cadObjectMod.GetValue(109, 100, 2);
                // A read value of exactly zero is stored as 1, so the column never holds zero; any
                // other value, negative ones included, is written unchanged.
                SetValue(dataRow, cThicknessInCmColumnName, thickness != 0 ? thickness : 1);
            }
            return succeeded;
        }
    }
}
