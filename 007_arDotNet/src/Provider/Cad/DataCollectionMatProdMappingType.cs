/*
 * Typed collection over the MatProdMappingType provider. It keeps the provider, makes its items
 * DataObjectMatProdMappingType objects and exposes them through a casting indexer, and it has no
 * select methods beyond those of the base class.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMappingType : DataCollectionTableCad
	{
		private DataProviderMatProdMappingType dataProviderMatProdMappingType;

		public DataProviderMatProdMappingType DataProviderMatProdMappingType
		{
			get
			{
				return this.dataProviderMatProdMappingType;
			}
		}

		public DataCollectionMatProdMappingType(DataProviderMatProdMappingType dataProviderMatProdMappingType)
			: base(dataProviderMatProdMappingType)
		{
			this.dataProviderMatProdMappingType = dataProviderMatProdMappingType;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMappingType(this);
		}

		/// <summary>
		/// Casts to the same type GenerateObject creates for this collection.
		/// </summary>
		public new DataObjectMatProdMappingType this[int index]
		{
			get
			{
				return (DataObjectMatProdMappingType)base[index];
			}
		}
	}
}
