/*
 * Builds the formula export table for the report "CadObjekte": every object kind from the broker
 * becomes an evaluation entry, and every value kind id is accepted as a formula value kind. Each
 * formula row gets the base formula columns plus one column per readable, non-generic public
 * property of CadObjectValueMod, prefixed "value". Those columns are filled from the object value
 * that the formula references. Any other report name leaves Initialized as the base initialization
 * set it.
 */
using System.Data;

namespace ArCalcCad.ExportData
{
    // Formel-Liste je CAD-Objekt-Art.
    public class ExportCadObjectFormulaDataTable : ExportFormulaSerialDataTable
    {
        /// <summary>
        /// Prefix for the value property columns; a property ValueKindId ends up in column
        /// "value.ValueKindId".
        /// </summary>
        protected const string cValuePrefix = "value";

        // Konstruktor.
        public ExportCadObjectFormulaDataTable(string reportName)
            : base(reportName)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Only this report name fills the value-kind list and sets Initialized.
            if (ReportName == "CadObjekte")
            {
                // Wert-Art-Ids holen.
                FormulaValueKindIdList.AddRange(CadValueKindBroker.ValueKinds.Keys);

                // Die Initialisierung ist ohne Absicherung erfolgreich.
                Initialized = true;
            }
        }

        // Initialisiert die Objekt-Informations-Liste. Die Liste enthält die Informationen für die Objektauswertungen.
        protected override bool InitializeObjectInformationList()
        {
            if (ReportName == "CadObjekte")
            {
                // One entry per object kind the broker returns; if the broker returns none, the
                // method returns false.
                foreach (CadObjectKindMod mod in CadObjectKindBroker.GetObjectKindList(false, false))
                    this.ObjectInformationList.Add(new ObjectInformation(mod.Id));
            }

            return this.ObjectInformationList.Count > 0;
        }

        // Fügt die Datenspalten je Objektart-Id und Präfix ein.
        protected override bool AddDataColumns(DataTable dataTable, int objectKindId, string prefix)
        {
            // No per-kind columns are added here; the value columns come from
            // AddExtraFormulaColumns instead.
            return true;
        }

        // Füllt die Datenspalten je CAD-Objekt.
        protected override bool FillDataColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable, DataRow dataRow)
        {
            return true;
        }

        // Fügt die Datenspalten je Formel-Objekt ein.
        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            return base.AddExtraFormulaColumns(dataTable) && AddPropertyColumns(dataTable, typeof(CadObjectValueMod), cValuePrefix);
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            // The base check runs first, so cadObjectMod is only dereferenced after it succeeds.
            // If the object has no value for formulaMod.ValueId, FillPropertyColumns receives null
            // and the row reports false.
            return base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod) && FillPropertyColumns(dataRow, cadObjectMod.GetValueByValueId(formulaMod.ValueId), cValuePrefix);
        }
    }
}
