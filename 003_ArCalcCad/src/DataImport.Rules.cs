/*
 * Importers turn lines of substitution material plus rule kind into CAD rules, each linked to a
 * substitution value by its "subst_rule_id" parameter. ReadLine only collects rows into
 * ImportRows, resolving or creating the substitution value as it goes. Import first runs the base
 * import so those rows exist, then finds or creates a rule for each row. Finally
 * DeleteExistingRules removes rules of the imported kinds that no row mentions, if deletion was
 * requested. DataImportRulePartition and DataImportRuleObjectType only supply display text and
 * prefix; DataImportRulePlasterThickness also keeps a thickness parameter.
 */
using System;
using System.Collections.Generic;

using CutilDotNet.Translation;
using CutilDotNet.Helper;

namespace ArCalcCad
{
    /// <summary>
    /// Uses the material; rule kind; info layout and all logic of DataImportRuleMatSubst, differing
    /// only in display text and the "PARTITION" prefix.
    /// </summary>
    public class DataImportRulePartition : DataImportRuleMatSubst
    {
        public DataImportRulePartition(bool deleteExisting) : base(TrtMsg.Get(TrtMsg.Group.Project, 4716, "Schichtarten"), "PARTITION", deleteExisting) { }
    }

    public abstract class DataImportRuleBase : DataImportBase
    {
        public DataImportRuleBase(string name, string prefix, bool deleteExisting) : base(name, prefix, deleteExisting) { }

        /// <summary>
        /// Returns the substitution value for the material, creating a group when the lookup finds
        /// none, so each collected row has a value with an Id. The same second argument, 11, is
        /// passed to both the lookup and the creation.
        /// </summary>
        protected CadSubstValueMod GetOrCreateCadSubstValue(string substMaterial)
        {
            CadSubstValueMod cadSubstValueMod = CadSubstValueBroker.GetSubstValue(substMaterial, 11, false);
            if (cadSubstValueMod == null)
            {
                cadSubstValueMod = CadSubstValueBroker.CreateGroup(substMaterial, 11);
            }
            return cadSubstValueMod;
        }
    }

    /// <summary>
    /// Like DataImportRulePartition, only the display text and the "OBJECTTYPE" prefix differ.
    /// </summary>
    public class DataImportRuleObjectType : DataImportRuleMatSubst
    {
        public DataImportRuleObjectType(bool deleteExisting) : base(TrtMsg.Get(TrtMsg.Group.Project, 4291, "Objektarten"), "OBJECTTYPE", deleteExisting) { }
    }

    public abstract class DataImportRuleMatSubst : DataImportRuleBase
    {
        /// <summary>
        /// Rows gathered by ReadLine; Import and DeleteExistingRules both work from this list
        /// afterwards.
        /// </summary>
        private protected List<ImportRow> ImportRows { get; } = new List<ImportRow>();

        public DataImportRuleMatSubst(string name, string prefix, bool deleteExisting) : base(name, prefix, deleteExisting) { }

        /// <summary>
        /// One accepted line: the resolved substitution value, the rule kind id, and the third
        /// field kept as Info, which the rule logic here does not read.
        /// </summary>
        internal class ImportRow
        {
            internal CadSubstValueMod CadSubstValue { get; }
            internal int RuleKindId { get; }
            internal string Info { get; }

            internal ImportRow(CadSubstValueMod cadSubstValue, int ruleKindId, string ruleKind)
            {
                CadSubstValue = cadSubstValue;
                RuleKindId = ruleKindId;
                Info = ruleKind;
            }
        }

