/*
 * Imports substitute-material groups and their synonyms from "MAT" lines. ReadLine only collects
 * each line into a SubstItem holding an attribute id, a group value and its materials. Import then
 * matches every SubstItem to an existing group of CadSubstValueBroker or creates one, and adds
 * missing materials as synonyms. With deleteExisting set, groups and synonyms absent from the file
 * are deleted afterwards, and a final pass adds materials freed by those deletions. The counters
 * record new groups, kept groups, synonym changes and deleted groups.
 */
using System.Collections.Generic;
using CutilDotNet.Translation;

namespace ArCalcCad
{
    public class DataImportMaterial : DataImportBase
    {
        /// <summary>
        /// One material of a line. CadSubstValue stays null until Import resolves it to a synonym,
        /// and it remains null when the material is already in use elsewhere.
        /// </summary>
        internal class Item
        {
            internal string Material { get; }
            internal CadSubstValueMod CadSubstValue { get; set; }

            internal Item(string material) {
                Material = material;
                CadSubstValue = null;
            }
        }
        internal class SubstItem
        {
            internal int AttributeId { get; }
            internal string SubstMaterial { get; }
            internal List<Item> Items { get; }
            internal CadSubstValueMod CadSubstValue { get; set; }

            internal SubstItem(int attributeId, string substMaterial) {
                AttributeId = attributeId;
                SubstMaterial = substMaterial;
                Items = new List<Item>();
                CadSubstValue = null;
            }
            /// <summary>
            /// Compares by reference and finds the item that was resolved to this exact synonym
            /// object; items that are still null never match a synonym.
            /// </summary>
            internal Item FindItem(CadSubstValueMod cadSubstValue) {
                foreach (Item item in Items) {
                    if (item.CadSubstValue == cadSubstValue) {
                        return item;
                    }
                }
                return null;
            }
        }
        private List<SubstItem> SubstItems { get; } = new List<SubstItem>();

        public DataImportMaterial(bool deleteExisting) : base(TrtMsg.Get(TrtMsg.Group.Compose, 118, "Material/Synonyme"), "MAT", deleteExisting) { }

        /// <summary>
        /// Matches by reference against the group object that Import assigned to each SubstItem.
        /// </summary>
        private SubstItem FindSubstItem(CadSubstValueMod cadSubstValue) {
            foreach (SubstItem substItem in SubstItems) {
                if (substItem.CadSubstValue == cadSubstValue) {
                    return substItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches every group and every synonym regardless of attribute id, using an exact,
        /// case-sensitive comparison. For example, "Oak" already being a synonym in any group
        /// blocks adding "Oak" anywhere else.
        /// </summary>
        private bool SubstValueExists(string value) {
            foreach (CadSubstValueMod substValue in CadSubstValueBroker.Groups.Values) {
                if (substValue.Value == value) {
                    return true;
                }
                foreach (CadSubstValueMod synonym in substValue.Synonyms.Values) {
                    if (synonym.Value == value) {
                        return true;
                    }
                }
            }
            return false;
        }

        public override void Import(DataImport dataImport) {
            base.Import(dataImport);
            if (SubstItems.Count > 0) {
                foreach (SubstItem substItem in SubstItems) {
                    // GetSubstValue looks up a group by value and attribute. If there is none,
                    // CreateGroup adds one and it is counted as new. If CreateGroup returns null,
                    // the item's materials are skipped.
                    substItem.CadSubstValue = CadSubstValueBroker.GetSubstValue(substItem.SubstMaterial, substItem.AttributeId);
                    if (substItem.CadSubstValue == null) {
                        substItem.CadSubstValue = CadSubstValueBroker.CreateGroup(substItem.SubstMaterial, substItem.AttributeId);
                        ++CountNew;
                    }
                    else {
                        ++CountKeep;
                    }
                    if (substItem.CadSubstValue != null) {
                        foreach (Item item in substItem.Items) {
                            // A material that is already a synonym of this group is reused.
                            // Otherwise it is created only if no group or synonym anywhere has
                            // that text, and is counted as a change. Materials in use elsewhere
                            // keep a null CadSubstValue, which the final pass relies on.
                            item.CadSubstValue = substItem.CadSubstValue.GetSynonym(item.Material);
                            if (item.CadSubstValue == null && !SubstValueExists(item.Material)) {
                                item.CadSubstValue = CadSubstValueBroker.CreateSynonym(substItem.CadSubstValue, item.Material, substItem.AttributeId);
                                ++CountChg;
                            }
                        }
                    }
                }
                // Deletion candidates are gathered into lists before any delete call, so Groups
                // and Synonyms are not enumerated while deletions run. A group without a SubstItem
                // is deleted whole; in a matched group, every synonym that no item resolved to is
                // deleted.
                if (DeleteExisting) {
                    List<CadSubstValueMod> deletedSubstValues = new List<CadSubstValueMod>();
                    foreach (CadSubstValueMod substValue in CadSubstValueBroker.Groups.Values) {
                        SubstItem substItem = FindSubstItem(substValue);
                        if (substItem == null) {
                            deletedSubstValues.Add(substValue);
                        }
                        else {
                            List<CadSubstValueMod> deletedSynonyms = new List<CadSubstValueMod>();
                            foreach (CadSubstValueMod synonym in substValue.Synonyms.Values) {
                                if (substItem.FindItem(synonym) == null) {
                                    deletedSynonyms.Add(synonym);
                                }
                            }
                            foreach (CadSubstValueMod deletedSynonym in deletedSynonyms) {
                                CadSubstValueBroker.DeleteSynonym(substValue, deletedSynonym);
                                ++CountChg;
                            }
                        }
                    }
                    // Deleted groups are counted in CountDel, while removed synonyms were counted
                    // in CountChg.
                    foreach (CadSubstValueMod deletedSubstValue in deletedSubstValues) {
                        CadSubstValueBroker.DeleteGroup(deletedSubstValue);
                        ++CountDel;
                    }
                    // Materials freed by the deletions above are now added to their group.
                    foreach (SubstItem substItem in SubstItems) {
                        if (substItem.CadSubstValue != null) {
                            foreach (Item item in substItem.Items) {
                                if (item.CadSubstValue == null && !SubstValueExists(item.Material)) {
                                    item.CadSubstValue = CadSubstValueBroker.CreateSynonym(substItem.CadSubstValue, item.Material, substItem.AttributeId);
                                    ++CountChg;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Line layout: attribute id, group value, then any number of materials until the end of
        /// the line. For example, the fields 7, Wood, Oak, Pine give group Wood for attribute 7
        /// with materials Oak and Pine. Empty materials are skipped, and a line with a read error
        /// or an empty group value adds nothing.
        /// </summary>
        protected override void ReadLine(DataImport.Line line) {
            int attributeId = line.ReadInt();
            var substMaterial = line.ReadString();
            if (!line.HasError && !string.IsNullOrEmpty(substMaterial)) {
                var substItem = new SubstItem(attributeId, substMaterial);
                SubstItems.Add(substItem);
                while (!line.EndOfLine) {
                    var material = line.ReadString();
                    if (!string.IsNullOrEmpty(material)) {
                        substItem.Items.Add(new Item(material));
                    }
                }
            }
        }
    }
}
