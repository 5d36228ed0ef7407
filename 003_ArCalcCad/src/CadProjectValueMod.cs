/*
 * Holds one numeric value of a value kind for a project. The kind is stored as a CadValueKindMod,
 * and ValueKindId reads and writes it through CadValueKindBroker. Only ValueKindId and Value carry
 * the export/import attribute. WriteToDB updates or inserts the single row for this project and
 * kind, and falls back to the current project when ProjectId is not set.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Xml;
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace ArCalcCad
{
    public class CadProjectValueMod : CadModBase
    {
        public int ProjectId { get; set; }
        [XmlExportImport]
        public int ValueKindId
        {
            // Reads 0 when no kind is attached.
            get => ValueKind?.Id ?? 0;
            // Setting the id stores whatever object the broker returns for it, not the number
            // itself.
            set => ValueKind = CadValueKindBroker.GetValueKindById(value);
        }
        public string ValueKindName => ValueKind?.Name ?? string.Empty;
        public CadValueKindMod ValueKind { get; set; }
        [XmlExportImport]
        public double Value { get; set; }

        /// <summary>
        /// Shows the kind's name, or an empty string when no kind is attached.
        /// </summary>
        public override string ToString() => ValueKindName;
        public CadProjectValueMod()
        {
            ProjectId = 0;
            ValueKind = null;
            Value = 0;
        }
        public CadProjectValueMod(int projectId, int valueKindId, double value)
        {
            ProjectId = projectId;
            ValueKind = CadValueKindBroker.GetValueKindById(valueKindId);
            Value = value;
        }
        public CadProjectValueMod(DataObjectCadProjectValue doValue)
        {
            ProjectId = doValue.ProjectId.Value;
            ValueKind = CadValueKindBroker.GetValueKindById(doValue.ValueKindId.Value);
            Value = doValue.Value.Value;
        }
        /// <summary>
        /// Returns true only when the base copy succeeds and the source is also a
        /// CadProjectValueMod; if the base part copies but the type differs, the result is false.
        /// </summary>
        public override bool CopyFrom(CadModBase o)
        {
            if (base.CopyFrom(o))
            {
                if (o is CadProjectValueMod mod)
                {
                    ProjectId = mod.ProjectId;
                    // The same ValueKind instance is shared with the source, not duplicated.
                    ValueKind = mod.ValueKind;
                    Value = mod.Value;

                    return true;
                }
            }
            return false;
        }
        public void WriteToDB()
        {
            // A ProjectId of zero or less falls back to the current project. For example,
            // ProjectId 0 with current project 12 writes under 12, and ProjectId itself stays 0.
            // If both are zero or less, nothing is written and no error is raised.
            int projectId = ProjectId > 0 ? ProjectId : CadVariantBroker.ProjectId;
            if (projectId > 0)
            {
                DataCollectionCadProjectValue coll = arDotNet.Provider.Cad.DB.Get().NewDataCollectionCadProjectValue();
                coll.Select(projectId, ValueKindId);
                var t = arDotNet.Provider.Cad.DB.Get().NewTransaction();
                try
                {
                    t.Start();
                    DataObjectCadProjectValue projectValue = null;
                    // Only the first matching row is updated; with no match, a new row is created
                    // with the resolved project id and the kind id.
                    if (coll.Count > 0)
                    {
                        projectValue = coll[0];
                    }
                    else
                    {
                        projectValue = new DataObjectCadProjectValue(coll);
                        projectValue.ProjectId.Value = projectId;
                        projectValue.ValueKindId.Value = ValueKindId;
                    }
                    projectValue.Value.Value = Value;
                    projectValue.Save(t);
                    t.Commit();
                }
                catch (System.Exception)
                {
                    if (t.Active)
                        t.Cancel();
                    throw;
                }
            }
        }
    }


}
