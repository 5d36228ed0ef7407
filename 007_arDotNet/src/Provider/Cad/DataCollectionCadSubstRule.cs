/*
 * Loads substitution rule rows, each linking a value id to a substitute value id. Rows can be
 * selected by either id, by both, or by a list of ids. Single-id filters go through
 * DatabaseHelper.Condition and the inherited Select, sorted by the other id. The list filter
 * writes its SELECT text by hand and runs it with Query. Rows come back as DataObjectCadSubstRule
 * through the typed indexer.
 */
using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadSubstRule: DataCollectionTableCad
    {

        #region Member Variables

        private DataProviderCadSubstRule dataProviderCadSubstRule;
        
        #endregion


        #region Constructor, Destructor

        public DataCollectionCadSubstRule(DataProviderCadSubstRule dataProviderCadSubstRule) :
            base(dataProviderCadSubstRule)
        {
            this.dataProviderCadSubstRule = dataProviderCadSubstRule;
        }
        
        #endregion


        #region Public Functions

        public DataProviderCadSubstRule DataProviderCadSubstRule
        {
            get
            {
                return this.dataProviderCadSubstRule;
            }
        }

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadSubstRule(this);
        }

        public new DataObjectCadSubstRule this[int index]
        {
            get
            {
                return (DataObjectCadSubstRule)base[index];
            }
        }

        /// <summary>
        /// Overloads the inherited Select by parameter types. Both ids must match, so it finds the
        /// link between one value and one substitute.
        /// </summary>
        public void Select(int valueId, int valueSubstId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstRule.ValueId.FullName,
                DatabaseHelper.Operator.Equal, valueId) +
                " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstRule.ValueSubstId.FullName,
                DatabaseHelper.Operator.Equal, valueSubstId));
        }

        /// <summary>
        /// Sorts by the other column, ValueId, so all values sharing this substitute come back in
        /// id order.
        /// </summary>
        public void SelectByValueSubstId(int valueSubstId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstRule.ValueSubstId.FullName,
                DatabaseHelper.Operator.Equal, valueSubstId),
                DataProviderCadSubstRule.ValueId.FullName + " ASC");
        }

        public void SelectByValueId(int valueId)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstRule.ValueId.FullName,
                DatabaseHelper.Operator.Equal, valueId),
                DataProviderCadSubstRule.ValueSubstId.FullName + " ASC");
        }

        /// <summary>
        /// Returns every rule that touches any listed id on either side, as value or as substitute.
        /// With ids 7 and 9 the WHERE reads ValueId IN (7, 9) OR ValueSubstId IN (7, 9), using the
        /// provider's full column names.
        /// </summary>
        public void SelectDependentRules(List<int> valueIdList)
        {
            this.Clear();
            // An empty list sends no query, so only the Clear above takes effect.
            if (valueIdList.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
                    DataProviderCadSubstRule.TableName,
                    DataProviderCadSubstRule.ValueId.FullName,
                    valueIdList[0]);
                for (int i = 1; i < valueIdList.Count; i++)
                {
                    stringBuilder.AppendFormat(", {0}", valueIdList[i]);
                }
                // Closes the first IN list and opens the second with the same first id, so both
                // sides test the same set of ids.
                stringBuilder.AppendFormat(") OR {0} IN ({1}",
                    DataProviderCadSubstRule.ValueSubstId.FullName,
                    valueIdList[0]);
                for (int i = 1; i < valueIdList.Count; i++)
                {
                    stringBuilder.AppendFormat(", {0}", valueIdList[i]);
                }
                stringBuilder.Append(")");

                this.Query(stringBuilder.ToString());
            }
        }

        #endregion
    }
}
