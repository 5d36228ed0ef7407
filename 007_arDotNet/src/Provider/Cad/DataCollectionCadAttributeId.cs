using CutilDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad attribute ids
    /// </summary>
    public class DataCollectionCadAttributeId : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider used for column names in the select overloads.
        /// </summary>
        private DataProviderCadAttributeId dataProviderCadAttributeId;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderCadAttributeId">data provider cad attribute id</param>
        public DataCollectionCadAttributeId(DataProviderCadAttributeId dataProviderCadAttributeId) : base(dataProviderCadAttributeId)
        {
            this.dataProviderCadAttributeId = dataProviderCadAttributeId;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderCadAttributeId DataProviderCadAttributeId
        {
            get
            {
                return dataProviderCadAttributeId;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Each loaded row becomes a DataObjectCadAttributeId, matching the typed indexer.
            return new DataObjectCadAttributeId(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectCadAttributeId this[int index]
        {
            // Hides the base indexer; the cast holds because GenerateObject creates only this
            // type.
            get { return (DataObjectCadAttributeId)base[index]; }
        }

        /// <summary>
        /// select by attribute id
        /// </summary>
        /// <param name="attributeId">attribute id value</param>
        public void Select(int attributeId)
        {
            // Returns the attribute in every norm and language it has rows for.
            Select(DatabaseHelper.Condition(DataProviderCadAttributeId.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId));
        }

        /// <summary>
        /// select by norm and language id
        /// </summary>
        /// <param name="normId">norm id value</param>
        /// <param name="languageId">language id value</param>
        public void Select(int normId, int languageId)
        {
            // Loads all attribute ids of one norm in one language.
            Select(DatabaseHelper.Condition(DataProviderCadAttributeId.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadAttributeId.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
            );
        }

        /// <summary>
        /// select by name, norm and language id
        /// </summary>
        /// <param name="name">name value</param>
        /// <param name="normId">norm id value</param>
        /// <param name="languageId">language id value</param>
        public void Select(string name, int normId, int languageId)
        {
            // The name filter goes through DatabaseHelper.Condition, so quoting is left to that
            // helper.
            Select(DatabaseHelper.Condition(DataProviderCadAttributeId.Name.FullName, DatabaseHelper.Operator.Equal, name)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadAttributeId.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadAttributeId.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
            );
        }

        /// <summary>
        /// select by attribute, norm and language id
        /// </summary>
        /// <param name="attributeId">attribute id value</param>
        /// <param name="normId">norm id value</param>
        /// <param name="languageId">language id value</param>
        public void Select (int attributeId, int normId, int languageId)
        {
            // All three keys together are expected to match at most one row.
            Select(DatabaseHelper.Condition(DataProviderCadAttributeId.AttributeId.FullName, DatabaseHelper.Operator.Equal, attributeId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadAttributeId.NormId.FullName, DatabaseHelper.Operator.Equal, normId)
                + " AND " +
                DatabaseHelper.Condition(DataProviderCadAttributeId.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId)
            );
        }

        /// <summary>
        /// select by name 
        /// </summary>
        /// <param name="name">name value</param>
        public void SelectByName(string name)
        {
            // Not limited by norm or language, so one name may return rows for several of them.
            Select(DatabaseHelper.Condition(DataProviderCadAttributeId.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }

    }
}
