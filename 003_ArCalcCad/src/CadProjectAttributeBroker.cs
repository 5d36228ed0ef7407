/*
 * Keeps the attribute values stored for a CAD project: CadProjectAttributeMod is one attribute and
 * its string value, resolved to its attribute through CadAttributeIdBroker, and
 * CadProjectAttributeBroker holds those of the current variant's project. Rows are read into the
 * broker's list, written back one by one or as a batch in a single transaction, deleted per
 * project and attribute, and exported to XML. Every write or delete that fails cancels its
 * transaction if still active and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using arDotNet.Provider.Cad;
using CutilDotNet.Xml;
using DbInterfaceDotNet;

namespace ArCalcCad
{
    public class CadProjectAttributeMod : CadModBase
    {
        /// <summary>
        /// The setter, also used by XML import, resolves the id through CadAttributeIdBroker; an
        /// unknown id leaves AttributeIdMod null, and the getter then reads 0.
        /// </summary>
        [XmlExportImport] public int AttributeId
        {
            get { return AttributeIdMod?.Id ?? 0; }
            set { AttributeIdMod = CadAttributeIdBroker.GetAttributeIdById(value); }
        }
        public CadAttributeIdMod AttributeIdMod { get; set; }
        [XmlExportImport] public string Value { get; set; }
        public int ProjectId { get; set; }
        public string AttributeName { get { return AttributeIdMod?.Name ?? string.Empty; } }

        public CadProjectAttributeMod()
        {
            ProjectId = 0;
            AttributeIdMod = null;
            Value = string.Empty;
        }

        public CadProjectAttributeMod(int projectId, int attributeId, string value)
        {
            ProjectId = projectId;
            AttributeIdMod = CadAttributeIdBroker.GetAttributeIdById(attributeId);
            Value = value;
        }

        public CadProjectAttributeMod(DataObjectCadProjectAttribute doAttribute)
        {
            ProjectId = doAttribute.ProjectId.Value;
            AttributeIdMod = CadAttributeIdBroker.GetAttributeIdById(doAttribute.AttributeId.Value);
            Value = doAttribute.Value.Value;
        }

        public override bool CopyFrom(CadModBase o)
        {
            // Copies only when the base copy succeeds and the source is also a project attribute;
            // otherwise returns false.
            if (base.CopyFrom(o))
            {
                if (o is CadProjectAttributeMod mod)
                {
                    ProjectId = mod.ProjectId;
                    AttributeIdMod = mod.AttributeIdMod;
                    Value = mod.Value;
                    return true;
                }
            }

            return false;
        }

        public void WriteToDB()
        {
            // A ProjectId of 0 or less falls back to the current variant's project; when that too
            // is not above 0, nothing is written.
            int id = ProjectId > 0 ? ProjectId : CadVariantBroker.ProjectId;
            if (id > 0)
            {
                DataCollectionCadProjectAttribute dc_attributes = DB.Get().NewDataCollectionCadProjectAttribute();
                dc_attributes.Select(id, AttributeId);
                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();

                    DataObjectCadProjectAttribute dataAttribute = null;
                    // Updates the first existing row for this project and attribute, or else
                    // creates one with both keys set; the value is then saved and committed.
                    if (dc_attributes.Count > 0)
                    {
                        dataAttribute = dc_attributes[0];
                    }
                    else
                    {
                        dataAttribute = new DataObjectCadProjectAttribute(dc_attributes);
                        dataAttribute.ProjectId.Value = id;
                        dataAttribute.AttributeId.Value = AttributeId;
                    }

                    dataAttribute.Value.Value = Value;
                    dataAttribute.Save(transaction);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }

                    throw;
                }
            }
        }
    }

    public static class CadProjectAttributeBroker
    {
        /// <summary>
        /// Filled by ReadAttributes for the current variant's project only.
        /// </summary>
        public static List<CadProjectAttributeMod> Attributes { get; private set; } = new List<CadProjectAttributeMod>();

        public static void ReadAttributes()
        {
            // Cleared in place, so the list stays empty when no project is loaded.
            Attributes.Clear();

            if (CadVariantBroker.ProjectId > 0)
            {
                DataCollectionCadProjectAttribute dc_attributes = DB.Get().NewDataCollectionCadProjectAttribute();
                dc_attributes.Select(CadVariantBroker.ProjectId);

                foreach (DataObjectCadProjectAttribute dataAttribute in dc_attributes)
                {
                    Attributes.Add(new CadProjectAttributeMod(dataAttribute));
                }
            }
        }

        public static CadProjectAttributeMod GetAttribute(int attributeId)
        {
            // Returns the first attribute with that id, or null.
            return Attributes.Find(o => o.AttributeId == attributeId);
        }

        public static void WriteToDB(List<CadProjectAttributeMod> attributeModList)
        {
            if (attributeModList == null || attributeModList.Count == 0)
            {
                return;
            }

            // Unlike the single-item write, a ProjectId here is used as it stands, with no
            // fallback to the current project; the ids are gathered so one select fetches the rows
            // of every project in the list.
            List<int> projectIds = new List<int>();
            foreach (var mod in attributeModList)
            {
                projectIds.Add(mod.ProjectId);
            }

            var dc_attributes = DB.Get().NewDataCollectionCadProjectAttribute();
            dc_attributes.Select(projectIds);

            // All items share one transaction, so a failure on any of them cancels the whole
            // batch.
            Transaction transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                foreach (CadProjectAttributeMod mod in attributeModList)
                {
                    var dataAttribute = dc_attributes.Find(mod.ProjectId, mod.AttributeId);
                    if (dataAttribute == null)
                    {
                        dataAttribute = new DataObjectCadProjectAttribute(dc_attributes);
                        dataAttribute.ProjectId.Value = mod.ProjectId;
                        dataAttribute.AttributeId.Value = mod.AttributeId;
                    }

                    dataAttribute.Value.Value = mod.Value;
                    dataAttribute.Save(transaction);
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        public static void RemoveFromDb(int projectId, int attributeId)
        {
            DataCollectionCadProjectAttribute dc_attributes = DB.Get().NewDataCollectionCadProjectAttribute();
            dc_attributes.Select(projectId, attributeId);

            // A transaction is opened only when there is something to delete.
            if (dc_attributes.Count > 0)
            {
                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();
                    dc_attributes.Delete(transaction);
                    transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }

                    throw;
                }
            }
        }

        public static void Export(XmlExportNorm export)
        {
            // Each attribute is added to the export with null as the second argument.
            Attributes.ForEach(o => export.Add(o, null));
        }
    }
}
