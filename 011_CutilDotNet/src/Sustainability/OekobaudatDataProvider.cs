/*
 * Implements the EPD provider on top of a web API and a local database, answering attribute and
 * name queries from an in-memory uuid-keyed cache. A lookup tries the cache first, then loads that
 * single EPD from the database for the latest data stock. The full name lists trigger one complete
 * database load, guarded by DBLoaded. API fetches parse the JSON, write it to the database and add
 * the EPD to the cache. Uuids whose API or database load failed are remembered and not requested
 * again while the singleton lives.
 */
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json.Linq;
using System;
using CutilDotNet.Translation;
using CutilDotNet.Types;
using System.IO;

namespace CutilDotNet.Sustainability
{
    public class OekobaudatDataProvider : EPDDataProvider
    {
        /// <summary>
        /// The single shared instance is created at type initialization. The private constructor
        /// keeps other code from building a second cache.
        /// </summary>
        private static readonly OekobaudatDataProvider instance = new OekobaudatDataProvider();

        private OekobaudatDBInterface DBInterface { get; set; } = new OekobaudatDBInterface();

        private OekobaudatDataProvider()
        {
            DataSource = EPDDataSourceDotNet.Oekobaudat;
            // The cache starts empty and DBLoaded starts false, so the first name-list query
            // triggers the full database load.
            EPDs = new Dictionary<string, EPD>();
            DBLoaded = false;
        }


        public static OekobaudatDataProvider Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Uuids whose API fetch returned nothing. This set is checked before each request, so a
        /// failing uuid costs only one network call.
        /// </summary>
        private HashSet<string> failedRequestedAPI_EPDs = new HashSet<string>();
        /// <summary>
        /// Uuids the database could not load, shared by DBLoadEPD and DBInitEPD. Nothing clears
        /// this set, so an entry blocks later single loads of that uuid for the rest of the run.
        /// </summary>
        private HashSet<string> failedRequestedEPDs = new HashSet<string>();

        #region Requests EPDs from API
        /// <summary>
        /// Returns the uuids of all EPDs available in the given data stock.
        /// </summary>
        /// <returns></returns>
        public override List<string> ApiGetAllAvailableEPDs(string datastock)
        {
            JObject j = OekobaudatWebAPI.GetAllAvailableEPDs(datastock);
            // A failed request yields null rather than an empty list, which lets InitDBTest tell a
            // failure apart from an empty data stock.
            if (j == null)
                return null;

            return OekobaudatJsonParser.ParseEpdGuidList(j);
        }

        /// <summary>
        /// Gets an EPD from OEKOBAUDAT webinterface API and
        /// loads it into memory.
        /// If the call to fetch the EPD failed it returns null.
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public override EPD ApiGetFullEPD(string uuid, string datastock)
        {
            // Invalid uuids are rejected before the failure set is checked, so they are never
            // recorded in it.
            if (!IsValidUUID(uuid))
                return null;

            if (failedRequestedAPI_EPDs.Contains(uuid))
                return null;

            JObject j = OekobaudatWebAPI.GetEpdJson(uuid, datastock);
            if (j == null)
            {
                failedRequestedAPI_EPDs.Add(uuid);
                return null;
            }

            EPD ePD = OekobaudatJsonParser.ParseEpd(j, datastock, true);
            // A null parse result is returned without marking the uuid as failed, so a later call
            // requests it again.
            if (ePD != null)
            {
                // Order matters. DBStoreEPD refuses EPDs whose FullJson is empty or "loaded", so
                // the JSON is written to the database first and only then replaced by the marker.
                // The marker also keeps DBStoreAllEPDs from writing this EPD again.
                DBStoreEPD(ePD);
                ePD.FullJson = "loaded";
                // The EPD is cached under its parsed UUID, which may replace an entry loaded
                // earlier from the database.
                EPDs[ePD.UUID] = ePD;
            }

            return ePD;
        }

        public override List<EPDDataStock> ApiGetDataStocks()
        {
            JObject j = OekobaudatWebAPI.GetDataStocks();
            return OekobaudatJsonParser.ParseDataStocks(j);
        }

