namespace arDotNet.Provider.Cad
{
	using DatabaseManager = DbInterfaceDotNet.DatabaseManager;
	using DataFieldInteger = DbInterfaceDotNet.Provider.DataFieldInteger;
	using DataFieldIntegerId = DbInterfaceDotNet.Provider.DataFieldIntegerId;
	using DataObjectBase = DbInterfaceDotNet.Provider.DataObjectBase;

	/// <summary>
	/// This Class represents the DataObject of the Table-Class DataProviderCadObjectKindRelation.
	/// </summary>
	public class DataObjectCadObjectKindRelation : DataObjectTableCad
	{
		/// <summary>
		/// The ID of the object kind
		/// </summary>
		public readonly DataFieldIntegerId ObjectKindId;
		/// <summary>
		/// The ID of the parent object kind
		/// </summary>
		public readonly DataFieldIntegerId ParentObjectKindId;
		/// <summary>
		/// The relation kind (defines which nesting/relation is necessary)
		/// </summary>
		public readonly DataFieldInteger RelationKind;

		/// <summary>
		/// Instances a new DataObjectCadObjectKindRelation
		/// </summary>
		/// <param name="dataCollectionCadObjectKindRelation">The DataCollection, where the DataObject is a member of</param>
		public DataObjectCadObjectKindRelation(DataCollectionCadObjectKindRelation dataCollectionCadObjectKindRelation)
			: base(dataCollectionCadObjectKindRelation)
		{
			// Each field is bound to the matching column definition of the owning collection's
			// provider, so values read and written line up with that table's columns.
			this.ObjectKindId = new DataFieldIntegerId(this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.ObjectKindId);
			this.ParentObjectKindId = new DataFieldIntegerId(this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.ParentObjectKindId);
			this.RelationKind = new DataFieldInteger(this, dataCollectionCadObjectKindRelation.DataProviderCadObjectKindRelation.RelationKind);
		}

		/// <summary>
		/// Tests if the given object's content is equal to the content of the actual object
		/// </summary>
		/// <param name="obj">The object to test</param>
		/// <returns>Returns if the contents are equal</returns>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			// The base comparison runs first, so the fields it covers need not be repeated here.
			if (!base.IsEqualTo(obj))
			{
				return false;
			}

			// A null or a row of another table type is never equal, so the cast result is checked
			// before any field is read.
			DataObjectCadObjectKindRelation dataObjectCadObjectKindRelation = obj as DataObjectCadObjectKindRelation;
			if (dataObjectCadObjectKindRelation == null)
			{
				return false;
			}

			// The first field that differs ends the test; equal means all three fields match.
			if (this.ObjectKindId.Value != dataObjectCadObjectKindRelation.ObjectKindId.Value)
			{
				return false;
			}

			if (this.ParentObjectKindId.Value != dataObjectCadObjectKindRelation.ParentObjectKindId.Value)
			{
				return false;
			}

			if (this.RelationKind.Value != dataObjectCadObjectKindRelation.RelationKind.Value)
			{
				return false;
			}

			return true;
		}
	}
}
