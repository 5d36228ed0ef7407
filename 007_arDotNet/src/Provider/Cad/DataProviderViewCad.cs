/*
 * Queries CAD tables through a set of typed collection classes, each tied to one provider, plus a
 * static holder that lazily creates a single DatabaseManagerCad. Each collection hands its
 * provider to the base table collection, keeps a typed reference to it for column and table names,
 * and overrides GenerateObject to supply its own row type; its indexer casts stored rows back to
 * that type. Lookup methods either pass a condition string, sometimes with an ordering text, to
 * the inherited Select, or build a full SQL statement, call Clear and then Query. Rows loaded by
 * one call stay in the collection until the next selection or Clear.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;

using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;

using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Process-wide holder for one DatabaseManagerCad instance, shared by every caller through
    /// static members.
    /// </summary>
    public static class DB
    {
        /// <summary>
        /// Stays null until Create runs; Get returns this field directly, so callers see null
        /// before Create.
        /// </summary>
        private static DatabaseManagerCad dbManager_;
        /// <summary>
        /// Creates the manager only on the first call; later calls keep the existing instance and
        /// its state.
        /// </summary>
        public static void Create()
        {
            if (dbManager_ == null)
                dbManager_ = new DatabaseManagerCad();
        }

        /// <summary>
        /// Returns the shared manager without creating it, so Create must run first or the result
        /// is null.
        /// </summary>
        public static DatabaseManagerCad Get()
        {
            return dbManager_;
        }

        /// <summary>
        /// True only when the manager exists and reports itself initialized; a created but
        /// uninitialized manager yields false.
        /// </summary>
        public static bool Initialized()
        {
            return dbManager_ != null && dbManager_.Initialized;
        }
    }

#region DataCollectionCadAttributeValue

    /// <summary>
    /// Collection of attribute-value rows, queried by language, name, id or object kind and
    /// attribute.
    /// </summary>
    public class DataCollectionCadAttributeValue : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider also passed to the base, kept so column descriptors such as
        /// LanguageId are reachable without casts.
        /// </summary>
        private DataProviderCadAttributeValue dataProviderCadAttributeValue;

        public DataCollectionCadAttributeValue(DataProviderCadAttributeValue dataProviderCadAttributeValue) : base(dataProviderCadAttributeValue)
        {
            this.dataProviderCadAttributeValue = dataProviderCadAttributeValue;
        }

        public DataProviderCadAttributeValue DataProviderCadAttributeValue
        {
            get
            {
                return dataProviderCadAttributeValue;
            }
        }

        /// <summary>
        /// Supplies the concrete row type for this collection, which is what lets the indexer's
        /// cast succeed for rows created here.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadAttributeValue(this);
        }

        /// <summary>
        /// Casts the base row to the attribute-value type; a row of another type in the base list
        /// would throw InvalidCastException.
        /// </summary>
        public DataObjectCadAttributeValue this[int index]
        {
            get
            {
                return (DataObjectCadAttributeValue)base[index];
            }
        }

        /// <summary>
        /// Selects every attribute value of one language with a single equality condition and no
        /// explicit ordering.
        /// </summary>
        public void SelectByLanguageId(int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Matches on the name column and the language together, so the same name in another
        /// language is excluded.
        /// </summary>
        public void SelectByAttributeValueName(string name, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadAttributeValue.Name.FullName, DatabaseHelper.Operator.Equal, name)
                + " AND " + DatabaseHelper.Condition(DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Filters on both id and language, since the same attribute value id can occur once per
        /// language.
        /// </summary>
        public void SelectByAttributeValueId(int attributeValueId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadAttributeValue.AttributeValueId.FullName, DatabaseHelper.Operator.Equal, attributeValueId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Joins four equality conditions with AND; all of object kind, attribute, value name and
        /// language must match.
        /// </summary>
        public void SelectByObjectKindIdAttributeId(int objectKindId, int attributeId, string attributeValue, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadAttributeValue.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadAttributeValue.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadAttributeValue.Name.FullName, DatabaseHelper.Operator.Equal, attributeValue)
                + " AND " + DatabaseHelper.Condition(DataProviderCadAttributeValue.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// Builds the full statement by hand because the language filter is an IN list of variable
        /// length.
        /// </summary>
        public void SelectAttributeValues(int objectKindId, int attributeId, List<LanguageInfo> languageList)
        {
            // Empties the collection first, so an empty language list leaves it empty rather than
            // holding earlier results.
            Clear();
            // With no languages no query is sent; an IN clause with no values would not be valid
            // SQL.
            if (languageList.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                // The format string leaves the IN list open after the first language id so the
                // loop can append more ids, each preceded by a comma.
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} AND {2} AND {3} IN ({4}", DataProviderCadAttributeValue.TableName, DatabaseHelper.Condition(DataProviderCadAttributeValue.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId), DatabaseHelper.Condition(DataProviderCadAttributeValue.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId), DataProviderCadAttributeValue.LanguageId.FullName, languageList[0].Id);
                for (int k = 0; k < languageList.Count; k++)
                {
                    stringBuilder.AppendFormat(", {0}", languageList[k].Id);
                }
                // Closes the IN list; the statement is complete only after this append.
                stringBuilder.Append(")");
                Query(stringBuilder.ToString());
            }
        }

    }

#endregion

#region DataCollectionCadCraft

    /// <summary>
    /// Collection of craft rows, selected by name, id or language, with most lookups sorted by
    /// craft id.
    /// </summary>
    public class DataCollectionCadCraft : DataCollectionTableCad
    {
        private DataProviderCadCraft dataProviderCadCraft;

        public DataCollectionCadCraft(DataProviderCadCraft dataProviderCadCraft) : base(dataProviderCadCraft)
        {
            this.dataProviderCadCraft = dataProviderCadCraft;
        }

        public DataProviderCadCraft DataProviderCadCraft
        {
            get
            {
                return dataProviderCadCraft;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadCraft(this);
        }

        public DataObjectCadCraft this[int index]
        {
            get
            {
                return (DataObjectCadCraft)base[index];
            }
        }
        
        /// <summary>
        /// The second argument to Select is an ordering text, here the craft id column ascending,
        /// so duplicates by name come back in id order.
        /// </summary>
        public void SelectByCraftName(string name, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadCraft.Name.FullName, DatabaseHelper.Operator.Equal, name)
                + " AND " + DatabaseHelper.Condition(DataProviderCadCraft.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadCraft.CraftId.FullName + " ASC");
        }

        /// <summary>
        /// Same id and language filter pattern, also sorted by craft id.
        /// </summary>
        public void SelectByCraftId(int craftId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadCraft.CraftId.FullName, DatabaseHelper.Operator.Equal, craftId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadCraft.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadCraft.CraftId.FullName + " ASC");
        }

        public void SelectByLanguageId(int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadCraft.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadCraft.CraftId.FullName + " ASC");
        }

        /// <summary>
        /// Selects one language's crafts while leaving out the given craft ids; the SQL is
        /// assembled by hand because the exclusion list varies in length.
        /// </summary>
        public void SelectByLanguageId(int languageId, List<int> ignoreCraftIdList)
        {
            Clear();
            StringBuilder stringBuilder = new StringBuilder();
            // Base statement with only the language filter; it is complete and valid if no
            // exclusions are added.
            stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2}", DataProviderCadCraft.TableName, DataProviderCadCraft.LanguageId.FullName, languageId);
            // An empty ignore list adds no NOT IN clause, so all crafts of the language are
            // returned. For ignore ids 3 and 7 the text gains " AND <craft id column> NOT IN (3,
            // 7)".
            if (ignoreCraftIdList.Count > 0)
            {
                stringBuilder.AppendFormat(" AND {0} NOT IN ({1}", DataProviderCadCraft.CraftId.FullName, ignoreCraftIdList[0]);
                // Starts at index 1 because the first id was written by the opening format string
                // without a leading comma.
                for (int k = 1; k < ignoreCraftIdList.Count; k++)
                {
                    stringBuilder.AppendFormat(", {0}", ignoreCraftIdList[k]);
                }
                stringBuilder.Append(")");
            }
            Query(stringBuilder.ToString());
        }

        /// <summary>
        /// Selects crafts whose LanguageState column equals 1, optionally limited to the given
        /// languages.
        /// </summary>
        public void SelectDeleted(List<LanguageInfo> languageList)
        {
            Clear();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2}", DataProviderCadCraft.TableName, DataProviderCadCraft.LanguageState.FullName, 1);
            // With an empty language list the statement keeps only the LanguageState filter, so
            // matching rows of every language are returned.
            if (languageList.Count > 0)
            {
                stringBuilder.AppendFormat(" AND {0} IN ({1}", DataProviderCadCraft.LanguageId.FullName, languageList[0].Id);
                for (int k = 1; k < languageList.Count; k++)
                {
                    stringBuilder.AppendFormat(", {0}", languageList[k].Id);
                }
                stringBuilder.Append(")");
            }
            Query(stringBuilder.ToString());
        }
    }

#endregion

#region DataCollectionCadDbProperty

    /// <summary>
    /// Collection of database property rows, looked up by name or by id.
    /// </summary>
    public class DataCollectionCadDbProperty : DataCollectionTableCad
    {
        private DataProviderCadDbProperty dataProviderCadDbProperty;

        public DataCollectionCadDbProperty(DataProviderCadDbProperty dataProviderCadDbProperty) : base(dataProviderCadDbProperty)
        {
            this.dataProviderCadDbProperty = dataProviderCadDbProperty;
        }

         public DataProviderCadDbProperty DataProviderCadDbProperty
         {
            get
            {
                return dataProviderCadDbProperty;
            }
        }

        /// <summary>
        /// Returns the property row type so the indexer cast holds for rows this collection
        /// creates.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new  DataObjectCadDbProperty(this);
        }

        public DataObjectCadDbProperty this[int index]
        {
            get
            {
                return (DataObjectCadDbProperty)base[index];
            }
        }

        /// <summary>
        /// Single equality condition on the name column; several rows may match and all are loaded.
        /// </summary>
        public void SelectByName(string name)
        {
            Select(DatabaseHelper.Condition(DataProviderCadDbProperty.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }

        public void SelectById(int id)
        {
            Select(DatabaseHelper.Condition(DataProviderCadDbProperty.Id.FullName, DatabaseHelper.Operator.Equal, id));
        }
    }

#endregion

#region DataCollectionCadDocuText

    /// <summary>
    /// Collection of documentation text rows keyed by project, variant, storey and object kind,
    /// with overloads that narrow the filter step by step.
    /// </summary>
    public class DataCollectionCadDocuText : DataCollectionTableCad
    {
        private DataProviderCadDocuText dataProviderCadDocuText;

        public DataCollectionCadDocuText(DataProviderCadDocuText dataProviderCadDocuText) : base(dataProviderCadDocuText)
        {
            this.dataProviderCadDocuText = dataProviderCadDocuText;
        }

        public DataProviderCadDocuText DataProviderCadDocuText
        {
            get
            {
                return dataProviderCadDocuText;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadDocuText(this);
        }

        public DataObjectCadDocuText this[int index]
        {
            get
            {
                return (DataObjectCadDocuText)base[index];
            }
        }

        /// <summary>
        /// Broadest overload: every text of a project variant, across all storeys and object kinds.
        /// </summary>
        public void Select(int projectId, int variantId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadDocuText.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadDocuText.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// Adds the storey to the project and variant filter.
        /// </summary>
        public void Select(int projectId, int variantId, int storeyId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadDocuText.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadDocuText.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadDocuText.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId));
        }

        /// <summary>
        /// Narrowest overload, requiring all four keys to match.
        /// </summary>
        public void Select(int projectId, int variantId, int storeyId, int objectKindId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadDocuText.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadDocuText.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadDocuText.StoreyId.FullName, DatabaseHelper.Operator.Equal, storeyId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadDocuText.ObjectKindId.FullName, DatabaseHelper.Operator.Equal, objectKindId));
        }

        /// <summary>
        /// Loads a single computed row instead of table rows: it echoes the four keys as columns
        /// and adds the result of the database function get_new_docu_text under the alias
        /// LAST_DOCU_NR.
        /// </summary>
        public void GetNewDocuTextNumber(int projectId, int variantId, int storeyId, int objectKindId)
        {
            // Clears earlier rows so the collection afterwards holds only the result of this
            // query.
            Clear();
            StringBuilder getNewDocuTextSQL = new StringBuilder();
            // Aliases such as PROJECT_ID give the computed row named columns so it can be read
            // like a stored documentation text row.
            getNewDocuTextSQL.AppendFormat("SELECT {0} AS PROJECT_ID, {1} AS VARIANT_ID, ", projectId, variantId);
            getNewDocuTextSQL.AppendFormat("{0} AS STOREY_ID, {1} AS OBJECT_KIND_ID, ", storeyId, objectKindId);
            // The four arguments are passed to the function in the same order as the method
            // parameters; changing that order changes which key each argument is taken as.
            getNewDocuTextSQL.AppendFormat("get_new_docu_text({0}, {1}, {2}, {3}) AS LAST_DOCU_NR", projectId, variantId, storeyId, objectKindId);
            Query(getNewDocuTextSQL.ToString());
        }
    }

#endregion

#region DataCollectionCadGuidMapping

    /// <summary>
    /// Collection of GUID mapping rows filtered by project, variant and a mask value.
    /// </summary>
    public class DataCollectionCadGuidMapping : DataCollectionTableCad
    {
        private DataProviderCadGuidMapping dataProviderCadGuidMapping;

        public DataCollectionCadGuidMapping(DataProviderCadGuidMapping dataProviderCadGuidMapping) : base(dataProviderCadGuidMapping)
        {
            this.dataProviderCadGuidMapping = dataProviderCadGuidMapping;
        }

        public DataProviderCadGuidMapping DataProviderCadGuidMapping
        {
            get
            {
                return dataProviderCadGuidMapping;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadGuidMapping(this);
        }

        public DataObjectCadGuidMapping this[int index]
        {
            get
            {
                return (DataObjectCadGuidMapping)base[index];
            }
        }

        /// <summary>
        /// All three values must match exactly; the mask is compared with equality, not used as a
        /// bit test.
        /// </summary>
        public void Select(int projectId, int variantId, int mask)
        {
            Select(DatabaseHelper.Condition(DataProviderCadGuidMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadGuidMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadGuidMapping.Mask.FullName, DatabaseHelper.Operator.Equal, mask));
        }

    }

#endregion

#region DataCollectionCadObjectGeometry

    /// <summary>
    /// Collection of object geometry rows looked up by one or many object value ids.
    /// </summary>
    public class DataCollectionCadObjectGeometry : DataCollectionTableCad
    {
        private DataProviderCadObjectGeometry dataProviderCadObjectGeometry;

        public DataCollectionCadObjectGeometry(DataProviderCadObjectGeometry dataProviderCadObjectGeometry) : base(dataProviderCadObjectGeometry)
        {
            this.dataProviderCadObjectGeometry = dataProviderCadObjectGeometry;
        }

         public DataProviderCadObjectGeometry DataProviderCadObjectGeometry
         {
            get
            {
                return dataProviderCadObjectGeometry;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectGeometry(this);
        }

        public DataObjectCadObjectGeometry this[int index]
        {
            get
            {
                return (DataObjectCadObjectGeometry)base[index];
            }
        }

        /// <summary>
        /// Single-id lookup through the inherited Select.
        /// </summary>
        public void SelectByObjectValueId(int objectValueId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadObjectGeometry.ObjectValueId.FullName, DatabaseHelper.Operator.Equal, objectValueId));
        }

        /// <summary>
        /// Multi-id lookup written as raw SQL with the table and column names spelled out in the
        /// text instead of taken from the provider.
        /// </summary>
        public void SelectByObjectValueIdList(List<int> objectValueIdList)
        {
            Clear();
            StringBuilder stringBuilder = new StringBuilder();
            // The IN list is opened with the value 0, so every appended id is written with a
            // leading comma and an empty input list still gives the valid clause IN (0).
            stringBuilder.Append("SELECT CALROREX_CAD_OBJECT_GEOMETRY.* FROM CALROREX_CAD_OBJECT_GEOMETRY WHERE OBJECT_VALUE_ID IN (0");
            // Each id is appended as ", id"; for ids 4 and 9 the clause becomes IN (0, 4, 9).
            for (int k = 0; k < objectValueIdList.Count; k++)
            {
                stringBuilder.AppendFormat(", {0}", objectValueIdList[k]);
            }
            stringBuilder.Append(")");
            Query(stringBuilder.ToString());
        }
    }

#endregion

#region DataCollectionCadIfcMapping

    /// <summary>
    /// Collection of IFC mapping rows where rows with project or variant 0 act as fallbacks for any
    /// specific project or variant.
    /// </summary>
    public class DataCollectionCadIfcMapping : DataCollectionTableCad
    {
        private DataProviderCadIfcMapping dataProviderCadIfcMapping;
        /// <summary>
        /// Ordering clause built once per instance and appended to each where condition in the
        /// Select calls below.
        /// </summary>
        private string sortOrderString;

        public DataCollectionCadIfcMapping(DataProviderCadIfcMapping dataProviderCadIfcMapping) : base(dataProviderCadIfcMapping)
        {
            // Must run before the next line, which reads column names through the property backed
            // by this field.
            this.dataProviderCadIfcMapping = dataProviderCadIfcMapping;
            // Project and variant sort descending, so for positive ids a row of the requested
            // project comes before a project-0 fallback row; GUID and CAD id then sort ascending.
            sortOrderString = " ORDER BY " + DataProviderCadIfcMapping.ProjectId.FullName + " DESC, " + DataProviderCadIfcMapping.VariantId.FullName + " DESC, " + DataProviderCadIfcMapping.Guid.FullName + " ASC, " + DataProviderCadIfcMapping.CadId.FullName + " ASC";
        }
        public DataProviderCadIfcMapping DataProviderCadIfcMapping
        {
            get
            {
                return dataProviderCadIfcMapping;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadIfcMapping(this);
        }

        public DataObjectCadIfcMapping this[int index]
        {
            get
            {
                return (DataObjectCadIfcMapping)base[index];
            }
        }

        /// <summary>
        /// Combines the project and variant fallback filter with a GUID match; because of the sort
        /// order the first row is the most specific match.
        /// </summary>
        public void SelectByGuid(int projectId, int variantId, string guid)
        {
            Select(GetProjectVariantString(projectId, variantId) + " AND "
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.Guid.FullName, DatabaseHelper.Operator.Equal, guid) + sortOrderString);
        }

        /// <summary>
        /// Same fallback filter, but matching on the CAD id instead of the GUID.
        /// </summary>
        public void SelectByCadId(int projectId, int variantId, string cadId)
        {
            Select(GetProjectVariantString(projectId, variantId) + " AND "
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.CadId.FullName, DatabaseHelper.Operator.Equal, cadId) + sortOrderString);
        }

        /// <summary>
        /// Requires both the GUID and the CAD id to match within the project and variant fallback
        /// scope.
        /// </summary>
        public void Select(int projectId, int variantId, string guid, string cadId)
        {
            Select(GetProjectVariantString(projectId, variantId) + " AND "
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.Guid.FullName, DatabaseHelper.Operator.Equal, guid) + " AND "
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.CadId.FullName, DatabaseHelper.Operator.Equal, cadId) + sortOrderString);
        }

        /// <summary>
        /// Returns every mapping that applies to the project and variant, including the 0
        /// fallbacks, sorted as in the sort field.
        /// </summary>
        public void Select(int projectId, int variantId)
        {
            Select(GetProjectVariantString(projectId, variantId) + sortOrderString);
        }

        /// <summary>
        /// Builds "(project = p OR project = 0) AND (variant = v OR variant = 0)". For project 5
        /// and variant 2 it matches rows keyed (5,2), (5,0), (0,2) and (0,0).
        /// </summary>
        private String GetProjectVariantString(int projectId, int variantId)
        {
            return "(" + DatabaseHelper.Condition(DataProviderCadIfcMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, projectId) + " OR "
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.ProjectId.FullName, DatabaseHelper.Operator.Equal, 0) + ") AND (" 
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, variantId) + " OR "
                + DatabaseHelper.Condition(DataProviderCadIfcMapping.VariantId.FullName, DatabaseHelper.Operator.Equal, 0) + ")";
        }
    }

#endregion

#region DataCollectionCadIni

    /// <summary>
    /// Collection of settings rows grouped by section and name, with language-specific and id-based
    /// lookups.
    /// </summary>
    public class DataCollectionCadIni : DataCollectionTableCad
    {
        private DataProviderCadIni dataProviderCadIni;

        public DataCollectionCadIni(DataProviderCadIni dataProviderCadIni) : base(dataProviderCadIni)
        {
            this.dataProviderCadIni = dataProviderCadIni;
        }

         public DataProviderCadIni DataProviderCadIni
         {
            get
            {
                return dataProviderCadIni;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadIni(this);
        }

        public DataObjectCadIni this[int index]
        {
            get
            {
                return (DataObjectCadIni)base[index];
            }
        }

        /// <summary>
        /// Unordered lookup by id, returning that id's rows in every language.
        /// </summary>
        public void SelectByIniId(int iniId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.IniId.FullName, DatabaseHelper.Operator.Equal, iniId));
        }

        /// <summary>
        /// Restricts to one language and orders by section and then name, with ascending order
        /// written on the name column.
        /// </summary>
        public void SelectByIniId(int iniId, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.IniId.FullName, DatabaseHelper.Operator.Equal, iniId)
                + " AND " + DatabaseHelper.Condition(DataProviderCadIni.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadIni.Section.FullName + "," + DataProviderCadIni.Name.FullName + " ASC");
        }

        /// <summary>
        /// Returns every row of one section regardless of language or name.
        /// </summary>
        public void SelectBySection(string section)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.Section.FullName, DatabaseHelper.Operator.Equal, section));
        }

        public void SelectByName(string name)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }

        /// <summary>
        /// Section and name together, still across all languages.
        /// </summary>
        public void SelectBySectionName(string section, string name)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.Section.FullName, DatabaseHelper.Operator.Equal, section)
                + " AND " + DatabaseHelper.Condition(DataProviderCadIni.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }

        /// <summary>
        /// Section, name and language together, ordered by id so repeated entries come back in a
        /// fixed sequence.
        /// </summary>
        public void SelectSorted(string section, string name, int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.Section.FullName, DatabaseHelper.Operator.Equal, section) 
                + " AND " + DatabaseHelper.Condition(DataProviderCadIni.Name.FullName, DatabaseHelper.Operator.Equal, name)
                + " AND " + DatabaseHelper.Condition(DataProviderCadIni.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadIni.IniId.FullName + " ASC");
        }

        /// <summary>
        /// Selects rows whose LanguageState column equals 1, limited to the given languages when
        /// the list is not empty.
        /// </summary>
        public void SelectDeleted(List<LanguageInfo> languageList)
        {
            Clear();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2}", DataProviderCadIni.TableName, DataProviderCadIni.LanguageState.FullName, 1);
            if (languageList.Count > 0)
            {
                // Opens the IN list with the first language id; the loop appends the rest with
                // commas, starting from index 1.
                stringBuilder.AppendFormat(" AND {0} IN ({1}", DataProviderCadIni.LanguageId.FullName, languageList[0].Id);
                for (int k = 1; k < languageList.Count; k++)
                {
                    stringBuilder.AppendFormat(", {0}", languageList[k].Id);
                }
                stringBuilder.Append(")");
            }
            Query(stringBuilder.ToString());
        }

        /// <summary>
        /// All rows of one language, ordered by section and name as in the language and id
        /// overload.
        /// </summary>
        public void SelectByLanguageId(int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadIni.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId), DataProviderCadIni.Section.FullName + "," + DataProviderCadIni.Name.FullName + " ASC");
        }

        /// <summary>
        /// Like the language lookup, but with the given ids excluded; an empty list excludes
        /// nothing.
        /// </summary>
        public void SelectByLanguageId(int languageId, List<int> ignoreIniIdList)
        {
            Clear();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2}", DataProviderCadIni.TableName, DataProviderCadIni.LanguageId.FullName, languageId);
            if (ignoreIniIdList.Count > 0)
            {
                stringBuilder.AppendFormat(" AND {0} NOT IN ({1}", DataProviderCadIni.IniId.FullName, ignoreIniIdList[0]);
                for (int k = 1; k < ignoreIniIdList.Count; k++)
                {
                    stringBuilder.AppendFormat(", {0}", ignoreIniIdList[k]);
                }
                stringBuilder.Append(")");
            }

            // The order clause is appended after any NOT IN clause, so it must stay the last part
            // of the statement.
            stringBuilder.Append(" ORDER BY " + DataProviderCadIni.Section.FullName + "," + DataProviderCadIni.Name.FullName + " ASC");

            Query(stringBuilder.ToString());
        }

        /// <summary>
        /// Loads rows for a list of ids in one query; null or an empty list leaves the collection
        /// cleared and runs no query.
        /// </summary>
        public void SelectByIniIdList(List<int> iniIdList)
        {
            Clear();
            if (iniIdList != null && iniIdList.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                // The first id is written without a comma, so the loop below begins at index 1;
                // ids 2, 5 and 8 give IN (2, 5, 8).
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}", DataProviderCadIni.TableName, DataProviderCadIni.IniId.FullName, iniIdList[0]);
                for (int k = 1; k < iniIdList.Count; k++)
                {
                    stringBuilder.AppendFormat(", {0}", iniIdList[k]);
                }
                stringBuilder.Append(")");
                Query(stringBuilder.ToString());
            }
        }
    }

#endregion

#region DataCollectionCadLastId

    /// <summary>
    /// Collection of rows keyed by a table name, read through its name column.
    /// </summary>
    public class DataCollectionCadLastId : DataCollectionTableCad
    {
        private DataProviderCadLastId dataProviderCadLastId;

        public DataCollectionCadLastId(DataProviderCadLastId dataProviderCadLastId) : base(dataProviderCadLastId)
        {
            this.dataProviderCadLastId = dataProviderCadLastId;
        }

         public DataProviderCadLastId DataProviderCadLastId
         {
            get
            {
                return dataProviderCadLastId;
            }
        }

        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadLastId(this);
        }

        public DataObjectCadLastId this[int index]
        {
            get
            {
                return (DataObjectCadLastId)base[index];
            }
        }

        /// <summary>
        /// The parameter is a table name, matched with equality against this table's name column.
        /// </summary>
        public void SelectByName(string tableName)
        {
            Select(DatabaseHelper.Condition(DataProviderCadLastId.Name.FullName, DatabaseHelper.Operator.Equal, tableName));
        }
    }

#endregion

#region DataCollectionCadModification

    /// <summary>
    /// Modification collection that derives from DataCollectionCadModificationBase instead of the
    /// table base, and adds only its typed provider, row factory and indexer.
    /// </summary>
    public class DataCollectionCadModification : DataCollectionCadModificationBase
    {
        private DataProviderCadModification dataProviderCadModification;

        public DataCollectionCadModification(DataProviderCadModification dataProviderCadModification) : base(dataProviderCadModification)
        {
            this.dataProviderCadModification = dataProviderCadModification;
        }

        public DataProviderCadModification DataProviderCadModification
        {
            get
            {
                return dataProviderCadModification;
            }
        }

        /// <summary>
        /// Returns the modification row type, which the typed indexer below casts to.
        /// </summary>
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadModification(this);
        }

        public DataObjectCadModification this[int index]
        {
            get
            {
                return (DataObjectCadModification)base[index];
            }
        }
    }

#endregion
}
