namespace arDotNet.Provider.Cad
{
    using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
    using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
    using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;
    using Layer = DbInterfaceDotNet.Layer;
    using Transaction = DbInterfaceDotNet.Transaction;

    /// <summary>
    /// Maps a CAD element, identified by its mask, to a GUID within a project variant.
    /// </summary>
    public class DataProviderCadGuidMapping : DataProviderTableCad
    {
        /// <summary>
        /// Gets the ProjectID identifying a result from ISOLATION
        /// </summary>
        public readonly DefinitionFieldInteger ProjectId;
        /// <summary>
        /// Gets the VariantID identifying a result from ISOLATION
        /// </summary>
        public readonly DefinitionFieldInteger VariantId;
        /// <summary>
        /// Gets the Mask of the mapped CAD-Element
        /// </summary>
        public readonly DefinitionFieldInteger Mask;
        /// <summary>
        /// Gets the GUID the CAD-Element is mapped to
        /// </summary>
        public readonly DefinitionFieldString Guid;

        /// <summary>
        /// Instances a new DataProviderCadGuidMapping
        /// </summary>
        /// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
        public DataProviderCadGuidMapping(DatabaseManager inDatabaseManager)
            : base(inDatabaseManager, "CALROREX_CAD_GUID_MAPPING", "CadGuidMapping")
        {
            // Project, variant and mask form the key, so each element has at most one GUID per
            // project variant.
            this.ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
            this.VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
            this.Mask = new DefinitionFieldInteger(this, "MASK");
            // The GUID is not part of the key, so two masks may map to the same GUID.
            this.Guid = new DefinitionFieldString(this, "GUID", 255);
            this.KeyFields(this.ProjectId);
            this.KeyFields(this.VariantId);
            this.KeyFields(this.Mask);
        }

        /// <summary>
        /// Deletes all mappings from the database table where ProjectId and VariantId is the same as the given id's
        /// </summary>
        /// <param name="transaction">The transaction to use</param>
        /// <param name="projectId">The id of the project to look for</param>
        /// <param name="variantId">The id of the variant to look for</param>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            // The two conditions are joined with AND, so only rows that match both the project and
            // the variant are removed; rows of other variants of the same project stay.
            this.Delete(transaction, this.DatabaseHelper.Condition(this.ProjectId.FullName, Layer.DatabaseHelper.Operator.Equal, projectId) + " AND " + this.DatabaseHelper.Condition(this.VariantId.FullName, Layer.DatabaseHelper.Operator.Equal, variantId));
        }
    }
}
