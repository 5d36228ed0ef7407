/*
 * Exports the attribute trees of CAD objects as rows, one per tree node, with a translated
 * TypeName column. The report name decides which object kinds are listed; the generic report and
 * the public copy method take them from another ObjectInformationList. A comma-separated filter
 * passed to the constructor limits which tree types are exported. Each node is written before its
 * children, and children are visited only below a node whose row was added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    public class ExportObjectPropertyDataTable : ExportObjectDataTable
    {
        protected const string cTypeNameColumnName = "TypeName";

        /// <summary>
        /// Set once by the constructor from the comma-separated report property, so it is never
        /// null after construction.
        /// </summary>
        protected List<string> PropTypeFilter { get; private set; }
        
        public ExportObjectPropertyDataTable(string reportName, string reportProp) : base(reportName)
        {
            this.DataTableName = "property";
            // The filter is built here in both constructors, before any rows are produced.
            SetPropTypeFilter(reportProp);
        }

        public ExportObjectPropertyDataTable(string reportName, string reportData, string reportProp) : base(reportName, reportData)
        {
            this.DataTableName = "property";
            SetPropTypeFilter(reportProp);
        }

        public override void Initialize()
        {
            base.Initialize();

            switch (ReportName)
            {
                case "ObjectProperty":
                case "ObjectPropertyRoom":
                case "generic::property":
                    Initialized = true;
                    break;

                // Other report names count as initialized only if ObjectInformation entries were
                // already added, for example through the public GenerateObjectInformationList
                // copy.
                default:
                    Initialized = this.ObjectInformationList.Count > 0;
                    break;
            }
        }

        protected override bool InitializeObjectInformationList()
        {
            switch (ReportName)
            {
                case "ObjectProperty":
                    // Lists every object kind returned by GetObjectKindList(true, false), each
                    // related to kind 25. OPTIONAL here means the relation is included but not
                    // required.
                    GenerateObjectInformationList(ObjectInformation.eRequirement.OPTIONAL, 25);
                    break;

                case "ObjectPropertyRoom":
                    // Same kinds as ObjectProperty, but with the kind-25 relation REQUIRED.
                    GenerateObjectInformationList(ObjectInformation.eRequirement.REQUIRED, 25);
                    break;

                case "generic::property":
                    if (this.GenericReportData != null)
                    {
                        GenerateObjectInformationList(this.GenericReportData.ObjectInformationList);
                    }
                    break;
            }

            return ObjectInformationList.Count > 0;
        }

        /// <summary>
        /// Returns false for the listed reports, so copying from another list then adds only the
        /// main object kinds, not separate entries for parent, grandparent, great-grandparent or
        /// related kinds.
        /// </summary>
        private bool CheckGenerateRelatedAndHierarchy()
        {
            switch (ReportName)
            {
                case "Einrichtung":
                case "EinrichtungSonst":
                case "ObjectProperty":
                case "ObjectPropertyRoom":
                case "generic::property":
                return false;
            }

            return true;
        }

        public void GenerateObjectInformationList(ExportObjectDataTable exportObjectDataTable)
        {
            // Copying from this table itself is excluded, because it would read from and append to
            // the same list.
            if (exportObjectDataTable != null && exportObjectDataTable != this)
            {
                GenerateObjectInformationList(exportObjectDataTable.ObjectInformationList);
            }
        }

        private void GenerateObjectInformationList(ObjectInformation.eRequirement relationRequirement = ObjectInformation.eRequirement.OPTIONAL, int relatedObjectKindId = 0)
        {
            foreach (CadObjectKindMod objectKindMod in CadObjectKindBroker.GetObjectKindList(true, false))
            {
                this.ObjectInformationList.Add(GenerateObjectInformation(objectKindMod.Id, relationRequirement, relatedObjectKindId));
            }
        }

        /// <summary>
        /// Copies each entry as a fresh ObjectInformation with its relation settings. When
        /// CheckGenerateRelatedAndHierarchy allows it, each non-zero ancestor or related kind also
        /// becomes an entry of its own. Example: an entry for kind 51 with parent kind 11 adds
        /// entries for 51 and 11. Duplicate kinds are not merged.
        /// </summary>
        private void GenerateObjectInformationList(ObjectInformationList objectInformationList)
        {
            foreach (ObjectInformation info in objectInformationList)
            {
                if (info.ObjectKindId != 0)
                {
                    this.ObjectInformationList.Add(GenerateObjectInformation(info.ObjectKindId, info.RelationRequirement, info.Related.ObjectKindId));
                }

                if (CheckGenerateRelatedAndHierarchy())
                {
                    if (info.Parent.ObjectKindId != 0)
                    {
                        this.ObjectInformationList.Add(GenerateObjectInformation(info.Parent.ObjectKindId));
                    }

                    if (info.GrandParent.ObjectKindId != 0)
                    {
                        this.ObjectInformationList.Add(GenerateObjectInformation(info.GrandParent.ObjectKindId));
                    }

                    if (info.GreatGrandParent.ObjectKindId != 0)
                    {
                        this.ObjectInformationList.Add(GenerateObjectInformation(info.GreatGrandParent.ObjectKindId));
                    }

                    if (info.Related.ObjectKindId != 0)
                    {
                        this.ObjectInformationList.Add(GenerateObjectInformation(info.Related.ObjectKindId));
                    }
                }
            }
        }

        /// <summary>
        /// Related.Include is false only for FORBIDDEN, so OPTIONAL and REQUIRED both include the
        /// related object.
        /// </summary>
        private ObjectInformation GenerateObjectInformation(int objectKindId, ObjectInformation.eRequirement relationRequirement = ObjectInformation.eRequirement.OPTIONAL, int relatedObjectKindId = 0)
        {
            ObjectInformation objectInformation = new ObjectInformation(objectKindId);

            objectInformation.Related.Include = relationRequirement != ObjectInformation.eRequirement.FORBIDDEN;
            objectInformation.RelationRequirement = relationRequirement;
            objectInformation.Related.ObjectKindId = relatedObjectKindId;

            return objectInformation;
        }

        private void SetPropTypeFilter(string reportProp)
        {
            // A null, empty or "none" property gives an empty filter.
            if (string.IsNullOrEmpty(reportProp) || reportProp == "none")
            {
                this.PropTypeFilter = new List<string>();
            }
            else
            {
                // Example: "calc,ifc" gives ["calc", "ifc"]. Parts are not trimmed, so "calc, ifc"
                // yields " ifc", which matches no type.
                this.PropTypeFilter = new List<string>(reportProp.Split(new char[] { ',' }));
            }
        }

        /// <summary>
        /// The calculated attribute tree is walked only when the filter names "calc". The ordinary
        /// AttrTree is always walked, with each node checked against the filter in
        /// AttrTreeToDataTable.
        /// </summary>
        protected override void ObjectToDataTable(CadObjectMod cadObjectMod, ref DataTable dataTable)
        {
            if (PropTypeFilter == null || PropTypeFilter.Contains("calc"))
            {
                foreach (CadObjectAttrTreeMod attrTreeMod in cadObjectMod.CalcAttrTree.Children)
                {
                    AttrTreeToDataTable(cadObjectMod, attrTreeMod, ref dataTable);
                }
            }

            foreach (CadObjectAttrTreeMod attrTreeMod in cadObjectMod.AttrTree.Children)
            {
                AttrTreeToDataTable(cadObjectMod, attrTreeMod, ref dataTable);
            }
        }

        /// <summary>
        /// Depth-first recursion: a node passing the filter gets a row, which is added before its
        /// children are visited. Children are reached only through a parent that passed the filter
        /// and whose row was filled, so a filtered-out node hides its whole subtree.
        /// </summary>
        private void AttrTreeToDataTable(CadObjectMod cadObjectMod, CadObjectAttrTreeMod attrTreeMod, ref DataTable dataTable)
        {
            string neutralTypeName = attrTreeMod.Type;

            if (PropTypeFilter == null || PropTypeFilter.Contains(neutralTypeName))
            {
                DataRow dataRow;

                if (GetDataRow(dataTable, cadObjectMod, out dataRow) && FillPropertyColumns(dataRow, attrTreeMod, DefaultPrefix))
                {
                    // Known neutral type names are replaced by translated display names; any other
                    // type is written unchanged. The filter check above has already used the
                    // neutral name.
                    if (neutralTypeName == "calc")
                    {
                        neutralTypeName = TrtMsg.Get(TrtMsg.Group.PROJECT, 105, "Werte und Attribute");
                    }
                    else if (neutralTypeName == "ifc")
                    {
                        neutralTypeName = TrtMsg.Get(TrtMsg.Group.VARIANT, 1095, "IFC");
                    }
                    else if (neutralTypeName == "cpixml")
                    {
                        neutralTypeName = TrtMsg.Get(TrtMsg.Group.VARIANT, 11612, "CPIXML");
                    }
                    else if (neutralTypeName == "free")
                    {
                        neutralTypeName = TrtMsg.Get(TrtMsg.Group.VARIANT, 11853, "Freie Attribute");
                    }
                    else if (neutralTypeName == "dbdbim")
                    {
                        neutralTypeName = TrtMsg.Get(TrtMsg.Group.VARIANT, 11822, "BELNORO-BIM");
                    }
                    else if (neutralTypeName == "dxf")
                    {
                        neutralTypeName = TrtMsg.Get(TrtMsg.Group.VARIANT, 4999, "DXF");
                    }

                    SetValue(dataRow, cTypeNameColumnName, neutralTypeName);

                    dataTable.Rows.Add(dataRow);

                    foreach (CadObjectAttrTreeMod subAttrTreeMod in attrTreeMod.Children)
                    {
                        AttrTreeToDataTable(cadObjectMod, subAttrTreeMod, ref dataTable);
                    }
                }
            }
        }

        protected override bool AddDataColumns(DataTable dataTable, int objectKindId, string prefix)
        {
            // TypeName is added without the prefix, so it keeps the same name whatever prefix is
            // passed in.
            AddColumn(dataTable, cTypeNameColumnName, typeof(String));

            return AddPropertyColumns(dataTable, typeof(CadObjectAttrTreeMod), prefix);
        }
    }
}