        /// <summary>
        /// Runs only when deleteExisting was set, and deletes only rules of kinds that occur in
        /// ImportRows. Within those kinds, a rule whose ParamNo 1 "subst_rule_id" parses to an int
        /// is deleted unless some row has the same kind and substitution Id. Example: rows (kind 5,
        /// subst 7) and (kind 5, subst 9) keep the kind-5 rules for 7 and 9, delete one for 8, and
        /// leave kind-6 rules alone.
        /// </summary>
        protected void DeleteExistingRules()
        {
            if (!DeleteExisting)
            {
                return;
            }

            // Distinct rule kinds of the rows; with no rows it stays empty and no rule is deleted.
            List<int> delRuleKinds = new List<int>();
            List<CadRuleMod> delRules = new List<CadRuleMod>();

            foreach (ImportRow importRow in ImportRows)
            {
                if (!delRuleKinds.Contains(importRow.RuleKindId))
                {
                    delRuleKinds.Add(importRow.RuleKindId);
                }
            }

            foreach (CadRuleMod ruleMod in (CadRuleBroker.Rules.Values))
            {
                CadRuleParameterMod cadRuleParameterMod = CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(ruleMod.Id, 1, "subst_rule_id");
                // Rules lacking this parameter at ParamNo 1 are kept, as are rules whose value is
                // not an integer.
                if (cadRuleParameterMod == null)
                {
                    continue;
                }

                if (!delRuleKinds.Contains(ruleMod.RuleKind))
                {
                    continue;
                }

                if (!StringHelper.StringToInt(cadRuleParameterMod.ParamValue, out int result))
                {
                    continue;
                }

                bool isFound = false;
                foreach (ImportRow importRow in ImportRows)
                {
                    if (ruleMod.RuleKind == importRow.RuleKindId)
                    {
                        if (result == importRow.CadSubstValue.Id)
                        {
                            isFound = true;
                            break;
                        }
                    }
                }

                if (!isFound)
                {
                    delRules.Add(ruleMod);
                }
            }

            // Deletion runs only after the scan, so no rule is removed while CadRuleBroker.Rules
            // is being enumerated; each deleted rule raises CountDel.
            foreach (CadRuleMod delRule in delRules)
            {
                CadRuleBroker.DeleteRule(delRule);
                ++CountDel;
            }
        }

