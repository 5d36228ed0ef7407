using CutilDotNet;
using System;
using System.Text;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad cost assigns
    /// </summary>
    public class DataCollectionCostAssign : DataCollectionTableCad
    {
        private DataProviderCostAssign dataProviderCostAssign;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderCostAssign">data provider cad cost assign</param>
        public DataCollectionCostAssign(DataProviderCostAssign dataProviderCostAssign) : base(dataProviderCostAssign)
        {
            this.dataProviderCostAssign = dataProviderCostAssign;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderCostAssign DataProviderCostAssign
        {
            get
            {
                return dataProviderCostAssign;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            return new DataObjectCostAssign(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectCostAssign this[int index]
        {
            get { return (DataObjectCostAssign)base[index]; }
        }

        /// <summary>
        /// select by assign id and language id
        /// </summary>
        /// <param name="assignId">assign id value</param>
        /// <param name="languageId">language id value</param>
        public void SelectByAssignId(int assignId, int languageId)
        {
            // The same assign id exists once per language, so the language id is needed to get a
            // single translation.
            Select(DatabaseHelper.Condition(DataProviderCostAssign.AssignId.FullName, DatabaseHelper.Operator.Equal, assignId)
                + " AND "
                + DatabaseHelper.Condition(DataProviderCostAssign.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// select by language id and norm id
        /// </summary>
        /// <param name="languageId">language id value</param>
        /// <param name="normId">norm id value</param>
        public void SelectByLanguageIdNormId(int languageId, int normId)
        {
            // Cleared first so rows from an earlier query never mix with this result.
            Clear();

            // query with inner join
            StringBuilder selectEbkpAssign = new StringBuilder();
            // The join keeps only assigns that are linked to the norm; assigns without a norm link
            // are dropped.
            selectEbkpAssign.AppendFormat("SELECT * FROM {0} INNER JOIN {1} ON {2} = {3}",
                DataProviderCostAssign.TableName,                                        // 0
                DB.Get().DataProviderEbkpNormCostAssign.TableName,                       // 1
                DataProviderCostAssign.AssignId.FullName,                                // 2
                DB.Get().DataProviderEbkpNormCostAssign.AssignId.FullName                // 3
            );

            // Ids are formatted straight into the text; they are ints, so no quoting is involved.
            selectEbkpAssign.AppendFormat(" WHERE {0} = {1} AND {2} = {3}",
                DataProviderCostAssign.LanguageId.FullName,                              // 0
                languageId,                                                              // 1
                DB.Get().DataProviderEbkpNormCostAssign.NormId.FullName,                 // 2
                normId                                                                   // 3
            );

            // Ascending assign id gives a stable order for callers that walk the list.
            selectEbkpAssign.AppendFormat(" ORDER BY {0} ASC", DataProviderCostAssign.AssignId.FullName);
            Query(selectEbkpAssign.ToString());
        }

        /// <summary>
        /// select cost assigns
        /// </summary>
        /// <param name="costName">cost name value</param>
        /// <param name="objectKindId">object kind id value</param>
        /// <param name="typeId">type id value</param>
        /// <param name="valueKindId">value kind id value</param>
        /// <param name="craftId">craft id value</param>
        /// <param name="conditions">conditions value</param>
        /// <param name="languageList">language list value</param>
        public void Select(string costName, int objectKindId, int typeId, int valueKindId, int craftId, String conditions, List<LanguageInfo> languageList)
        {
            // Cleared before the count check, so an empty language list leaves an empty collection
            // rather than old rows.
            Clear();

            // An IN list needs at least one value; with no languages no query is sent at all.
            if (languageList.Count > 0)
            {
                StringBuilder select = new StringBuilder();
                select.AppendFormat("SELECT * FROM {0}", DataProviderCostAssign.TableName);

                // Text values are quoted by doubling single quotes; a null cost name or conditions
                // formats as an empty string, so it matches '' and not NULL.
                select.AppendFormat(" WHERE {0} = '{1}' AND {2} = {3} AND {4} = {5} AND {6} = '{7}' AND {8} = {9} AND {10} = {11}",
                    DataProviderCostAssign.CostName.FullName,
                    costName == null ? null : costName.Replace("'", "''"),
                    DataProviderCostAssign.ObjectKindId.FullName,
                    objectKindId,
                    DataProviderCostAssign.TypeId.FullName,
                    typeId,
                    DataProviderCostAssign.Conditions.FullName,
                    conditions == null ? null : conditions.Replace("'", "''"),
                    DataProviderCostAssign.ValueKindId.FullName,
                    valueKindId,
                    DataProviderCostAssign.CraftId.FullName,
                    craftId
                );

                // The first id opens the list without a leading comma; e.g. ids 3, 1, 7 give IN
                // (3, 1, 7).
                select.AppendFormat(" AND {0} IN ({1}", DataProviderCostAssign.LanguageId.FullName, languageList[0].Id);
                for (int i = 1; i < languageList.Count; i++)
                {
                    select.AppendFormat(", {0}", languageList[i].Id);
                }
                // Descending language id puts the highest id first, so callers reading index 0 get
                // that row.
                select.AppendFormat(") ORDER BY {0} DESC", DataProviderCostAssign.LanguageId.FullName);

                Query(select.ToString());
            }
        }
    }
}
