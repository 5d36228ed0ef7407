/*
 * Imports lines tagged "RULE", the tag DataExportCostAssigns writes, and merges them into each
 * loaded cost element's assignments. ReadLine turns one line into a CostAssignMod and appends it
 * to CostAssignList, choosing the field layout from the version that Import stores. Import then
 * pairs existing and imported assignments per element using ever looser criteria. Unpaired
 * existing ones are deleted, paired ones that differ are updated, and unpaired imported ones are
 * inserted, with each outcome counted in CountDel, CountChg, CountKeep or CountNew.
 */
using ArCalcCad;
using CutilDotNet.Translation;
using System.Collections.Generic;

namespace ArCalcCost
{
    public class DataImportCostAssigns : DataImportBase
    {
        /// <summary>
        /// Format version of the data being imported. Import sets it and ReadLine compares it, so
        /// it must be assigned before any line is read.
        /// </summary>
        private double version;

        public List<CostAssignMod> CostAssignList { get; set; }

        public DataImportCostAssigns() : base(TrtMsg.Get(TrtMsg.Group.STAMMREGEL, 71, "Regeln"), "RULE", false)
        {
            CostAssignList = new List<CostAssignMod>();
        }

        /// <summary>
        /// Imported assignments whose CostName matches no loaded element are neither inserted nor
        /// counted.
        /// </summary>
        public override void Import(DataImport dataImport)
        {
            List<string> costNames = new List<string>();
            version = dataImport.Version;
            base.Import(dataImport);
            foreach (CostAssignMod costAssignImported in CostAssignList)
            {
                if (costNames.IndexOf(costAssignImported.CostName) == -1)
                {
                    costNames.Add(costAssignImported.CostName);
                }
            }
            foreach (CostElementMod costElement in CostElementBroker.CostElements.Values)
            {
                if (costElement != null)
                {
                    List<CostAssignMod> delete = new List<CostAssignMod>();
                    List<CostAssignMod> update = new List<CostAssignMod>();
                    List<CostAssignMod> insert = new List<CostAssignMod>();
                    ImportRelationList relations = new ImportRelationList();
                    // Runs seven passes, each dropping one more criterion from the end of the
                    // check list. Pass 0 needs Prio, CraftId, Conditions, Formula, ValueKindId and
                    // ObjectKindId all equal, pass 1 ignores ObjectKindId, and so on until pass 5
                    // needs only Prio and pass 6 pairs any leftovers. For an existing rule that
                    // differs from an imported one only in Formula, passes 0 to 2 fail and pass 3
                    // pairs them, so close matches are made before loose ones.
                    for (int i = 0; i <= 6; i++)
                    {
                        foreach (CostAssignMod costAssign in costElement.CostAssigns.Values)
                        {
                            // Existing rules already paired are skipped, and the check below skips
                            // imported rules already paired, so each rule appears in at most one
                            // pair. Within a pass, existing rules that come earlier in CostAssigns
                            // get first pick of the imported list, taken in list order.
                            if (!relations.IsRelating(costAssign))
                            {
                                foreach (CostAssignMod costAssignImported in CostAssignList)
                                {
                                    if (costAssignImported.CostName == costElement.Name && !relations.IsRelated(costAssignImported))
                                    {
                                        bool match = true;
                                        if ((i < 6) && match)
                                        {
                                            match = costAssignImported.Prio == costAssign.Prio;
                                        }
                                        if ((i < 5) && match)
                                        {
                                            match = costAssignImported.CraftId == costAssign.CraftId;
                                        }
                                        if ((i < 4) && match)
                                        {
                                            match = costAssignImported.Conditions == costAssign.Conditions;
                                        }
                                        if ((i < 3) && match)
                                        {
                                            match = costAssignImported.Formula == costAssign.Formula;
                                        }
                                        if ((i < 2) && match)
                                        {
                                            match = costAssignImported.ValueKindId == costAssign.ValueKindId;
                                        }
                                        if ((i < 1) && match)
                                        {
                                            match = costAssignImported.ObjectKindId == costAssign.ObjectKindId;
                                        }
                                        if (match)
                                        {
                                            // Records the pair and leaves the inner loop, so one
                                            // existing rule pairs with at most one imported rule
                                            // in the same pass.
                                            relations.Add(new ImportRelation(costAssign, costAssignImported));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Existing rules still unpaired after all passes are deleted.
                    foreach (CostAssignMod costAssign in costElement.CostAssigns.Values)
                    {
                        if (!relations.IsRelating(costAssign))
                        {
                            delete.Add(costAssign);
                        }
                    }
                    // A pair counts as changed if any of seven fields differs, including TypeId,
                    // which the matching passes never compare. The imported values are then copied
                    // onto the existing object, and that object is passed to UpdateCostAssign.
                    foreach (ImportRelation relation in relations)
                    {
                        if ((relation.CostAssign.ObjectKindId != relation.CostAssignImported.ObjectKindId) ||
                            (relation.CostAssign.ValueKindId != relation.CostAssignImported.ValueKindId) ||
                            (relation.CostAssign.Formula != relation.CostAssignImported.Formula) ||
                            (relation.CostAssign.Conditions != relation.CostAssignImported.Conditions) ||
                            (relation.CostAssign.TypeId != relation.CostAssignImported.TypeId) ||
                            (relation.CostAssign.CraftId != relation.CostAssignImported.CraftId) ||
                            (relation.CostAssign.Prio != relation.CostAssignImported.Prio))
                        {
                            relation.CostAssign.ObjectKindId = relation.CostAssignImported.ObjectKindId;
                            relation.CostAssign.ObjectKind = relation.CostAssignImported.ObjectKind;
                            relation.CostAssign.ValueKindId = relation.CostAssignImported.ValueKindId;
                            relation.CostAssign.ValueKind = relation.CostAssignImported.ValueKind;
                            relation.CostAssign.Formula = relation.CostAssignImported.Formula;
                            relation.CostAssign.Conditions = relation.CostAssignImported.Conditions;
                            relation.CostAssign.TypeId = relation.CostAssignImported.TypeId;
                            relation.CostAssign.CraftId = relation.CostAssignImported.CraftId;
                            relation.CostAssign.Prio = relation.CostAssignImported.Prio;
                            update.Add(relation.CostAssign);
                        }
                        else
                        {
                            CountKeep++;
                        }
                    }
                    foreach (CostAssignMod costAssignImported in CostAssignList)
                    {
                        if (costAssignImported.CostName == costElement.Name && !relations.IsRelated(costAssignImported))
                        {
                            insert.Add(costAssignImported);
                        }
                    }
                    // Changes are collected first and applied only after every loop over
                    // CostAssigns has finished, in the order delete, update, insert.
                    foreach (CostAssignMod costAssign in delete)
                    {
                        costElement.DeleteCostAssigns(costAssign);
                        CountDel++;
                    }
                    foreach (CostAssignMod costAssign in update)
                    {
                        costElement.UpdateCostAssign(costAssign);
                        CountChg++;
                    }
                    foreach (CostAssignMod costAssignImported in insert)
                    {
                        costElement.InsertCostAssign(costAssignImported);
                        CountNew++;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the fields in a fixed order: name, object kind id and text, value kind id and
        /// text, formula, one skipped string, conditions, another skipped string, then type id.
        /// Data older than version 27.079 has one more skipped string followed by the priority, and
        /// CraftId stays 0. Newer data has the priority followed by CraftId.
        /// </summary>
        protected override void ReadLine(DataImport.Line line)
        {
            int prio = 0;
            int craftId = 0;
            string costName = line.ReadString();
            int objectKindId = line.ReadInt();
            string objectKind = line.ReadString();
            int valueKindId = line.ReadInt();
            string valueKind = line.ReadString();
            string formula = line.ReadString();
            line.ReadString();
            string conditions = line.ReadString();
            line.ReadString();
            int typeId = line.ReadInt();
            if (version < 27.079)
            {
                line.ReadString();
                prio = line.ReadInt();
            }
            else
            {
                prio = line.ReadInt();
                craftId = line.ReadInt();
            }
            // HasError is checked only after all fields are read, so a line with any bad field is
            // dropped whole and never added to CostAssignList.
            if (!line.HasError)
            {
                CostAssignMod costAssign = new CostAssignMod(0)
                {
                    CostName = costName,
                    ObjectKindId = objectKindId,
                    ObjectKind = objectKind,
                    ValueKindId = valueKindId,
                    ValueKind = valueKind,
                    Formula = formula,
                    Conditions = conditions,
                    TypeId = typeId,
                    CraftId = craftId,
                    Prio = prio
                };
                CostAssignList.Add(costAssign);
            }
        }

        /// <summary>
        /// One pairing of an existing assignment with the imported assignment it was matched to.
        /// </summary>
        internal class ImportRelation
        {
            internal ImportRelation(CostAssignMod costAssign, CostAssignMod costAssignImported)
            {
                CostAssign = costAssign;
                CostAssignImported = costAssignImported;
            }

            internal CostAssignMod CostAssign { get; }

            internal CostAssignMod CostAssignImported { get; }
        }

        /// <summary>
        /// Linear searches over the pairs: IsRelating looks at the existing side and IsRelated at
        /// the imported side.
        /// </summary>
        internal class ImportRelationList : List<ImportRelation>
        {
            internal bool IsRelating(CostAssignMod costAssign)
            {
                foreach (ImportRelation relation in this)
                {
                    if (relation.CostAssign == costAssign)
                    {
                        return true;
                    }
                }
                return false;
            }

            internal bool IsRelated(CostAssignMod costAssignImported)
            {
                foreach (ImportRelation relation in this)
                {
                    if (relation.CostAssignImported == costAssignImported)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
