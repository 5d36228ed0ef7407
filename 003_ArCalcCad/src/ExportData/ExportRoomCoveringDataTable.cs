/*
 * Exports room coverings as formula rows through the serial formula table. For floor, wall and
 * ceiling reports it lists two covering kinds each, with a fixed parent kind and the grandparent
 * included. Every row is tagged with a sort number and a translated kind text chosen by the
 * object's kind. Total material information is filled from the covering object itself.
 */
using System.Data;

using CutilDotNet.Translation;


namespace ArCalcCad.ExportData
{
    public class ExportRoomCoveringDataTable : ExportFormulaSerialDataTable
    {
        protected const string cParentKindSortColumnName = "ParentKindSort";
        protected const string cParentKindTextColumnName = "ParentKindText";

        public ExportRoomCoveringDataTable(string reportName) : base(reportName) { }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "BodenBelagEinheit":
                case "BodenBelagEinheitSumme":
                case "BodenBelagMaterial":
                    // Floor and ceiling coverings use value kind 110, while wall coverings use 24.
                    this.FormulaValueKindIdList.Add(110);
                    this.Initialized = true;
                    break;

                case "WandBelagMaterial":
                case "WandBelagEinheit":
                case "WandBelagEinheitSumme":
                    this.FormulaValueKindIdList.Add(24);
                    this.Initialized = true;
                    break;

                case "DeckenBelagEinheit":
                case "DeckenBelagEinheitSumme":
                case "DeckenBelagMaterial":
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
                case "BodenBelagEinheit":
                case "BodenBelagEinheitSumme":
                case "BodenBelagMaterial":

                    // The parent is fixed to a given kind and the grandparent is included.
                    objectInformation = new ObjectInformation(50);
                    objectInformation.Parent.ObjectKindId = 11;
                    objectInformation.GrandParent.Include = true;
                    this.ObjectInformationList.Add(objectInformation);
                    // Clone(52) adds a second entry for kind 52; the call reuses the same parent
                    // and grandparent settings.
                    this.ObjectInformationList.Add(objectInformation.Clone(52));
                    break;

                case "WandBelagMaterial":
                case "WandBelagEinheit":
                case "WandBelagEinheitSumme":

                    objectInformation = new ObjectInformation(53);
                    objectInformation.Parent.ObjectKindId = 34;
                    objectInformation.GrandParent.Include = true;
                    this.ObjectInformationList.Add(objectInformation);
                    this.ObjectInformationList.Add(objectInformation.Clone(55));
                    break;

                case "DeckenBelagEinheit":
                case "DeckenBelagEinheitSumme":
                case "DeckenBelagMaterial":

                    objectInformation = new ObjectInformation(47);
                    objectInformation.Parent.ObjectKindId = 2;
                    objectInformation.GrandParent.Include = true;
                    this.ObjectInformationList.Add(objectInformation);
                    this.ObjectInformationList.Add(objectInformation.Clone(49));
                    break;
            }

            return ObjectInformationList.Count > 0;
        }

        protected override bool AddExtraFormulaColumns(DataTable dataTable)
        {
            bool retVal = false;

            if (retVal = base.AddExtraFormulaColumns(dataTable))
            {
                // The two kind columns and the material columns are added only after the base
                // extra formula columns succeed.
                AddColumn(dataTable, cParentKindSortColumnName, typeof(int));
                AddColumn(dataTable, cParentKindTextColumnName, typeof(string));

                retVal = AddTotalMaterialInfoColumns(dataTable);
            }

            return retVal;
        }

        protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            bool retVal = false;

            // The base fill must succeed before the kind columns are set; otherwise false is
            // returned and the row is not added.
            if (retVal = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
            {
                int sort = 0;
                string text = null;

                // Each pair of covering kinds maps to sort 1 and 2. Example: kind 52 gives sort 2
                // with its translated text, and kind 50 gives sort 1.
                switch (cadObjectMod.ObjectKindId)
                {
                    case 50:
                        sort = 1;
                        text = TrtMsg.TranslateText("AR#5267#Unterlagsböden");
                        break;

                    case 52:
                        sort = 2;
                        text = TrtMsg.TranslateText("AR#5268#Bodendeckbelag");
                        break;

                    case 53:
                        sort = 1;
                        text = TrtMsg.TranslateText("AR#5269#Wandbelagsunterkonstruktion");
                        break;

                    case 55:
                        sort = 2;
                        text = TrtMsg.TranslateText("AR#5270#Wanddeckbelag");
                        break;

                    case 47:
                        sort = 1;
                        text = TrtMsg.TranslateText("AR#5271#Deckenbelagsunterkonstruktion");
                        break;

                    case 49:
                        sort = 2;
                        text = TrtMsg.TranslateText("AR#5272#Deckendeckbelag");
                        break;
                }

                // An object of any other kind keeps sort 0, so retVal becomes false and
                // FillFormulaColumns drops the row instead of writing it untagged.
                if (retVal = sort > 0 && !string.IsNullOrEmpty(text))
                {
                    SetValue(dataRow, cParentKindSortColumnName, sort);
                    SetValue(dataRow, cParentKindTextColumnName, text);

                    // Unlike the layer table, material totals here come from the covering object
                    // itself.
                    retVal = FillTotalMaterialInfoColumns(dataRow, cadObjectMod, formulaMod);
                }
            }

            return retVal;
        }
    }
}
