using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Typed collection over the EBKP norm version table.
    /// </summary>
    public class DataCollectionEbkpNormVersion : DataCollectionTableCad
    {
        private DataProviderEbkpNormVersion dataProviderEbkpNormVersion;
        public DataProviderEbkpNormVersion DataProviderEbkpNormVersion
        {
            get { return dataProviderEbkpNormVersion; }
        }
        public DataCollectionEbkpNormVersion(DataProviderEbkpNormVersion dataProviderEbkpNormVersion)
            : base(dataProviderEbkpNormVersion)
        {
            this.dataProviderEbkpNormVersion = dataProviderEbkpNormVersion;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectEbkpNormVersion(this);
        }
        public new DataObjectEbkpNormVersion this[int index]
        {
            get { return (DataObjectEbkpNormVersion)base[index]; }
        }
        /// <summary>
        /// Returns the norm id of the loaded row with the largest VersionMin up to the given
        /// version. Ties keep the earlier row. Returns 0 when the collection is empty or no
        /// VersionMin from 1 up to the version is loaded. Example: with minimums 3 for norm 7 and
        /// 5 for norm 9, version 4 gives 7 and version 6 gives 9.
        /// </summary>
        public int FindNormId(int version)
        {
            int normId = 0;
            int versionMin = 0;

            foreach (DataObjectEbkpNormVersion dataObjectEbkpNormVersion in this)
            {
                // The comparison is strict, and the start value is 0, so rows whose VersionMin is
                // 0 or less are never picked.
                if (dataObjectEbkpNormVersion.VersionMin.Value > versionMin && dataObjectEbkpNormVersion.VersionMin.Value <= version)
                {
                    versionMin = dataObjectEbkpNormVersion.VersionMin.Value;
                    normId = dataObjectEbkpNormVersion.NormId.Value;
                }
            }
            return normId;
        }
    }
}
