/*
 * Builds a DataTable with one row per CAD object for a named report. Initialize turns the report
 * name into an ObjectInformationList saying which object kinds are exported and whether ancestor,
 * related-object or image columns are wanted; SetObjectStates can then attach a state filter to
 * each entry. GetDataTableInternal works in two passes: CreateDataTable scans all CAD objects in
 * print order, filters them and adds every column they need, then GetDataRow fills one row per
 * kept object using the same prefixes. Listed columns that stay empty in every row are dropped
 * afterwards, and subclasses add their own data through AddExtraColumns and FillExtraColumns.
 */
using arDotNet;
using arDotNet.Calc;
using arDotNet.Provider.Cad;
using ArCalcCad;
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;

namespace ArCalcCad.ExportData
{
    public class ExportObjectDataTable : ExportObjectDataTableBase
    {
        #region Constants

        /// <summary>
        /// Base column names. AddColumn and SetValue combine them with a prefix, so the same names
        /// repeat for the object itself, its ancestors and its related objects.
        /// </summary>
        protected const string cBuildingColumnName = "building";
        protected const string cBuildingIdColumnName = "building_id";
        protected const string cStoreyColumnName = "storey";
        protected const string cStoreyIdColumnName = "storey_id";
        protected const string cStoreyNoColumnName = "storey_no";
        protected const string cCadIdColumnName = "cad_id";
        protected const string cObjectIdColumnName = "object_id";
        protected const string cObjectKindColumnName = "ObjectKind";
        protected const string cObjectKindIdColumnName = "object_kind_id";
        protected const string cDocuTextColumnName = "docu_text";
        protected const string cNormColumnName = "norm";
        protected const string cNormIdColumnName = "norm_id";
        protected const string cImageColumnName = "image";
        protected const string cThicknessInCmColumnName = "thickness_cm";
        protected const string cTotalMaterialInfoColumnName = "total_material_info";
        protected const string cTotalThicknessInCmColumnName = "total_thickness_cm";

        #endregion

        #region Propperties

        /// <summary>
        /// Set only by the two-argument constructor and read only for the "generic::object" report.
        /// Without it that report collects no object kinds, and Initialize does not set
        /// Initialized.
        /// </summary>
        protected GenericReportData GenericReportData { get; private set; }

        /// <summary>
        /// Filled by InitializeObjectInformationList. Filter, CreateDataTable and GetDataRow use it
        /// to find the settings for an object. IsInitialized needs at least one entry.
        /// </summary>
        public ObjectInformationList ObjectInformationList { get; } = new ObjectInformationList();

        /// <summary>
        /// Base names of columns that DeleteEmptyAttributeColumns and DeleteEmptyValueColumns
        /// remove when no row holds a value.
        /// </summary>
        protected List<string> EmptyAttributeDeletionList { get; } = new List<string>();
        protected List<string> EmptyValueDeletionList { get; } = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// The table name "object" and the deletion entries apply to both constructors, because the
        /// second chains to this one.
        /// </summary>
        public ExportObjectDataTable(string reportName)
            : base(reportName)
        {
            DataTableName = "object";

            EmptyAttributeDeletionList.Add("item_number");
            EmptyValueDeletionList.Add("building_coverage_ratio");
            EmptyValueDeletionList.Add("floor_area_ratio");
        }

        public ExportObjectDataTable(string reportName, string reportData)
            : this(reportName)
        {
            GenericReportData = new GenericReportData(reportData);
        }

        #endregion

        #region Methods

        public override bool IsInitialized()
        {
            return (base.IsInitialized() && (ObjectInformationList.Count > 0));
        }