        #endregion

        #region EPD Interface

        public override string GetEPDLink(string uuid)
        {
            if (!IsValidUUID(uuid))
                return "";

            EPD ePD = null;
            // The cache is checked first, then a single database load runs, which also adds the
            // EPD to the cache. The link needs the EPD only for its Version.
            if (!EPDs.TryGetValue(uuid, out ePD))
                ePD = DBLoadEPD(uuid);

            // The detail page address is built from the uuid and the EPD's version. An invalid or
            // unknown uuid gives an empty string.
            if (ePD != null)
                return $"https://oekobaudat.de/OEKOBAU.DAT/datasetdetail/process.xhtml?uuid={uuid}&version={ePD.Version}";
            return "";
        }

        public override bool DBStoreEPD(EPD epd)
        {
            // Nothing is written for null, for an EPD without JSON, or for one already marked
            // "loaded". False here means skipped, not failed.
            if (epd == null || String.IsNullOrEmpty(epd.FullJson) || epd.FullJson == "loaded")
                return false;

            return DBInterface.StoreToDB(epd);
        }

        public override EPD DBLoadEPD(string uuid)
        {
            if (!IsValidUUID(uuid))
                return null;

            if (failedRequestedEPDs.Contains(uuid))
                return null;

            // Always queries the latest data stock reported by OekobaudatWebAPI, whichever stock
            // the EPD came from.
            EPD ePD = DBInterface.LoadFromDB(uuid, OekobaudatWebAPI.LatestDataStock.Uuid);
            if (ePD == null)
            {
                failedRequestedEPDs.Add(uuid);
                return null;
            }

            // Replaces any cached entry for the uuid. This is how GetEPDInfo refreshes an EPD that
            // lacks a requested attribute.
            EPDs[ePD.UUID] = ePD;
            return ePD;
        }

        public EPD DBInitEPD(string uuid)
        {
            if (!IsValidUUID(uuid))
                return null;

            if (failedRequestedEPDs.Contains(uuid))
                return null;

            // Same caching and failure rules as DBLoadEPD, but the EPD comes from InitFromDB
            // instead of LoadFromDB.
            EPD ePD = DBInterface.InitFromDB(uuid, OekobaudatWebAPI.LatestDataStock.Uuid);
            if (ePD == null)
            {
                failedRequestedEPDs.Add(uuid);
                return null;
            }

            EPDs[ePD.UUID] = ePD;
            return ePD;
        }

        public override bool InitDBTest(string datastock)
        {
            List<string> guids = ApiGetAllAvailableEPDs(datastock);
            // ApiGetAllAvailableEPDs returns null when the request fails.
            if (guids == null)
                return false;
            // Every uuid is fetched one at a time and failed fetches are skipped. The true result
            // only says the uuid list was obtained.
            foreach (string guid in guids)
            {
                EPD ePD = ApiGetFullEPD(guid, datastock);
                if (ePD != null)
                    EPDs[guid] = ePD;
            }
            return true;
        }

        public override bool DBLoadAllEPDs(bool reloadAll = false)
        {
            // ePDs is passed by ref, so InitAll can fill or replace the cache dictionary itself,
            // and reloadAll is passed through. DBLoaded is set and true is returned whatever the
            // load found.
            DBInterface.InitAll(ref ePDs, reloadAll, OekobaudatWebAPI.LatestDataStock.Uuid);
            DBLoaded = true;
            return true;
        }

        public override bool DBStoreAllEPDs()
        {
            // DBStoreEPD skips entries without JSON or marked "loaded". The result of each store
            // is ignored and true is returned.
            foreach (EPD curr in EPDs.Values)
                DBStoreEPD(curr);
            return true;
        }

        public override string Uuid2DisplayName(string uuid)
        {
            if (!IsValidUUID(uuid))
                return "";
            EPD ePD = null;
            if (!EPDs.TryGetValue(uuid, out ePD))
                ePD = DBLoadEPD(uuid);

            // NameByLa is the display name used throughout. DisplayName2Uuid compares against the
            // same property for the reverse lookup.
            if (ePD != null)
                return ePD.NameByLa;
            return "";
        }

