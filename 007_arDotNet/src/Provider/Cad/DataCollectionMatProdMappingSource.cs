/*
 * Typed collection over the MatProdMappingSource provider: it stores the provider, makes its items
 * DataObjectMatProdMappingSource objects and returns them through a casting indexer. It declares
 * no select of its own, so rows are loaded through the base class methods.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
	public class DataCollectionMatProdMappingSource : DataCollectionTableCad
	{
		private DataProviderMatProdMappingSource dataProviderMatProdMappingSource;

		public DataProviderMatProdMappingSource DataProviderMatProdMappingSource
		{
			get
			{
				return this.dataProviderMatProdMappingSource;
			}
		}

		public DataCollectionMatProdMappingSource(DataProviderMatProdMappingSource dataProviderMatProdMappingSource)
			: base(dataProviderMatProdMappingSource)
		{
			this.dataProviderMatProdMappingSource = dataProviderMatProdMappingSource;
		}

		public override DataObjectBase GenerateObject()
		{
			return new DataObjectMatProdMappingSource(this);
		}

		/// <summary>
		/// Hides the base indexer and casts each item to the type GenerateObject creates.
		/// </summary>
		public new DataObjectMatProdMappingSource this[int index]
		{
			get
			{
				return (DataObjectMatProdMappingSource)base[index];
			}
		}
	}
}