        /// <summary>
        /// Initialized is set only when InitializeObjectInformationList found at least one object
        /// kind and the report name is in this list, which covers the same names that method
        /// handles. A subclass that handles other names there must set Initialized itself.
        /// </summary>
        public override void Initialize()
        {
            if (InitializeObjectInformationList())
            {
                switch (ReportName)
                {
                    case ("BkiBuildingData"):
                    case ("TuerListeBilder"):
                    case ("generic::object"):
                    case ("Columns"):
                    case ("Einrichtung"):
                    case ("EinrichtungSonst"):
                    case ("FreieBauteile"):
                    case ("Girder"):
                    case ("Kamine"):
                    case ("GrundFlaechenSumme"):
                    case ("ProjectValue"):
                    case ("Rollladen"):
                    case ("TuerListe"):
                    case ("generic::mainobject"):
                    case ("generic::prodmapping"):
                        Initialized = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a report name to the object kinds to export. Related.Include adds columns for
        /// related objects, and Related.ObjectKindId limits them to one kind. Parent.Include adds
        /// parent columns. Image adds the image column and makes CreateDataTable read images.
        /// Unknown names add nothing and return false.
        /// </summary>
        protected virtual bool InitializeObjectInformationList()
        {
            ObjectInformation objectInformation = null;

            switch (ReportName)
            {
                case ("Columns"):
                    ObjectInformationList.Add(new ObjectInformation(4));
                    break;
                case ("Einrichtung"):
                    objectInformation = new ObjectInformation(6);
                    objectInformation.Related.Include = true;
                    objectInformation.Related.ObjectKindId = 25;
                    // Einrichtung and EinrichtungSonst use the same kind and related kind. They
                    // differ in RelationRequirement (REQUIRED versus FORBIDDEN) and in whether
                    // related columns are included.
                    objectInformation.RelationRequirement = ObjectInformation.eRequirement.REQUIRED;
                    ObjectInformationList.Add(objectInformation);
                    break;
                case ("EinrichtungSonst"):
                    objectInformation = new ObjectInformation(6);
                    objectInformation.Related.ObjectKindId = 25;
                    objectInformation.RelationRequirement = ObjectInformation.eRequirement.FORBIDDEN;
                    ObjectInformationList.Add(objectInformation);
                    break;
                case ("FreieBauteile"):
                    ObjectInformationList.Add(new ObjectInformation(14));
                    break;
                case ("Girder"):
                    objectInformation = new ObjectInformation(78);
                    objectInformation.Parent.Include = true;
                    ObjectInformationList.Add(objectInformation);
                    ObjectInformationList.Add(objectInformation.Clone(81));
                    break;
                case ("BkiBuildingData"):
                case ("GrundFlaechenSumme"):
                    ObjectInformationList.Add(new ObjectInformation(57));
                    break;
                case ("Kamine"):
                    ObjectInformationList.Add(new ObjectInformation(3));
                    break;
                case ("ProjectValue"):
                    ObjectInformationList.Add(new ObjectInformation(86));
                    break;
                case ("Rollladen"):
                    objectInformation = new ObjectInformation(82);
                    objectInformation.Parent.Include = true;
                    ObjectInformationList.Add(objectInformation);
                    break;
                case ("TuerListe"):
                    objectInformation = new ObjectInformation(5);
                    objectInformation.Related.Include = true;
                    ObjectInformationList.Add(objectInformation);
                    break;
                case ("TuerListeBilder"):
                    objectInformation = new ObjectInformation(5);
                    objectInformation.Related.Include = true;
                    objectInformation.Image = true;
                    ObjectInformationList.Add(objectInformation);
                    break;
                case ("generic::object"):
                    if (GenericReportData != null)
                    {
                        ObjectInformationList.AddRange(GenericReportData.ObjectInformationList);
                    }
                    break;
                case ("generic::mainobject"):
                    // Each object kind returned by GetObjectKindList(true, false) is exported
                    // without ancestor or related columns.
                    foreach (CadObjectKindMod cadObjectKind in CadObjectKindBroker.GetObjectKindList(true, false))
                    {
                        ObjectInformationList.Add(new ObjectInformation(cadObjectKind.Id));
                    }
                    break;
                case ("generic::prodmapping"):
                    // Uses the other first argument and keeps only kinds flagged
                    // IsProdMappingRelevant; Filter applies extra rules for this report.
                    foreach (CadObjectKindMod cadObjectKind in CadObjectKindBroker.GetObjectKindList(false, false))
                    {
                        if(cadObjectKind.IsProdMappingRelevant) ObjectInformationList.Add(new ObjectInformation(cadObjectKind.Id));
                    }
                    break;
                default:
                    break;
            }
            return (ObjectInformationList.Count > 0);
        }

        /// <summary>
        /// Must run after Initialize, because the filter is attached only to entries already in
        /// ObjectInformationList. Every entry shares one AttributeFilter on attribute 48 carrying
        /// all given states. Nothing is added when ObstatActive is off or the state list is empty.
        /// </summary>
        public override void SetObjectStates(List<string> objectStates)
        {
            base.SetObjectStates(objectStates);

            if (ObstatActive && (objectStates.Count > 0))
            {
                var attributeFilter = new AttributeFilter(48);
                attributeFilter.AttributeValueList.AddRange(objectStates);

                foreach (var objectInformation in ObjectInformationList)
                {
                    objectInformation.AttributeFilterList.Add(attributeFilter);
                }
            }
        }

        /// <summary>
        /// Columns must exist before rows are filled, so CreateDataTable builds the whole schema
        /// over all objects first, and rows follow in the same order. If no object passes the
        /// filter, CreateDataTable returns false but may still hand back a table with columns and
        /// no rows, and the empty-column cleanup is skipped.
        /// </summary>
        protected override void GetDataTableInternal(out DataTable dataTable)
        {
            if (CreateDataTable(out dataTable, out List<CadObjectMod> sourceListImp))
            {
                foreach (var cadObjectMod in sourceListImp)
                {
                    ObjectToDataTable(cadObjectMod, ref dataTable);
                }

                // Cleanup runs only after all rows exist, since a column counts as empty only when
                // no row has a value.
                DeleteEmptyAttributeColumns(dataTable);
                DeleteEmptyValueColumns(dataTable);
            }
        }

        /// <summary>
        /// Returns true only when at least one object passed Filter and AddExtraColumns accepted
        /// the table. cadObjectModList stays null if no object passed.
        /// </summary>
        protected virtual bool CreateDataTable(out DataTable dataTable, out List<CadObjectMod> cadObjectModList)
        {
            var result = false;

            dataTable = null;
            cadObjectModList = null;

            if (ObjectInformationList != null && ObjectInformationList.Count > 0)
            {
                dataTable = new DataTable(DataTableName);
                AddBaseColumns(dataTable, DefaultPrefix);

                // One image column is shared by all rows and is added when any entry has Image
                // set.
                if (ObjectInformationList.IncludeImages())
                {
                    AddColumn(dataTable, cImageColumnName, typeof(Image));
                }

                var cadVariant = CadVariantBroker.CadVariant;

                // DataTable-Spalten mit Daten zu den Objekten hinzufuegen
                foreach (var item in ObjectInformationList)
                {
                    AddDataColumns(dataTable, item.ObjectKindId, DefaultPrefix);

                    if (item.Image)
                    {
                        // Images for this kind are read before any row is filled; GetDataRow later
                        // copies cadObjectMod.Image into the image column.
                        CadObjectBroker.ReadImages(cadVariant.CadObjects, item.ObjectKindId);
                    }
                }

                // Tabelle mit Daten zu den Objekten fuellen
                foreach (var targetKvp in cadVariant.CadObjects.SortForPrint())
                {
                    var cadObjectMod = targetKvp.Value;

                    if (Filter(cadObjectMod) && ObjectInformationList.GetObjectInformation(cadObjectMod, out var objectInformation))
                    {
                        if (cadObjectModList == null)
                        {
                            cadObjectModList = new List<CadObjectMod>();
                        }

                        cadObjectModList.Add(cadObjectMod);

                        // Sustainability columns depend on each object's EPD data, so they are
                        // added per object rather than per kind.
                        AddSustainabilityColumns(dataTable, cadObjectMod, DefaultPrefix);

                        var objectMod = cadObjectMod;
                        // Index 1 is reached after one GetParent call, index 2 after two, and so
                        // on. The chain is walked even for generations without Include, so each
                        // index keeps its depth and its GenerationPrefixList prefix. Example: with
                        // three generations and only index 2 included, the parent is skipped and
                        // the grandparent gets GenerationPrefixList[2]. A null parent adds
                        // nothing, and the next pass ends the loop.
                        for (var generationIndex = 1; generationIndex < objectInformation.GenerationList.Count; generationIndex++)
                        {
                            if (objectMod == null)
                            {
                                break;
                            }

                            objectMod = objectMod.GetParent();

                            if (objectInformation.GenerationList[generationIndex].Include)
                            {
                                AddObjectColumns(objectMod, GenerationPrefixList[generationIndex], dataTable);
                            }
                        }

                        // Zugehoerige Objekte
                        if (objectInformation.Related.Include && (cadObjectMod.RelObjects != null))
                        {
                            var objectKindIdList = new List<int>();

                            foreach (var relObjectKvp in cadObjectMod.RelObjects.SortForPrint())
                            {
                                var relObjectMod = relObjectKvp.Value;

                                // A Related.ObjectKindId of 0 accepts related objects of any kind.
                                // Only the first related object of each kind gets columns,
                                // prefixed with the neutral kind name. With a specific kind, the
                                // loop ends after the first success. Example: related kinds 7, 7
                                // and 9 with filter 0 give column groups for the first 7 and for
                                // 9.
                                if ((objectInformation.Related.ObjectKindId == 0) || (relObjectMod.ObjectKindId == objectInformation.Related.ObjectKindId))
                                {
                                    if (!objectKindIdList.Contains(relObjectMod.ObjectKindId))
                                    {
                                        if(GetNeutralObjectKindName(relObjectMod.ObjectKindId, out string prefix)) { 
                                            if (AddObjectColumns(relObjectMod, prefix, dataTable))
                                            {
                                                objectKindIdList.Add(relObjectMod.ObjectKindId);

                                                if (objectInformation.Related.ObjectKindId != 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (cadObjectModList != null)
                {
                    result = AddExtraColumns(dataTable);
                }
            }

            return result;
        }

        /// <summary>
        /// A row is added only when both GetDataRow and FillExtraColumns succeed, so a subclass can
        /// drop an object by returning false from FillExtraColumns.
        /// </summary>
        protected virtual void ObjectToDataTable(CadObjectMod cadObjectMod, ref DataTable dataTable)
        {
            if (GetDataRow(dataTable, cadObjectMod, out DataRow dataRow) && FillExtraColumns(dataRow, cadObjectMod))
            {
                dataTable.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// An object is kept only if ObjectInformationList has an entry for it and both
        /// DataLevel.Check and that entry's own Filter accept it.
        /// </summary>
        protected virtual bool Filter(CadObjectMod cadObjectMod)
        {
            var result = false;

            if (ObjectInformationList.GetObjectInformation(cadObjectMod, out var objectInformation))
            {
                result = (DataLevel.Check(cadObjectMod) && objectInformation.Filter(cadObjectMod));
            }

            // For this report, objects of kinds with main-object plies are dropped when any
            // sub-object, at any depth, has a non-zero value 111. An object with an empty
            // attribute 11 is kept only if its own value 111 is non-zero. Example: a sub-object
            // with value 111 of 0.3 excludes its owner, and an object with an empty attribute 11
            // and value 111 of 0 is excluded as well.
            if (result && (ReportName == "generic::prodmapping"))
            {
                if (AcCalcConst.HasMainObjectPlies(cadObjectMod.ObjectKindId)) {
                    result = !cadObjectMod.SubObjects.Values.Any(o => HasNonZeroVolume(o));
                }

                if (result && (string.IsNullOrEmpty(cadObjectMod.GetAttributeValue(11, string.Empty))))
                {
                    result = (cadObjectMod.GetValue(111, 0d) != 0);
                }
            }

            return result;
        }

        /// <summary>
        /// Searches SubObjects depth first and returns true as soon as this object or any
        /// descendant has a value 111 other than the default 0.
        /// </summary>
        private bool HasNonZeroVolume(CadObjectMod cadObjectMod)
        {
            if (cadObjectMod.GetValue(111, 0d) != 0)
            {
                return true;
            }
            return cadObjectMod.SubObjects.Values.Any(o => HasNonZeroVolume(o));
        }

        /// <summary>
        /// Returns a new row that is not yet in the table; the caller must add it. The result
        /// reflects only the object's own columns, and the results of the ancestor and related
        /// fills are ignored. It fails when the object has no ObjectInformation or
        /// FillObjectColumns fails, for example without a building or storey.
        /// </summary>
        protected bool GetDataRow(DataTable dataTable, CadObjectMod cadObjectMod, out DataRow dataRow)
        {
            var result = false;

            dataRow = null;

            if ((dataTable != null) && ObjectInformationList.GetObjectInformation(cadObjectMod, out var objectInformation))
            {
                dataRow = dataTable.NewRow();

                result = FillObjectColumns(cadObjectMod, DefaultPrefix, dataTable, dataRow);

                if (result)
                {
                    if (objectInformation.Image)
                    {
                        SetValue(dataRow, cImageColumnName, cadObjectMod.Image);
                    }

                    // Walks the parent chain exactly as CreateDataTable did, so values land in the
                    // columns created under the same GenerationPrefixList prefixes.
                    var objectMod = cadObjectMod;
                    for (var generationIndex = 1; generationIndex < objectInformation.GenerationList.Count; generationIndex++)
                    {
                        if (objectMod == null)
                        {
                            break;
                        }

                        objectMod = objectMod.GetParent();

                        if (objectInformation.GenerationList[generationIndex].Include)
                        {
                            FillObjectColumns(objectMod, GenerationPrefixList[generationIndex], dataTable, dataRow);
                        }
                    }

                    // Zugehoerige Objekte
                    if (objectInformation.Related.Include && (cadObjectMod.RelObjects != null))
                    {
                        var objectKindIdList = new List<int>();

                        foreach (var relCadObjectMod in cadObjectMod.RelObjects.SortForPrint().Values)
                        {
                            if ((objectInformation.Related.ObjectKindId == 0) || (relCadObjectMod.ObjectKindId == objectInformation.Related.ObjectKindId))
                            {
                                if (!objectKindIdList.Contains(relCadObjectMod.ObjectKindId))
                                {
                                    if(GetNeutralObjectKindName(relCadObjectMod.ObjectKindId, out string prefix))
                                    {
                                        FillObjectColumns(relCadObjectMod, prefix, dataTable, dataRow);

                                        // Unlike column creation, the kind is marked as done once
                                        // a neutral name exists, whether or not FillObjectColumns
                                        // succeeded.
                                        objectKindIdList.Add(relCadObjectMod.ObjectKindId);

                                        if (objectInformation.Related.ObjectKindId != 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false for a null object, so a missing parent adds no columns.
        /// </summary>
        protected bool AddObjectColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable)
        {
            var result = (cadObjectMod != null) && (dataTable != null);

            if (result)
            {
                AddBaseColumns(dataTable, prefix);
                AddDataColumns(dataTable, cadObjectMod.ObjectKindId, prefix);
                AddSustainabilityColumns(dataTable, cadObjectMod, prefix);
            }

            return result;
        }

        protected bool FillObjectColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable, DataRow dataRow)
        {
            var result = false;
            var preparing = (cadObjectMod != null) && (dataTable != null) && (dataRow != null);

            // The steps run in order: base columns, then attribute and value columns, then
            // sustainability columns. A failed step leaves the later columns unset and returns
            // false.
            if ((result = preparing))
            {
                if ((result = FillBaseColumns(dataRow, cadObjectMod, cadObjectMod.Building, cadObjectMod.Storey, prefix)))
                {
                    if ((result = FillDataColumns(cadObjectMod, prefix, dataTable, dataRow)))
                    {
                        result = FillSustainabilityColumns(cadObjectMod, prefix, dataTable, dataRow);
                    }
                }
            }
            return result;
        }

        protected virtual bool AddBaseColumns(DataTable dataTable, string prefix)
        {
            var result = (dataTable != null);

            if (dataTable != null)
            {
                AddColumn(dataTable, cBuildingColumnName, prefix, typeof(string));
                AddColumn(dataTable, cBuildingIdColumnName, prefix, typeof(int));
                AddColumn(dataTable, cStoreyColumnName, prefix, typeof(string));
                AddColumn(dataTable, cStoreyIdColumnName, prefix, typeof(int));
                AddColumn(dataTable, cStoreyNoColumnName, prefix, typeof(int));
                AddColumn(dataTable, cCadIdColumnName, prefix, typeof(string));
                AddColumn(dataTable, cObjectIdColumnName, prefix, typeof(int));
                AddColumn(dataTable, cObjectKindColumnName, typeof(string));
                AddColumn(dataTable, cObjectKindIdColumnName, prefix, typeof(int));
                AddColumn(dataTable, cDocuTextColumnName, prefix, typeof(string));
                AddColumn(dataTable, cNormColumnName, prefix, typeof(string));
                AddColumn(dataTable, cNormIdColumnName, prefix, typeof(int));

                if (ObstatActive)
                {
                    AddObjectStateColumns(dataTable, prefix);
                }
            }

            return result;
        }

        /// <summary>
        /// Fails without a building or storey, and the object then gets no row of its own. Norm
        /// name and id come from DB.Get(), so they are the same in every row. When ObstatActive is
        /// on and the object has attribute 48, the result becomes that of FillObjectStateColumns;
        /// without that attribute it stays true.
        /// </summary>
        protected virtual bool FillBaseColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadBuildingMod cadBuildingMod, ValvaTrayMod valvaTrayMod, string prefix)
        {
            var result = false;
            var preparing = ((cadObjectMod != null) && (cadBuildingMod != null) && (valvaTrayMod != null) && (dataRow != null));

            
            if ((result = preparing))
            {
                SetValue(dataRow, cBuildingColumnName, prefix, cadBuildingMod.DisplayName);
                SetValue(dataRow, cBuildingIdColumnName, prefix, cadBuildingMod.Id);
                SetValue(dataRow, cStoreyColumnName, prefix, valvaTrayMod.DisplayName);
                SetValue(dataRow, cStoreyIdColumnName, prefix, valvaTrayMod.Id);
                SetValue(dataRow, cStoreyNoColumnName, prefix, valvaTrayMod.Number);
                SetValue(dataRow, cCadIdColumnName, prefix, cadObjectMod.CadId);
                SetValue(dataRow, cObjectIdColumnName, prefix, cadObjectMod.Id);
                SetValue(dataRow, cObjectKindColumnName, prefix, cadObjectMod.ObjectKind);
                SetValue(dataRow, cObjectKindIdColumnName, prefix, cadObjectMod.ObjectKindId);
                SetValue(dataRow, cDocuTextColumnName, prefix, cadObjectMod.DocuText);
                SetValue(dataRow, cNormColumnName, prefix, DB.Get().Norm.Name);
                SetValue(dataRow, cNormIdColumnName, prefix, DB.Get().Norm.Id);

                if (ObstatActive)
                {
                    var columnData = cadObjectMod.GetAttribute(48);
                    if (columnData != null)
                    {
                        result = FillObjectStateColumns(dataRow, prefix, columnData.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Value columns are added only after the attribute columns succeed, which here depends
        /// only on a non-null table.
        /// </summary>
        protected virtual bool AddDataColumns(DataTable dataTable, int objectKindId, string prefix)
        {
            var result = false;

            if (AddAttributeDataColumns(dataTable, objectKindId, prefix))
            {
                result = AddValueDataColumns(dataTable, objectKindId, prefix);
            }

            return result;
        }

        protected virtual bool FillDataColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable, DataRow dataRow)
        {
            var result = false;

            if (FillAttributeDataColumns(cadObjectMod, prefix, dataTable, dataRow))
            {
                result = FillValueDataColumns(cadObjectMod, prefix, dataTable, dataRow);
            }

            return result;
        }

        /// <summary>
        /// Adds one string column per attribute selection of the kind, except attribute 48, which
        /// FillBaseColumns passes to FillObjectStateColumns. A selection counts if it is Loaded or
        /// its id lies outside LanguageModes.UserRegion.
        /// </summary>
        protected bool AddAttributeDataColumns(DataTable dataTable, int objectKindId, string prefix)
        {
            var result = false;

            result = (dataTable != null);

            if (result)
            {
                foreach (var item in ObjectAttrSelBroker.ObjectAttrSels)
                {
                    if ((item.ObjectKindId == objectKindId) && (item.AttributeId != 48))
                    {
                        if (item.Loaded || !LanguageModes.UserRegion.IsInRange(item.AttributeId))
                        {
                            if(GetNeutralAttributeIdName(item.AttributeId, out string columnName)) {
                                AddColumn(dataTable, columnName, prefix, typeof(string));
                            }
                        }
                    }
                }
            }

            return result;
        }

        protected bool FillAttributeDataColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable, DataRow dataRow)
        {
            var result = false;
            var preparing = ((cadObjectMod != null) && (dataTable != null) && (dataRow != null));

            result = preparing;

            if (preparing)
            {
                foreach (var item in ObjectAttrSelBroker.ObjectAttrSels)
                {
                    // Unlike AddAttributeDataColumns, this loop does not check ObjectKindId, so
                    // every selected attribute the object has is written, with "none" passed as
                    // the default.
                    if ((item.AttributeId != 48) && cadObjectMod.HasAttribute(item.AttributeId))
                    {
                        if(GetNeutralAttributeIdName(item.AttributeId, out string columnName)) { 
                            SetValue(dataRow, columnName, prefix, cadObjectMod.GetAttributeValue(item.AttributeId, "none"));
                        }
                    }
                }
            }

            return result;
        }

        protected virtual bool AddValueDataColumns(DataTable dataTable, int objectKindId, string prefix)
        {
            var result = false;

            result = (dataTable != null);

            if (result)
            {
                // Column types come from GetTypeOfValueKind, while attribute columns are always
                // string.
                foreach (var item in ObjectValueSelBroker.ObjectValueSels)
                {
                    if (item.ObjectKindId == objectKindId)
                    {
                        if (item.Loaded || !LanguageModes.UserRegion.IsInRange(item.ValueKindId))
                        {
                            if(GetNeutralValueKindName(item.ValueKindId, out string columnName)) { 
                                AddColumn(dataTable, columnName, prefix, GetTypeOfValueKind(item.ValueKindId));
                            }
                        }
                    }
                }
            }
            return result;
        }

        protected virtual bool FillValueDataColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTableObject, DataRow dataRow)
        {
            var result = false;
            var preparing = (cadObjectMod != null) && (dataTableObject != null) && (dataRow != null);

            result = preparing;

            if (preparing)
            {
                foreach (var item in ObjectValueSelBroker.ObjectValueSels)
                {
                    // Only selections for the object's own kind that the object actually has are
                    // written; nothing is written for absent values.
                    if ((item.ObjectKindId == cadObjectMod.ObjectKindId) && cadObjectMod.HasValue(item.ValueKindId))
                    {
                        if (GetNeutralValueKindName(item.ValueKindId, out string NeutralVkName))
                        {
                            SetValue(dataRow, NeutralVkName, prefix, cadObjectMod.GetValue(item.ValueKindId, 0d));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Columns are added only when Sustainability exists and GetValues returns EPD data for the
        /// object. That is one link column plus, for each EPD value, a unit column and a data
        /// column typed double when FormatReal is set and string otherwise. Returns true for any
        /// non-null table and object, even if nothing was added.
        /// </summary>
        protected bool AddSustainabilityColumns(DataTable dataTable, CadObjectMod cadObjectMod, string prefix)
        {
            bool result = false;
            bool preparing = ((cadObjectMod != null) && (dataTable != null));

            result = preparing;

            Sustainability.EpdValueList epdValueList = default(Sustainability.EpdValueList);

            if (preparing)
            {
                if (Sustainability?.GetValues(cadObjectMod.EPD, cadObjectMod.EPDSource, out epdValueList) ?? false)
                {
                    AddColumn(dataTable, epdValueList.DataNameLink, prefix, typeof(string));

                    foreach (var epdValue in epdValueList)
                    {
                        AddColumn(dataTable, epdValue.DataName, prefix, epdValue.FormatReal ? typeof(double) : typeof(string));
                        AddColumn(dataTable, epdValue.DataNameUnit, prefix, typeof(string));
                    }
                }
            }

            return result;
        }

        protected bool FillSustainabilityColumns(CadObjectMod cadObjectMod, string prefix, DataTable dataTable, DataRow dataRow)
        {
            bool result = false;
            bool preparing = ((cadObjectMod != null) && (dataTable != null) && (dataRow != null));

            result = preparing;

            Sustainability.EpdValueList epdValueList = default(Sustainability.EpdValueList);

            if (preparing)
            {
                if (Sustainability?.GetValues(cadObjectMod.EPD, cadObjectMod.EPDSource, out epdValueList) ?? false)
                {
                    SetValue(dataRow, epdValueList.DataNameLink, prefix, epdValueList.Link);

                    foreach (var epdValue in epdValueList)
                    {
                        // An entry with a null Value leaves both its data cell and its unit cell
                        // unset. The cast follows FormatReal to match the column type chosen in
                        // AddSustainabilityColumns.
                        if (epdValue.Value != null)
                        {
                            if (epdValue.FormatReal)
                            {
                                SetValue(dataRow, epdValue.DataName, prefix, (double)epdValue.Value);
                            }
                            else
                            {
                                SetValue(dataRow, epdValue.DataName, prefix, (string)epdValue.Value);
                            }
                            SetValue(dataRow, epdValue.DataNameUnit, prefix, epdValue.UnitString);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Hooks for subclasses; the defaults add and fill nothing and only check for null.
        /// </summary>
        protected virtual bool AddExtraColumns(DataTable dataTable)
        {
            return (dataTable != null);
        }

        protected virtual bool FillExtraColumns(DataRow dataRow, CadObjectMod cadObjectMod)
        {
            return (dataRow != null) && (cadObjectMod != null);
        }

        /// <summary>
        /// Lists sub-objects in print order as "attribute 11, thickness cm", joined by "; ", and
        /// sums their value 109 thicknesses. If the object's own value 109 exceeds the sum, the
        /// difference is appended as a translated extra entry. Example: sub-objects of 17.5 and 2.5
        /// on an object of 24 give "A 17.5 cm; B 2.5 cm; &lt;text&gt; 4.0 cm" and a total of 20.
        /// Returns false, with null text and 0, when there are no sub-objects.
        /// </summary>
        protected bool GetTotalMaterialInfo(CadObjectMod cadObjectMod, out string totalMaterialInfo, out double totalThicknessInCm)
        {
            totalMaterialInfo = null;
            totalThicknessInCm = 0;

            if ((cadObjectMod != null) && (cadObjectMod.SubObjects != null))
            {
                StringBuilder totalMaterialInfoBuilder = null;

                foreach (var kvp in cadObjectMod.SubObjects.SortForPrint())
                {
                    var subObject = kvp.Value;

                    if (totalMaterialInfoBuilder != null)
                    {
                        totalMaterialInfoBuilder.Append("; ");
                    }
                    else
                    {
                        totalMaterialInfoBuilder = new StringBuilder();
                    }

                    var thicknessInCm = subObject.GetValue(109, 100d, 2);
                    totalThicknessInCm += thicknessInCm;

                    // Each thickness is printed with one decimal via "F1", while the summed total
                    // keeps full precision.
                    totalMaterialInfoBuilder.AppendFormat("{0} {1} cm", subObject.GetAttributeValue(11, "none"), thicknessInCm.ToString("F1"));
                }

                if (totalMaterialInfoBuilder != null)
                {
                    var wallThicknessInCm = cadObjectMod.GetValue(109, 100d, 2);
                    if (totalThicknessInCm < wallThicknessInCm)
                    {
                        totalMaterialInfoBuilder.AppendFormat("; {0} {1} cm", TrtMsg.TranslateText("AR#5236#Hohlraum"), (wallThicknessInCm - totalThicknessInCm).ToString("F1"));
                    }

                    totalMaterialInfo = totalMaterialInfoBuilder.ToString();
                }
            }

            return totalMaterialInfo != null;
        }

        protected bool AddTotalMaterialInfoColumns(DataTable dataTable)
        {
            if (dataTable != null)
            {
                AddColumn(dataTable, cTotalMaterialInfoColumnName, typeof(string));
                AddColumn(dataTable, cTotalThicknessInCmColumnName, typeof(double));

                return true;
            }

            return false;
        }

        /// <summary>
        /// When the object has no sub-objects, both columns stay unset and false is returned.
        /// </summary>
        protected bool FillTotalMaterialInfoColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
        {
            if (GetTotalMaterialInfo(cadObjectMod, out var totalMaterialInfo, out var totalThicknessInCm))
            {
                SetValue(dataRow, cTotalMaterialInfoColumnName, totalMaterialInfo);
                SetValue(dataRow, cTotalThicknessInCmColumnName, totalThicknessInCm);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Candidates are the listed names combined with each generation prefix whose column exists
        /// with string type. Each row removes the candidates that hold a non-empty string (a DBNull
        /// cell counts as empty), and the scan stops once none are left. The remaining candidates
        /// are deleted. Example: if no row has an item_number under any generation prefix, those
        /// columns go. Related-object columns use kind-name prefixes that are not in
        /// GenerationPrefixList, so they are never checked.
        /// </summary>
        protected void DeleteEmptyAttributeColumns(DataTable dataTable)
        {
            if ((dataTable != null) && (dataTable.Columns.Count > 0) && (EmptyAttributeDeletionList.Count > 0))
            {
                var columnList = new List<string>();

                foreach (var softName in EmptyAttributeDeletionList)
                {
                    foreach (var prefix in GenerationPrefixList)
                    {
                        if (GetColumnName(softName, prefix, out var columnName) && dataTable.Columns.Contains(columnName) && (dataTable.Columns[columnName].DataType == typeof(string)))
                        {
                            columnList.Add(columnName);
                        }
                    }
                }

                // removeList is needed because columnList cannot change while it is being
                // enumerated.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    var removeList = new List<string>();

                    foreach (var columnName in columnList)
                    {
                        if (!string.IsNullOrEmpty(dataRow[columnName] as string))
                        {
                            removeList.Add(columnName);
                        }
                    }

                    foreach (var columnName in removeList)
                    {
                        columnList.Remove(columnName);
                    }

                    if (columnList.Count == 0)
                    {
                        break;
                    }
                }

                foreach (var columnName in columnList)
                {
                    dataTable.Columns.Remove(columnName);
                }
            }
        }

        /// <summary>
        /// Same scheme for double columns: any non-DBNull cell, including 0, keeps the column.
        /// Example: floor_area_ratio survives if a single row holds 0.0, and is removed when all
        /// rows left it unset.
        /// </summary>
        protected void DeleteEmptyValueColumns(DataTable dataTable)
        {
            if ((dataTable != null) && (dataTable.Columns.Count > 0) && (EmptyValueDeletionList.Count > 0))
            {
                var columnList = new List<string>();

                foreach (var softName in EmptyValueDeletionList)
                {
                    foreach (var prefix in GenerationPrefixList)
                    {
                        if (GetColumnName(softName, prefix, out var columnName) && dataTable.Columns.Contains(columnName) && (dataTable.Columns[columnName].DataType == typeof(double)))
                        {
                            columnList.Add(columnName);
                        }
                    }
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    var removeList = new List<string>();

                    foreach (var columnName in columnList)
                    {
                        if (dataRow[columnName] != DBNull.Value)
                        {
                            removeList.Add(columnName);
                        }
                    }

                    foreach (var columnName in removeList)
                    {
                        columnList.Remove(columnName);
                    }

                    if (columnList.Count == 0)
                    {
                        break;
                    }
                }

                foreach (var columnName in columnList)
                {
                    dataTable.Columns.Remove(columnName);
                }
            }
        }
        #endregion
    }
}
