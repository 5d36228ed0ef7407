/*
 * Holds one norm row with its id, name, description and language, each bound to a column of
 * DataProviderNorm through the collection.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataObjectNorm : DataObjectTableCad
	{
		/// <summary>
		/// NormId uses DataFieldIntegerId, while the NormId columns of DataObjectReportText and
		/// DataObjectRoomUse are plain DataFieldInteger fields.
		/// </summary>
		public readonly DataFieldIntegerId NormId;

		public readonly DataFieldString Name;

		public readonly DataFieldString Description;

		public readonly DataFieldInteger LanguageId;

		public DataObjectNorm(DataCollectionNorm dataCollectionNorm) : base(dataCollectionNorm)
		{
			this.NormId = new DataFieldIntegerId(this, dataCollectionNorm.DataProviderNorm.NormId);
			this.Name = new DataFieldString(this, dataCollectionNorm.DataProviderNorm.Name);
			this.Description = new DataFieldString(this, dataCollectionNorm.DataProviderNorm.Description);
			this.LanguageId = new DataFieldInteger(this, dataCollectionNorm.DataProviderNorm.LanguageId);
		}

		/// <summary>
		/// After the base comparison, obj must be a norm row, and NormId, Name, Description and
		/// LanguageId must all match. The first difference, a null obj or another row type returns
		/// false.
		/// </summary>
		public override bool IsEqualTo(DataObjectTableCad obj)
		{
			if (!base.IsEqualTo(obj))
			{
				return false;
			}
			DataObjectNorm dataObjectNorm = obj as DataObjectNorm;
			if (dataObjectNorm == null)
			{
				return false;
			}
			if (this.NormId.Value != dataObjectNorm.NormId.Value)
			{
				return false;
			}
			if (this.Name.Value != dataObjectNorm.Name.Value)
			{
				return false;
			}
			if (this.Description.Value != dataObjectNorm.Description.Value)
			{
				return false;
			}
			if (this.LanguageId.Value != dataObjectNorm.LanguageId.Value)
			{
				return false;
			}
			return true;
		}
	}
}
