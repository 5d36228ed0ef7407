/*
 * Defines the shared contract for EPD sources: lookups by uuid or display name, attribute queries
 * per life-cycle phase, database load and store, and web API fetches, all working on one
 * uuid-keyed EPD dictionary. The static GetDataProvider factory turns a source value into a
 * concrete provider. Only the Oekobaudat value yields one, its singleton; any other value gives
 * null.
 */
using System;
using System.Collections.Generic;

using CutilDotNet.Types;

namespace CutilDotNet.Sustainability
{
    public abstract class EPDDataProvider
    {
        /// <summary>
        /// Backing store of the EPDs, keyed by uuid and exposed through the EPDs property. It is a
        /// field so subclasses can pass it by ref to code that may replace the dictionary.
        /// </summary>
        protected Dictionary<string, EPD> ePDs;
        public abstract string GetEPDLink(string uuid);
        public abstract List<string> GetAllEPDDisplayNames();
        public abstract Dictionary<string, string> GetAllEPDDefinitions();
        public abstract string DisplayName2Uuid(string name);
        public abstract string Uuid2DisplayName(string uuid);
        public abstract ErrorType GetAttrDisplayName(string attrName, out string attrDisplay);
        public abstract string GetEPDHierarchy(string uuid);


        public abstract ErrorType GetEPDInfo(string uuid,
            string attrName, out string attrValue, LifeCyclePhaseDotNet phase, string conversionUnit);

        public abstract ErrorType GetEPDInfo(string uuid,
            string attrName, out double attrValue, LifeCyclePhaseDotNet phase, string conversionUnit);

        public abstract ErrorType GetEPDInfo(string uuid,
            string attrName, out string attrValue, int phase, string conversionUnit);

        public abstract ErrorType GetEPDInfo(string uuid,
            string attrName, out double attrValue, int phase, string conversionUnit);

        public EPDDataSourceDotNet DataSource { get; protected set; }

        public static EPDDataProvider GetDataProvider(int source)
        {
            // Any int is cast without a range check, so an undefined value reaches the enum
            // overload and yields null.
            return GetDataProvider((EPDDataSourceDotNet)source);
        }

        public static EPDDataProvider GetDataProvider(EPDDataSourceDotNet source = EPDDataSourceDotNet.Oekobaudat)
        {
            if (source == EPDDataSourceDotNet.Oekobaudat)
                return OekobaudatDataProvider.Instance;
            return null;
        }

        #region Request EPDs from API

        public abstract bool InitDBTest(string datastock);
        public abstract bool DBLoadAllEPDs(bool reloadAll = false);
        public abstract bool DBStoreAllEPDs();
        public abstract bool DBStoreEPD(EPD epD);
        public abstract EPD DBLoadEPD(string uuid);
        public abstract List<string> ApiGetAllAvailableEPDs(string datastock);
        public abstract EPD ApiGetFullEPD(string uuid, string datastock);
        public abstract List<EPDDataStock> ApiGetDataStocks();
        #endregion
        public Dictionary<string, EPD> EPDs
        {
            get
            {
                return ePDs;
            }
            set
            {
                ePDs = value;
            }
        }

        /// <summary>
        /// Subclasses set this once the full database load has run, so callers trigger that load
        /// only once.
        /// </summary>
        public bool DBLoaded { get; set; }

        public virtual bool IsValidUUID(string uuid)
        {
            // Guid.TryParse accepts the usual GUID notations, with or without hyphens or braces.
            // For example, "abc" returns false, which callers turn into an empty result or an
            // error code.
            return Guid.TryParse(uuid, out Guid _);
        }
    }
}
