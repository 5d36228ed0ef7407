/*
 * Caches CAD rules and their parameters from language-layered database tables and writes changes
 * back per language. Reading walks every language in LanguageInfoList. A record marked DeleteRec
 * in a language hides that rule id or parameter key from being cached, and otherwise the first
 * record read for an id or key wins. Writes target the current language's record, creating it when
 * missing, and compare it with the nearest ancestor language's record before passing both to the
 * mod's own WriteToDB. Deleting a rule first deletes its cached parameters, and every write or
 * create increments ArCalcCadConfig.DataRevisionRule.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    /// <summary>
    /// Cad-interne Regeln. Sie bestimmen, wie Linien, Flächen, Maße, Perpendikel, Referenzobjekte usw. zu interpretieren sind.
    /// </summary>
    public static class CadRuleBroker
    {
        /// <summary>
        /// Cad-Regeln laden. :
        /// </summary>
        public static Dictionary<int, CadRuleMod> Rules { get; } = new Dictionary<int, CadRuleMod>();

        /// <summary>
        /// Rule ids seen with a DeleteRec record in any language read so far; AddRule refuses to
        /// cache these ids.
        /// </summary>
        private static List<int> DeletedRules { get; } = new List<int>();

        /// <summary>
        /// The cache and the deletion marks are cleared together. Languages are read in
        /// LanguageInfoList order, and that order decides which language's record becomes the
        /// cached rule.
        /// </summary>
        internal static void ReadRules() {
            Rules.Clear();
            DeletedRules.Clear();
            DB.Get().LanguageInfoList.ForEach(o => { AddRules( o.Id ); } );
        }
        /// <summary>
        /// Makes two passes over the same collection: every DeleteRec id of this language is
        /// collected before any rule is added. A deletion mark therefore hides the rule even when a
        /// saved record for it comes earlier in the collection.
        /// </summary>
        private static void AddRules(int languageId) {
            DataCollectionCadRule dataCollection = DB.Get().NewDataCollectionCadRule();
            dataCollection.SelectByLanguageId( languageId );
            for ( int i = 0; i < dataCollection.Count; i++ ) {
                // Auszublendende Cad-Regeln ermitteln (LanguageState = 1 = DeleteRec):
                if ( dataCollection[i].LanguageState.Value == DbInterfaceDotNet.Provider.LanguageState.DeleteRec ) {
                    DeletedRules.Add( dataCollection[i].RuleId.Value );
                }
            }
            for ( int i = 0; i < dataCollection.Count; i++ ) {
                AddRule( dataCollection[i] );
            }
        }

        /// <summary>
        /// Fügt Regeln als CadRuleMod hinzu.
        /// </summary>
        /// <param name="dataObjectCadRule"></param>
        private static CadRuleMod AddRule(DataObjectCadRule dataObjectCadRule)   {
            // Returns null when the id is hidden by a deletion mark or is already cached.
            // CreateRule passes this result on, so its callers may also get null.
            CadRuleMod rule = null;
            if (!DeletedRules.Contains(dataObjectCadRule.RuleId.Value) && !Rules.ContainsKey(dataObjectCadRule.RuleId.Value)) {
                rule = new CadRuleMod(dataObjectCadRule.RuleId.Value) {
                    RuleKind = dataObjectCadRule.RuleKind.Value
                };
                Rules.Add(rule.Id, rule);
            }
            return rule;
        }

        /// <summary>
        /// Holt die Regel aus der Liste.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static CadRuleMod GetRuleById(int id)     {
            if ( !Rules.TryGetValue( id, out CadRuleMod value ) ) {
                return null;
            }
            return value;
        }

        /// <summary>
        ///  Prüft, ob eine Cad-Regel vorhanden ist.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool HasRule(int id) {
            // False both for an unknown id and for an id mapped to null.
            return Rules.TryGetValue( id, out CadRuleMod value ) && value != null;
        }

        /// <summary>
        /// Schreibt die Regel weg.
        /// </summary>
        /// <param name="cadRule"></param>
        /// <param name="languageState"></param>
        private static void WriteToDB(CadRuleMod cadRule, int languageState) {
            DataObjectCadRule doCadRule;
            // Looks up the rule record of the current language only. When that record is missing,
            // a new one is built for the current language, so editing a rule inherited from a
            // parent language produces a language-specific record instead of changing the
            // parent's.
            DataCollectionCadRule collCadRule = DB.Get().NewDataCollectionCadRule();
            // Specific Language?
            collCadRule.SelectByRuleId( cadRule.Id, DB.Get().LanguageInfo.Id );
            // Exactly one record means update; none or several lead to a new record for the
            // current language.
            if ( collCadRule.Count == 1 ) {
                doCadRule = collCadRule[0];
            }
            else {
                doCadRule = new DataObjectCadRule( collCadRule );
                doCadRule.RuleId.Value = cadRule.Id;
                doCadRule.LanguageId.Value = DB.Get().LanguageInfo.Id;
            }
            doCadRule.RuleKind.Value = cadRule.RuleKind;
            // Language Children Translation/Reference Changed?
            bool info = false;
            bool hasChangedLanguageParent = false;
            int languageId = DB.Get().LanguageInfo.Id;
            // LanguageId always differs from an ancestor's record and LanguageState may, so both
            // are left out of CompareTo.
            List<DbInterfaceDotNet.Provider.DefinitionFieldBase> skipList = new List<DbInterfaceDotNet.Provider.DefinitionFieldBase>() {
                DB.Get().DataProviderCadRule.LanguageId,
                DB.Get().DataProviderCadRule.LanguageState
            };
            // GetParentLanguageId replaces languageId with its parent, walking up the language
            // tree. The loop ends at the root or at the first ancestor holding a record for this
            // rule, and that record's CompareTo result becomes hasChangedLanguageParent. With no
            // ancestor record the flag stays false.
            while ( !info && DB.Get().LanguageTree.GetParentLanguageId( languageId, out languageId ) ) {
                collCadRule.SelectByRuleId( cadRule.Id, languageId );
                if ( collCadRule.Count == 1 ) {
                    hasChangedLanguageParent = collCadRule[0].CompareTo( doCadRule, skipList );
                    info = true;
                }
            }
            // languageState is handed to the mod's WriteToDB here and is not set on doCadRule.
            // DataRevisionRule is raised on every call, including DeleteRec writes from
            // DeleteRule.
            cadRule.WriteToDB( doCadRule, hasChangedLanguageParent, languageState );
            ArCalcCadConfig.DataRevisionRule.Inc();
        }

        /// <summary>
        /// Public writes always use SaveRec; DeleteRec is written only through DeleteRule.
        /// </summary>
        public static void WriteToDB(CadRuleMod cadRule) {
            WriteToDB(cadRule, DbInterfaceDotNet.Provider.LanguageState.SaveRec);
        }

        /// <summary>
        /// Parameters are collected first and deleted afterwards, because DeleteRuleParameter
        /// removes entries from RuleParameters and that would break the foreach enumeration. The
        /// rule is then written with DeleteRec for the current language, which ReadRules treats as
        /// hidden, and dropped from the cache.
        /// </summary>
        public static void DeleteRule(CadRuleMod cadRule) {
            // Zugehörige Cad-Regel-Parameter löschen:
            List<CadRuleParameterMod> ruleParameters = new List<CadRuleParameterMod>();
            foreach ( CadRuleParameterMod ruleParam in CadRuleParameterBroker.RuleParameters.Values ) {
                if ( ruleParam.RuleId == cadRule.Id ) {
                    ruleParameters.Add( ruleParam );
                }
            }
            foreach (CadRuleParameterMod ruleParam in ruleParameters) {
                CadRuleParameterBroker.DeleteRuleParameter(ruleParam);
            }
            WriteToDB(cadRule, DbInterfaceDotNet.Provider.LanguageState.DeleteRec);
            Rules.Remove(cadRule.Id);
        }

        public static void DeleteAllRules() {
            // Rules.Values is copied into a list first, because DeleteRule removes from Rules
            // while the loop runs.
            List<CadRuleMod> cadRules = new List<CadRuleMod>();
            foreach ( CadRuleMod cadRule in Rules.Values ) {
                cadRules.Add( cadRule );
            }
            foreach (CadRuleMod cadRule in cadRules) {
                DeleteRule(cadRule);
            }
        }

        /// <summary>
        /// Saves and commits the record in its own transaction, with a new RuleId for the current
        /// language. On any exception, an active transaction is cancelled and the exception is
        /// rethrown, so nothing is cached. Only after the commit is the rule added to Rules through
        /// AddRule.
        /// </summary>
        public static CadRuleMod CreateRule(int ruleKind) {
            DataObjectCadRule doCadRule;
            DataCollectionCadRule collCadRule = DB.Get().NewDataCollectionCadRule();
            DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
            try {
                transaction.Start();
                doCadRule = new DataObjectCadRule( collCadRule );
                // NewId assigns the id on the record, and AddRule later reads it back through
                // RuleId.Value.
                doCadRule.RuleId.NewId();
                doCadRule.RuleKind.Value = ruleKind;
                doCadRule.LanguageId.Value = DB.Get().LanguageInfo.Id;
                doCadRule.LanguageState.Value = DbInterfaceDotNet.Provider.LanguageState.SaveRec;
                doCadRule.Save( transaction );
                transaction.Commit();
                ArCalcCadConfig.DataRevisionRule.Inc();
            }
            catch ( Exception ) {
                if ( transaction.Active ) {
                    transaction.Cancel();
                }
                throw;
            }
            return AddRule(doCadRule);
        }
    }

    /// <summary>
    /// Zu den Cad-internen Regeln gehören Regel-Parameter.
    /// </summary>
    public class CadRuleParameterMod : CadDataModLangEditBase
    {
        /// <summary>
        /// Builds keys as ruleId.paramNo.paramName: (12, 3, "Offset") gives "12.3.Offset". Both
        /// RuleParameters and the deletion list use this text, so every lookup must build the key
        /// the same way.
        /// </summary>
        internal static string GetKey(int ruleId, int paramNo, string paramName) {
            return string.Format( "{0}.{1}.{2}", ruleId, paramNo, paramName );
        }
        internal static string GetKey(DataObjectCadRuleParameter ruleParam) {
            return GetKey( ruleParam.RuleId.Value, ruleParam.ParamNo.Value, ruleParam.ParamName.Value );
        }

        /// <summary>
        /// Computed on each access from the current field values, so RuleId, ParamNo and ParamName
        /// must not change while the entry is cached under its old key.
        /// </summary>
        public string Key => GetKey( RuleId, ParamNo, ParamName );
        /// <summary>
        /// Gehört zu CadRuleParameter.
        /// </summary>
        public int RuleId { get; set; }
        /// <summary>
        /// Gehört zu CadRuleParameter.
        /// </summary>
        public int ParamNo { get; set; }
        /// <summary>
        /// Gehört zu CadRuleParameter.
        /// </summary>
        public string ParamName { get; set; }
        /// <summary>
        /// Gehört zu CadRuleParameter.
        /// </summary>
        public string ParamValue { get; set; }
        public override string ToString() {
            return string.Format( "{0} {1} {2} {3}", RuleId, ParamNo, ParamName, ParamValue );
        }

        /// <summary>
        /// The broker creates instances with id 0. A parameter is identified by rule, number and
        /// name, not by this id.
        /// </summary>
        public CadRuleParameterMod(int id) : base(id) { }

        /// <summary>
        /// Copies all four fields only when the base copy succeeds and o is a CadRuleParameterMod.
        /// </summary>
        public override bool CopyFrom(CadModBase o) {
            if ( base.CopyFrom( o ) ) {
                CadRuleParameterMod src = o as CadRuleParameterMod;
                if ( src != null ) {
                    RuleId = src.RuleId;
                    ParamNo = src.ParamNo;
                    ParamName = src.ParamName;
                    ParamValue = src.ParamValue;
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Cad-Rule-Parameter laden.
    /// </summary>
    public static class CadRuleParameterBroker
    {
        // Delete-Kennzeichnung wird in einer eigene Liste gehalten, weil sie nicht Teil der CadRuleParameterMod ist:
        private static readonly List<string> m_deletedRuleParameters = new List<string>();

        /// <summary>
        /// Keyed by GetKey text. Each value is built from the first non-hidden record read across
        /// all languages.
        /// </summary>
        public static Dictionary<string, CadRuleParameterMod> RuleParameters { get; } = new Dictionary<string, CadRuleParameterMod>();

        /// <summary>
        /// A full reload in LanguageInfoList order. The deletion marks are cleared with the cache,
        /// so they are rebuilt from the records.
        /// </summary>
        internal static void ReadRuleParameters() {
            RuleParameters.Clear();
            m_deletedRuleParameters.Clear();
            DB.Get().LanguageInfoList.ForEach(o => { AddRuleParameters( o.Id ); } );
        }
        /// <summary>
        /// Uses the same two-pass scheme as rules: the DeleteRec keys of this language are gathered
        /// before any parameter is added.
        /// </summary>
        private static void AddRuleParameters(int languageId) {
            DataCollectionCadRuleParameter dataCollection = DB.Get().NewDataCollectionCadRuleParameter();
            dataCollection.SelectByLanguageId( languageId );
            for ( int i = 0; i < dataCollection.Count; i++ ) {
                // Auszublendende Cad-Parameter ermitteln (LanguageState = 1 = DeleteRec):
                if ( dataCollection[i].LanguageState.Value == DbInterfaceDotNet.Provider.LanguageState.DeleteRec ) {
                    m_deletedRuleParameters.Add( CadRuleParameterMod.GetKey( dataCollection[i] ) );
                }
            }
            for ( int i = 0; i < dataCollection.Count; i++ ) {
                AddRuleParameter( dataCollection[i] );
            }
        }

        /// <summary>
        /// Fügt Cad-Rule-Parameter hinzu.
        /// </summary>
        /// <param name="doCadRuleParameter"></param>
        /// <returns></returns>
        private static CadRuleParameterMod AddRuleParameter(DataObjectCadRuleParameter doCadRuleParameter) {
            // Hidden keys yield null. For a key already cached from an earlier language, this
            // record is not used: the cached entry is only flagged HasParentTranslation and the
            // method also returns null. Null therefore means hidden or already present.
            string key = CadRuleParameterMod.GetKey( doCadRuleParameter );
            if ( !m_deletedRuleParameters.Contains( key ) ) {
                // Cad-Parameter mit RuleId.ParamNo.ParamName
                // Language-Tree-Parameter fortführen:
                if ( RuleParameters.TryGetValue( key, out CadRuleParameterMod ruleParam ) ) {
                    ruleParam.HasParentTranslation = true;
                }
                else {
                    // A new entry takes its value from this first record and gets id 0.
                    ruleParam = new CadRuleParameterMod(0) {
                        RuleId = doCadRuleParameter.RuleId.Value,
                        ParamNo = doCadRuleParameter.ParamNo.Value,
                        ParamName = doCadRuleParameter.ParamName.Value,
                        ParamValue = doCadRuleParameter.ParamValue.Value
                    };
                    RuleParameters.Add( key, ruleParam );
                    return ruleParam;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans all cached parameters comparing the three fields, instead of looking up the
        /// dictionary key, and returns null when none matches.
        /// </summary>
        public static CadRuleParameterMod GetRuleParameterByRuleId_ParamNo_ParamName(int ruleId, int paramNo, string paramName) {
            foreach ( CadRuleParameterMod ruleParam in RuleParameters.Values ) {
                if ( ruleParam.RuleId == ruleId && ruleParam.ParamNo == paramNo && ruleParam.ParamName == paramName ) {
                    return ruleParam;
                }
            }
            return null;
        }

        /// <summary>
        /// Inserts a record for the current language without a ParamValue in its own transaction,
        /// cancelling and rethrowing on failure. It then caches the record through
        /// AddRuleParameter, which yields null if the key is already cached or hidden.
        /// </summary>
        public static CadRuleParameterMod CreateRuleParameter(int ruleId, int paramNo, string paramName) {
            DataObjectCadRuleParameter doCadRuleParameter;
            DataCollectionCadRuleParameter collCadRuleParameter = DB.Get().NewDataCollectionCadRuleParameter();
            DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
            try {
                transaction.Start();
                doCadRuleParameter = new DataObjectCadRuleParameter( collCadRuleParameter );
                doCadRuleParameter.RuleId.Value = ruleId;
                doCadRuleParameter.ParamNo.Value = paramNo;
                doCadRuleParameter.ParamName.Value = paramName;
                doCadRuleParameter.LanguageId.Value = DB.Get().LanguageInfo.Id;
                doCadRuleParameter.LanguageState.Value = DbInterfaceDotNet.Provider.LanguageState.SaveRec;
                doCadRuleParameter.Save( transaction );
                transaction.Commit();
                ArCalcCadConfig.DataRevisionRule.Inc();
            }
            catch ( Exception ) {
                if ( transaction.Active ) {
                    transaction.Cancel();
                }
                throw;
            }
            return AddRuleParameter(doCadRuleParameter);
        }

        /// <summary>
        /// Überschreibt den Value der Regel-Parameter.
        /// </summary>
        /// <param name="ruleId"></param>
        /// <param name="paramNo"></param>
        /// <param name="paramName"></param>
        /// <param name="paramVal"></param>
        public static void CreateOrReplaceParam(int ruleId, int paramNo, string paramName, string paramVal) {
            // Welcher Paramater?
            foreach (CadRuleParameterMod ruleParameter in RuleParameters.Values) {
                // Matches by field values. The first match gets the new value, is written with
                // SaveRec and ends the method.
                if (ruleParameter.RuleId == ruleId && ruleParameter.ParamNo == paramNo && ruleParameter.ParamName == paramName) {
                    ruleParameter.ParamValue = paramVal;
                    WriteToDB( ruleParameter, DbInterfaceDotNet.Provider.LanguageState.SaveRec );
                    return;
                }
            }
            // Wenn nicht, dann hinzufügen:
            string key = CadRuleParameterMod.GetKey(ruleId, paramNo, paramName);
            CadRuleParameterMod newRuleParameter;
            // RemoveAll clears every copy of the key from the deletion list, since several
            // languages may have marked it. A positive count means the parameter was hidden.
            if (m_deletedRuleParameters.RemoveAll(k => k == key) > 0) {
                // Key marked deleted: cache it again; WriteToDB below overwrites the record of the current language.
                newRuleParameter = new CadRuleParameterMod(0) { RuleId = ruleId, ParamNo = paramNo, ParamName = paramName };
                RuleParameters.Add(key, newRuleParameter);
            }
            else {
                newRuleParameter = CreateRuleParameter(ruleId, paramNo, paramName);
            }
            // CreateRuleParameter returns null when the key is already cached, and then the
            // value is silently not stored.
            if (newRuleParameter != null) {
                newRuleParameter.ParamValue = paramVal;
                WriteToDB(newRuleParameter, DbInterfaceDotNet.Provider.LanguageState.SaveRec);
            }
        }

        /// <summary>
        /// Updates or creates the current language's record. Here languageState is stored on the
        /// record itself, and only LanguageId is excluded from the comparison. The walk up the
        /// language tree stops at the first ancestor with a record, and that record's CompareTo
        /// result becomes info.
        /// </summary>
        private static void WriteToDB(CadRuleParameterMod ruleParam, int languageState) {
            DataObjectCadRuleParameter doCadRuleParameter;
            DataCollectionCadRuleParameter collCadRuleParameter = DB.Get().NewDataCollectionCadRuleParameter();
            // Specific Language?
            collCadRuleParameter.SelectByRuleId_ParamNo_ParamName( ruleParam.RuleId, ruleParam.ParamNo, ruleParam.ParamName, DB.Get().LanguageInfo.Id );
            if ( collCadRuleParameter.Count == 1 ) {
                doCadRuleParameter = collCadRuleParameter[0];
            }
            else {
                doCadRuleParameter = new DataObjectCadRuleParameter( collCadRuleParameter );
                doCadRuleParameter.RuleId.Value = ruleParam.RuleId;
                doCadRuleParameter.ParamNo.Value = ruleParam.ParamNo;
                doCadRuleParameter.ParamName.Value = ruleParam.ParamName;
                doCadRuleParameter.LanguageId.Value = DB.Get().LanguageInfo.Id;
            }
            doCadRuleParameter.ParamValue.Value = ruleParam.ParamValue;
            // Set before the comparison, so a DeleteRec state is part of what CompareTo checks
            // against the ancestor record.
            doCadRuleParameter.LanguageState.Value = languageState;
            // Language Children Translation/Reference Changed?
            List<DbInterfaceDotNet.Provider.DefinitionFieldBase> skipList = new List<DbInterfaceDotNet.Provider.DefinitionFieldBase>() {
                DB.Get().DataProviderCadRuleParameter.LanguageId
            };
            bool info = false;
            int languageId = DB.Get().LanguageInfo.Id;
            while ( DB.Get().LanguageTree.GetParentLanguageId( languageId, out languageId ) ) {
                collCadRuleParameter.SelectByRuleId_ParamNo_ParamName( ruleParam.RuleId, ruleParam.ParamNo, ruleParam.ParamName, languageId );
                if ( collCadRuleParameter.Count == 1 ) {
                    info = collCadRuleParameter[0].CompareTo( doCadRuleParameter, skipList );
                    break;
                }
            }
            ruleParam.WriteToDB( doCadRuleParameter, info, languageState );
            ArCalcCadConfig.DataRevisionRule.Inc();
        }
        /// <summary>
        /// Public writes use SaveRec; DeleteRuleParameter is the only path that writes DeleteRec.
        /// </summary>
        public static void WriteToDB(CadRuleParameterMod ruleParam) {
            WriteToDB(ruleParam, DbInterfaceDotNet.Provider.LanguageState.SaveRec);
        }

        /// <summary>
        /// Writes the DeleteRec mark, then removes the entry by its Key, so the three key fields
        /// must still match the ones it was cached under.
        /// </summary>
        public static void DeleteRuleParameter(CadRuleParameterMod ruleParam) {
            WriteToDB(ruleParam, DbInterfaceDotNet.Provider.LanguageState.DeleteRec);
            RuleParameters.Remove(ruleParam.Key);
        }
    }
}