        public override ErrorType GetAttrDisplayName(string attrName, out string attrDisplay)
        {
            ErrorType res = ErrorType.OK;
            attrDisplay = "";

            // Keys must match one of the ten cases exactly, including case. A null name falls to
            // the default branch like any other unknown key.
            switch (attrName)
            {
                case "name":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 2376, "Name");
                    break;
                case "category":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12539, "Klassifizierung");
                    break;
                case "owner":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12540, "Eigentümer");
                    break;
                case "type":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 2966, "Typ");
                    break;
                case "last-update":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12541, "Letzte Aktualisierung");
                    break;
                case "valid-until":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12542, "Gültig bis");
                    break;
                case "reference-year":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12543, "Referenzjahr");
                    break;
                case "uuid":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12544, "UUID");
                    break;
                case "version":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12545, "Datensatzversion");
                    break;
                case "gross-density":
                    attrDisplay = TrtMsg.Get(TrtMsg.Group.CAD, 12546, "Rohdichte");
                    break;
                default:
                    // attrDisplay stays empty for an unknown key.
                    res = ErrorType.E_NOT_FOUND;
                    break;
            }
            return res;
        }

        public override string DisplayName2Uuid(string name)
        {
            EPD ePD = null;

            try
            {
                // First throws InvalidOperationException when no entry matches, and the empty
                // catch turns that into a fall-through to the database load. If two EPDs share a
                // display name, the first in dictionary order wins.
                ePD = EPDs.Values.First(entry => entry.NameByLa == name);
                if (ePD != null)
                    return ePD.UUID;
            }
            catch
            { }

            // The full database load and a second search run only when the database has not been
            // loaded yet. For example, a name missing from both the cache and the database returns
            // an empty string after two searches.
            if (!DBLoaded)
                DBLoadAllEPDs(false);

            try
            {
                ePD = EPDs.Values.First(entry => entry.NameByLa == name);
                if (ePD != null)
                    return ePD.UUID;
            }
            catch
            { }
            return "";
        }

        public override string GetEPDHierarchy(string uuid)
        {
            if (!IsValidUUID(uuid))
                return "";

            EPD ePD = null;
            if (!EPDs.TryGetValue(uuid, out ePD))
                ePD = DBLoadEPD(uuid);

            if (ePD != null)
                return ePD.Category;
            return "";
        }

        public override List<string> GetAllEPDDisplayNames()
        {
            // The first call loads every EPD from the database. Later calls list only what is
            // already cached.
            if (!DBLoaded)
                DBLoadAllEPDs(false);

            List<string> displayNames = new List<string>();

            foreach (EPD curr in EPDs.Values)
            {
                // Names come in dictionary enumeration order and are not deduplicated.
                displayNames.Add(curr.NameByLa);
            }
            return displayNames;
        }

        public override Dictionary<string, string> GetAllEPDDefinitions()
        {
            if (!DBLoaded)
                DBLoadAllEPDs(false);

            Dictionary<string, string> res = new Dictionary<string, string>();

            foreach (EPD curr in EPDs.Values)
            {
                // Keyed by each EPD's own UUID. Add throws if two cached EPDs report the same
                // UUID.
                res.Add(curr.UUID, curr.NameByLa);
            }
            return res;
        }

        public override ErrorType GetEPDInfo(string uuid,
                string attrName, out string attrValue, int phase, string conversionUnit)
        {
            // The int is cast without a range check, so a value outside the enum is passed on to
            // the EPD unchanged.
            return GetEPDInfo(uuid, attrName, out attrValue, (LifeCyclePhaseDotNet)phase, conversionUnit);
        }

        public override ErrorType GetEPDInfo(string uuid,
                string attrName, out string attrValue, LifeCyclePhaseDotNet phase, string conversionUnit)
        {
            attrValue = null;
            if (!IsValidUUID(uuid))
                return ErrorType.E_ILL_PARAM;

            EPD ePD = null;
            if (!EPDs.TryGetValue(uuid, out ePD))
                ePD = DBLoadEPD(uuid);

            // By this we ensure that EPD attributes that get updateded over time
            // this may replaced by an attribute to actually load the attribut (e.g. "name")
            if (ePD != null)
                if (!ePD.IsLoaded(attrName))
                    ePD = DBLoadEPD(uuid);

            // A reload that fails at this point returns E_NOT_FOUND even if a cached entry
            // existed, and the uuid is recorded as failed.
            if (ePD == null)
                return ErrorType.E_NOT_FOUND;

            // The attribute name, phase and conversionUnit go to the EPD's own GetEPDInfo, whose
            // error code is returned as is.
            return ePD.GetEPDInfo(attrName, out attrValue, phase, conversionUnit);
        }

        public override ErrorType GetEPDInfo(string uuid,
                string attrName, out double attrValue, LifeCyclePhaseDotNet phase, string conversionUnit)
        {
            // Same flow as the string overload. attrValue is 0.0 on every early return.
            attrValue = 0.0;
            if (!IsValidUUID(uuid))
                return ErrorType.E_ILL_PARAM;

            EPD ePD = null;
            if (!EPDs.TryGetValue(uuid, out ePD))
                ePD = DBLoadEPD(uuid);

            // By this we ensure that EPD attributes that get updateded over time
            // this may replaced by an attribute to actually load the attribut (e.g. "name")
            if (ePD != null)
                if (!ePD.IsLoaded(attrName))
                    ePD = DBLoadEPD(uuid);

            if (ePD == null)
                return ErrorType.E_NOT_FOUND;

            return ePD.GetEPDInfo(attrName, out attrValue, phase, conversionUnit);
        }

        public override ErrorType GetEPDInfo(string uuid, string attrName, out double attrValue, int phase, string conversionUnit)
        {
            // Int-phase variant of the numeric query, cast the same way as its string counterpart.
            return GetEPDInfo(uuid, attrName, out attrValue, (LifeCyclePhaseDotNet)phase, conversionUnit);
        }

        public void LoadFromFile(bool reloadAll = false)
        {
            // Scans the temp folder and all its subfolders for *.json files, and parses each one
            // as an EPD of the latest data stock.
            string[] files = Directory.GetFiles(Path.GetTempPath(), "*.json", SearchOption.AllDirectories);
            foreach (string currFile in files)
            {
                try
                {
                    EPD epd = OekobaudatJsonParser.ParseEpd(JObject.Parse(File.ReadAllText(currFile)), OekobaudatWebAPI.LatestDataStock.Uuid, true);
                    if (epd != null)
                    {
                        // Without reloadAll, an EPD already in the cache is kept; with it, the
                        // file's version replaces the cached one.
                        if (reloadAll || !EPDs.ContainsKey(epd.UUID))
                            EPDs[epd.UUID] = epd;
                    }
                }
                catch(Exception ex) { Util.AppLogging.LogInfo(ex.ToString()); }
            }
            // After the import, cached EPDs that still hold JSON are written to the database, and
            // insert statements are appended to the script.
            DBStoreAllEPDs();
            UpdateSQLSkript();
        }

        public void UpdateSQLSkript()
        {
            string path = @"S:\v17_trunk\u\1700\cad\glob\db\ecad_epd\ecad_epd_oekobaudat.sql";

            // Nothing is written when the script file does not exist.
            if (File.Exists(path))
            {

                // The second argument opens the file for appending, so each call adds one insert
                // statement per cached EPD after the existing content, including EPDs already
                // present in the file.
                using (StreamWriter sw = new StreamWriter(path, true))
                {
                    foreach (KeyValuePair<string, EPD> curr in EPDs)
                    {
                        sw.WriteLine(DBInterface.GetInsertStatement(curr.Value));
                    }
                    sw.Close();
                }

            }
        }
        #endregion

    }
}
