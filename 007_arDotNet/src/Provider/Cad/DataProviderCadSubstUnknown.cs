using System;
using System.Collections.Generic;
using System.Text;

using DbInterfaceDotNet;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// This class provide access to the data table CALROREX_CAD_SUBST_UNKNOWN.
    /// <para>This data table saves all unknown and not resolvable values for attributes during an import of a cad project.</para>
    /// </summary>
    public class DataProviderCadSubstUnknown : DataProviderTableCad
    {
		/// <summary>
		/// Unknown import values per project, variant and attribute. The value text is part of the
		/// key, so each text is stored once per attribute.
		/// </summary>
		public readonly DefinitionFieldInteger ProjectId;
		public readonly DefinitionFieldInteger VariantId;
		public readonly DefinitionFieldInteger AttributeId;
		public readonly DefinitionFieldString Value;

		/// <summary>This constructor can be called only by the DatabaseManager.</summary>
		/// <param name="inDatabaseManager">The <see cref="DatabaseManager"/> object of the calling database manager.</param>
		public DataProviderCadSubstUnknown(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_SUBST_UNKNOWN", "CadSubstUnknown")
		{
			ProjectId = new(this, "PROJECT_ID");
			VariantId = new(this, "VARIANT_ID");
			AttributeId = new(this, "ATTRIBUTE_ID");
			Value = new(this, "VALUE", 255);
			KeyFields(ProjectId);
			KeyFields(VariantId);
			KeyFields(AttributeId);
			KeyFields(Value);
		}

        /// <summary>
        /// Removes all unknown values recorded for one variant of a project in the given
        /// transaction.
        /// </summary>
        public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
        {
            Delete(transaction, DatabaseHelper.Condition(ProjectId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, projectId) + " AND " + DatabaseHelper.Condition(VariantId.FullName, DbInterfaceDotNet.Layer.DatabaseHelper.Operator.Equal, variantId));
        }

        /// <summary>
        /// Appends to the caller's list and skips texts it already holds, including texts already
        /// present before the call. The Contains check makes each append linear in the list length.
        /// </summary>
        public void GetUnknownValues(int projectId, int variantId, int attributeId, ref List<string> values)
        {
            StringBuilder myQuery = new();
            myQuery.AppendFormat("SELECT {0} FROM {1} WHERE {2} = {3} AND {4} = {5} AND {6} = {7}", Value.FullName, TableName, ProjectId.FullName, projectId, VariantId.FullName, variantId, AttributeId.FullName, attributeId);
            DatabaseQuery databaseQuery = DatabaseManager.DatabaseConnection.OpenQuery(myQuery.ToString());
            while (databaseQuery.Read())
            {
                string value = databaseQuery.FieldAsString(Value.FieldName);
                if (!values.Contains(value))
                    values.Add(value);
            }
        }
    }
}
