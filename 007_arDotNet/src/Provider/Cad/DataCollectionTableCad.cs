using CutilDotNet;
using System;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// base class data collection, part of provider
    /// </summary>
    public class DataCollectionTableCad : DataCollectionTable
    {

        /// <summary>
        /// data collection class
        /// </summary>
        /// <param name="dataProviderTableCad">data provider based class</param>
        public DataCollectionTableCad(DataProviderTableCad dataProviderTableCad) : base(dataProviderTableCad)
        {
        }

        /// <summary>
        /// new collection
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>data object</returns>
        public new DataObjectTableCad this[int index]
        {
            get
            {
                // A safe cast, so a wrong element type is reported by the exception below instead
                // of an invalid cast.
                DataObjectTableCad objectTableCad = base[index] as DataObjectTableCad;
                if (objectTableCad != null)
                {
                    return objectTableCad;
                }
                // Raised when an element is not a DataObjectTableCad, so callers never get null
                // from this indexer.
                throw new ApplicationException("invalid object type");
            }
        }
    }
}
