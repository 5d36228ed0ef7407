/*
 * Shared base for the CAD object tables. For the "CadObjekte" report it lists each object kind
 * returned by CadObjectKindBroker.GetObjectKindList(false, false) as an ObjectInformation. It adds
 * and fills no per-kind data columns itself.
 */
using System.Data;


namespace ArCalcCad.ExportData
{
    public class ExportCadObjectDataTable : ExportObjectDataTable
    {
        public ExportCadObjectDataTable(string reportName) : base(reportName) { }

        public override void Initialize()
        {
            base.Initialize();

            if (ReportName == "CadObjekte")
            {
                Initialized = true;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            if (ReportName == "CadObjekte")
            {
                foreach( CadObjectKindMod objectKindMod in CadObjectKindBroker.GetObjectKindList( false, false ) )
                {
                    this.ObjectInformationList.Add( new ObjectInformation( objectKindMod.Id ) );
                }
            }

            // Any other report name leaves the list empty, so false is returned.
            return ObjectInformationList.Count > 0;
        }

        /// <summary>
        /// Adds no per-kind columns and reports success.
        /// </summary>
        protected override bool AddDataColumns(DataTable dataTable, int objectKindId, string prefix)
        {

            return true;
        }

        /// <summary>
        /// Fills nothing and reports success.
        /// </summary>
        protected override bool FillDataColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable, DataRow dataRow)
        {

            return true;
        }
    }
}