        /// <summary>
        /// base.Import must run first so ReadLine has filled ImportRows. For each row, a rule of
        /// the same kind whose "subst_rule_id" parameter (any ParamNo here) equals the row's
        /// substitution Id counts as kept. Otherwise a new rule gets that parameter at ParamNo 1.
        /// Deletion comes last, so rules created just now match their rows and survive.
        /// </summary>
        public override void Import(DataImport dataImport)
        {
            base.Import(dataImport);

            foreach (ImportRow importRow in ImportRows)
            {
                bool isExisting = false;

                foreach (CadRuleMod ruleMod in CadRuleBroker.Rules.Values)
                {
                    if (ruleMod.RuleKind == importRow.RuleKindId)
                    {
                        foreach (CadRuleParameterMod ruleParamMod in CadRuleParameterBroker.RuleParameters.Values)
                        {
                            if (ruleParamMod.RuleId == ruleMod.Id && ruleParamMod.ParamName == "subst_rule_id")
                            {
                                if (StringHelper.StringToInt(ruleParamMod.ParamValue, out int result))
                                {
                                    if (result == importRow.CadSubstValue.Id)
                                    {
                                        ++CountKeep;
                                        isExisting = true;
                                        // Leaves the parameter scan; the check right after it then
                                        // ends the scan over rules as well.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (isExisting)
                    {
                        break;
                    }
                }

                if (!isExisting)
                {
                    int ruleId = CadRuleBroker.CreateRule(importRow.RuleKindId).Id;
                    CadRuleParameterBroker.CreateOrReplaceParam(ruleId, 1, "subst_rule_id", importRow.CadSubstValue.Id.ToString());
                    ++CountNew;
                }
            }

            DeleteExistingRules();
        }

        /// <summary>
        /// Line layout: substitution material; rule kind id; info. A line with a missing field or
        /// non-integer kind is dropped before any substitution value is looked up or created.
        /// </summary>
        protected override void ReadLine(DataImport.Line line)
        {
            string substMaterial = line.ReadString();
            int ruleKindId = line.ReadInt(); // Regeltyp
            string info = line.ReadString();
            if (!line.HasError)
            {
                ImportRows.Add(new ImportRow(GetOrCreateCadSubstValue(substMaterial), ruleKindId, info));
            }
        }
    }

    /// <summary>
    /// Rows also carry a thickness, kept on each rule as ParamNo 2 "plaster_thickness" beside the
    /// substitution parameter.
    /// </summary>
    public class DataImportRulePlasterThickness : DataImportRuleMatSubst
    {
        /// <summary>
        /// Hides the base list of the same name; rows read here go only into this list, and are
        /// handed to the base list for the removal of stale rules.
        /// </summary>
        private new List<ImportRow> ImportRows { get; } = new List<ImportRow>();

        public DataImportRulePlasterThickness(bool deleteExisting) : base(TrtMsg.Get(TrtMsg.Group.Project, 4426, "Wandbelagsdicke"), "PLASTER", deleteExisting) { }

        /// <summary>
        /// Adds the thickness text exactly as read from the file.
        /// </summary>
        internal new class ImportRow : DataImportRuleMatSubst.ImportRow
        {
            internal string Thickness { get; }

            internal ImportRow(CadSubstValueMod cadSubstValue, int ruleKindId, string info, string thickness) : base(cadSubstValue, ruleKindId, info)
            {
                Thickness = thickness;
            }
        }

        /// <summary>
        /// base.Import reads the file through this class's ReadLine, which fills only the hiding
        /// list. The base list is therefore empty while the inherited loop and its
        /// DeleteExistingRules run, so both do nothing there, and matching happens below against
        /// this list.
        /// </summary>
        public override void Import(DataImport dataImport)
        {
            base.Import(dataImport);

            foreach (ImportRow importRow in ImportRows)
            {
                bool isExisting = false;

                foreach (var ruleMod in CadRuleBroker.Rules.Values)
                {
                    // After a match, the remaining rules are still enumerated but skipped by the
                    // !isExisting test.
                    if (!isExisting && ruleMod.RuleKind == importRow.RuleKindId)
                    {
                        foreach (CadRuleParameterMod ruleParamMod in CadRuleParameterBroker.RuleParameters.Values)
                        {
                            if (ruleParamMod.RuleId == ruleMod.Id && ruleParamMod.ParamName == "subst_rule_id")
                            {
                                if (StringHelper.StringToInt(ruleParamMod.ParamValue, out int i) && i == importRow.CadSubstValue.Id)
                                {
                                    CadRuleParameterMod ruleThic = CadRuleParameterBroker.GetRuleParameterByRuleId_ParamNo_ParamName(ruleMod.Id, 2, "plaster_thickness");
                                    // If the matched rule has no thickness parameter, or either
                                    // value fails to parse, nothing is written and neither counter
                                    // rises. The row still counts as existing, so no second rule
                                    // is created for it.
                                    if (ruleThic != null)
                                    {
                                        if (StringHelper.StringToDouble(importRow.Thickness, out double impVal) && StringHelper.StringToDouble(ruleThic.ParamValue, out double val))
                                        {
                                            // Thicknesses within 0.001 count as equal. With "1.5"
                                            // stored, an imported "1.5004" is kept, while "1.6"
                                            // replaces it and raises CountChg.
                                            if (System.Math.Abs(impVal - val) < 0.001)
                                            {
                                                ++CountKeep;
                                            }
                                            else
                                            {
                                                CadRuleParameterBroker.CreateOrReplaceParam(ruleMod.Id, 2, "plaster_thickness", importRow.Thickness);
                                                ++CountChg;
                                            }
                                        }
                                    }
                                    isExisting = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (!isExisting)
                {
                    // A new rule gets both parameters: the substitution Id at ParamNo 1 and the
                    // thickness text at ParamNo 2.
                    CadRuleMod ruleMod = CadRuleBroker.CreateRule(importRow.RuleKindId);
                    CadRuleParameterBroker.CreateOrReplaceParam(ruleMod.Id, 1, "subst_rule_id", importRow.CadSubstValue.Id.ToString());
                    CadRuleParameterBroker.CreateOrReplaceParam(ruleMod.Id, 2, "plaster_thickness", importRow.Thickness);
                    ++CountNew;
                }
            }

            // Removal works on the base class list.
            base.ImportRows.AddRange(ImportRows);
            // Runs after all creations so the new rules match their rows and are not removed.
            DeleteExistingRules();
        }

        /// <summary>
        /// Layout: material; rule kind id; info; thickness. The thickness stays a string and is
        /// parsed as a double only when compared with an existing rule.
        /// </summary>
        protected override void ReadLine(DataImport.Line line)
        {
            string substMaterial = line.ReadString();
            int ruleKindId = line.ReadInt(); // Regeltyp
            string info = line.ReadString();
            string thickness = line.ReadString();
            if (!line.HasError)
            {
                ImportRows.Add(new ImportRow(GetOrCreateCadSubstValue(substMaterial), ruleKindId, info, thickness));
            }
        }
    }
}
