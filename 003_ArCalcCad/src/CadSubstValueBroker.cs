using CutilDotNet.Util;
using arDotNet;
using arDotNet.Provider;
using arDotNet.Provider.Cad;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArCalcCad
{
    public static class CadSubstValueBroker
    {
        /// <summary>
        /// Groups: CadSubstValueId -> CadSubstValueMod
        /// </summary>
        public static Dictionary<int, CadSubstValueMod> Groups { get; } = new Dictionary<int, CadSubstValueMod>();

        /// <summary>
        /// List of deleted CadSubstValueId's
        /// </summary>
        private static readonly List<int> deletedSubstValues = new List<int>();

        #region Read

        /// <summary>
        /// Reads all subst values from DB
        /// </summary>
        public static void ReadSubstValues()
        {
            // Clears the groups before reading them again. The deletedSubstValues list is not
            // cleared, so ids marked deleted in an earlier read stay excluded.
            Groups.Clear();
            // 1. CadSubstValue collection
            DataCollectionCadSubstValue objCollection = DB.Get().NewDataCollectionCadSubstValue(); 
            objCollection.SelectAll();

            // 2. CadSubstRule => with foreign languages set: add all the Values from a CadSubstRule that exist in the language of the current user to the group / others as synonyms
            DataProviderCadSubstRule objDataProviderCadSubstRule = DB.Get().DataProviderCadSubstRule;
            objDataProviderCadSubstRule.GetValueIdList(out var ruleValueIds); // Get all synonyms 

            // 2.1. Add groups
            foreach (LanguageInfo objLanguageInfo in DB.Get().LanguageInfoList)
            {
                for (int i = 0; i < objCollection.Count; i++)
                {
                    // The outer loop runs over languages in LanguageInfoList order. The first
                    // language in that list that holds a value wins the group id, and records of
                    // the same id in later languages are dropped by the ContainsKey check in
                    // AddGroup. Values that appear as the synonym side of any rule never become
                    // groups.
                    if (objCollection[i].LanguageId.Value == objLanguageInfo.Id && !ruleValueIds.Contains(objCollection[i].ValueId.Value))
                    {
                        AddGroup(objCollection[i]);
                    }
                }
            }

            // 2.2. Add synonyms
            DataCollectionCadSubstRule objSubstRuleCollection = DB.Get().NewDataCollectionCadSubstRule();
            objSubstRuleCollection.SelectAll();
            for (int i = 0; i < objSubstRuleCollection.Count; i++)
            {
                if (Groups.TryGetValue(objSubstRuleCollection[i].ValueSubstId.Value, out CadSubstValueMod group))
                {
                    foreach (LanguageInfo objLanguageInfo in DB.Get().LanguageInfoList)
                    {
                        // Takes the synonym text from the first language in LanguageInfoList that
                        // has a record for this ValueId. A rule whose group was not loaded, for
                        // example because it was deleted or was itself a synonym, is skipped.
                        if (objCollection.Find(objSubstRuleCollection[i].ValueId.Value, objLanguageInfo.Id, out DataObjectCadSubstValue obj))
                        {
                            AddSynonym(group, obj);
                            break;
                        }
                    }
                }
            }

            // 3. Every group that is not among its own synonyms gets itself added as a synonym
            foreach (CadSubstValueMod group in Groups.Values)
            {
                bool synonyom = false;
                foreach (CadSubstValueMod synonym in group.Synonyms.Values)
                {
                    if (group == synonym)
                    {
                        synonyom = true;
                        break;
                    }
                }

                if (!synonyom)
                {
                    // Adds a copy of the group, marked as a synonym, under the group's own id.
                    // Without it the group's own value would not be listed among its synonyms. It
                    // also makes HasSynonyms(true), used by GetFree, depend on whether the flag
                    // excludes this entry.
                    CadSubstValueMod dummySynonym = new CadSubstValueMod(group.Id, group.AttrId, group.Value, group.Description, isSynonym: true);
                    AddSynonym(group, dummySynonym);
                }
            }
        }

        #region Groups

        /// <summary>
        /// Adds a cad subst value to the group collection
        /// </summary>
        /// <param name="group">The group</param>
        /// <returns>The added group (null on error)</returns>
        private static CadSubstValueMod AddGroup(CadSubstValueMod group)
        {
            if (group == null)
            {
                return null;
            }
            else if (Groups.ContainsKey(group.Id))
            {
                return null;
            }
            else
            {
                // Values must be unique across all groups and all synonyms. A clash is logged and
                // null is returned, so the caller cannot tell a duplicate apart from a null input.
                // Value comparison is ordinal and case-sensitive.
                foreach (CadSubstValueMod other in Groups.Values)
                {
                    if (other.Value == group.Value)
                    {
                        AppLogging.LogWarning(string.Format("Group '{0}' already exists as a group", group));
                        return null;
                    }
                    else
                    {
                        foreach (CadSubstValueMod synonym in other.Synonyms.Values)
                        {
                            if (synonym.Value == group.Value)
                            {
                                AppLogging.LogWarning(string.Format("Group '{0}' already exists as synonym of the group '{1}'", group, other));
                                return null;
                            }
                        }
                    }
                }
            }

            Groups.Add(group.Id, group);
            return group;
        }
        /// <summary>
        /// Adds a group by a CadSubstValue record from DB
        /// </summary>
        /// <param name="objCadSubstValue"></param>
        /// <returns></returns>
        private static CadSubstValueMod AddGroup(DataObjectCadSubstValue objCadSubstValue)
        {
            if (objCadSubstValue == null) return null;
            // LanguageState 1 marks a value as deleted. Its ValueId is remembered so that any
            // later record with the same ValueId, in another language, is skipped and not added as
            // a group.
            if (objCadSubstValue.LanguageState.Value == 1) deletedSubstValues.Add(objCadSubstValue.ValueId.Value);
            else if (!deletedSubstValues.Contains(objCadSubstValue.ValueId.Value))
            {
                // Add to broker collection
                return AddGroup(new CadSubstValueMod(objCadSubstValue, false));
            }

            return null;
        }



        #endregion Groups

        #region Synonyms

        /// <summary>
        /// Adds a cad subst value as synonym to an existing group
        /// </summary>
        /// <param name="group">The existing group</param>
        /// <param name="synonyom">The synonym</param>
        /// <returns>The added synonym (null on error)</returns>
        private static CadSubstValueMod AddSynonym(CadSubstValueMod group, CadSubstValueMod synonym)
        {
            if (group == null) return null;
            else if (synonym == null) return null;
            else if (group.Synonyms.ContainsKey(synonym.Id)) return null;
            else
            {
                foreach (CadSubstValueMod other in Groups.Values)
                {
                    // The target group itself is skipped, so a synonym may repeat the group's own
                    // value. That allows the self-synonym added in ReadSubstValues. Clashes with
                    // any other group or its synonyms are rejected.
                    if (group != other)
                    {
                        if (other.Value == synonym.Value)
                        {
                            AppLogging.LogWarning(string.Format("Synonym '{0}' already exists as a group", synonym));
                            return null;
                        }
                        else
                        {
                            foreach (CadSubstValueMod otherSynonym in other.Synonyms.Values)
                            {
                                if (otherSynonym.Value == synonym.Value)
                                {
                                    AppLogging.LogWarning(string.Format("Synonym '{0}' already exists as synonym of the group '{1}'", synonym, other));
                                    return null;
                                }
                            }
                        }
                    }
                }
            }

            // Add to group collections
            group.AddSynonym(synonym);
            return synonym;
        }
        /// <summary>
        /// Adds a synonym by a CadSubstValue record from DB
        /// </summary>
        /// <param name="group"></param>
        /// <param name="objCadSubstValue"></param>
        /// <returns></returns>
        private static CadSubstValueMod AddSynonym(CadSubstValueMod group, DataObjectCadSubstValue objCadSubstValue)
        {
            if (group == null) return null;
            if (objCadSubstValue == null) return null;
            // Same deleted-value bookkeeping as when adding a group. A synonym record marked
            // deleted also blocks that ValueId from being added later.
            if (objCadSubstValue.LanguageState.Value == 1) deletedSubstValues.Add(objCadSubstValue.ValueId.Value);
            else if (!deletedSubstValues.Contains(objCadSubstValue.ValueId.Value))
            {
                CadSubstValueMod synonym = new CadSubstValueMod(objCadSubstValue, true);
                // Add to broker collection
                return AddSynonym(group, synonym);
            }

            return null;
        }

        #endregion Synonyms

        /// <summary>
        /// Gets the cad subst value group by id, null if not found
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static CadSubstValueMod GetGroup(int id)
        {
            if (!Groups.TryGetValue(id, out CadSubstValueMod elem))
            {
                return null;
            }
            return elem;
        }

        /// <summary>
        /// Yields the cad subst value, null if not found. Searches as well the synonyms. 
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="attrId">The attibute (filter)</param>
        /// <returns></returns>
        public static CadSubstValueMod GetSubstValue(string value, int attrId)
        {
            // Groups
            foreach (CadSubstValueMod group in Groups.Values)
            {
                // Both the group test and the synonym lookup below respect attrId.
                if (group.Value == value && group.AttrId == attrId) return group;
                else if (group.AttrId == attrId)
                {
                    // Synonyms
                    CadSubstValueMod synonym = group.GetSynonym(value);
                    if (synonym != null) return synonym;
                }
            }

            return null;
        }

        /// <summary>
        /// Yields the cad subst value, null if not found.Searches value as synonym only if isSynonym is true. 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="attrId"></param>
        /// <param name="isSynonym"></param>
        /// <returns></returns>
        public static CadSubstValueMod GetSubstValue(string value, int attrId, bool isSynonym)
        {
            // With isSynonym set, only groups of the given attribute are searched. A group value
            // is never returned here, only a synonym.
            if (isSynonym)
            {
                // Groups
                foreach (CadSubstValueMod group in Groups.Values)
                {
                    if(group.AttrId == attrId)
                    {
                        // Synonyms
                        CadSubstValueMod synonym = group.GetSynonym(value);
                        if (synonym != null) return synonym;
                    }
                }
            }
            else
            {
                // Groups
                return Groups.Values.FirstOrDefault(g => g.Value == value && g.AttrId == attrId);
            }

            return null;
        }

        /// <summary>
        /// Gets a value describiung if a value exists with an attribute or not (can be as group and synonyms). 
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="attrId">The attribute (filter)</param>
        /// <returns>Has value</returns>
        public static bool HasSubstValue(string value, int attrId)
        {
            return GetSubstValue(value, attrId) != null;
        }

        /// <summary>
        /// Yields the cad subst values, an attribute, that don't have synonyms
        /// </summary>
        /// <param name="attrId"></param>
        /// <returns></returns>
        public static IEnumerable<CadSubstValueMod> GetFree(int attrId)
        {
            // The argument true is passed on to HasSynonyms. Its exact meaning, for example
            // whether the self-synonym is counted, lies in CadSubstValueMod.
            return Groups.Values.Where(g => g.AttrId == attrId && !g.HasSynonyms(true));
        }

        /// <summary>
        /// Creates a group by a value and an attribute
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="attrId">The attribute</param>
        /// <returns>The group (null on error)</returns>
        public static CadSubstValueMod CreateGroup(string value, int attrId)
        {
            // A null or empty value returns null before any database access.
            if(string.IsNullOrEmpty(value)) return null;

            return CreateSubstValue(null, value, attrId);
        }
        /// <summary>
        /// Creates a synonym by a value an attribute. The attribute MUST BE the attribute of the group.
        /// </summary>
        /// <param name="group">The group</param>
        /// <param name="value">The value</param>
        /// <param name="attrId">The attribute</param>
        /// <returns>The synonym (null on error)</returns>
        public static CadSubstValueMod CreateSynonym(CadSubstValueMod group, string value, int attrId)
        {
            if (group == null) return null;
            // A null or empty value returns null before any database access.
            if (string.IsNullOrEmpty(value)) return null;

            return CreateSubstValue(group, value, attrId);
        }
        /// <summary>
        /// Creates a group or a synonym in the database.
        /// </summary>
        /// <param name="group">The group (null for groups)</param>
        /// <param name="value">The value</param>
        /// <param name="attrId">The attribute</param>
        /// <returns>The created value</returns>
        private static CadSubstValueMod CreateSubstValue(CadSubstValueMod group, string value, int attrId)
        {
            DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
            try
            {
                // Synonym?
                bool synonym = group != null;
                // 1.1. Check if the value already exists
                CadSubstValueMod val = GetSubstValue(value, attrId, synonym);
                // A synonym that AddSynonym below would reject, as the value or a synonym of another group, is not stored
                if (synonym && Groups.Values.Any(g => g != group && (g.Value == value || g.Synonyms.Values.Any(s => s.Value == value)))) return null;
                // 1.2. Add dummy value for group or synonym
                if (val == null)
                {
                    // Transaction
                    transaction.Start();
                    // New Dummy 
                    DataObjectCadSubstValue objNew = new DataObjectCadSubstValue(DB.Get().NewDataCollectionCadSubstValue());
                    // The new record is stored in the current user's language with LanguageState
                    // 0, so ReadSubstValues treats it as live.
                    objNew.ValueId.NewId();
                    objNew.Value.Value = value;
                    objNew.Description.Value = string.Empty;
                    objNew.AttributeId.Value = attrId;
                    objNew.LanguageId.Value = DB.Get().LanguageInfo.Id;
                    objNew.LanguageState.Value = 0;

                    // Save new dummy
                    objNew.Save(transaction);
                    val = new CadSubstValueMod(objNew.ValueId.Value, attrId, value, string.Empty, synonym);
                }

                // 2. Group or synonym?
                if (synonym)
                {
                    // Synonym: Save Rule (if not already exists)
                    if (!group.Synonyms.ContainsKey(val.Id))
                    {
                        // AddSubstRule opens its own transaction through NewTransaction. Whether
                        // that joins the outer one depends on the database layer.
                        AddSubstRule(group, val);
                    }
                }
                // Finish transaction
                if (transaction.Active) transaction.Commit();
                // The in-memory add runs after the commit. If it is rejected as a duplicate, null
                // is returned but the committed database rows remain.
                return synonym ? AddSynonym(group, val) : AddGroup(val);
            }
            catch (Exception)
            {
                // Rolls back only when the transaction was started. When val already existed, no
                // transaction was opened.
                if (transaction.Active) transaction.Cancel();
                throw;
            }

        }

        /// <summary>
        /// Adds a substitution rule to DB
        /// </summary>
        /// <param name="group">Group</param>
        /// <param name="synonym">Synonym</param>
        public static void AddSubstRule(CadSubstValueMod group, CadSubstValueMod synonym)
        {
            // Do not save rules when they already exist
            DataCollectionCadSubstRule objCadSubstRuleCollection = DB.Get().NewDataCollectionCadSubstRule();
            // The rule is looked up by the pair of synonym id and group id. Writing happens only
            // when no such rule exists, so calling this twice stores one rule.
            objCadSubstRuleCollection.Select(synonym.Id, group.Id);
            if (objCadSubstRuleCollection.IsEmpty)
            {
                DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    // Starts the transaction only if it is not already active. Commit and cancel
                    // follow the same check.
                    if (!transaction.Active) transaction.Start();
                    // New substitution
                    DataObjectCadSubstRule objNew = new DataObjectCadSubstRule(objCadSubstRuleCollection);
                    objNew.ValueId.Value = synonym.Id;
                    objNew.ValueSubstId.Value = group.Id;
                    // Save new
                    objNew.Save(transaction);
                    if (transaction.Active) transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active) transaction.Cancel();
                    throw;
                }
            }
        }
        /// <summary>
        /// Removes a substitution rule from DB
        /// </summary>
        /// <param name="group">Group</param>
        /// <param name="synonym">Synonym</param>
        public static void RemoveSubstRule(CadSubstValueMod group, CadSubstValueMod synonym)
        {
            if (group == null) return;
            if (synonym == null) return;

            // Find and delete rule(s)
            DataCollectionCadSubstRule objCadSubstRuleCollection = DB.Get().NewDataCollectionCadSubstRule();
            objCadSubstRuleCollection.Select(synonym.Id, group.Id);
            // Every rule matching the pair is deleted, in case duplicates exist.
            if (objCadSubstRuleCollection.IsAny)
            {
                // Do not delete rules when they DO NOT exist
                DbInterfaceDotNet.Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    if (!transaction.Active) transaction.Start();
                    // Delete all rules
                    objCadSubstRuleCollection.Delete(transaction);
                    if (transaction.Active) transaction.Commit();
                }
                catch (Exception)
                {
                    if (transaction.Active) transaction.Cancel();
                    throw;
                }
            }
        }
        /// <summary>
        /// Deletes a synonym in the group, rule and substvalue
        /// </summary>
        /// <param name="group">Group</param>
        /// <param name="synonym">Synonym</param>
        public static void DeleteSynonym(CadSubstValueMod group, CadSubstValueMod synonym)
        {
            // 1. Remove from DB (and delete dummy)
            synonym.RemoveFromDB();
            // 2. Delete from group
            group.RemoveSynonym(synonym.Id);
        }
        /// <summary>
        /// Deletes a group including all synonyms 
        /// </summary>
        /// <param name="group">Group</param>
        public static void DeleteGroup(CadSubstValueMod group)
        {
            // 0. Delete all synonyms
            List<CadSubstValueMod> synonyms = new List<CadSubstValueMod>(); foreach (CadSubstValueMod synonym in group.Synonyms.Values) synonyms.Add(synonym);
            // The synonyms are first copied into a list, because DeleteSynonym removes entries
            // from group.Synonyms and a dictionary cannot be changed while it is being enumerated.
            foreach (CadSubstValueMod synonym in synonyms) DeleteSynonym(group, synonym);
            // 1. Remove from DB (and delete dummy)
            group.RemoveFromDB();
            // 2. Remove from collection
            Groups.Remove(group.Id);
        }

        
        /// <summary>
        /// Gets MaterialSubstRuleId by value, returns false if value does not exist 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool GetMaterialSubstRuleId(string value, out int id)
        {
            // Looks up only a group value, never a synonym, under attribute id 11. The id is -1
            // when nothing matches, and the result is true only for a positive id, so a value
            // stored with id 0 also counts as not found.
            CadSubstValueMod objCadSubstValueMod = GetSubstValue(value, 11, false);
            id = objCadSubstValueMod?.Id ?? -1;
            return id > 0;
        }

        #endregion Read
    }
}
