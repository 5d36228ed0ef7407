namespace arDotNet.Provider.Cad
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DatabaseQuery = DbInterfaceDotNet.Layer.DatabaseQuery;
	using DefinitionFieldInteger = DbInterfaceDotNet.Provider.DefinitionFieldInteger;
	using DefinitionFieldString = DbInterfaceDotNet.Provider.DefinitionFieldString;
	using Layer = DbInterfaceDotNet.Layer;
	using Transaction = DbInterfaceDotNet.Transaction;

	/// <summary>
	/// Maps a CAD id to an IFC GUID within a project variant.
	/// </summary>
	public class DataProviderCadIfcMapping : DataProviderTableCad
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
		/// Gets the CAD_GUID (unique id for CAD-Application)
		/// </summary>
		public readonly DefinitionFieldString CadId;
		/// <summary>
		/// Gets the IFC_GUID the CAD-Element is mapped to
		/// </summary>
		public readonly DefinitionFieldString Guid;

		/// <summary>
		/// Instances a new DataProviderCadIfcMapping
		/// </summary>
		/// <param name="inDatabaseManager">The DatabaseManager the DataProvider belongs to</param>
		public DataProviderCadIfcMapping(DatabaseManager inDatabaseManager)
			: base(inDatabaseManager, "CALROREX_CAD_IFC_MAPPING", "CadIfcMapping")
		{
			// The key is project, variant and GUID, while the CAD id is not part of the key, so
			// several CAD ids may be stored against one GUID.
			this.ProjectId = new DefinitionFieldInteger(this, "PROJECT_ID");
			this.VariantId = new DefinitionFieldInteger(this, "VARIANT_ID");
			this.CadId = new DefinitionFieldString(this, "CAD_ID", 255);
			this.Guid = new DefinitionFieldString(this, "GUID", 255);
			this.KeyFields(this.ProjectId);
			this.KeyFields(this.VariantId);
			this.KeyFields(this.Guid);
		}

		/// <summary>
		/// Deletes all mappings from the database table where ProjectId and VariantId is the same as the given id's
		/// </summary>
		/// <param name="transaction">The transaction to use</param>
		/// <param name="projectId">The id of the project to look for</param>
		/// <param name="variantId">The id of the variant to look for</param>
		public void DeleteByProjectIdVariantId(Transaction transaction, int projectId, int variantId)
		{
			// Only rows that match both the project id and the variant id are removed.
			this.Delete(transaction, this.DatabaseHelper.Condition(this.ProjectId.FullName, Layer.DatabaseHelper.Operator.Equal, projectId) + " AND " + this.DatabaseHelper.Condition(this.VariantId.FullName, Layer.DatabaseHelper.Operator.Equal, variantId));
		}

		/// <summary>
		/// Gets a list of GUIDs that are the source of more than one mapping
		/// </summary>
		/// <param name="projectIdList">The referenced list of project ids used</param>
		/// <param name="variantIdList">The referenced list of variant ids used</param>
		/// <param name="guidList">The referenced list of guids used</param>
		/// <returns>Returns with the number of multiple used guids found</returns>
		public int GetMultipleMappings(out List<int> projectIdList, out List<int> variantIdList, out List<string> guidList)
		{
			projectIdList = new List<int>();
			variantIdList = new List<int>();
			guidList = new List<string>();
			StringBuilder select = new StringBuilder();
			// Groups by project, variant and GUID and counts the CAD ids in each group; a count
			// above 1 means one GUID is mapped from several CAD elements.
			select.AppendFormat("SELECT {0}, {1}, {2}, COUNT({3}) AS COUNT_MAPPINGS", this.ProjectId.FieldName, this.VariantId.FieldName, this.Guid.FieldName, this.CadId.FieldName);
			// The groups are sorted by count in descending order, so all groups with duplicates
			// come before the groups with single mappings.
			select.AppendFormat(" FROM {0} GROUP BY {1}, {2}, {3} ORDER BY COUNT_MAPPINGS DESC", this.TableName, this.ProjectId.FieldName, this.VariantId.FieldName, this.Guid.FieldName);
			DatabaseQuery query = this.DatabaseManager.DatabaseConnection.OpenQuery(select.ToString());
			while (query.Read())
			{
				bool missing;
				int count = query.FieldAsInteger("COUNT_MAPPINGS", out missing);
				if (!missing)
				{
					// Because of the descending order, the first count of 1 or less means no
					// duplicates remain, and reading stops there.
					if (count <= 1)
					{
						break;
					}
					else
					{
						int variantId = 0;
						string guid = string.Empty;
						// Each field is read only if the one before it was present; a missing
						// project or variant leaves the GUID empty, so the row is skipped.
						int projectId = query.FieldAsInteger(this.ProjectId.FieldName, out missing);
						if (!missing)
						{
							variantId = query.FieldAsInteger(this.VariantId.FieldName, out missing);
						}

						if (!missing)
						{
							guid = query.FieldAsString(this.Guid.FieldName);
						}

						// Groups with an empty or null GUID are not reported, so the three lists
						// stay the same length.
						if (!string.IsNullOrEmpty(guid))
						{
							projectIdList.Add(projectId);
							variantIdList.Add(variantId);
							guidList.Add(guid);
						}
					}
				}
			}

			// The three lists are used in parallel by index; if their lengths ever differ, 0 is
			// returned instead of a count.
			if (projectIdList.Count != variantIdList.Count || variantIdList.Count != guidList.Count)
			{
				return 0;
			}
			else
			{
				return guidList.Count;
			}
		}
	}
}
