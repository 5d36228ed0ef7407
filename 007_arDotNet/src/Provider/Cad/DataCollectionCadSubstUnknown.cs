/*
 * Queries rows through DataProviderCadSubstUnknown for one project and variant, optionally
 * narrowed to one attribute and then to one exact value. The three SelectValues overloads follow
 * one pattern: each adds one more DatabaseHelper.Condition, joins the conditions with " AND " and
 * passes them to the inherited Select. Rows are read back as DataObjectCadSubstUnknown through the
 * typed indexer.
 */
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadSubstUnknown : DataCollectionTableCad
    {

        #region Member Variables

        private DataProviderCadSubstUnknown dataProviderCadSubstUnknown;
        
        #endregion


        #region Constructor, Destructor

        public DataCollectionCadSubstUnknown(DataProviderCadSubstUnknown dataProviderCadSubstUnknown) :
            base(dataProviderCadSubstUnknown)
        {
            this.dataProviderCadSubstUnknown = dataProviderCadSubstUnknown;
        }
        
        #endregion


        #region Public Functions

        public DataProviderCadSubstUnknown DataProviderCadSubstUnknown
        {
            get
            {
                return this.dataProviderCadSubstUnknown;
            }
        }

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadSubstUnknown(this);
        }

        public new DataObjectCadSubstUnknown this[int index]
        {
            get
            {
                return (DataObjectCadSubstUnknown)base[index];
            }
        }

        /// <summary>
        /// The most specific overload: project, variant, attribute and value must all be equal. A
        /// non-empty result means that exact combination is stored.
        /// </summary>
        public void SelectValues(int projectId, int variantId, int attributeId, string value)
        {
            Select(DatabaseHelper.Condition(DataProviderCadSubstUnknown.ProjectId.FullName,
                DatabaseHelper.Operator.Equal, projectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstUnknown.VariantId.FullName,
                DatabaseHelper.Operator.Equal, variantId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstUnknown.AttributeId.FullName, 
                DatabaseHelper.Operator.Equal, attributeId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstUnknown.Value.FullName, 
                DatabaseHelper.Operator.Equal, value));
        }

        /// <summary>
        /// Drops the value condition and returns every row for the attribute in that project and
        /// variant.
        /// </summary>
        public void SelectValues(int projectId, int variantId, int attributeId)
        {
            this.Select(DatabaseHelper.Condition(DataProviderCadSubstUnknown.ProjectId.FullName,
                DatabaseHelper.Operator.Equal, projectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstUnknown.VariantId.FullName,
                DatabaseHelper.Operator.Equal, variantId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstUnknown.AttributeId.FullName,
                DatabaseHelper.Operator.Equal, attributeId));
        }

        /// <summary>
        /// The broadest overload: rows for every attribute of the project and variant.
        /// </summary>
        public void SelectValues(int projectId, int variantId)
        {
            this.Select(DatabaseHelper.Condition(DataProviderCadSubstUnknown.ProjectId.FullName,
                DatabaseHelper.Operator.Equal, projectId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadSubstUnknown.VariantId.FullName,
                DatabaseHelper.Operator.Equal, variantId));
        }
        
        #endregion
    }
}
